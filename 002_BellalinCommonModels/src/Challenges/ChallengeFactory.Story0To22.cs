/*
 * Builds the story-bucket Challenge for each id from A_Story_0 to A_Story_22, picking one of two
 * variants by whether that challenge is already completed. Within a case, both variants get the
 * same images, number, string id, content text, bucket and chained integer; only the last four
 * constructor arguments differ. The unfinished variant gets statsAStory, noEnhancer, a null and a
 * TestCompletedStory result, while the completed variant gets null in all four places. The integer
 * each case passes to TestCompletedStory reappears as the chained integer of the following case,
 * which links the 23 cases into one ordered sequence starting from -1.
 */
using Bellalin.Common.Models.Resources;

namespace Bellalin.Common.Models.Challenges
{
	public static partial class ChallengeFactory
	{
		/// <summary>
		/// Returns a new Challenge on every matching call and caches nothing, so two calls with the
		/// same arguments yield two distinct objects. isCompleted never changes the id, images,
		/// number, string id, content text, bucket or chained integer. A completed and an
		/// unfinished object for the same id therefore show identical display data and differ only
		/// in their trailing four fields.
		/// </summary>
		private static Challenge GetChallenge0a (ChallengeAndMedalId challengeId, bool isCompleted)
		{
			// There is one case per story id and no default label. Every case returns from both of
			// its branches, so control never falls from one case into the next. The final return
			// is reached only for an id this switch does not list.
			switch (challengeId) {
			// A_Story_0 is the head of the chain and is the only case whose chained integer is -1.
			// Each later case carries the value that the case before it passed to
			// TestCompletedStory. For example, A_Story_0 tests 109 and A_Story_1 carries 109, then
			// A_Story_1 tests 119 and A_Story_2 carries 119.
			case ChallengeAndMedalId.A_Story_0:
				// This same !isCompleted split repeats in all 23 cases. A change to the
				// constructor's argument list or to the variant pattern has to be applied to both
				// returns of every case, or the two variants of an id will drift apart.
				if (!isCompleted) {
					// TestCompletedStory is called only on this unfinished branch, so building a
					// completed challenge never invokes it. The argument 109 must equal the
					// chained integer of A_Story_1 for the sequence to stay linked.
					return new Challenge (ChallengeAndMedalId.A_Story_0, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallCopper01, ChallengeImage.ForegroundStory, 1350, StringId.QuestStoryModeLevel, new ContentString ("1-10"), null, null, null, null, ChallengeBucketId.StoryBucket, -1, statsAStory, noEnhancer, null, TestCompletedStory (109));
				}
				// Repeats the first thirteen arguments of the unfinished variant unchanged and
				// passes null for stats, enhancer, the following slot and the completion test.
				// Code receiving a completed Challenge from here must expect those four values to
				// be null.
				return new Challenge (ChallengeAndMedalId.A_Story_0, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallCopper01, ChallengeImage.ForegroundStory, 1350, StringId.QuestStoryModeLevel, new ContentString ("1-10"), null, null, null, null, ChallengeBucketId.StoryBucket, -1, null, null, null, null);
			case ChallengeAndMedalId.A_Story_1:
				if (!isCompleted) {
					return new Challenge (ChallengeAndMedalId.A_Story_1, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallSilver05, ChallengeImage.ForegroundStory, 1950, StringId.QuestStoryModeLevel, new ContentString ("1-20"), null, null, null, null, ChallengeBucketId.StoryBucket, 109, statsAStory, noEnhancer, null, TestCompletedStory (119));
				}
				return new Challenge (ChallengeAndMedalId.A_Story_1, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallSilver05, ChallengeImage.ForegroundStory, 1950, StringId.QuestStoryModeLevel, new ContentString ("1-20"), null, null, null, null, ChallengeBucketId.StoryBucket, 109, null, null, null, null);
			// A_Story_2 is the first case to use QuestStoryModeWorld, paired with a bare number
			// ("1") as content instead of a hyphenated pair. Every third id from here, namely 2,
			// 5, 8, 11, 14, 17 and 20, uses this world form. All other ids, including the final
			// A_Story_21 and A_Story_22, use QuestStoryModeLevel with text such as "1-10" or
			// "1-20".
			case ChallengeAndMedalId.A_Story_2:
				if (!isCompleted) {
					return new Challenge (ChallengeAndMedalId.A_Story_2, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallGold09, ChallengeImage.ForegroundStory, 2100, StringId.QuestStoryModeWorld, new ContentString ("1"), null, null, null, null, ChallengeBucketId.StoryBucket, 119, statsAStory, noEnhancer, null, TestCompletedStory (129));
				}
				return new Challenge (ChallengeAndMedalId.A_Story_2, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallGold09, ChallengeImage.ForegroundStory, 2100, StringId.QuestStoryModeWorld, new ContentString ("1"), null, null, null, null, ChallengeBucketId.StoryBucket, 119, null, null, null, null);
			case ChallengeAndMedalId.A_Story_3:
				if (!isCompleted) {
					return new Challenge (ChallengeAndMedalId.A_Story_3, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallRainbow02, ChallengeImage.ForegroundStory, 2400, StringId.QuestStoryModeLevel, new ContentString ("2-10"), null, null, null, null, ChallengeBucketId.StoryBucket, 129, statsAStory, noEnhancer, null, TestCompletedStory (209));
				}
				return new Challenge (ChallengeAndMedalId.A_Story_3, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallRainbow02, ChallengeImage.ForegroundStory, 2400, StringId.QuestStoryModeLevel, new ContentString ("2-10"), null, null, null, null, ChallengeBucketId.StoryBucket, 129, null, null, null, null);
			// A_Story_4 is the first case with BackgroundBigCopper02. The big background changes
			// in runs: Copper01 for ids 0–3, Copper02 for 4–7, Silver01 for 8–10, Silver02 for
			// 11–14, Gold01 for 15–18, Gold02 for 19–21 and Platinum01 for 22. The small
			// background, by contrast, differs from that of the previous case every time.
			case ChallengeAndMedalId.A_Story_4:
				if (!isCompleted) {
					return new Challenge (ChallengeAndMedalId.A_Story_4, ChallengeImage.BackgroundBigCopper02, ChallengeImage.BackgroundSmallCopper07, ChallengeImage.ForegroundStory, 2775, StringId.QuestStoryModeLevel, new ContentString ("2-20"), null, null, null, null, ChallengeBucketId.StoryBucket, 209, statsAStory, noEnhancer, null, TestCompletedStory (219));
				}
				return new Challenge (ChallengeAndMedalId.A_Story_4, ChallengeImage.BackgroundBigCopper02, ChallengeImage.BackgroundSmallCopper07, ChallengeImage.ForegroundStory, 2775, StringId.QuestStoryModeLevel, new ContentString ("2-20"), null, null, null, null, ChallengeBucketId.StoryBucket, 209, null, null, null, null);
			// Like every case here, A_Story_5 uses ChallengeImage.ForegroundStory and
			// ChallengeBucketId.StoryBucket. The bucket and foreground are therefore not what
			// tells these challenges apart; the id, images, number, texts and chained integer are.
			case ChallengeAndMedalId.A_Story_5:
				if (!isCompleted) {
					return new Challenge (ChallengeAndMedalId.A_Story_5, ChallengeImage.BackgroundBigCopper02, ChallengeImage.BackgroundSmallSilver11, ChallengeImage.ForegroundStory, 3000, StringId.QuestStoryModeWorld, new ContentString ("2"), null, null, null, null, ChallengeBucketId.StoryBucket, 219, statsAStory, noEnhancer, null, TestCompletedStory (229));
				}
				return new Challenge (ChallengeAndMedalId.A_Story_5, ChallengeImage.BackgroundBigCopper02, ChallengeImage.BackgroundSmallSilver11, ChallengeImage.ForegroundStory, 3000, StringId.QuestStoryModeWorld, new ContentString ("2"), null, null, null, null, ChallengeBucketId.StoryBucket, 219, null, null, null, null);
			case ChallengeAndMedalId.A_Story_6:
				if (!isCompleted) {
					return new Challenge (ChallengeAndMedalId.A_Story_6, ChallengeImage.BackgroundBigCopper02, ChallengeImage.BackgroundSmallPlatinum04, ChallengeImage.ForegroundStory, 3225, StringId.QuestStoryModeLevel, new ContentString ("3-10"), null, null, null, null, ChallengeBucketId.StoryBucket, 229, statsAStory, noEnhancer, null, TestCompletedStory (309));
				}
				return new Challenge (ChallengeAndMedalId.A_Story_6, ChallengeImage.BackgroundBigCopper02, ChallengeImage.BackgroundSmallPlatinum04, ChallengeImage.ForegroundStory, 3225, StringId.QuestStoryModeLevel, new ContentString ("3-10"), null, null, null, null, ChallengeBucketId.StoryBucket, 229, null, null, null, null);
			case ChallengeAndMedalId.A_Story_7:
				if (!isCompleted) {
					return new Challenge (ChallengeAndMedalId.A_Story_7, ChallengeImage.BackgroundBigCopper02, ChallengeImage.BackgroundSmallRainbow08, ChallengeImage.ForegroundStory, 3375, StringId.QuestStoryModeLevel, new ContentString ("3-20"), null, null, null, null, ChallengeBucketId.StoryBucket, 309, statsAStory, noEnhancer, null, TestCompletedStory (319));
				}
				return new Challenge (ChallengeAndMedalId.A_Story_7, ChallengeImage.BackgroundBigCopper02, ChallengeImage.BackgroundSmallRainbow08, ChallengeImage.ForegroundStory, 3375, StringId.QuestStoryModeLevel, new ContentString ("3-20"), null, null, null, null, ChallengeBucketId.StoryBucket, 309, null, null, null, null);
			case ChallengeAndMedalId.A_Story_8:
				if (!isCompleted) {
					// The fifth constructor argument never decreases from one case to the next. It
					// goes 1350, 1950, 2100 and so on up to 3600 here, and reaches 5700.
					// A_Story_21 and A_Story_22 both carry 5700, so neighbouring cases may share a
					// value.
					return new Challenge (ChallengeAndMedalId.A_Story_8, ChallengeImage.BackgroundBigSilver01, ChallengeImage.BackgroundSmallSilver02, ChallengeImage.ForegroundStory, 3600, StringId.QuestStoryModeWorld, new ContentString ("3"), null, null, null, null, ChallengeBucketId.StoryBucket, 319, statsAStory, noEnhancer, null, TestCompletedStory (329));
				}
				return new Challenge (ChallengeAndMedalId.A_Story_8, ChallengeImage.BackgroundBigSilver01, ChallengeImage.BackgroundSmallSilver02, ChallengeImage.ForegroundStory, 3600, StringId.QuestStoryModeWorld, new ContentString ("3"), null, null, null, null, ChallengeBucketId.StoryBucket, 319, null, null, null, null);
			// From A_Story_9 on, the chained integers keep the same step shape as before. Within a
			// run the value rises by 10 (409, 419, 429), and each run's last test hands off to the
			// next run's first value (429 passed on, then 509).
			case ChallengeAndMedalId.A_Story_9:
				if (!isCompleted) {
					return new Challenge (ChallengeAndMedalId.A_Story_9, ChallengeImage.BackgroundBigSilver01, ChallengeImage.BackgroundSmallGold06, ChallengeImage.ForegroundStory, 3825, StringId.QuestStoryModeLevel, new ContentString ("4-10"), null, null, null, null, ChallengeBucketId.StoryBucket, 329, statsAStory, noEnhancer, null, TestCompletedStory (409));
				}
				return new Challenge (ChallengeAndMedalId.A_Story_9, ChallengeImage.BackgroundBigSilver01, ChallengeImage.BackgroundSmallGold06, ChallengeImage.ForegroundStory, 3825, StringId.QuestStoryModeLevel, new ContentString ("4-10"), null, null, null, null, ChallengeBucketId.StoryBucket, 329, null, null, null, null);
			case ChallengeAndMedalId.A_Story_10:
				if (!isCompleted) {
					return new Challenge (ChallengeAndMedalId.A_Story_10, ChallengeImage.BackgroundBigSilver01, ChallengeImage.BackgroundSmallPlatinum10, ChallengeImage.ForegroundStory, 3975, StringId.QuestStoryModeLevel, new ContentString ("4-20"), null, null, null, null, ChallengeBucketId.StoryBucket, 409, statsAStory, noEnhancer, null, TestCompletedStory (419));
				}
				return new Challenge (ChallengeAndMedalId.A_Story_10, ChallengeImage.BackgroundBigSilver01, ChallengeImage.BackgroundSmallPlatinum10, ChallengeImage.ForegroundStory, 3975, StringId.QuestStoryModeLevel, new ContentString ("4-20"), null, null, null, null, ChallengeBucketId.StoryBucket, 409, null, null, null, null);
			// A_Story_11 receives 419 from A_Story_10 and tests 429, which A_Story_12 then
			// carries. Moving, removing or inserting a case means updating both the chained
			// integer of the next case and the TestCompletedStory argument of the previous one.
			case ChallengeAndMedalId.A_Story_11:
				if (!isCompleted) {
					return new Challenge (ChallengeAndMedalId.A_Story_11, ChallengeImage.BackgroundBigSilver02, ChallengeImage.BackgroundSmallCopper04, ChallengeImage.ForegroundStory, 4200, StringId.QuestStoryModeWorld, new ContentString ("4"), null, null, null, null, ChallengeBucketId.StoryBucket, 419, statsAStory, noEnhancer, null, TestCompletedStory (429));
				}
				return new Challenge (ChallengeAndMedalId.A_Story_11, ChallengeImage.BackgroundBigSilver02, ChallengeImage.BackgroundSmallCopper04, ChallengeImage.ForegroundStory, 4200, StringId.QuestStoryModeWorld, new ContentString ("4"), null, null, null, null, ChallengeBucketId.StoryBucket, 419, null, null, null, null);
			case ChallengeAndMedalId.A_Story_12:
				if (!isCompleted) {
					return new Challenge (ChallengeAndMedalId.A_Story_12, ChallengeImage.BackgroundBigSilver02, ChallengeImage.BackgroundSmallSilver08, ChallengeImage.ForegroundStory, 4275, StringId.QuestStoryModeLevel, new ContentString ("5-10"), null, null, null, null, ChallengeBucketId.StoryBucket, 429, statsAStory, noEnhancer, null, TestCompletedStory (509));
				}
				return new Challenge (ChallengeAndMedalId.A_Story_12, ChallengeImage.BackgroundBigSilver02, ChallengeImage.BackgroundSmallSilver08, ChallengeImage.ForegroundStory, 4275, StringId.QuestStoryModeLevel, new ContentString ("5-10"), null, null, null, null, ChallengeBucketId.StoryBucket, 429, null, null, null, null);
			case ChallengeAndMedalId.A_Story_13:
				if (!isCompleted) {
					return new Challenge (ChallengeAndMedalId.A_Story_13, ChallengeImage.BackgroundBigSilver02, ChallengeImage.BackgroundSmallPlatinum01, ChallengeImage.ForegroundStory, 4500, StringId.QuestStoryModeLevel, new ContentString ("5-20"), null, null, null, null, ChallengeBucketId.StoryBucket, 509, statsAStory, noEnhancer, null, TestCompletedStory (519));
				}
				return new Challenge (ChallengeAndMedalId.A_Story_13, ChallengeImage.BackgroundBigSilver02, ChallengeImage.BackgroundSmallPlatinum01, ChallengeImage.ForegroundStory, 4500, StringId.QuestStoryModeLevel, new ContentString ("5-20"), null, null, null, null, ChallengeBucketId.StoryBucket, 509, null, null, null, null);
			case ChallengeAndMedalId.A_Story_14:
				if (!isCompleted) {
					return new Challenge (ChallengeAndMedalId.A_Story_14, ChallengeImage.BackgroundBigSilver02, ChallengeImage.BackgroundSmallRainbow05, ChallengeImage.ForegroundStory, 4650, StringId.QuestStoryModeWorld, new ContentString ("5"), null, null, null, null, ChallengeBucketId.StoryBucket, 519, statsAStory, noEnhancer, null, TestCompletedStory (529));
				}
				return new Challenge (ChallengeAndMedalId.A_Story_14, ChallengeImage.BackgroundBigSilver02, ChallengeImage.BackgroundSmallRainbow05, ChallengeImage.ForegroundStory, 4650, StringId.QuestStoryModeWorld, new ContentString ("5"), null, null, null, null, ChallengeBucketId.StoryBucket, 519, null, null, null, null);
			// A_Story_15 starts the BackgroundBigGold01 run. Its chained integer 529 links back to
			// the TestCompletedStory(529) call in A_Story_14.
			case ChallengeAndMedalId.A_Story_15:
				if (!isCompleted) {
					return new Challenge (ChallengeAndMedalId.A_Story_15, ChallengeImage.BackgroundBigGold01, ChallengeImage.BackgroundSmallCopper10, ChallengeImage.ForegroundStory, 4800, StringId.QuestStoryModeLevel, new ContentString ("6-10"), null, null, null, null, ChallengeBucketId.StoryBucket, 529, statsAStory, noEnhancer, null, TestCompletedStory (609));
				}
				return new Challenge (ChallengeAndMedalId.A_Story_15, ChallengeImage.BackgroundBigGold01, ChallengeImage.BackgroundSmallCopper10, ChallengeImage.ForegroundStory, 4800, StringId.QuestStoryModeLevel, new ContentString ("6-10"), null, null, null, null, ChallengeBucketId.StoryBucket, 529, null, null, null, null);
			case ChallengeAndMedalId.A_Story_16:
				if (!isCompleted) {
					return new Challenge (ChallengeAndMedalId.A_Story_16, ChallengeImage.BackgroundBigGold01, ChallengeImage.BackgroundSmallGold03, ChallengeImage.ForegroundStory, 5025, StringId.QuestStoryModeLevel, new ContentString ("6-20"), null, null, null, null, ChallengeBucketId.StoryBucket, 609, statsAStory, noEnhancer, null, TestCompletedStory (619));
				}
				return new Challenge (ChallengeAndMedalId.A_Story_16, ChallengeImage.BackgroundBigGold01, ChallengeImage.BackgroundSmallGold03, ChallengeImage.ForegroundStory, 5025, StringId.QuestStoryModeLevel, new ContentString ("6-20"), null, null, null, null, ChallengeBucketId.StoryBucket, 609, null, null, null, null);
			// A_Story_17 is the last world-form case to carry a number below 5200 here: its fifth
			// argument is 5100, between 5025 for A_Story_16 and 5250 for A_Story_18.
			case ChallengeAndMedalId.A_Story_17:
				if (!isCompleted) {
					return new Challenge (ChallengeAndMedalId.A_Story_17, ChallengeImage.BackgroundBigGold01, ChallengeImage.BackgroundSmallPlatinum07, ChallengeImage.ForegroundStory, 5100, StringId.QuestStoryModeWorld, new ContentString ("6"), null, null, null, null, ChallengeBucketId.StoryBucket, 619, statsAStory, noEnhancer, null, TestCompletedStory (629));
				}
				return new Challenge (ChallengeAndMedalId.A_Story_17, ChallengeImage.BackgroundBigGold01, ChallengeImage.BackgroundSmallPlatinum07, ChallengeImage.ForegroundStory, 5100, StringId.QuestStoryModeWorld, new ContentString ("6"), null, null, null, null, ChallengeBucketId.StoryBucket, 619, null, null, null, null);
			case ChallengeAndMedalId.A_Story_18:
				if (!isCompleted) {
					return new Challenge (ChallengeAndMedalId.A_Story_18, ChallengeImage.BackgroundBigGold01, ChallengeImage.BackgroundSmallRainbow11, ChallengeImage.ForegroundStory, 5250, StringId.QuestStoryModeLevel, new ContentString ("7-10"), null, null, null, null, ChallengeBucketId.StoryBucket, 629, statsAStory, noEnhancer, null, TestCompletedStory (709));
				}
				return new Challenge (ChallengeAndMedalId.A_Story_18, ChallengeImage.BackgroundBigGold01, ChallengeImage.BackgroundSmallRainbow11, ChallengeImage.ForegroundStory, 5250, StringId.QuestStoryModeLevel, new ContentString ("7-10"), null, null, null, null, ChallengeBucketId.StoryBucket, 629, null, null, null, null);
			// The small backgrounds of A_Story_19 to A_Story_22 (Silver05, Gold09, Rainbow02,
			// Copper07) repeat those of A_Story_1 to A_Story_4 in the same order. They are paired
			// with different big backgrounds, so the full image combinations still differ.
			case ChallengeAndMedalId.A_Story_19:
				if (!isCompleted) {
					return new Challenge (ChallengeAndMedalId.A_Story_19, ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallSilver05, ChallengeImage.ForegroundStory, 5400, StringId.QuestStoryModeLevel, new ContentString ("7-20"), null, null, null, null, ChallengeBucketId.StoryBucket, 709, statsAStory, noEnhancer, null, TestCompletedStory (719));
				}
				return new Challenge (ChallengeAndMedalId.A_Story_19, ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallSilver05, ChallengeImage.ForegroundStory, 5400, StringId.QuestStoryModeLevel, new ContentString ("7-20"), null, null, null, null, ChallengeBucketId.StoryBucket, 709, null, null, null, null);
			case ChallengeAndMedalId.A_Story_20:
				if (!isCompleted) {
					return new Challenge (ChallengeAndMedalId.A_Story_20, ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallGold09, ChallengeImage.ForegroundStory, 5475, StringId.QuestStoryModeWorld, new ContentString ("7"), null, null, null, null, ChallengeBucketId.StoryBucket, 719, statsAStory, noEnhancer, null, TestCompletedStory (729));
				}
				return new Challenge (ChallengeAndMedalId.A_Story_20, ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallGold09, ChallengeImage.ForegroundStory, 5475, StringId.QuestStoryModeWorld, new ContentString ("7"), null, null, null, null, ChallengeBucketId.StoryBucket, 719, null, null, null, null);
			// A_Story_21 carries 729, the value A_Story_20 tests, and passes 809 on to A_Story_22.
			// Its number equals that of A_Story_22.
			case ChallengeAndMedalId.A_Story_21:
				if (!isCompleted) {
					return new Challenge (ChallengeAndMedalId.A_Story_21, ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallRainbow02, ChallengeImage.ForegroundStory, 5700, StringId.QuestStoryModeLevel, new ContentString ("8-10"), null, null, null, null, ChallengeBucketId.StoryBucket, 729, statsAStory, noEnhancer, null, TestCompletedStory (809));
				}
				return new Challenge (ChallengeAndMedalId.A_Story_21, ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallRainbow02, ChallengeImage.ForegroundStory, 5700, StringId.QuestStoryModeLevel, new ContentString ("8-10"), null, null, null, null, ChallengeBucketId.StoryBucket, 729, null, null, null, null);
			// A_Story_22 is the only case using BackgroundBigPlatinum01 and is the end of the
			// chain in this method. The 819 it passes to TestCompletedStory is not carried as a
			// chained integer by any case in this switch.
			case ChallengeAndMedalId.A_Story_22:
				if (!isCompleted) {
					return new Challenge (ChallengeAndMedalId.A_Story_22, ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallCopper07, ChallengeImage.ForegroundStory, 5700, StringId.QuestStoryModeLevel, new ContentString ("8-20"), null, null, null, null, ChallengeBucketId.StoryBucket, 809, statsAStory, noEnhancer, null, TestCompletedStory (819));
				}
				return new Challenge (ChallengeAndMedalId.A_Story_22, ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallCopper07, ChallengeImage.ForegroundStory, 5700, StringId.QuestStoryModeLevel, new ContentString ("8-20"), null, null, null, null, ChallengeBucketId.StoryBucket, 809, null, null, null, null);
			}
			// Reached only for an id with no case above. Callers must handle a null result rather
			// than assume every ChallengeAndMedalId yields a Challenge from this method.
			return null;
		}
	}
}
