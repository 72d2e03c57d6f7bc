/*
 * Maps a fixed set of Marathon challenge ids to ready-built Challenge objects, each with its
 * images, a numeric value, a text id and the numbers shown in that text. Every case builds one of
 * two variants picked by the completion flag. The completed variant carries only display data and
 * passes null for the last four arguments. The open variant also passes a stats descriptor, a
 * gameplay enhancer (a timer, a move counter or noEnhancer) and a stat test from TestStat or
 * TestStatAfterScore. Ids not listed here get null.
 */
using Bellalin.Common.Models.Games.Modes;
using Bellalin.Common.Models.Resources;
using Bellalin.Common.Models.Stats;

namespace Bellalin.Common.Models.Challenges
{
	public static partial class ChallengeFactory
	{
		/// <summary>
		/// Returns the Challenge for one of 24 Marathon ids, or null for any other id. isCompleted
		/// only chooses which Challenge constructor arguments are used; the id, the images, the
		/// numeric value and the text are the same in both branches. The stats descriptors,
		/// noEnhancer and the TestStat helpers are shared members of the partial class. Every case
		/// here uses ForegroundMarathon, MarathonBucket and -1. A new Challenge is built on each
		/// call, so callers never share an instance through this method.
		/// </summary>
		private static Challenge GetChallenge13a(ChallengeAndMedalId challengeId, bool isCompleted)
		{
			// Each case returns straight from the switch, so there is no fall-through. The order
			// of the cases has no effect on the result.
			switch (challengeId)
			{
				// Shows "2" and "100" with the plural text, matching
				// TestStatAfterScore(MarathonWildcardTriplets, 2, MarathonScoreInRound, 100). When
				// a threshold changes, both the ContentString and the test argument must change
				// together, because nothing links them.
				case ChallengeAndMedalId.D53_MarathonWildcardTripletAfterScore_2: return isCompleted ? 
					new Challenge(ChallengeAndMedalId.D53_MarathonWildcardTripletAfterScore_2, ChallengeImage.BackgroundBigGold01, ChallengeImage.BackgroundSmallRainbow11, ChallengeImage.ForegroundMarathon, 2700, Resources.StringId.QuestMarathonWildcardTripletAfterScorePlural, new ContentString("2"), new ContentString("100"), default, default, default, ChallengeBucketId.MarathonBucket, -1, null, null, null, null) :
					new Challenge(ChallengeAndMedalId.D53_MarathonWildcardTripletAfterScore_2, ChallengeImage.BackgroundBigGold01, ChallengeImage.BackgroundSmallRainbow11, ChallengeImage.ForegroundMarathon, 2700, Resources.StringId.QuestMarathonWildcardTripletAfterScorePlural, new ContentString("2"), new ContentString("100"), default, default, default, ChallengeBucketId.MarathonBucket, -1, statsDMarathonBlocksShotWildcardTriplet, noEnhancer, null, TestStatAfterScore(StatType.MarathonWildcardTriplets, 2, StatType.MarathonScoreInRound, 100));
				
				// Uses the Singular text id with one ContentString, "300", because the block count
				// in the test is 1. Only the score threshold varies, and it must stay equal to the
				// 300 passed to TestStatAfterScore.
				case ChallengeAndMedalId.D44_MarathonBlocksClearedAfterScoreNoMismatch_0: return isCompleted ? 
					new Challenge(ChallengeAndMedalId.D44_MarathonBlocksClearedAfterScoreNoMismatch_0, ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallCopper07, ChallengeImage.ForegroundMarathon, 2750, Resources.StringId.QuestMarathonBlocksClearedAfterScoreNoMismatchSingular, new ContentString("300"), default, default, default, default, ChallengeBucketId.MarathonBucket, -1, null, null, null, null) :
					new Challenge(ChallengeAndMedalId.D44_MarathonBlocksClearedAfterScoreNoMismatch_0, ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallCopper07, ChallengeImage.ForegroundMarathon, 2750, Resources.StringId.QuestMarathonBlocksClearedAfterScoreNoMismatchSingular, new ContentString("300"), default, default, default, default, ChallengeBucketId.MarathonBucket, -1, statsDMarathonBlocksShotBlocksCleared, noEnhancer, null, TestStatAfterScore(StatType.MarathonAllBlocksClearedBeforeMismatch, 1, StatType.MarathonScoreInRound, 300));
				
				// Passes "250" twice: once as the score target and once as the move limit. It
				// pairs a HorizontalMovesCounter enhancer ending in 250 with
				// TestStat(MarathonScoreInRound, 250). The enhancer's fourth argument is true
				// here, as in every timer or move case shown whose id lacks NoMismatch.
				case ChallengeAndMedalId.D7_MarathonScoreWithinMoves_1: return isCompleted ?
					new Challenge(ChallengeAndMedalId.D7_MarathonScoreWithinMoves_1, ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallSilver02, ChallengeImage.ForegroundMarathon, 2775, Resources.StringId.QuestMarathonScoreWithinMoves, new ContentString("250"), new ContentString("250"), default, default, default, ChallengeBucketId.MarathonBucket, -1, null, null, null, null) :
					new Challenge(ChallengeAndMedalId.D7_MarathonScoreWithinMoves_1, ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallSilver02, ChallengeImage.ForegroundMarathon, 2775, Resources.StringId.QuestMarathonScoreWithinMoves, new ContentString("250"), new ContentString("250"), default, default, default, ChallengeBucketId.MarathonBucket, -1, statsDMarathonBlocksShot, new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.HorizontalMovesCounter, ModeType.Marathon, -1, true, 0, 0, 0, false, Players.PlayerType.None, false, 0, 250), null, TestStat(StatType.MarathonScoreInRound, 250));
				
				// A 60 countdown, given both as "60" in the text and as the enhancer's last
				// argument, is combined with one clear before a mismatch. The enhancer's fourth
				// argument is false, as in every timer or move case shown whose id contains
				// NoMismatch.
				case ChallengeAndMedalId.D42_MarathonBlocksClearedTimerNoMismatch_1: return isCompleted ?
					new Challenge(ChallengeAndMedalId.D42_MarathonBlocksClearedTimerNoMismatch_1, ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallSilver08, ChallengeImage.ForegroundMarathon, 2800, Resources.StringId.QuestMarathonBlocksClearedTimerNoMismatchSingular, new ContentString("60"), default, default, default, default, ChallengeBucketId.MarathonBucket, -1, null, null, null, null) :
					new Challenge(ChallengeAndMedalId.D42_MarathonBlocksClearedTimerNoMismatch_1, ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallSilver08, ChallengeImage.ForegroundMarathon, 2800, Resources.StringId.QuestMarathonBlocksClearedTimerNoMismatchSingular, new ContentString("60"), default, default, default, default, ChallengeBucketId.MarathonBucket, -1, statsDMarathonBlocksCleared, new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.CountdownTimer, ModeType.Marathon, -1, false, 0, 0, 0, false, Players.PlayerType.None, false, 0, 60), null, TestStat(StatType.MarathonAllBlocksClearedBeforeMismatch, 1));
				
