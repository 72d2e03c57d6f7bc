/*
 * Builds Tug of War Challenge objects from a ChallengeAndMedalId. GetChallenge36a switches on the
 * id and returns a new Challenge for each of the 26 ids it lists, or null for any other id. Every
 * case has two branches chosen by isCompleted. An incomplete challenge gets the shared stat list,
 * a gameplay enhancer, a starting value read from a stat and a completion test. A completed
 * challenge gets the same display arguments, with those four tracking arguments set to null.
 * Nothing is cached, so each call constructs fresh ContentString and Challenge instances.
 */
using System.Xml.Serialization;
using Bellalin.Common.Models.Players;
using Bellalin.Common.Models.Resources;
using Bellalin.Common.Models.Stats;
using Bellalin.Common.Models.Games.Modes;

namespace Bellalin.Common.Models.Challenges
{
    public static partial class ChallengeFactory
    {
		#region Methods - Private
        /// <summary>
        /// Returns null when challengeId matches none of the cases, so callers must check the
        /// result before using it. isCompleted only chooses which argument set is passed. It never
        /// changes the id, images, template, substitutions, bucket or the integer arguments of the
        /// returned challenge.
        /// </summary>
        private static Challenge GetChallenge36a(ChallengeAndMedalId challengeId, bool isCompleted)
        {
			ChallengeAndMedalId challengeAndMedalId = challengeId;
            // Each case returns from both of its branches, so there is no break and no
            // fall-through. A new case needs both returns written out. In every case here, the
            // first thirteen constructor arguments are identical in the two branches. Any edit to
            // images, text, bucket or the integer arguments therefore has to be made twice, or a
            // challenge would change its look once completed.
            switch (challengeAndMedalId)
            {
                // This is the first of three countdown-timer cases (timer_2, timer_3 and timer_4).
                // They use the timer template with two filled substitutions after the mode name:
                // the seconds value and the modifier. The last two ContentString slots are left
                // null because the text names no opponent and no handicap level.
                case ChallengeAndMedalId.H23_TugOfWarMatchVictoryUsingModifierTimer_2:
                    {
                        // Only the incomplete branch attaches tracking data. The completed branch
                        // below reuses the same display arguments but nulls the last four.
                        if (isCompleted == false)
                        {
                            // The enhancer's last argument, 30, equals the "30" shown in the text,
                            // so the two must be edited together. The test needs one consecutive
                            // Tug of War victory (threshold 1) plus one consecutive play with
                            // repeated color lock. The starting value comes from the same victory
                            // stat that the test checks first. RepeatedColorLock appears with 409
                            // in every case here that uses it.
                            return new Challenge(ChallengeAndMedalId.H23_TugOfWarMatchVictoryUsingModifierTimer_2, ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallGold02, ChallengeImage.ForegroundTugOfWar, 5075, StringId.QuestMultiplayerMatchVictoryUsingModifierTimer, new ContentString(StringId.TugOfWar), new ContentString("30"), new ContentString(StringId.ConfigurationModifierRepeatedColorLock), null, null, ChallengeBucketId.TugOfWarBucket, 409, statsHTugOfWarMatchVictories, new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.CountdownTimer, ModeType.TugOfWar, -1, true, 16, 0, 0, false, PlayerType.None, false, 0, 30), StartingValueFromStat(StatType.TotalMatchVictoriesConsecutiveTugOfWar), TestStat(StatType.TotalMatchVictoriesConsecutiveTugOfWar, 1, StatType.ConsecutiveMatchPlaysUsingRepeatedColorLock, 1));
                        }
                        // In the completed form, the stat list, enhancer, starting value and test
                        // are all null. Only the display and bucket data remain on the challenge.
                        return new Challenge(ChallengeAndMedalId.H23_TugOfWarMatchVictoryUsingModifierTimer_2, ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallGold02, ChallengeImage.ForegroundTugOfWar, 5075, StringId.QuestMultiplayerMatchVictoryUsingModifierTimer, new ContentString(StringId.TugOfWar), new ContentString("30"), new ContentString(StringId.ConfigurationModifierRepeatedColorLock), null, null, ChallengeBucketId.TugOfWarBucket, 409, null, null, null, null);
                    }

				// This is a bot case with the plain modifier template. The text names "2" hard
				// robots and the second-shot pass-through modifier. The opponent string
				// RobotHardPlural goes with the HardBotOrHarder victory stat, which is used both
				// as the starting-value source and as the first tested stat.
				case ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_101:
                    {
                        if (isCompleted == false)
                        {
                            // A threshold of 2 selects TestStatAndResetStartingValueWhenQueried.
                            // In this method, every case whose required win count is above 1 uses
                            // that variant, and every case with a count of 1 uses TestStat.
                            // SecondShotPassThrough appears with 1009 here, as in cases 72 and 34.
                            return new Challenge(ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_101, ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallGold03, ChallengeImage.ForegroundTugOfWar, 5075, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier, new ContentString(StringId.TugOfWar), new ContentString("2"), new ContentString(StringId.RobotHardPlural), new ContentString(StringId.ConfigurationModifierSecondShotPassThrough), null, ChallengeBucketId.TugOfWarBucket, 1009, statsHTugOfWarMatchVictories, noEnhancer, StartingValueFromStat(StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutiveTugOfWar), TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutiveTugOfWar, 2, StatType.ConsecutiveMatchPlaysUsingSecondShotPassThrough, 1));
                        }
                        // The completed copy keeps the "2" and the modifier text, so a finished
                        // challenge still shows the same requirement.
                        return new Challenge(ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_101, ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallGold03, ChallengeImage.ForegroundTugOfWar, 5075, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier, new ContentString(StringId.TugOfWar), new ContentString("2"), new ContentString(StringId.RobotHardPlural), new ContentString(StringId.ConfigurationModifierSecondShotPassThrough), null, ChallengeBucketId.TugOfWarBucket, 1009, null, null, null, null);
                    }