				// Has no enhancer. It tests MarathonScoreBeforeMismatch against 500, the same
				// number shown in the single ContentString used by QuestMarathonScoreNoMismatch.
				case ChallengeAndMedalId.D00_MarathonNoMismatch_2: return isCompleted ? 
					new Challenge(ChallengeAndMedalId.D00_MarathonNoMismatch_2, ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallGold03, ChallengeImage.ForegroundMarathon, 2800, Resources.StringId.QuestMarathonScoreNoMismatch, new ContentString("500"), default, default, default, default, ChallengeBucketId.MarathonBucket, -1, null, null, null, null) :
					new Challenge(ChallengeAndMedalId.D00_MarathonNoMismatch_2, ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallGold03, ChallengeImage.ForegroundMarathon, 2800, Resources.StringId.QuestMarathonScoreNoMismatch, new ContentString("500"), default, default, default, default, ChallengeBucketId.MarathonBucket, -1, statsDMarathonBlocksShot, noEnhancer, null, TestStat(StatType.MarathonScoreBeforeMismatch, 500));
				
				// Uses the plural text with count "2" and time "120". These match
				// TestStat(MarathonAllBlocksCleared, 2) and the CountdownTimer's last argument of
				// 120. The fourth argument is true because this id has no NoMismatch.
				case ChallengeAndMedalId.D40_MarathonBlocksClearedTimer_2: return isCompleted ?
					new Challenge(ChallengeAndMedalId.D40_MarathonBlocksClearedTimer_2, ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallGold09, ChallengeImage.ForegroundMarathon, 2850, Resources.StringId.QuestMarathonBlocksClearedTimerPlural, new ContentString("2"), new ContentString("120"), default, default, default, ChallengeBucketId.MarathonBucket, -1, null, null, null, null) :
					new Challenge(ChallengeAndMedalId.D40_MarathonBlocksClearedTimer_2, ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallGold09, ChallengeImage.ForegroundMarathon, 2850, Resources.StringId.QuestMarathonBlocksClearedTimerPlural, new ContentString("2"), new ContentString("120"), default, default, default, ChallengeBucketId.MarathonBucket, -1, statsDMarathonBlocksCleared, new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.CountdownTimer, ModeType.Marathon, -1, true, 0, 0, 0, false, Players.PlayerType.None, false, 0, 120), null, TestStat(StatType.MarathonAllBlocksCleared, 2));
				
				// Has no enhancer and no score gate. Two clears before a mismatch are shown as "2"
				// with the Plural text, which matches
				// TestStat(MarathonAllBlocksClearedBeforeMismatch, 2).
				case ChallengeAndMedalId.D41_MarathonBlocksClearedNoMismatch_1: return isCompleted ?
					new Challenge(ChallengeAndMedalId.D41_MarathonBlocksClearedNoMismatch_1, ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallPlatinum04, ChallengeImage.ForegroundMarathon, 2875, Resources.StringId.QuestMarathonBlocksClearedNoMismatchPlural, new ContentString("2"), default, default, default, default, ChallengeBucketId.MarathonBucket, -1, null, null, null, null) :
					new Challenge(ChallengeAndMedalId.D41_MarathonBlocksClearedNoMismatch_1, ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallPlatinum04, ChallengeImage.ForegroundMarathon, 2875, Resources.StringId.QuestMarathonBlocksClearedNoMismatchPlural, new ContentString("2"), default, default, default, default, ChallengeBucketId.MarathonBucket, -1, statsDMarathonBlocksCleared, noEnhancer, null, TestStat(StatType.MarathonAllBlocksClearedBeforeMismatch, 2));
				
				// The streak of 30 and the score of 300 appear in the same order in both the
				// ContentStrings and TestStatAfterScore. It uses statsDMarathonTriplets, the
				// descriptor shared by the streak cases.
				case ChallengeAndMedalId.D10_MarathonTripletStreakAfterScore_1: return isCompleted ?
					new Challenge(ChallengeAndMedalId.D10_MarathonTripletStreakAfterScore_1, ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallPlatinum10, ChallengeImage.ForegroundMarathon, 2900, Resources.StringId.QuestMarathonTripletStreakAfterScore, new ContentString("30"), new ContentString("300"), default, default, default, ChallengeBucketId.MarathonBucket, -1, null, null, null, null) :
					new Challenge(ChallengeAndMedalId.D10_MarathonTripletStreakAfterScore_1, ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallPlatinum10, ChallengeImage.ForegroundMarathon, 2900, Resources.StringId.QuestMarathonTripletStreakAfterScore, new ContentString("30"), new ContentString("300"), default, default, default, ChallengeBucketId.MarathonBucket, -1, statsDMarathonTriplets, noEnhancer, null, TestStatAfterScore(StatType.MarathonTripletStreak, 30, StatType.MarathonScoreInRound, 300));
				