				// This is the first of three human handicapping cases that use the Singular
				// template with a null fifth substitution (64, 72 and 81). All three test
				// ConsecutiveMatchPlaysUsingHandicapLevel1or2or3. Where no level is shown in the
				// text, the widest handicap stat is used.
				case ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_64:
                    {
                        if (isCompleted == false)
                        {
                            // Three conditions are tested: 2 consecutive victories over any human,
                            // 1 consecutive play with column flip, and 1 play at handicap level 1,
                            // 2 or 3. ColumnFlip is the only modifier here that goes with 909.
                            // Unlike 72 and 81, this case needs two wins and so takes the reset
                            // variant.
                            return new Challenge(ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_64, ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallGold04, ChallengeImage.ForegroundTugOfWar, 5075, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingSingular, new ContentString(StringId.TugOfWar), new ContentString("2"), new ContentString(StringId.PlayerHumanPlural), new ContentString(StringId.ConfigurationModifierColumnFlip), null, ChallengeBucketId.TugOfWarBucket, 909, statsHTugOfWarMatchVictories, noEnhancer, StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar), TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar, 2, StatType.ConsecutiveMatchPlaysUsingColumnFlip, 1, StatType.ConsecutiveMatchPlaysUsingHandicapLevel1or2or3, 1));
                        }
                        return new Challenge(ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_64, ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallGold04, ChallengeImage.ForegroundTugOfWar, 5075, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingSingular, new ContentString(StringId.TugOfWar), new ContentString("2"), new ContentString(StringId.PlayerHumanPlural), new ContentString(StringId.ConfigurationModifierColumnFlip), null, ChallengeBucketId.TugOfWarBucket, 909, null, null, null, null);
                    }

				// This case uses the same template as 64, but with the singular PlayerHuman string
				// and a count of "1", which matches its test threshold of 1. The integer argument
				// after the three images is 5100 here, up from the 5075 used by the cases above.
				case ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_72:
                    {
                        if (isCompleted == false)
                        {
                            // With a threshold of 1, this case calls plain TestStat. The three
                            // conditions are passed as a flat run of alternating StatType and
                            // threshold values: victories 1, second-shot pass-through 1, handicap
                            // 1. Adding a condition means appending one more such pair.
                            return new Challenge(ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_72, ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallGold06, ChallengeImage.ForegroundTugOfWar, 5100, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingSingular, new ContentString(StringId.TugOfWar), new ContentString("1"), new ContentString(StringId.PlayerHuman), new ContentString(StringId.ConfigurationModifierSecondShotPassThrough), null, ChallengeBucketId.TugOfWarBucket, 1009, statsHTugOfWarMatchVictories, noEnhancer, StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar), TestStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar, 1, StatType.ConsecutiveMatchPlaysUsingSecondShotPassThrough, 1, StatType.ConsecutiveMatchPlaysUsingHandicapLevel1or2or3, 1));
                        }
                        return new Challenge(ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_72, ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallGold06, ChallengeImage.ForegroundTugOfWar, 5100, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingSingular, new ContentString(StringId.TugOfWar), new ContentString("1"), new ContentString(StringId.PlayerHuman), new ContentString(StringId.ConfigurationModifierSecondShotPassThrough), null, ChallengeBucketId.TugOfWarBucket, 1009, null, null, null, null);
                    }

				// This is the second timer case, with 40 seconds and sprouts. The enhancer differs
				// from timer_2 in its fifth argument (32 instead of 16) and in its final seconds
				// value (40 instead of 30). The text "40" has to follow that final value.
				case ChallengeAndMedalId.H23_TugOfWarMatchVictoryUsingModifierTimer_3:
                    {
                        if (isCompleted == false)
                        {
                            // Sprouts goes with 509 and with ConsecutiveMatchPlaysUsingSprouts.
                            // The victory stat is the general consecutive Tug of War stat rather
                            // than one limited to an opponent type, matching a template that names
                            // no opponent.
                            return new Challenge(ChallengeAndMedalId.H23_TugOfWarMatchVictoryUsingModifierTimer_3, ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallGold07, ChallengeImage.ForegroundTugOfWar, 5100, StringId.QuestMultiplayerMatchVictoryUsingModifierTimer, new ContentString(StringId.TugOfWar), new ContentString("40"), new ContentString(StringId.ConfigurationModifierSprouts), null, null, ChallengeBucketId.TugOfWarBucket, 509, statsHTugOfWarMatchVictories, new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.CountdownTimer, ModeType.TugOfWar, -1, true, 32, 0, 0, false, PlayerType.None, false, 0, 40), StartingValueFromStat(StatType.TotalMatchVictoriesConsecutiveTugOfWar), TestStat(StatType.TotalMatchVictoriesConsecutiveTugOfWar, 1, StatType.ConsecutiveMatchPlaysUsingSprouts, 1));
                        }
                        // The completed timer challenge carries no enhancer, so no countdown is
                        // attached to it.
                        return new Challenge(ChallengeAndMedalId.H23_TugOfWarMatchVictoryUsingModifierTimer_3, ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallGold07, ChallengeImage.ForegroundTugOfWar, 5100, StringId.QuestMultiplayerMatchVictoryUsingModifierTimer, new ContentString(StringId.TugOfWar), new ContentString("40"), new ContentString(StringId.ConfigurationModifierSprouts), null, null, ChallengeBucketId.TugOfWarBucket, 509, null, null, null, null);
                    }

				// This case pits the player against two hard robots with the NoRepeatedColumns3
				// modifier. That modifier goes with 1109 in both cases here that use it (113 and
				// 81).
				case ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_113:
                    {
                        if (isCompleted == false)
                        {
                            // Both the starting value and the first test condition read
                            // TotalMatchVictoriesOverHardBotOrHarderConsecutiveTugOfWar. Changing
                            // one of them without the other would measure progress against a
                            // different stat than the one the test checks.
                            return new Challenge(ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_113, ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallGold08, ChallengeImage.ForegroundTugOfWar, 5100, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier, new ContentString(StringId.TugOfWar), new ContentString("2"), new ContentString(StringId.RobotHardPlural), new ContentString(StringId.ConfigurationModifierNoRepeatedColumns3), null, ChallengeBucketId.TugOfWarBucket, 1109, statsHTugOfWarMatchVictories, noEnhancer, StartingValueFromStat(StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutiveTugOfWar), TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutiveTugOfWar, 2, StatType.ConsecutiveMatchPlaysUsingNoRepeatedColumns3, 1));
                        }
                        return new Challenge(ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_113, ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallGold08, ChallengeImage.ForegroundTugOfWar, 5100, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier, new ContentString(StringId.TugOfWar), new ContentString("2"), new ContentString(StringId.RobotHardPlural), new ContentString(StringId.ConfigurationModifierNoRepeatedColumns3), null, ChallengeBucketId.TugOfWarBucket, 1109, null, null, null, null);
                    }

				// Rubber-banding cases (ids containing Rb) use the RubberBanding template. Beside
				// the modifier stat, they add ConsecutiveMatchPlaysWithRubberBandingEnabled as a
				// condition with threshold 1. They fill no handicap slot, so their fifth
				// substitution is null.
				case ChallengeAndMedalId.H031Rb_TugOfWarMatchVictoryOverAnyHumanUsingModifier_23:
                    {
                        if (isCompleted == false)
                        {
                            // This case needs 3 consecutive wins over humans with row shift (709)
                            // and rubber banding enabled. The "3" substitution and the threshold 3
                            // must agree, or the text would promise a different count than the
                            // test checks.
                            return new Challenge(ChallengeAndMedalId.H031Rb_TugOfWarMatchVictoryOverAnyHumanUsingModifier_23, ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallGold10, ChallengeImage.ForegroundTugOfWar, 5100, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierRubberBanding, new ContentString(StringId.TugOfWar), new ContentString("3"), new ContentString(StringId.PlayerHumanPlural), new ContentString(StringId.ConfigurationModifierRowShift), null, ChallengeBucketId.TugOfWarBucket, 709, statsHTugOfWarMatchVictories, noEnhancer, StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar), TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar, 3, StatType.ConsecutiveMatchPlaysUsingRowShift, 1, StatType.ConsecutiveMatchPlaysWithRubberBandingEnabled, 1));
                        }
                        return new Challenge(ChallengeAndMedalId.H031Rb_TugOfWarMatchVictoryOverAnyHumanUsingModifier_23, ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallGold10, ChallengeImage.ForegroundTugOfWar, 5100, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierRubberBanding, new ContentString(StringId.TugOfWar), new ContentString("3"), new ContentString(StringId.PlayerHumanPlural), new ContentString(StringId.ConfigurationModifierRowShift), null, ChallengeBucketId.TugOfWarBucket, 709, null, null, null, null);
                    }

				// This uses the singular handicap template with one human and NoRepeatedColumns3.
				// Like 72, a single required win uses TestStat with three conditions. The last
				// condition is the level 1, 2 or 3 handicap stat, matching the null fifth
				// substitution.
				case ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_81:
                    {
                        if (isCompleted == false)
                        {
                            // Compare case 113: the modifier stat and 1109 are the same, but the
                            // opponent here is a human, so the victory stat is AnyHuman rather
                            // than HardBotOrHarder.
                            return new Challenge(ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_81, ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallGold11, ChallengeImage.ForegroundTugOfWar, 5100, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingSingular, new ContentString(StringId.TugOfWar), new ContentString("1"), new ContentString(StringId.PlayerHuman), new ContentString(StringId.ConfigurationModifierNoRepeatedColumns3), null, ChallengeBucketId.TugOfWarBucket, 1109, statsHTugOfWarMatchVictories, noEnhancer, StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar), TestStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar, 1, StatType.ConsecutiveMatchPlaysUsingNoRepeatedColumns3, 1, StatType.ConsecutiveMatchPlaysUsingHandicapLevel1or2or3, 1));
                        }
                        return new Challenge(ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_81, ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallGold11, ChallengeImage.ForegroundTugOfWar, 5100, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingSingular, new ContentString(StringId.TugOfWar), new ContentString("1"), new ContentString(StringId.PlayerHuman), new ContentString(StringId.ConfigurationModifierNoRepeatedColumns3), null, ChallengeBucketId.TugOfWarBucket, 1109, null, null, null, null);
                    }

				// This is the only case here without a gameplay modifier. It uses the Handicapping
				// template, so the handicap level "2" takes the fourth substitution slot that
				// other cases give to the modifier, and the fifth slot is null. Its integer
				// argument after the bucket is -1, where every modifier case has a positive value.
				case ChallengeAndMedalId.H50_TugOfWarMatchVictoryOverBotHandicapping_10:
                    {
                        if (isCompleted == false)
                        {
                            // The test needs three consecutive wins over nightmare bots at
                            // handicap level 2 or 3. The displayed "2" goes with
                            // HandicapLevel2or3, just as a displayed "3" elsewhere goes with
                            // HandicapLevel3. There is no modifier condition, so the test has two
                            // stat/threshold pairs.
                            return new Challenge(ChallengeAndMedalId.H50_TugOfWarMatchVictoryOverBotHandicapping_10, ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallPlatinum01, ChallengeImage.ForegroundTugOfWar, 5100, StringId.QuestMultiplayerMatchVictoryOverPlayerHandicappingPlural, new ContentString(StringId.TugOfWar), new ContentString("3"), new ContentString(StringId.RobotNightmarePlural), new ContentString("2"), null, ChallengeBucketId.TugOfWarBucket, -1, statsHTugOfWarMatchVictories, noEnhancer, StartingValueFromStat(StatType.TotalMatchVictoriesOverNightmareBotConsecutiveTugOfWar), TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverNightmareBotConsecutiveTugOfWar, 3, StatType.ConsecutiveMatchPlaysUsingHandicapLevel2or3, 1));
                        }
                        // The completed copy still shows "2" in the modifier slot, because that
                        // slot carries the handicap level in this template.
                        return new Challenge(ChallengeAndMedalId.H50_TugOfWarMatchVictoryOverBotHandicapping_10, ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallPlatinum01, ChallengeImage.ForegroundTugOfWar, 5100, StringId.QuestMultiplayerMatchVictoryOverPlayerHandicappingPlural, new ContentString(StringId.TugOfWar), new ContentString("3"), new ContentString(StringId.RobotNightmarePlural), new ContentString("2"), null, ChallengeBucketId.TugOfWarBucket, -1, null, null, null, null);
                    }

				// Bot handicapping cases with the Plural template fill all five substitutions:
				// mode, count, opponent, modifier and handicap level. The modifier string here is
				// TogglingBlockers, but the tracked stat is
				// ConsecutiveMatchPlaysUsingFloatingBlockers. The same pairing appears in cases 10
				// and 5, so renaming either side means checking all three.
				case ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_8:
                    {
                        if (isCompleted == false)
                        {
                            // The handicap "3" selects ConsecutiveMatchPlaysUsingHandicapLevel3,
                            // the narrowest handicap stat in this method. TogglingBlockers goes
                            // with 209 in every case here that uses it.
                            return new Challenge(ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_8, ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallPlatinum02, ChallengeImage.ForegroundTugOfWar, 5100, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural, new ContentString(StringId.TugOfWar), new ContentString("3"), new ContentString(StringId.RobotNightmarePlural), new ContentString(StringId.ConfigurationModifierTogglingBlockers), new ContentString("3"), ChallengeBucketId.TugOfWarBucket, 209, statsHTugOfWarMatchVictories, noEnhancer, StartingValueFromStat(StatType.TotalMatchVictoriesOverNightmareBotConsecutiveTugOfWar), TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverNightmareBotConsecutiveTugOfWar, 3, StatType.ConsecutiveMatchPlaysUsingFloatingBlockers, 1, StatType.ConsecutiveMatchPlaysUsingHandicapLevel3, 1));
                        }
                        return new Challenge(ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_8, ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallPlatinum02, ChallengeImage.ForegroundTugOfWar, 5100, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural, new ContentString(StringId.TugOfWar), new ContentString("3"), new ContentString(StringId.RobotNightmarePlural), new ContentString(StringId.ConfigurationModifierTogglingBlockers), new ContentString("3"), ChallengeBucketId.TugOfWarBucket, 209, null, null, null, null);
                    }

				// This is the wildcards version of case 8, with the same opponent, count and
				// handicap level. Wildcards go with 309 and with
				// ConsecutiveMatchPlaysUsingWildcards. The integer argument after the images is
				// 5125 here.
				case ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_17:
                    {
                        if (isCompleted == false)
                        {
                            return new Challenge(ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_17, ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallPlatinum04, ChallengeImage.ForegroundTugOfWar, 5125, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural, new ContentString(StringId.TugOfWar), new ContentString("3"), new ContentString(StringId.RobotNightmarePlural), new ContentString(StringId.ConfigurationModifierWildcards), new ContentString("3"), ChallengeBucketId.TugOfWarBucket, 309, statsHTugOfWarMatchVictories, noEnhancer, StartingValueFromStat(StatType.TotalMatchVictoriesOverNightmareBotConsecutiveTugOfWar), TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverNightmareBotConsecutiveTugOfWar, 3, StatType.ConsecutiveMatchPlaysUsingWildcards, 1, StatType.ConsecutiveMatchPlaysUsingHandicapLevel3, 1));
                        }
                        return new Challenge(ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_17, ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallPlatinum04, ChallengeImage.ForegroundTugOfWar, 5125, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural, new ContentString(StringId.TugOfWar), new ContentString("3"), new ContentString(StringId.RobotNightmarePlural), new ContentString(StringId.ConfigurationModifierWildcards), new ContentString("3"), ChallengeBucketId.TugOfWarBucket, 309, null, null, null, null);
                    }

				// This case has the same opponent, count and modifier as case 8 but no
				// handicapping. It uses the plain UsingModifier template, a null fifth
				// substitution, and a test with only the victory and floating-blockers conditions.
				case ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_10:
                    {
                        if (isCompleted == false)
                        {
                            // Three nightmare-bot wins select the reset variant, the same as case
                            // 8. Dropping the handicap only removes the last stat/threshold pair.
                            return new Challenge(ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_10, ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallPlatinum05, ChallengeImage.ForegroundTugOfWar, 5125, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier, new ContentString(StringId.TugOfWar), new ContentString("3"), new ContentString(StringId.RobotNightmarePlural), new ContentString(StringId.ConfigurationModifierTogglingBlockers), null, ChallengeBucketId.TugOfWarBucket, 209, statsHTugOfWarMatchVictories, noEnhancer, StartingValueFromStat(StatType.TotalMatchVictoriesOverNightmareBotConsecutiveTugOfWar), TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverNightmareBotConsecutiveTugOfWar, 3, StatType.ConsecutiveMatchPlaysUsingFloatingBlockers, 1));
                        }
                        return new Challenge(ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_10, ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallPlatinum05, ChallengeImage.ForegroundTugOfWar, 5125, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier, new ContentString(StringId.TugOfWar), new ContentString("3"), new ContentString(StringId.RobotNightmarePlural), new ContentString(StringId.ConfigurationModifierTogglingBlockers), null, ChallengeBucketId.TugOfWarBucket, 209, null, null, null, null);
                    }

				// This case uses nightmare bots with repeated color lock (409) at handicap "2", so
				// the test uses HandicapLevel2or3 rather than the level-3 stat used by cases 8 and
				// 17.
				case ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_25:
                    {
                        if (isCompleted == false)
                        {
                            return new Challenge(ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_25, ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallPlatinum06, ChallengeImage.ForegroundTugOfWar, 5125, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural, new ContentString(StringId.TugOfWar), new ContentString("3"), new ContentString(StringId.RobotNightmarePlural), new ContentString(StringId.ConfigurationModifierRepeatedColorLock), new ContentString("2"), ChallengeBucketId.TugOfWarBucket, 409, statsHTugOfWarMatchVictories, noEnhancer, StartingValueFromStat(StatType.TotalMatchVictoriesOverNightmareBotConsecutiveTugOfWar), TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverNightmareBotConsecutiveTugOfWar, 3, StatType.ConsecutiveMatchPlaysUsingRepeatedColorLock, 1, StatType.ConsecutiveMatchPlaysUsingHandicapLevel2or3, 1));
                        }
                        return new Challenge(ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_25, ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallPlatinum06, ChallengeImage.ForegroundTugOfWar, 5125, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural, new ContentString(StringId.TugOfWar), new ContentString("3"), new ContentString(StringId.RobotNightmarePlural), new ContentString(StringId.ConfigurationModifierRepeatedColorLock), new ContentString("2"), ChallengeBucketId.TugOfWarBucket, 409, null, null, null, null);
                    }

				// This case has wildcards against three nightmare bots without a handicap. Case 17
				// adds handicap level 3 to the same opponent and modifier. The integer argument
				// after the images is 5150 here.
				case ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_22:
                    {
                        if (isCompleted == false)
                        {
                            return new Challenge(ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_22, ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallPlatinum08, ChallengeImage.ForegroundTugOfWar, 5150, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier, new ContentString(StringId.TugOfWar), new ContentString("3"), new ContentString(StringId.RobotNightmarePlural), new ContentString(StringId.ConfigurationModifierWildcards), null, ChallengeBucketId.TugOfWarBucket, 309, statsHTugOfWarMatchVictories, noEnhancer, StartingValueFromStat(StatType.TotalMatchVictoriesOverNightmareBotConsecutiveTugOfWar), TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverNightmareBotConsecutiveTugOfWar, 3, StatType.ConsecutiveMatchPlaysUsingWildcards, 1));
                        }
                        return new Challenge(ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_22, ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallPlatinum08, ChallengeImage.ForegroundTugOfWar, 5150, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier, new ContentString(StringId.TugOfWar), new ContentString("3"), new ContentString(StringId.RobotNightmarePlural), new ContentString(StringId.ConfigurationModifierWildcards), null, ChallengeBucketId.TugOfWarBucket, 309, null, null, null, null);
                    }

				// This is a rubber-banding bot case: hard robots with staggered block lock (609).
				// The HardBotOrHarder stat supplies the starting value and the first test
				// condition, and rubber banding is the third condition.
				case ChallengeAndMedalId.H030Rb_TugOfWarMatchVictoryOverBotUsingModifier_56:
                    {
                        if (isCompleted == false)
                        {
                            return new Challenge(ChallengeAndMedalId.H030Rb_TugOfWarMatchVictoryOverBotUsingModifier_56, ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallPlatinum09, ChallengeImage.ForegroundTugOfWar, 5150, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierRubberBanding, new ContentString(StringId.TugOfWar), new ContentString("3"), new ContentString(StringId.RobotHardPlural), new ContentString(StringId.ConfigurationModifierStaggeredBlockLock), null, ChallengeBucketId.TugOfWarBucket, 609, statsHTugOfWarMatchVictories, noEnhancer, StartingValueFromStat(StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutiveTugOfWar), TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutiveTugOfWar, 3, StatType.ConsecutiveMatchPlaysUsingStaggeredBlockLock, 1, StatType.ConsecutiveMatchPlaysWithRubberBandingEnabled, 1));
                        }
                        return new Challenge(ChallengeAndMedalId.H030Rb_TugOfWarMatchVictoryOverBotUsingModifier_56, ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallPlatinum09, ChallengeImage.ForegroundTugOfWar, 5150, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierRubberBanding, new ContentString(StringId.TugOfWar), new ContentString("3"), new ContentString(StringId.RobotHardPlural), new ContentString(StringId.ConfigurationModifierStaggeredBlockLock), null, ChallengeBucketId.TugOfWarBucket, 609, null, null, null, null);
                    }

				// This case has double shot (809) against three humans with rubber banding. Its
				// integer argument after the images is 5125, lower than the 5150 of the preceding
				// case, so these values do not rise strictly with case order.
				case ChallengeAndMedalId.H031Rb_TugOfWarMatchVictoryOverAnyHumanUsingModifier_27:
                    {
                        if (isCompleted == false)
                        {
                            return new Challenge(ChallengeAndMedalId.H031Rb_TugOfWarMatchVictoryOverAnyHumanUsingModifier_27, ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallPlatinum10, ChallengeImage.ForegroundTugOfWar, 5125, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierRubberBanding, new ContentString(StringId.TugOfWar), new ContentString("3"), new ContentString(StringId.PlayerHumanPlural), new ContentString(StringId.ConfigurationModifierDoubleShot), null, ChallengeBucketId.TugOfWarBucket, 809, statsHTugOfWarMatchVictories, noEnhancer, StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar), TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar, 3, StatType.ConsecutiveMatchPlaysUsingDoubleShot, 1, StatType.ConsecutiveMatchPlaysWithRubberBandingEnabled, 1));
                        }
                        return new Challenge(ChallengeAndMedalId.H031Rb_TugOfWarMatchVictoryOverAnyHumanUsingModifier_27, ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallPlatinum10, ChallengeImage.ForegroundTugOfWar, 5125, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierRubberBanding, new ContentString(StringId.TugOfWar), new ContentString("3"), new ContentString(StringId.PlayerHumanPlural), new ContentString(StringId.ConfigurationModifierDoubleShot), null, ChallengeBucketId.TugOfWarBucket, 809, null, null, null, null);
                    }

				// This uses the plural handicap template against humans, with TogglingBlockers at
				// level "2". The test combines the AnyHuman victory stat, the FloatingBlockers
				// stat and HandicapLevel2or3, each needing its threshold: 3, 1 and 1.
				case ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_5:
                    {
                        if (isCompleted == false)
                        {
                            return new Challenge(ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_5, ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallPlatinum11, ChallengeImage.ForegroundTugOfWar, 5175, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural, new ContentString(StringId.TugOfWar), new ContentString("3"), new ContentString(StringId.PlayerHumanPlural), new ContentString(StringId.ConfigurationModifierTogglingBlockers), new ContentString("2"), ChallengeBucketId.TugOfWarBucket, 209, statsHTugOfWarMatchVictories, noEnhancer, StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar), TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar, 3, StatType.ConsecutiveMatchPlaysUsingFloatingBlockers, 1, StatType.ConsecutiveMatchPlaysUsingHandicapLevel2or3, 1));
                        }
                        return new Challenge(ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_5, ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallPlatinum11, ChallengeImage.ForegroundTugOfWar, 5175, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural, new ContentString(StringId.TugOfWar), new ContentString("3"), new ContentString(StringId.PlayerHumanPlural), new ContentString(StringId.ConfigurationModifierTogglingBlockers), new ContentString("2"), ChallengeBucketId.TugOfWarBucket, 209, null, null, null, null);
                    }

				// This is the wildcards counterpart of case 5. It matches that case except for the
				// modifier string, its stat, the 309 value and the small background image.
				case ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_14:
                    {
                        if (isCompleted == false)
                        {
                            return new Challenge(ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_14, ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallRainbow02, ChallengeImage.ForegroundTugOfWar, 5175, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural, new ContentString(StringId.TugOfWar), new ContentString("3"), new ContentString(StringId.PlayerHumanPlural), new ContentString(StringId.ConfigurationModifierWildcards), new ContentString("2"), ChallengeBucketId.TugOfWarBucket, 309, statsHTugOfWarMatchVictories, noEnhancer, StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar), TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar, 3, StatType.ConsecutiveMatchPlaysUsingWildcards, 1, StatType.ConsecutiveMatchPlaysUsingHandicapLevel2or3, 1));
                        }
                        return new Challenge(ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_14, ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallRainbow02, ChallengeImage.ForegroundTugOfWar, 5175, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural, new ContentString(StringId.TugOfWar), new ContentString("3"), new ContentString(StringId.PlayerHumanPlural), new ContentString(StringId.ConfigurationModifierWildcards), new ContentString("2"), ChallengeBucketId.TugOfWarBucket, 309, null, null, null, null);
                    }

				// This is the third timer case: 40 seconds again, but with staggered block lock
				// (609), and the enhancer's fifth argument is 64. It shares its seconds value with
				// timer_3, so the text differs only in the modifier. The enhancer's final 40 must
				// stay equal to the "40" substitution.
				case ChallengeAndMedalId.H23_TugOfWarMatchVictoryUsingModifierTimer_4:
                    {
                        if (isCompleted == false)
                        {
                            return new Challenge(ChallengeAndMedalId.H23_TugOfWarMatchVictoryUsingModifierTimer_4, ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallRainbow03, ChallengeImage.ForegroundTugOfWar, 5175, StringId.QuestMultiplayerMatchVictoryUsingModifierTimer, new ContentString(StringId.TugOfWar), new ContentString("40"), new ContentString(StringId.ConfigurationModifierStaggeredBlockLock), null, null, ChallengeBucketId.TugOfWarBucket, 609, statsHTugOfWarMatchVictories, new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.CountdownTimer, ModeType.TugOfWar, -1, true, 64, 0, 0, false, PlayerType.None, false, 0, 40), StartingValueFromStat(StatType.TotalMatchVictoriesConsecutiveTugOfWar), TestStat(StatType.TotalMatchVictoriesConsecutiveTugOfWar, 1, StatType.ConsecutiveMatchPlaysUsingStaggeredBlockLock, 1));
                        }
                        // The completed form drops the 40-second enhancer along with the test,
                        // keeping only the text that names the timer.
                        return new Challenge(ChallengeAndMedalId.H23_TugOfWarMatchVictoryUsingModifierTimer_4, ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallRainbow03, ChallengeImage.ForegroundTugOfWar, 5175, StringId.QuestMultiplayerMatchVictoryUsingModifierTimer, new ContentString(StringId.TugOfWar), new ContentString("40"), new ContentString(StringId.ConfigurationModifierStaggeredBlockLock), null, null, ChallengeBucketId.TugOfWarBucket, 609, null, null, null, null);
                    }

				// This case has sprouts (509) against three nightmare bots at handicap "2". The
				// test checks three stats: nightmare-bot victories 3, sprouts plays 1 and handicap
				// level 2 or 3 plays 1.
				case ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_34:
                    {
                        if (isCompleted == false)
                        {
                            return new Challenge(ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_34, ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallRainbow04, ChallengeImage.ForegroundTugOfWar, 5175, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural, new ContentString(StringId.TugOfWar), new ContentString("3"), new ContentString(StringId.RobotNightmarePlural), new ContentString(StringId.ConfigurationModifierSprouts), new ContentString("2"), ChallengeBucketId.TugOfWarBucket, 509, statsHTugOfWarMatchVictories, noEnhancer, StartingValueFromStat(StatType.TotalMatchVictoriesOverNightmareBotConsecutiveTugOfWar), TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverNightmareBotConsecutiveTugOfWar, 3, StatType.ConsecutiveMatchPlaysUsingSprouts, 1, StatType.ConsecutiveMatchPlaysUsingHandicapLevel2or3, 1));
                        }
                        return new Challenge(ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_34, ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallRainbow04, ChallengeImage.ForegroundTugOfWar, 5175, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural, new ContentString(StringId.TugOfWar), new ContentString("3"), new ContentString(StringId.RobotNightmarePlural), new ContentString(StringId.ConfigurationModifierSprouts), new ContentString("2"), ChallengeBucketId.TugOfWarBucket, 509, null, null, null, null);
                    }

				// This case has two nightmare bots with repeated color lock and no handicap. Its
				// threshold of 2 takes the reset variant, as every count above 1 does in this
				// method.
				case ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_33:
                    {
                        if (isCompleted == false)
                        {
                            return new Challenge(ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_33, ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallRainbow06, ChallengeImage.ForegroundTugOfWar, 5175, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier, new ContentString(StringId.TugOfWar), new ContentString("2"), new ContentString(StringId.RobotNightmarePlural), new ContentString(StringId.ConfigurationModifierRepeatedColorLock), null, ChallengeBucketId.TugOfWarBucket, 409, statsHTugOfWarMatchVictories, noEnhancer, StartingValueFromStat(StatType.TotalMatchVictoriesOverNightmareBotConsecutiveTugOfWar), TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverNightmareBotConsecutiveTugOfWar, 2, StatType.ConsecutiveMatchPlaysUsingRepeatedColorLock, 1));
                        }
                        return new Challenge(ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_33, ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallRainbow06, ChallengeImage.ForegroundTugOfWar, 5175, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier, new ContentString(StringId.TugOfWar), new ContentString("2"), new ContentString(StringId.RobotNightmarePlural), new ContentString(StringId.ConfigurationModifierRepeatedColorLock), null, ChallengeBucketId.TugOfWarBucket, 409, null, null, null, null);
                    }

				// This is a human case that is not rubber-banding and uses the plain modifier
				// template. Second-shot pass-through goes with 1009, as in cases 101 and 72. The
				// integer argument after the images is 5200 from this case to the end of the
				// method.
				case ChallengeAndMedalId.H031_TugOfWarMatchVictoryOverAnyHumanUsingModifier_34:
                    {
                        if (isCompleted == false)
                        {
                            return new Challenge(ChallengeAndMedalId.H031_TugOfWarMatchVictoryOverAnyHumanUsingModifier_34, ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallRainbow07, ChallengeImage.ForegroundTugOfWar, 5200, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier, new ContentString(StringId.TugOfWar), new ContentString("3"), new ContentString(StringId.PlayerHumanPlural), new ContentString(StringId.ConfigurationModifierSecondShotPassThrough), null, ChallengeBucketId.TugOfWarBucket, 1009, statsHTugOfWarMatchVictories, noEnhancer, StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar), TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar, 3, StatType.ConsecutiveMatchPlaysUsingSecondShotPassThrough, 1));
                        }
                        return new Challenge(ChallengeAndMedalId.H031_TugOfWarMatchVictoryOverAnyHumanUsingModifier_34, ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallRainbow07, ChallengeImage.ForegroundTugOfWar, 5200, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier, new ContentString(StringId.TugOfWar), new ContentString("3"), new ContentString(StringId.PlayerHumanPlural), new ContentString(StringId.ConfigurationModifierSecondShotPassThrough), null, ChallengeBucketId.TugOfWarBucket, 1009, null, null, null, null);
                    }

				// This case has row shift against hard robots with rubber banding. It uses the
				// same modifier stat and 709 as case 23, which targets humans. The victory stat
				// therefore switches from AnyHuman to HardBotOrHarder.
				case ChallengeAndMedalId.H030Rb_TugOfWarMatchVictoryOverBotUsingModifier_68:
                    {
                        if (isCompleted == false)
                        {
                            return new Challenge(ChallengeAndMedalId.H030Rb_TugOfWarMatchVictoryOverBotUsingModifier_68, ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallRainbow08, ChallengeImage.ForegroundTugOfWar, 5200, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierRubberBanding, new ContentString(StringId.TugOfWar), new ContentString("3"), new ContentString(StringId.RobotHardPlural), new ContentString(StringId.ConfigurationModifierRowShift), null, ChallengeBucketId.TugOfWarBucket, 709, statsHTugOfWarMatchVictories, noEnhancer, StartingValueFromStat(StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutiveTugOfWar), TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutiveTugOfWar, 3, StatType.ConsecutiveMatchPlaysUsingRowShift, 1, StatType.ConsecutiveMatchPlaysWithRubberBandingEnabled, 1));
                        }
                        return new Challenge(ChallengeAndMedalId.H030Rb_TugOfWarMatchVictoryOverBotUsingModifier_68, ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallRainbow08, ChallengeImage.ForegroundTugOfWar, 5200, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierRubberBanding, new ContentString(StringId.TugOfWar), new ContentString("3"), new ContentString(StringId.RobotHardPlural), new ContentString(StringId.ConfigurationModifierRowShift), null, ChallengeBucketId.TugOfWarBucket, 709, null, null, null, null);
                    }

				// This case has sprouts against two nightmare bots without a handicap. The count
				// "2" and threshold 2 agree, and the reset variant applies.
				case ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_45:
                    {
                        if (isCompleted == false)
                        {
                            return new Challenge(ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_45, ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallRainbow10, ChallengeImage.ForegroundTugOfWar, 5200, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier, new ContentString(StringId.TugOfWar), new ContentString("2"), new ContentString(StringId.RobotNightmarePlural), new ContentString(StringId.ConfigurationModifierSprouts), null, ChallengeBucketId.TugOfWarBucket, 509, statsHTugOfWarMatchVictories, noEnhancer, StartingValueFromStat(StatType.TotalMatchVictoriesOverNightmareBotConsecutiveTugOfWar), TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverNightmareBotConsecutiveTugOfWar, 2, StatType.ConsecutiveMatchPlaysUsingSprouts, 1));
                        }
                        return new Challenge(ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_45, ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallRainbow10, ChallengeImage.ForegroundTugOfWar, 5200, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier, new ContentString(StringId.TugOfWar), new ContentString("2"), new ContentString(StringId.RobotNightmarePlural), new ContentString(StringId.ConfigurationModifierSprouts), null, ChallengeBucketId.TugOfWarBucket, 509, null, null, null, null);
                    }

				// This case has hard robots at handicap "3" with staggered block lock. Unlike the
				// other H530 cases here, it names hard robots rather than nightmare ones, and it
				// tests HardBotOrHarder to match.
				case ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_42:
                    {
                        if (isCompleted == false)
                        {
                            return new Challenge(ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_42, ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallRainbow11, ChallengeImage.ForegroundTugOfWar, 5200, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural, new ContentString(StringId.TugOfWar), new ContentString("3"), new ContentString(StringId.RobotHardPlural), new ContentString(StringId.ConfigurationModifierStaggeredBlockLock), new ContentString("3"), ChallengeBucketId.TugOfWarBucket, 609, statsHTugOfWarMatchVictories, noEnhancer, StartingValueFromStat(StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutiveTugOfWar), TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutiveTugOfWar, 3, StatType.ConsecutiveMatchPlaysUsingStaggeredBlockLock, 1, StatType.ConsecutiveMatchPlaysUsingHandicapLevel3, 1));
                        }
                        return new Challenge(ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_42, ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallRainbow11, ChallengeImage.ForegroundTugOfWar, 5200, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural, new ContentString(StringId.TugOfWar), new ContentString("3"), new ContentString(StringId.RobotHardPlural), new ContentString(StringId.ConfigurationModifierStaggeredBlockLock), new ContentString("3"), ChallengeBucketId.TugOfWarBucket, 609, null, null, null, null);
                    }

				// This is the last case and the only one here with BackgroundBigPlatinum02 and a
				// copper small background; every earlier case uses BackgroundBigPlatinum01. No two
				// cases in this method share a small background image.
				case ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_22:
                    {
                        if (isCompleted == false)
                        {
                            // This case has two humans with repeated color lock at handicap "2".
                            // Its three conditions are AnyHuman victories 2, repeated color lock
                            // plays 1 and handicap level 2 or 3 plays 1.
                            return new Challenge(ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_22, ChallengeImage.BackgroundBigPlatinum02, ChallengeImage.BackgroundSmallCopper01, ChallengeImage.ForegroundTugOfWar, 5200, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural, new ContentString(StringId.TugOfWar), new ContentString("2"), new ContentString(StringId.PlayerHumanPlural), new ContentString(StringId.ConfigurationModifierRepeatedColorLock), new ContentString("2"), ChallengeBucketId.TugOfWarBucket, 409, statsHTugOfWarMatchVictories, noEnhancer, StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar), TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar, 2, StatType.ConsecutiveMatchPlaysUsingRepeatedColorLock, 1, StatType.ConsecutiveMatchPlaysUsingHandicapLevel2or3, 1));
                        }
                        // The completed copy keeps BackgroundBigPlatinum02 and the copper image,
                        // like every completed branch that mirrors its incomplete one.
                        return new Challenge(ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_22, ChallengeImage.BackgroundBigPlatinum02, ChallengeImage.BackgroundSmallCopper01, ChallengeImage.ForegroundTugOfWar, 5200, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural, new ContentString(StringId.TugOfWar), new ContentString("2"), new ContentString(StringId.PlayerHumanPlural), new ContentString(StringId.ConfigurationModifierRepeatedColorLock), new ContentString("2"), ChallengeBucketId.TugOfWarBucket, 409, null, null, null, null);
                    }
            }

			// This line is reached for any id not listed above. No exception is thrown, so a null
			// result is the only sign that this method does not cover the id.
			return null;
        }
		#endregion
	}
}