				// Plural text with "2" clears and "500" score, which matches
				// TestStatAfterScore(MarathonAllBlocksCleared, 2, MarathonScoreInRound, 500).
				// Compare the _3 case of the same id family, which switches to the Singular text
				// because its count drops to 1.
				case ChallengeAndMedalId.D43_MarathonBlocksClearedAfterScore_2: return isCompleted ?
					new Challenge(ChallengeAndMedalId.D43_MarathonBlocksClearedAfterScore_2, ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallRainbow05, ChallengeImage.ForegroundMarathon, 2900, Resources.StringId.QuestMarathonBlocksClearedAfterScorePlural, new ContentString("2"), new ContentString("500"), default, default, default, ChallengeBucketId.MarathonBucket, -1, null, null, null, null) :
					new Challenge(ChallengeAndMedalId.D43_MarathonBlocksClearedAfterScore_2, ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallRainbow05, ChallengeImage.ForegroundMarathon, 2900, Resources.StringId.QuestMarathonBlocksClearedAfterScorePlural, new ContentString("2"), new ContentString("500"), default, default, default, ChallengeBucketId.MarathonBucket, -1, statsDMarathonBlocksShotBlocksCleared, noEnhancer, null, TestStatAfterScore(StatType.MarathonAllBlocksCleared, 2, StatType.MarathonScoreInRound, 500));
				
				// Asks for two wildcard triplets under a 60 countdown. The test itself is a plain
				// TestStat on MarathonWildcardTriplets, so the time limit comes only from the
				// enhancer and not from the test.
				case ChallengeAndMedalId.D50_MarathonWildcardTripletTimer_3: return isCompleted ?
					new Challenge(ChallengeAndMedalId.D50_MarathonWildcardTripletTimer_3, ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallRainbow11, ChallengeImage.ForegroundMarathon, 2950, Resources.StringId.QuestMarathonWildcardTripletTimerPlural, new ContentString("2"), new ContentString("60"), default, default, default, ChallengeBucketId.MarathonBucket, -1, null, null, null, null) :
					new Challenge(ChallengeAndMedalId.D50_MarathonWildcardTripletTimer_3, ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallRainbow11, ChallengeImage.ForegroundMarathon, 2950, Resources.StringId.QuestMarathonWildcardTripletTimerPlural, new ContentString("2"), new ContentString("60"), default, default, default, ChallengeBucketId.MarathonBucket, -1, statsDMarathonWildcardTriplet, new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.CountdownTimer, ModeType.Marathon, -1, true, 0, 0, 0, false, Players.PlayerType.None, false, 0, 60), null, TestStat(StatType.MarathonWildcardTriplets, 2));
				
				// Same shape as the _0 case of this id family, but the score gate rises from 300
				// to 500 and the images and numeric value differ. The count stays 1, so the
				// Singular text id is kept.
				case ChallengeAndMedalId.D44_MarathonBlocksClearedAfterScoreNoMismatch_1: return isCompleted ?
					new Challenge(ChallengeAndMedalId.D44_MarathonBlocksClearedAfterScoreNoMismatch_1, ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallCopper07, ChallengeImage.ForegroundMarathon, 3000, Resources.StringId.QuestMarathonBlocksClearedAfterScoreNoMismatchSingular, new ContentString("500"), default, default, default, default, ChallengeBucketId.MarathonBucket, -1, null, null, null, null) :
					new Challenge(ChallengeAndMedalId.D44_MarathonBlocksClearedAfterScoreNoMismatch_1, ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallCopper07, ChallengeImage.ForegroundMarathon, 3000, Resources.StringId.QuestMarathonBlocksClearedAfterScoreNoMismatchSingular, new ContentString("500"), default, default, default, default, ChallengeBucketId.MarathonBucket, -1, statsDMarathonBlocksShotBlocksCleared, noEnhancer, null, TestStatAfterScore(StatType.MarathonAllBlocksClearedBeforeMismatch, 1, StatType.MarathonScoreInRound, 500));
				
				// Two glass raises before a mismatch, gated by a score of 500 through
				// TestStatAfterScore. It uses the RaiseGlass text id and
				// statsDMarathonBlocksShotGlassRaised. The two ContentStrings, "2" and "500",
				// follow the same order as the test arguments.
				case ChallengeAndMedalId.D34_MarathonGlassRaisedAfterScoreNoMismatch_3: return isCompleted ?
					new Challenge(ChallengeAndMedalId.D34_MarathonGlassRaisedAfterScoreNoMismatch_3, ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallSilver02, ChallengeImage.ForegroundMarathon, 2975, Resources.StringId.QuestMarathonRaiseGlassAfterScoreNoMismatchPlural, new ContentString("2"), new ContentString("500"), default, default, default, ChallengeBucketId.MarathonBucket, -1, null, null, null, null) :
					new Challenge(ChallengeAndMedalId.D34_MarathonGlassRaisedAfterScoreNoMismatch_3, ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallSilver02, ChallengeImage.ForegroundMarathon, 2975, Resources.StringId.QuestMarathonRaiseGlassAfterScoreNoMismatchPlural, new ContentString("2"), new ContentString("500"), default, default, default, ChallengeBucketId.MarathonBucket, -1, statsDMarathonBlocksShotGlassRaised, noEnhancer, null, TestStatAfterScore(StatType.MarathonGlassRaisedBeforeMismatch, 2, StatType.MarathonScoreInRound, 500));
				
				// A plain count test of three clears with no enhancer. "3" pairs with the Plural
				// text id, which is the usual choice whenever a count is above 1.
				case ChallengeAndMedalId.D4_MarathonBlocksCleared_2: return isCompleted ?
					new Challenge(ChallengeAndMedalId.D4_MarathonBlocksCleared_2, ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallSilver08, ChallengeImage.ForegroundMarathon, 3000, Resources.StringId.QuestMarathonBlocksClearedPlural, new ContentString("3"), default, default, default, default, ChallengeBucketId.MarathonBucket, -1, null, null, null, null) :
					new Challenge(ChallengeAndMedalId.D4_MarathonBlocksCleared_2, ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallSilver08, ChallengeImage.ForegroundMarathon, 3000, Resources.StringId.QuestMarathonBlocksClearedPlural, new ContentString("3"), default, default, default, default, ChallengeBucketId.MarathonBucket, -1, statsDMarathonBlocksCleared, noEnhancer, null, TestStat(StatType.MarathonAllBlocksCleared, 3));
				
				// Requires three wildcard triplets with no time limit. It differs from the timer
				// variant only by passing noEnhancer and using its own text id.
				case ChallengeAndMedalId.D5_MarathonWildcardTriplet_2: return isCompleted ?
					new Challenge(ChallengeAndMedalId.D5_MarathonWildcardTriplet_2, ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallGold03, ChallengeImage.ForegroundMarathon, 3050, Resources.StringId.QuestMarathonWildcardTripletPlural, new ContentString("3"), default, default, default, default, ChallengeBucketId.MarathonBucket, -1, null, null, null, null) :
					new Challenge(ChallengeAndMedalId.D5_MarathonWildcardTriplet_2, ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallGold03, ChallengeImage.ForegroundMarathon, 3050, Resources.StringId.QuestMarathonWildcardTripletPlural, new ContentString("3"), default, default, default, default, ChallengeBucketId.MarathonBucket, -1, statsDMarathonWildcardTriplet, noEnhancer, null, TestStat(StatType.MarathonWildcardTriplets, 3));
				
				// Tightens the _1 case of this id family: two clears before a mismatch in 120
				// instead of one in 60. The text therefore moves from Singular to Plural and gains
				// the "120" ContentString. The enhancer's fourth argument stays false.
				case ChallengeAndMedalId.D42_MarathonBlocksClearedTimerNoMismatch_2: return isCompleted ?
					new Challenge(ChallengeAndMedalId.D42_MarathonBlocksClearedTimerNoMismatch_2, ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallGold09, ChallengeImage.ForegroundMarathon, 3075, Resources.StringId.QuestMarathonBlocksClearedTimerNoMismatchPlural, new ContentString("2"), new ContentString("120"), default, default, default, ChallengeBucketId.MarathonBucket, -1, null, null, null, null) :
					new Challenge(ChallengeAndMedalId.D42_MarathonBlocksClearedTimerNoMismatch_2, ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallGold09, ChallengeImage.ForegroundMarathon, 3075, Resources.StringId.QuestMarathonBlocksClearedTimerNoMismatchPlural, new ContentString("2"), new ContentString("120"), default, default, default, ChallengeBucketId.MarathonBucket, -1, statsDMarathonBlocksCleared, new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.CountdownTimer, ModeType.Marathon, -1, false, 0, 0, 0, false, Players.PlayerType.None, false, 0, 120), null, TestStat(StatType.MarathonAllBlocksClearedBeforeMismatch, 2));

				// Tests MarathonWildcardTripletsBeforeMismatch against 2 under a 90 countdown. The
				// enhancer's fourth argument is false, matching the NoMismatch id, while "90"
				// appears both in the text and as the enhancer's last argument.
				case ChallengeAndMedalId.D52_MarathonWildcardTripletTimerNoMismatch_2: return isCompleted ?
					new Challenge(ChallengeAndMedalId.D52_MarathonWildcardTripletTimerNoMismatch_2, ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallPlatinum04, ChallengeImage.ForegroundMarathon, 3100, Resources.StringId.QuestMarathonWildcardTripletTimerNoMismatchPlural, new ContentString("2"), new ContentString("90"), default, default, default, ChallengeBucketId.MarathonBucket, -1, null, null, null, null) :
					new Challenge(ChallengeAndMedalId.D52_MarathonWildcardTripletTimerNoMismatch_2, ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallPlatinum04, ChallengeImage.ForegroundMarathon, 3100, Resources.StringId.QuestMarathonWildcardTripletTimerNoMismatchPlural, new ContentString("2"), new ContentString("90"), default, default, default, ChallengeBucketId.MarathonBucket, -1, statsDMarathonWildcardTriplet, new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.CountdownTimer, ModeType.Marathon, -1, false, 0, 0, 0, false, Players.PlayerType.None, false, 0, 90), null, TestStat(StatType.MarathonWildcardTripletsBeforeMismatch, 2));
				
				// The only case here with no ContentStrings. The Singular text has no numbers to
				// fill, and the test is TestStatAfterScore(MarathonAllBlocksCleared, 1,
				// BlocksReachedBottomPlayableRow, 0). Its second stat is
				// BlocksReachedBottomPlayableRow rather than a score.
				case ChallengeAndMedalId.D6_MarathonClearAfterBlocksHaveReachedBottomRow_0: return isCompleted ?
					new Challenge(ChallengeAndMedalId.D6_MarathonClearAfterBlocksHaveReachedBottomRow_0, ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallPlatinum10, ChallengeImage.ForegroundMarathon, 3100, Resources.StringId.QuestMarathonClearAfterBlocksHaveReachedBottomRowSingular, default, default, default, default, default, ChallengeBucketId.MarathonBucket, -1, null, null, null, null) :
					new Challenge(ChallengeAndMedalId.D6_MarathonClearAfterBlocksHaveReachedBottomRow_0, ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallPlatinum10, ChallengeImage.ForegroundMarathon, 3100, Resources.StringId.QuestMarathonClearAfterBlocksHaveReachedBottomRowSingular, default, default, default, default, default, ChallengeBucketId.MarathonBucket, -1, statsDMarathonBlocksCleared, noEnhancer, null, TestStatAfterScore(StatType.MarathonAllBlocksCleared, 1, StatType.BlocksReachedBottomPlayableRow, 0));
				
				// A move-counter variant of the score test: "150" moves and "150" score. It uses
				// MarathonScoreBeforeMismatch, and the enhancer's fourth argument is false, unlike
				// the _1 moves case of the related D7 id, which passes true.
				case ChallengeAndMedalId.D70_MarathonScoreWithinMovesNoMismatch_0: return isCompleted ? 
					new Challenge(ChallengeAndMedalId.D70_MarathonScoreWithinMovesNoMismatch_0, ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallRainbow05, ChallengeImage.ForegroundMarathon, 3125, Resources.StringId.QuestMarathonScoreWithinMovesNoMismatch, new ContentString("150"), new ContentString("150"), default, default, default, ChallengeBucketId.MarathonBucket, -1, null, null, null, null) :
					new Challenge(ChallengeAndMedalId.D70_MarathonScoreWithinMovesNoMismatch_0, ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallRainbow05, ChallengeImage.ForegroundMarathon, 3125, Resources.StringId.QuestMarathonScoreWithinMovesNoMismatch, new ContentString("150"), new ContentString("150"), default, default, default, ChallengeBucketId.MarathonBucket, -1, statsDMarathonBlocksShot, new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.HorizontalMovesCounter, ModeType.Marathon, -1, false, 0, 0, 0, false, Players.PlayerType.None, false, 0, 150), null, TestStat(StatType.MarathonScoreBeforeMismatch, 150));
				
				// Three clears in 150, with both numbers shown and the enhancer's fourth argument
				// true. Compared with the _2 case of this id family, the count rises from 2 to 3
				// and the time from 120 to 150.
				case ChallengeAndMedalId.D40_MarathonBlocksClearedTimer_3: return isCompleted ?
					new Challenge(ChallengeAndMedalId.D40_MarathonBlocksClearedTimer_3, ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallRainbow11, ChallengeImage.ForegroundMarathon, 3175, Resources.StringId.QuestMarathonBlocksClearedTimerPlural, new ContentString("3"), new ContentString("150"), default, default, default, ChallengeBucketId.MarathonBucket, -1, null, null, null, null) :
					new Challenge(ChallengeAndMedalId.D40_MarathonBlocksClearedTimer_3, ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallRainbow11, ChallengeImage.ForegroundMarathon, 3175, Resources.StringId.QuestMarathonBlocksClearedTimerPlural, new ContentString("3"), new ContentString("150"), default, default, default, ChallengeBucketId.MarathonBucket, -1, statsDMarathonBlocksCleared, new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.CountdownTimer, ModeType.Marathon, -1, true, 0, 0, 0, false, Players.PlayerType.None, false, 0, 150), null, TestStat(StatType.MarathonAllBlocksCleared, 3));
				
				// A streak of 200 with no score gate, tested with a plain TestStat on
				// MarathonTripletStreak. A single ContentString carries the 200.
				case ChallengeAndMedalId.D1_MarathonTripletStreak_2: return isCompleted ?
					new Challenge(ChallengeAndMedalId.D1_MarathonTripletStreak_2, ChallengeImage.BackgroundBigPlatinum02, ChallengeImage.BackgroundSmallCopper07, ChallengeImage.ForegroundMarathon, 3175, Resources.StringId.QuestMarathonTripletStreak, new ContentString("200"), default, default, default, default, ChallengeBucketId.MarathonBucket, -1, null, null, null, null) :
					new Challenge(ChallengeAndMedalId.D1_MarathonTripletStreak_2, ChallengeImage.BackgroundBigPlatinum02, ChallengeImage.BackgroundSmallCopper07, ChallengeImage.ForegroundMarathon, 3175, Resources.StringId.QuestMarathonTripletStreak, new ContentString("200"), default, default, default, default, ChallengeBucketId.MarathonBucket, -1, statsDMarathonTriplets, noEnhancer, null, TestStat(StatType.MarathonTripletStreak, 200));
				
				// Three clears before a mismatch with no enhancer. This case and the _1 case of
				// the same id family differ only in images, numeric value and the count, 2 versus
				// 3.
				case ChallengeAndMedalId.D41_MarathonBlocksClearedNoMismatch_2: return isCompleted ?
					new Challenge(ChallengeAndMedalId.D41_MarathonBlocksClearedNoMismatch_2, ChallengeImage.BackgroundBigPlatinum02, ChallengeImage.BackgroundSmallSilver02, ChallengeImage.ForegroundMarathon, 3200, Resources.StringId.QuestMarathonBlocksClearedNoMismatchPlural, new ContentString("3"), default, default, default, default, ChallengeBucketId.MarathonBucket, -1, null, null, null, null) :
					new Challenge(ChallengeAndMedalId.D41_MarathonBlocksClearedNoMismatch_2, ChallengeImage.BackgroundBigPlatinum02, ChallengeImage.BackgroundSmallSilver02, ChallengeImage.ForegroundMarathon, 3200, Resources.StringId.QuestMarathonBlocksClearedNoMismatchPlural, new ContentString("3"), default, default, default, default, ChallengeBucketId.MarathonBucket, -1, statsDMarathonBlocksCleared, noEnhancer, null, TestStat(StatType.MarathonAllBlocksClearedBeforeMismatch, 3));
				
				// Uses the Singular text with only "800" because the clear count is 1. The test is
				// TestStatAfterScore(MarathonAllBlocksCleared, 1, MarathonScoreInRound, 800).
				case ChallengeAndMedalId.D43_MarathonBlocksClearedAfterScore_3: return isCompleted ?
					new Challenge(ChallengeAndMedalId.D43_MarathonBlocksClearedAfterScore_3, ChallengeImage.BackgroundBigPlatinum02, ChallengeImage.BackgroundSmallSilver08, ChallengeImage.ForegroundMarathon, 3200, Resources.StringId.QuestMarathonBlocksClearedAfterScoreSingular, new ContentString("800"), default, default, default, default, ChallengeBucketId.MarathonBucket, -1, null, null, null, null) :
					new Challenge(ChallengeAndMedalId.D43_MarathonBlocksClearedAfterScore_3, ChallengeImage.BackgroundBigPlatinum02, ChallengeImage.BackgroundSmallSilver08, ChallengeImage.ForegroundMarathon, 3200, Resources.StringId.QuestMarathonBlocksClearedAfterScoreSingular, new ContentString("800"), default, default, default, default, ChallengeBucketId.MarathonBucket, -1, statsDMarathonBlocksShotBlocksCleared, noEnhancer, null, TestStatAfterScore(StatType.MarathonAllBlocksCleared, 1, StatType.MarathonScoreInRound, 800));
				
				// A score of 200 before a mismatch within an 80 countdown. "200" comes first and
				// "80" second, matching the order of the score and time values. The enhancer's
				// fourth argument is false for this NoMismatch id.
				case ChallengeAndMedalId.D01_MarathonNoMismatchTimer_2: return isCompleted ?
					new Challenge(ChallengeAndMedalId.D01_MarathonNoMismatchTimer_2, ChallengeImage.BackgroundBigPlatinum02, ChallengeImage.BackgroundSmallGold03, ChallengeImage.ForegroundMarathon, 3225, Resources.StringId.QuestMarathonScoreTimerNoMismatch, new ContentString("200"), new ContentString("80"), default, default, default, ChallengeBucketId.MarathonBucket, -1, null, null, null, null) :
					new Challenge(ChallengeAndMedalId.D01_MarathonNoMismatchTimer_2, ChallengeImage.BackgroundBigPlatinum02, ChallengeImage.BackgroundSmallGold03, ChallengeImage.ForegroundMarathon, 3225, Resources.StringId.QuestMarathonScoreTimerNoMismatch, new ContentString("200"), new ContentString("80"), default, default, default, ChallengeBucketId.MarathonBucket, -1, statsDMarathonBlocksShot, new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.CountdownTimer, ModeType.Marathon, -1, false, 0, 0, 0, false, Players.PlayerType.None, false, 0, 80), null, TestStat(StatType.MarathonScoreBeforeMismatch, 200));
				
				// Raises the streak from 30 to 50 while keeping the 300 score gate of the _1 case
				// of the same id family. Both ContentStrings and TestStatAfterScore must change
				// together.
				case ChallengeAndMedalId.D10_MarathonTripletStreakAfterScore_2: return isCompleted ?
					new Challenge(ChallengeAndMedalId.D10_MarathonTripletStreakAfterScore_2, ChallengeImage.BackgroundBigPlatinum02, ChallengeImage.BackgroundSmallGold09, ChallengeImage.ForegroundMarathon, 3275, Resources.StringId.QuestMarathonTripletStreakAfterScore, new ContentString("50"), new ContentString("300"), default, default, default, ChallengeBucketId.MarathonBucket, -1, null, null, null, null) :
					new Challenge(ChallengeAndMedalId.D10_MarathonTripletStreakAfterScore_2, ChallengeImage.BackgroundBigPlatinum02, ChallengeImage.BackgroundSmallGold09, ChallengeImage.ForegroundMarathon, 3275, Resources.StringId.QuestMarathonTripletStreakAfterScore, new ContentString("50"), new ContentString("300"), default, default, default, ChallengeBucketId.MarathonBucket, -1, statsDMarathonTriplets, noEnhancer, null, TestStatAfterScore(StatType.MarathonTripletStreak, 50, StatType.MarathonScoreInRound, 300));
				
				// Any id not matched above, including valid ids of other ranges, yields null
				// rather than an exception.
				default: return null;
			}
		}
	}
}
