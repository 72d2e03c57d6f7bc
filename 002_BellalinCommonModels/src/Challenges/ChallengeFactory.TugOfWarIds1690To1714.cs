/*
 * Builds the Challenge objects for 25 tug-of-war challenge ids. Each id gets a fixed set of
 * images, a numeric value, a description string id with up to five content strings, the tug-of-war
 * bucket and a number that goes with its modifier. GetChallenge37a is the only method. It switches
 * on the id and returns null for any id it does not handle. When isCompleted is false, the
 * constructor also gets statsHTugOfWarMatchVictories, an enhancer, a starting value read from a
 * stat and a test over one or more stat-count pairs. When isCompleted is true, only the 13 display
 * arguments are passed.
 */
using Bellalin.Common.Models.Games.Modes;
using Bellalin.Common.Models.Players;
using Bellalin.Common.Models.Resources;
using Bellalin.Common.Models.Stats;

namespace Bellalin.Common.Models.Challenges
{
    public static partial class ChallengeFactory
    {
        /// <summary>
        /// Maps one id to its Challenge, or to null when the id is none of the 25 cases below.
        /// isCompleted only chooses between a 17-argument tracking form and a 13-argument display
        /// form. Both branches of a case repeat the same first 13 values. Any change to images,
        /// text slots, bucket or the number after the bucket must therefore be made in both
        /// branches of that case, or completed and open versions of the challenge will disagree.
        /// </summary>
        private static Challenge GetChallenge37a(ChallengeAndMedalId challengeId, bool isCompleted)
        {
            // Every case returns from both of its branches, so no case falls through and no break
            // is needed. Ids outside the switch reach the final return null. The description
            // StringId decides which content slots name the opponent, a modifier, a handicap level
            // or a timer value. In every case the count written as text equals the threshold given
            // to the test.
            switch (challengeId)
            {
                // This is the only case that names neither a modifier nor a handicap. The last two
                // content slots are null, and the number after the bucket is -1. The rule needs 3
                // wins over nightmare bots, plus ConsecutiveMatchPlaysWithRubberBandingEnabled at
                // 1. Unlike every other bot case in this method, it reads
                // TotalMatchVictoriesOverNightmareBotTugOfWar rather than a Consecutive stat.
                case ChallengeAndMedalId.H00Rb_TugOfWarMatchVictoryOverBot_11:
                    {
                        // A challenge that is not yet completed gets the tracking arguments; a
                        // completed one is built for display only.
                        if (isCompleted == false)
                        {
                            // The "3" in the third content slot and the 3 passed to the test are
                            // kept equal. StartingValueFromStat reads the same stat that the test
                            // checks first, as it does in all 25 cases.
                            return new Challenge(ChallengeAndMedalId.H00Rb_TugOfWarMatchVictoryOverBot_11, ChallengeImage.BackgroundBigPlatinum02, ChallengeImage.BackgroundSmallPlatinum03, ChallengeImage.ForegroundTugOfWar, 5325, StringId.QuestMultiplayerMatchVictoryOverPlayerRubberBanding, new ContentString(StringId.TugOfWar), new ContentString("3"), new ContentString(StringId.RobotNightmarePlural), (ContentString?)null, (ContentString?)null, ChallengeBucketId.TugOfWarBucket, -1, statsHTugOfWarMatchVictories, noEnhancer, StartingValueFromStat(StatType.TotalMatchVictoriesOverNightmareBotTugOfWar), TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverNightmareBotTugOfWar, 3, StatType.ConsecutiveMatchPlaysWithRubberBandingEnabled, 1));
                        }
                        else
                        {
                            // Same 13 leading values as the tracking branch, but without the stats
                            // source, enhancer, starting value and test.
                            return new Challenge(ChallengeAndMedalId.H00Rb_TugOfWarMatchVictoryOverBot_11, ChallengeImage.BackgroundBigPlatinum02, ChallengeImage.BackgroundSmallPlatinum03, ChallengeImage.ForegroundTugOfWar, 5325, StringId.QuestMultiplayerMatchVictoryOverPlayerRubberBanding, new ContentString(StringId.TugOfWar), new ContentString("3"), new ContentString(StringId.RobotNightmarePlural), (ContentString?)null, (ContentString?)null, ChallengeBucketId.TugOfWarBucket, -1);
                        }
                    }
                // Sprouts against nightmare bots: 3 consecutive wins, with
                // ConsecutiveMatchPlaysUsingSprouts at 1 as the second pair. The number after the
                // bucket, 509, goes with Sprouts in all three Sprouts cases here. Likewise, -1
                // appears only in the two cases that name no modifier.
                case ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_46:
                    {
                        if (isCompleted == false)
                        {
                            // The modifier name fills the fourth content slot, and the fifth stays
                            // null because no handicap level is shown.
                            return new Challenge(ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_46, ChallengeImage.BackgroundBigPlatinum02, ChallengeImage.BackgroundSmallPlatinum02, ChallengeImage.ForegroundTugOfWar, 5325, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier, new ContentString(StringId.TugOfWar), new ContentString("3"), new ContentString(StringId.RobotNightmarePlural), new ContentString(StringId.ConfigurationModifierSprouts), null, ChallengeBucketId.TugOfWarBucket, 509, statsHTugOfWarMatchVictories, noEnhancer, StartingValueFromStat(StatType.TotalMatchVictoriesOverNightmareBotConsecutiveTugOfWar), TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverNightmareBotConsecutiveTugOfWar, 3, StatType.ConsecutiveMatchPlaysUsingSprouts, 1));
                        }
                        else
                        {
                            return new Challenge(ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_46, ChallengeImage.BackgroundBigPlatinum02, ChallengeImage.BackgroundSmallPlatinum02, ChallengeImage.ForegroundTugOfWar, 5325, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier, new ContentString(StringId.TugOfWar), new ContentString("3"), new ContentString(StringId.RobotNightmarePlural), new ContentString(StringId.ConfigurationModifierSprouts), null, ChallengeBucketId.TugOfWarBucket, 509);
                        }
                    }
                // Staggered block lock against nightmare bots needs only 2 wins, so both the "2"
                // text and the test threshold are 2. The number 609 pairs with this modifier here
                // and in the two handicapping cases that also use it.
                case ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_57:
                    {
                        if (isCompleted == false)
                        {
                            // The second pair, ConsecutiveMatchPlaysUsingStaggeredBlockLock at 1,
                            // follows the modifier named in the fourth content slot.
                            return new Challenge(ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_57, ChallengeImage.BackgroundBigPlatinum02, ChallengeImage.BackgroundSmallPlatinum07, ChallengeImage.ForegroundTugOfWar, 5375, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier, new ContentString(StringId.TugOfWar), new ContentString("2"), new ContentString(StringId.RobotNightmarePlural), new ContentString(StringId.ConfigurationModifierStaggeredBlockLock), null, ChallengeBucketId.TugOfWarBucket, 609, statsHTugOfWarMatchVictories, noEnhancer, StartingValueFromStat(StatType.TotalMatchVictoriesOverNightmareBotConsecutiveTugOfWar), TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverNightmareBotConsecutiveTugOfWar, 2, StatType.ConsecutiveMatchPlaysUsingStaggeredBlockLock, 1));
                        }
                        else
                        {
                            return new Challenge(ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_57, ChallengeImage.BackgroundBigPlatinum02, ChallengeImage.BackgroundSmallPlatinum07, ChallengeImage.ForegroundTugOfWar, 5375, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier, new ContentString(StringId.TugOfWar), new ContentString("2"), new ContentString(StringId.RobotNightmarePlural), new ContentString(StringId.ConfigurationModifierStaggeredBlockLock), null, ChallengeBucketId.TugOfWarBucket, 609);
                        }
                    }
                // Row shift against nightmare bots: 2 consecutive wins with
                // ConsecutiveMatchPlaysUsingRowShift at 1. The number 709 matches the one used by
                // both row-shift handicapping cases.
                case ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_69:
                    {
                        if (isCompleted == false)
                        {
                            // The numeric value rises to 5400 here, against 5375 for staggered
                            // block lock and 5325 for Sprouts. The text, threshold and modifier
                            // stat follow the pattern of the two cases above.
                            return new Challenge(ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_69, ChallengeImage.BackgroundBigPlatinum02, ChallengeImage.BackgroundSmallRainbow04, ChallengeImage.ForegroundTugOfWar, 5400, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier, new ContentString(StringId.TugOfWar), new ContentString("2"), new ContentString(StringId.RobotNightmarePlural), new ContentString(StringId.ConfigurationModifierRowShift), null, ChallengeBucketId.TugOfWarBucket, 709, statsHTugOfWarMatchVictories, noEnhancer, StartingValueFromStat(StatType.TotalMatchVictoriesOverNightmareBotConsecutiveTugOfWar), TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverNightmareBotConsecutiveTugOfWar, 2, StatType.ConsecutiveMatchPlaysUsingRowShift, 1));
                        }
                        else
                        {
                            return new Challenge(ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_69, ChallengeImage.BackgroundBigPlatinum02, ChallengeImage.BackgroundSmallRainbow04, ChallengeImage.ForegroundTugOfWar, 5400, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier, new ContentString(StringId.TugOfWar), new ContentString("2"), new ContentString(StringId.RobotNightmarePlural), new ContentString(StringId.ConfigurationModifierRowShift), null, ChallengeBucketId.TugOfWarBucket, 709);
                        }
                    }
                // Second shot pass-through moves the opponent to hard bots. The text uses
                // RobotHardPlural and the streak stat is
                // TotalMatchVictoriesOverHardBotOrHarderConsecutiveTugOfWar, with 3 wins required.
                // The number 1009 pairs with this modifier in all four cases that use it.
                case ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_103:
                    {
                        if (isCompleted == false)
                        {
                            // Opponent text and streak stat are chosen together: RobotHardPlural
                            // with the HardBotOrHarder stat, RobotNightmarePlural with the
                            // NightmareBot stat, and the human texts with the AnyHuman stat.
                            return new Challenge(ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_103, ChallengeImage.BackgroundBigPlatinum02, ChallengeImage.BackgroundSmallRainbow09, ChallengeImage.ForegroundTugOfWar, 5400, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier, new ContentString(StringId.TugOfWar), new ContentString("3"), new ContentString(StringId.RobotHardPlural), new ContentString(StringId.ConfigurationModifierSecondShotPassThrough), null, ChallengeBucketId.TugOfWarBucket, 1009, statsHTugOfWarMatchVictories, noEnhancer, StartingValueFromStat(StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutiveTugOfWar), TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutiveTugOfWar, 3, StatType.ConsecutiveMatchPlaysUsingSecondShotPassThrough, 1));
                        }
                        else
                        {
                            return new Challenge(ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_103, ChallengeImage.BackgroundBigPlatinum02, ChallengeImage.BackgroundSmallRainbow09, ChallengeImage.ForegroundTugOfWar, 5400, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier, new ContentString(StringId.TugOfWar), new ContentString("3"), new ContentString(StringId.RobotHardPlural), new ContentString(StringId.ConfigurationModifierSecondShotPassThrough), null, ChallengeBucketId.TugOfWarBucket, 1009);
                        }
                    }
                // First of the two countdown-timer cases. The second content slot holds "35"
                // instead of a win count, and the modifier moves up to the third slot. The
                // enhancer's last argument is also 35, so the text and the timer argument are kept
                // equal. One consecutive win with double shot is enough, so TestStat is used. In
                // this method, every threshold-1 case uses TestStat and every threshold of 2 or 3
                // uses the reset variant.
                case ChallengeAndMedalId.H23_TugOfWarMatchVictoryUsingModifierTimer_6:
                    {
                        if (isCompleted == false)
                        {
                            // Only the timer cases pass a ChallengeGameplayEnhancer instead of
                            // noEnhancer. The two timer enhancers differ only in their fifth
                            // argument (8 here, 128 with column flip) and their last one. The
                            // streak stat, TotalMatchVictoriesConsecutiveTugOfWar, names no
                            // opponent type.
                            return new Challenge(ChallengeAndMedalId.H23_TugOfWarMatchVictoryUsingModifierTimer_6, ChallengeImage.BackgroundBigPlatinum02, ChallengeImage.BackgroundSmallRainbow10, ChallengeImage.ForegroundTugOfWar, 5400, StringId.QuestMultiplayerMatchVictoryUsingModifierTimer, new ContentString(StringId.TugOfWar), new ContentString("35"), new ContentString(StringId.ConfigurationModifierDoubleShot), null, null, ChallengeBucketId.TugOfWarBucket, 809, statsHTugOfWarMatchVictories, new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.CountdownTimer, ModeType.TugOfWar, -1, true, 8, 0, 0, false, PlayerType.None, false, 0, 35), StartingValueFromStat(StatType.TotalMatchVictoriesConsecutiveTugOfWar), TestStat(StatType.TotalMatchVictoriesConsecutiveTugOfWar, 1, StatType.ConsecutiveMatchPlaysUsingDoubleShot, 1));
                        }
                        else
                        {
                            // The completed form drops the enhancer along with the other tracking
                            // arguments, so no timer is configured for a finished challenge.
                            return new Challenge(ChallengeAndMedalId.H23_TugOfWarMatchVictoryUsingModifierTimer_6, ChallengeImage.BackgroundBigPlatinum02, ChallengeImage.BackgroundSmallRainbow10, ChallengeImage.ForegroundTugOfWar, 5400, StringId.QuestMultiplayerMatchVictoryUsingModifierTimer, new ContentString(StringId.TugOfWar), new ContentString("35"), new ContentString(StringId.ConfigurationModifierDoubleShot), null, null, ChallengeBucketId.TugOfWarBucket, 809);
                        }
                    }
                // Column flip timer variant: "40" in the text and 40 as the enhancer's last
                // argument, with one consecutive win and ConsecutiveMatchPlaysUsingColumnFlip at
                // 1. The background pair switches to BackgroundBigRainbow01 with a copper small
                // background, and the value rises to 5425.
                case ChallengeAndMedalId.H23_TugOfWarMatchVictoryUsingModifierTimer_7:
                    {
                        if (isCompleted == false)
                        {
                            // The number 909 goes with column flip in all four column-flip cases,
                            // whatever the opponent or handicap.
                            return new Challenge(ChallengeAndMedalId.H23_TugOfWarMatchVictoryUsingModifierTimer_7, ChallengeImage.BackgroundBigRainbow01, ChallengeImage.BackgroundSmallCopper04, ChallengeImage.ForegroundTugOfWar, 5425, StringId.QuestMultiplayerMatchVictoryUsingModifierTimer, new ContentString(StringId.TugOfWar), new ContentString("40"), new ContentString(StringId.ConfigurationModifierColumnFlip), null, null, ChallengeBucketId.TugOfWarBucket, 909, statsHTugOfWarMatchVictories, new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.CountdownTimer, ModeType.TugOfWar, -1, true, 128, 0, 0, false, PlayerType.None, false, 0, 40), StartingValueFromStat(StatType.TotalMatchVictoriesConsecutiveTugOfWar), TestStat(StatType.TotalMatchVictoriesConsecutiveTugOfWar, 1, StatType.ConsecutiveMatchPlaysUsingColumnFlip, 1));
                        }
                        else
                        {
                            return new Challenge(ChallengeAndMedalId.H23_TugOfWarMatchVictoryUsingModifierTimer_7, ChallengeImage.BackgroundBigRainbow01, ChallengeImage.BackgroundSmallCopper04, ChallengeImage.ForegroundTugOfWar, 5425, StringId.QuestMultiplayerMatchVictoryUsingModifierTimer, new ContentString(StringId.TugOfWar), new ContentString("40"), new ContentString(StringId.ConfigurationModifierColumnFlip), null, null, ChallengeBucketId.TugOfWarBucket, 909);
                        }
                    }
                // Rubber banding against humans with a modifier. The test takes three stat-count
                // pairs: the 3-win streak over any human, then second shot pass-through at 1, then
                // rubber banding at 1. The description id is the combined
                // modifier-and-rubber-banding variant, and the fifth content slot stays null.
                case ChallengeAndMedalId.H031Rb_TugOfWarMatchVictoryOverAnyHumanUsingModifier_35:
                    {
                        if (isCompleted == false)
                        {
                            // Each extra condition is appended as a StatType followed by its
                            // count. Adding a condition to a case means adding another pair here,
                            // in the tracking branch only.
                            return new Challenge(ChallengeAndMedalId.H031Rb_TugOfWarMatchVictoryOverAnyHumanUsingModifier_35, ChallengeImage.BackgroundBigPlatinum02, ChallengeImage.BackgroundSmallRainbow11, ChallengeImage.ForegroundTugOfWar, 5400, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierRubberBanding, new ContentString(StringId.TugOfWar), new ContentString("3"), new ContentString(StringId.PlayerHumanPlural), new ContentString(StringId.ConfigurationModifierSecondShotPassThrough), null, ChallengeBucketId.TugOfWarBucket, 1009, statsHTugOfWarMatchVictories, noEnhancer, StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar), TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar, 3, StatType.ConsecutiveMatchPlaysUsingSecondShotPassThrough, 1, StatType.ConsecutiveMatchPlaysWithRubberBandingEnabled, 1));
                        }
                        else
                        {
                            return new Challenge(ChallengeAndMedalId.H031Rb_TugOfWarMatchVictoryOverAnyHumanUsingModifier_35, ChallengeImage.BackgroundBigPlatinum02, ChallengeImage.BackgroundSmallRainbow11, ChallengeImage.ForegroundTugOfWar, 5400, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierRubberBanding, new ContentString(StringId.TugOfWar), new ContentString("3"), new ContentString(StringId.PlayerHumanPlural), new ContentString(StringId.ConfigurationModifierSecondShotPassThrough), null, ChallengeBucketId.TugOfWarBucket, 1009);
                        }
                    }
                // Hard bots with double shot and rubber banding. RobotHardPlural text matches the
                // HardBotOrHarder streak stat, and 809 goes with double shot as in every
                // double-shot case here.
                case ChallengeAndMedalId.H030Rb_TugOfWarMatchVictoryOverBotUsingModifier_80:
                    {
                        if (isCompleted == false)
                        {
                            // The order of the pairs is the same in every rubber-banding case:
                            // streak stat first, then the modifier stat, then
                            // ConsecutiveMatchPlaysWithRubberBandingEnabled.
                            return new Challenge(ChallengeAndMedalId.H030Rb_TugOfWarMatchVictoryOverBotUsingModifier_80, ChallengeImage.BackgroundBigRainbow01, ChallengeImage.BackgroundSmallCopper02, ChallengeImage.ForegroundTugOfWar, 5425, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierRubberBanding, new ContentString(StringId.TugOfWar), new ContentString("3"), new ContentString(StringId.RobotHardPlural), new ContentString(StringId.ConfigurationModifierDoubleShot), null, ChallengeBucketId.TugOfWarBucket, 809, statsHTugOfWarMatchVictories, noEnhancer, StartingValueFromStat(StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutiveTugOfWar), TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutiveTugOfWar, 3, StatType.ConsecutiveMatchPlaysUsingDoubleShot, 1, StatType.ConsecutiveMatchPlaysWithRubberBandingEnabled, 1));
                        }
                        else
                        {
                            return new Challenge(ChallengeAndMedalId.H030Rb_TugOfWarMatchVictoryOverBotUsingModifier_80, ChallengeImage.BackgroundBigRainbow01, ChallengeImage.BackgroundSmallCopper02, ChallengeImage.ForegroundTugOfWar, 5425, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierRubberBanding, new ContentString(StringId.TugOfWar), new ContentString("3"), new ContentString(StringId.RobotHardPlural), new ContentString(StringId.ConfigurationModifierDoubleShot), null, ChallengeBucketId.TugOfWarBucket, 809);
                        }
                    }
                // Same shape as the double-shot rubber-banding case, but with column flip. The
                // modifier text, the modifier stat, the small background and the number 909 change
                // together.
                case ChallengeAndMedalId.H030Rb_TugOfWarMatchVictoryOverBotUsingModifier_92:
                    {
                        if (isCompleted == false)
                        {
                            // Hard-bot rubber-banding cases keep the value at 5425 and use
                            // BackgroundBigRainbow01 with copper small backgrounds.
                            return new Challenge(ChallengeAndMedalId.H030Rb_TugOfWarMatchVictoryOverBotUsingModifier_92, ChallengeImage.BackgroundBigRainbow01, ChallengeImage.BackgroundSmallCopper06, ChallengeImage.ForegroundTugOfWar, 5425, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierRubberBanding, new ContentString(StringId.TugOfWar), new ContentString("3"), new ContentString(StringId.RobotHardPlural), new ContentString(StringId.ConfigurationModifierColumnFlip), null, ChallengeBucketId.TugOfWarBucket, 909, statsHTugOfWarMatchVictories, noEnhancer, StartingValueFromStat(StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutiveTugOfWar), TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutiveTugOfWar, 3, StatType.ConsecutiveMatchPlaysUsingColumnFlip, 1, StatType.ConsecutiveMatchPlaysWithRubberBandingEnabled, 1));
                        }
                        else
                        {
                            return new Challenge(ChallengeAndMedalId.H030Rb_TugOfWarMatchVictoryOverBotUsingModifier_92, ChallengeImage.BackgroundBigRainbow01, ChallengeImage.BackgroundSmallCopper06, ChallengeImage.ForegroundTugOfWar, 5425, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierRubberBanding, new ContentString(StringId.TugOfWar), new ContentString("3"), new ContentString(StringId.RobotHardPlural), new ContentString(StringId.ConfigurationModifierColumnFlip), null, ChallengeBucketId.TugOfWarBucket, 909);
                        }
                    }
                // Nightmare bots with rubber banding, where the modifier text is
                // ConfigurationModifierTogglingBlockers. The matching condition is
                // ConsecutiveMatchPlaysUsingFloatingBlockers, and 209 is the number used with this
                // modifier.
                case ChallengeAndMedalId.H030Rb_TugOfWarMatchVictoryOverBotUsingModifier_11:
                    {
                        if (isCompleted == false)
                        {
                            // The numeric value falls back to 5325 and the big background to
                            // BackgroundBigPlatinum02, as in the other nightmare-bot Sprouts and
                            // no-modifier cases.
                            return new Challenge(ChallengeAndMedalId.H030Rb_TugOfWarMatchVictoryOverBotUsingModifier_11, ChallengeImage.BackgroundBigPlatinum02, ChallengeImage.BackgroundSmallGold11, ChallengeImage.ForegroundTugOfWar, 5325, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierRubberBanding, new ContentString(StringId.TugOfWar), new ContentString("3"), new ContentString(StringId.RobotNightmarePlural), new ContentString(StringId.ConfigurationModifierTogglingBlockers), null, ChallengeBucketId.TugOfWarBucket, 209, statsHTugOfWarMatchVictories, noEnhancer, StartingValueFromStat(StatType.TotalMatchVictoriesOverNightmareBotConsecutiveTugOfWar), TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverNightmareBotConsecutiveTugOfWar, 3, StatType.ConsecutiveMatchPlaysUsingFloatingBlockers, 1, StatType.ConsecutiveMatchPlaysWithRubberBandingEnabled, 1));
                        }
                        else
                        {
                            return new Challenge(ChallengeAndMedalId.H030Rb_TugOfWarMatchVictoryOverBotUsingModifier_11, ChallengeImage.BackgroundBigPlatinum02, ChallengeImage.BackgroundSmallGold11, ChallengeImage.ForegroundTugOfWar, 5325, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierRubberBanding, new ContentString(StringId.TugOfWar), new ContentString("3"), new ContentString(StringId.RobotNightmarePlural), new ContentString(StringId.ConfigurationModifierTogglingBlockers), null, ChallengeBucketId.TugOfWarBucket, 209);
                        }
                    }
                // Wildcards with rubber banding against nightmare bots: 3 wins,
                // ConsecutiveMatchPlaysUsingWildcards at 1, and 309 as the number after the
                // bucket.
                case ChallengeAndMedalId.H030Rb_TugOfWarMatchVictoryOverBotUsingModifier_23:
                    {
                        if (isCompleted == false)
                        {
                            // The value 5375 and the Rainbow01 small background are the only
                            // display values that set this case apart from the toggling-blockers
                            // case above.
                            return new Challenge(ChallengeAndMedalId.H030Rb_TugOfWarMatchVictoryOverBotUsingModifier_23, ChallengeImage.BackgroundBigPlatinum02, ChallengeImage.BackgroundSmallRainbow01, ChallengeImage.ForegroundTugOfWar, 5375, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierRubberBanding, new ContentString(StringId.TugOfWar), new ContentString("3"), new ContentString(StringId.RobotNightmarePlural), new ContentString(StringId.ConfigurationModifierWildcards), null, ChallengeBucketId.TugOfWarBucket, 309, statsHTugOfWarMatchVictories, noEnhancer, StartingValueFromStat(StatType.TotalMatchVictoriesOverNightmareBotConsecutiveTugOfWar), TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverNightmareBotConsecutiveTugOfWar, 3, StatType.ConsecutiveMatchPlaysUsingWildcards, 1, StatType.ConsecutiveMatchPlaysWithRubberBandingEnabled, 1));
                        }
                        else
                        {
                            return new Challenge(ChallengeAndMedalId.H030Rb_TugOfWarMatchVictoryOverBotUsingModifier_23, ChallengeImage.BackgroundBigPlatinum02, ChallengeImage.BackgroundSmallRainbow01, ChallengeImage.ForegroundTugOfWar, 5375, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierRubberBanding, new ContentString(StringId.TugOfWar), new ContentString("3"), new ContentString(StringId.RobotNightmarePlural), new ContentString(StringId.ConfigurationModifierWildcards), null, ChallengeBucketId.TugOfWarBucket, 309);
                        }
                    }
                // First handicapping case: the fifth content slot, "3", names the handicap level,
                // and the third pair is ConsecutiveMatchPlaysUsingHandicapLevel3. Across this
                // method, a "3" there pairs with HandicapLevel3 and a "2" with HandicapLevel2or3.
                // A null slot pairs with the Singular description id and HandicapLevel1or2or3.
                case ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_35:
                    {
                        if (isCompleted == false)
                        {
                            // The Plural handicapping description id is used whenever the fifth
                            // slot holds a level number.
                            return new Challenge(ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_35, ChallengeImage.BackgroundBigPlatinum02, ChallengeImage.BackgroundSmallPlatinum04, ChallengeImage.ForegroundTugOfWar, 5350, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural, new ContentString(StringId.TugOfWar), new ContentString("3"), new ContentString(StringId.RobotNightmarePlural), new ContentString(StringId.ConfigurationModifierSprouts), new ContentString("3"), ChallengeBucketId.TugOfWarBucket, 509, statsHTugOfWarMatchVictories, noEnhancer, StartingValueFromStat(StatType.TotalMatchVictoriesOverNightmareBotConsecutiveTugOfWar), TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverNightmareBotConsecutiveTugOfWar, 3, StatType.ConsecutiveMatchPlaysUsingSprouts, 1, StatType.ConsecutiveMatchPlaysUsingHandicapLevel3, 1));
                        }
                        else
                        {
                            return new Challenge(ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_35, ChallengeImage.BackgroundBigPlatinum02, ChallengeImage.BackgroundSmallPlatinum04, ChallengeImage.ForegroundTugOfWar, 5350, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural, new ContentString(StringId.TugOfWar), new ContentString("3"), new ContentString(StringId.RobotNightmarePlural), new ContentString(StringId.ConfigurationModifierSprouts), new ContentString("3"), ChallengeBucketId.TugOfWarBucket, 509);
                        }
                    }
                // Humans with Sprouts at handicap "2", so the third pair is
                // ConsecutiveMatchPlaysUsingHandicapLevel2or3. The streak stat switches to
                // TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar to match PlayerHumanPlural.
                case ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_32:
                    {
                        if (isCompleted == false)
                        {
                            // Three wins over humans, with the modifier and handicap conditions
                            // each at 1. The number 509 still follows Sprouts.
                            return new Challenge(ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_32, ChallengeImage.BackgroundBigPlatinum02, ChallengeImage.BackgroundSmallPlatinum06, ChallengeImage.ForegroundTugOfWar, 5350, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural, new ContentString(StringId.TugOfWar), new ContentString("3"), new ContentString(StringId.PlayerHumanPlural), new ContentString(StringId.ConfigurationModifierSprouts), new ContentString("2"), ChallengeBucketId.TugOfWarBucket, 509, statsHTugOfWarMatchVictories, noEnhancer, StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar), TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar, 3, StatType.ConsecutiveMatchPlaysUsingSprouts, 1, StatType.ConsecutiveMatchPlaysUsingHandicapLevel2or3, 1));
                        }
                        else
                        {
                            return new Challenge(ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_32, ChallengeImage.BackgroundBigPlatinum02, ChallengeImage.BackgroundSmallPlatinum06, ChallengeImage.ForegroundTugOfWar, 5350, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural, new ContentString(StringId.TugOfWar), new ContentString("3"), new ContentString(StringId.PlayerHumanPlural), new ContentString(StringId.ConfigurationModifierSprouts), new ContentString("2"), ChallengeBucketId.TugOfWarBucket, 509);
                        }
                    }
                // Humans with staggered block lock at handicap "2": only 2 wins are required, so
                // both the text and the threshold are 2.
                case ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_40:
                    {
                        if (isCompleted == false)
                        {
                            // The 609 and the StaggeredBlockLock stat come from the modifier. The
                            // HandicapLevel2or3 stat comes from the "2" in the fifth slot.
                            return new Challenge(ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_40, ChallengeImage.BackgroundBigPlatinum02, ChallengeImage.BackgroundSmallPlatinum08, ChallengeImage.ForegroundTugOfWar, 5350, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural, new ContentString(StringId.TugOfWar), new ContentString("2"), new ContentString(StringId.PlayerHumanPlural), new ContentString(StringId.ConfigurationModifierStaggeredBlockLock), new ContentString("2"), ChallengeBucketId.TugOfWarBucket, 609, statsHTugOfWarMatchVictories, noEnhancer, StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar), TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar, 2, StatType.ConsecutiveMatchPlaysUsingStaggeredBlockLock, 1, StatType.ConsecutiveMatchPlaysUsingHandicapLevel2or3, 1));
                        }
                        else
                        {
                            return new Challenge(ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_40, ChallengeImage.BackgroundBigPlatinum02, ChallengeImage.BackgroundSmallPlatinum08, ChallengeImage.ForegroundTugOfWar, 5350, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural, new ContentString(StringId.TugOfWar), new ContentString("2"), new ContentString(StringId.PlayerHumanPlural), new ContentString(StringId.ConfigurationModifierStaggeredBlockLock), new ContentString("2"), ChallengeBucketId.TugOfWarBucket, 609);
                        }
                    }
                // Nightmare bots with staggered block lock at handicap "2". Unlike the plain
                // staggered case, this one requires 3 wins, and both the text and the threshold
                // say 3.
                case ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_43:
                    {
                        if (isCompleted == false)
                        {
                            // Streak, modifier and handicap pairs appear in that order, as in
                            // every handicapping case.
                            return new Challenge(ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_43, ChallengeImage.BackgroundBigPlatinum02, ChallengeImage.BackgroundSmallPlatinum10, ChallengeImage.ForegroundTugOfWar, 5350, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural, new ContentString(StringId.TugOfWar), new ContentString("3"), new ContentString(StringId.RobotNightmarePlural), new ContentString(StringId.ConfigurationModifierStaggeredBlockLock), new ContentString("2"), ChallengeBucketId.TugOfWarBucket, 609, statsHTugOfWarMatchVictories, noEnhancer, StartingValueFromStat(StatType.TotalMatchVictoriesOverNightmareBotConsecutiveTugOfWar), TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverNightmareBotConsecutiveTugOfWar, 3, StatType.ConsecutiveMatchPlaysUsingStaggeredBlockLock, 1, StatType.ConsecutiveMatchPlaysUsingHandicapLevel2or3, 1));
                        }
                        else
                        {
                            return new Challenge(ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_43, ChallengeImage.BackgroundBigPlatinum02, ChallengeImage.BackgroundSmallPlatinum10, ChallengeImage.ForegroundTugOfWar, 5350, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural, new ContentString(StringId.TugOfWar), new ContentString("3"), new ContentString(StringId.RobotNightmarePlural), new ContentString(StringId.ConfigurationModifierStaggeredBlockLock), new ContentString("2"), ChallengeBucketId.TugOfWarBucket, 609);
                        }
                    }
                // Humans with row shift at handicap "2": 2 wins,
                // ConsecutiveMatchPlaysUsingRowShift and HandicapLevel2or3 each at 1. The value
                // here is 5375.
                case ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_49:
                    {
                        if (isCompleted == false)
                        {
                            // The number 709 follows row shift, matching the other two row-shift
                            // cases.
                            return new Challenge(ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_49, ChallengeImage.BackgroundBigPlatinum02, ChallengeImage.BackgroundSmallPlatinum11, ChallengeImage.ForegroundTugOfWar, 5375, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural, new ContentString(StringId.TugOfWar), new ContentString("2"), new ContentString(StringId.PlayerHumanPlural), new ContentString(StringId.ConfigurationModifierRowShift), new ContentString("2"), ChallengeBucketId.TugOfWarBucket, 709, statsHTugOfWarMatchVictories, noEnhancer, StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar), TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar, 2, StatType.ConsecutiveMatchPlaysUsingRowShift, 1, StatType.ConsecutiveMatchPlaysUsingHandicapLevel2or3, 1));
                        }
                        else
                        {
                            return new Challenge(ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_49, ChallengeImage.BackgroundBigPlatinum02, ChallengeImage.BackgroundSmallPlatinum11, ChallengeImage.ForegroundTugOfWar, 5375, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural, new ContentString(StringId.TugOfWar), new ContentString("2"), new ContentString(StringId.PlayerHumanPlural), new ContentString(StringId.ConfigurationModifierRowShift), new ContentString("2"), ChallengeBucketId.TugOfWarBucket, 709);
                        }
                    }
                // Nightmare bots with row shift at handicap "2". This needs 3 wins where the human
                // row-shift case needs 2, and the value rises to 5400.
                case ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_52:
                    {
                        if (isCompleted == false)
                        {
                            // The opponent text RobotNightmarePlural and the NightmareBot streak
                            // stat are kept together, as in every nightmare-bot case.
                            return new Challenge(ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_52, ChallengeImage.BackgroundBigPlatinum02, ChallengeImage.BackgroundSmallRainbow02, ChallengeImage.ForegroundTugOfWar, 5400, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural, new ContentString(StringId.TugOfWar), new ContentString("3"), new ContentString(StringId.RobotNightmarePlural), new ContentString(StringId.ConfigurationModifierRowShift), new ContentString("2"), ChallengeBucketId.TugOfWarBucket, 709, statsHTugOfWarMatchVictories, noEnhancer, StartingValueFromStat(StatType.TotalMatchVictoriesOverNightmareBotConsecutiveTugOfWar), TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverNightmareBotConsecutiveTugOfWar, 3, StatType.ConsecutiveMatchPlaysUsingRowShift, 1, StatType.ConsecutiveMatchPlaysUsingHandicapLevel2or3, 1));
                        }
                        else
                        {
                            return new Challenge(ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_52, ChallengeImage.BackgroundBigPlatinum02, ChallengeImage.BackgroundSmallRainbow02, ChallengeImage.ForegroundTugOfWar, 5400, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural, new ContentString(StringId.TugOfWar), new ContentString("3"), new ContentString(StringId.RobotNightmarePlural), new ContentString(StringId.ConfigurationModifierRowShift), new ContentString("2"), ChallengeBucketId.TugOfWarBucket, 709);
                        }
                    }
                // Single-win human case: the opponent text is the singular PlayerHuman with "1".
                // Because the threshold is 1, the rule is built with TestStat rather than the
                // reset variant. It still carries the double-shot and HandicapLevel2or3 pairs.
                case ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_57:
                    {
                        if (isCompleted == false)
                        {
                            // Changing the count here to 2 or more would also mean switching to
                            // PlayerHumanPlural, to match how the other cases pair text and
                            // threshold.
                            return new Challenge(ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_57, ChallengeImage.BackgroundBigPlatinum02, ChallengeImage.BackgroundSmallRainbow05, ChallengeImage.ForegroundTugOfWar, 5400, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural, new ContentString(StringId.TugOfWar), new ContentString("1"), new ContentString(StringId.PlayerHuman), new ContentString(StringId.ConfigurationModifierDoubleShot), new ContentString("2"), ChallengeBucketId.TugOfWarBucket, 809, statsHTugOfWarMatchVictories, noEnhancer, StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar), TestStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar, 1, StatType.ConsecutiveMatchPlaysUsingDoubleShot, 1, StatType.ConsecutiveMatchPlaysUsingHandicapLevel2or3, 1));
                        }
                        else
                        {
                            return new Challenge(ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_57, ChallengeImage.BackgroundBigPlatinum02, ChallengeImage.BackgroundSmallRainbow05, ChallengeImage.ForegroundTugOfWar, 5400, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural, new ContentString(StringId.TugOfWar), new ContentString("1"), new ContentString(StringId.PlayerHuman), new ContentString(StringId.ConfigurationModifierDoubleShot), new ContentString("2"), ChallengeBucketId.TugOfWarBucket, 809);
                        }
                    }
                // Hard bots with double shot at handicap "3": 3 wins,
                // ConsecutiveMatchPlaysUsingDoubleShot and HandicapLevel3 each at 1, with 809
                // after the bucket.
                case ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_60:
                    {
                        if (isCompleted == false)
                        {
                            // The "3" in the fifth slot is the handicap level. The "3" in the
                            // second slot is the win count that matches the threshold.
                            return new Challenge(ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_60, ChallengeImage.BackgroundBigPlatinum02, ChallengeImage.BackgroundSmallRainbow06, ChallengeImage.ForegroundTugOfWar, 5400, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural, new ContentString(StringId.TugOfWar), new ContentString("3"), new ContentString(StringId.RobotHardPlural), new ContentString(StringId.ConfigurationModifierDoubleShot), new ContentString("3"), ChallengeBucketId.TugOfWarBucket, 809, statsHTugOfWarMatchVictories, noEnhancer, StartingValueFromStat(StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutiveTugOfWar), TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutiveTugOfWar, 3, StatType.ConsecutiveMatchPlaysUsingDoubleShot, 1, StatType.ConsecutiveMatchPlaysUsingHandicapLevel3, 1));
                        }
                        else
                        {
                            return new Challenge(ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_60, ChallengeImage.BackgroundBigPlatinum02, ChallengeImage.BackgroundSmallRainbow06, ChallengeImage.ForegroundTugOfWar, 5400, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural, new ContentString(StringId.TugOfWar), new ContentString("3"), new ContentString(StringId.RobotHardPlural), new ContentString(StringId.ConfigurationModifierDoubleShot), new ContentString("3"), ChallengeBucketId.TugOfWarBucket, 809);
                        }
                    }
                // Single-win human case with column flip at handicap "2". It uses TestStat, the
                // singular PlayerHuman text and the 909 number of column flip.
                case ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_66:
                    {
                        if (isCompleted == false)
                        {
                            // The arguments differ from the double-shot single-win case only in
                            // modifier text, modifier stat, small background and the number after
                            // the bucket.
                            return new Challenge(ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_66, ChallengeImage.BackgroundBigPlatinum02, ChallengeImage.BackgroundSmallRainbow08, ChallengeImage.ForegroundTugOfWar, 5400, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural, new ContentString(StringId.TugOfWar), new ContentString("1"), new ContentString(StringId.PlayerHuman), new ContentString(StringId.ConfigurationModifierColumnFlip), new ContentString("2"), ChallengeBucketId.TugOfWarBucket, 909, statsHTugOfWarMatchVictories, noEnhancer, StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar), TestStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar, 1, StatType.ConsecutiveMatchPlaysUsingColumnFlip, 1, StatType.ConsecutiveMatchPlaysUsingHandicapLevel2or3, 1));
                        }
                        else
                        {
                            return new Challenge(ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_66, ChallengeImage.BackgroundBigPlatinum02, ChallengeImage.BackgroundSmallRainbow08, ChallengeImage.ForegroundTugOfWar, 5400, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural, new ContentString(StringId.TugOfWar), new ContentString("1"), new ContentString(StringId.PlayerHuman), new ContentString(StringId.ConfigurationModifierColumnFlip), new ContentString("2"), ChallengeBucketId.TugOfWarBucket, 909);
                        }
                    }
                // Uses the Singular handicapping description id and leaves the handicap slot null.
                // Its handicap condition is HandicapLevel1or2or3, the widest of the three,
                // alongside 3 wins over humans with second shot pass-through.
                case ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_74:
                    {
                        if (isCompleted == false)
                        {
                            // The big background switches to BackgroundBigRainbow01 and the value
                            // to 5425, even though the text and opponent match the rubber-banding
                            // human case.
                            return new Challenge(ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_74, ChallengeImage.BackgroundBigRainbow01, ChallengeImage.BackgroundSmallCopper03, ChallengeImage.ForegroundTugOfWar, 5425, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingSingular, new ContentString(StringId.TugOfWar), new ContentString("3"), new ContentString(StringId.PlayerHumanPlural), new ContentString(StringId.ConfigurationModifierSecondShotPassThrough), null, ChallengeBucketId.TugOfWarBucket, 1009, statsHTugOfWarMatchVictories, noEnhancer, StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar), TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar, 3, StatType.ConsecutiveMatchPlaysUsingSecondShotPassThrough, 1, StatType.ConsecutiveMatchPlaysUsingHandicapLevel1or2or3, 1));
                        }
                        else
                        {
                            return new Challenge(ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_74, ChallengeImage.BackgroundBigRainbow01, ChallengeImage.BackgroundSmallCopper03, ChallengeImage.ForegroundTugOfWar, 5425, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingSingular, new ContentString(StringId.TugOfWar), new ContentString("3"), new ContentString(StringId.PlayerHumanPlural), new ContentString(StringId.ConfigurationModifierSecondShotPassThrough), null, ChallengeBucketId.TugOfWarBucket, 1009);
                        }
                    }
                // Hard bots with column flip at handicap "3": 3 wins, with the ColumnFlip and
                // HandicapLevel3 pairs and 909 after the bucket.
                case ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_69:
                    {
                        if (isCompleted == false)
                        {
                            // The copper small backgrounds in this method appear only with
                            // BackgroundBigRainbow01.
                            return new Challenge(ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_69, ChallengeImage.BackgroundBigRainbow01, ChallengeImage.BackgroundSmallCopper07, ChallengeImage.ForegroundTugOfWar, 5425, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural, new ContentString(StringId.TugOfWar), new ContentString("3"), new ContentString(StringId.RobotHardPlural), new ContentString(StringId.ConfigurationModifierColumnFlip), new ContentString("3"), ChallengeBucketId.TugOfWarBucket, 909, statsHTugOfWarMatchVictories, noEnhancer, StartingValueFromStat(StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutiveTugOfWar), TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutiveTugOfWar, 3, StatType.ConsecutiveMatchPlaysUsingColumnFlip, 1, StatType.ConsecutiveMatchPlaysUsingHandicapLevel3, 1));
                        }
                        else
                        {
                            return new Challenge(ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_69, ChallengeImage.BackgroundBigRainbow01, ChallengeImage.BackgroundSmallCopper07, ChallengeImage.ForegroundTugOfWar, 5425, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural, new ContentString(StringId.TugOfWar), new ContentString("3"), new ContentString(StringId.RobotHardPlural), new ContentString(StringId.ConfigurationModifierColumnFlip), new ContentString("3"), ChallengeBucketId.TugOfWarBucket, 909);
                        }
                    }
                // Nightmare bots with second shot pass-through and the Singular handicapping
                // description. The null fifth slot pairs with HandicapLevel1or2or3, and the value
                // rises to 5450.
                case ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_77:
                    {
                        if (isCompleted == false)
                        {
                            // The 1009 number and the SecondShotPassThrough stat follow the
                            // modifier, exactly as in the three other second-shot cases.
                            return new Challenge(ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_77, ChallengeImage.BackgroundBigRainbow01, ChallengeImage.BackgroundSmallCopper10, ChallengeImage.ForegroundTugOfWar, 5450, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingSingular, new ContentString(StringId.TugOfWar), new ContentString("3"), new ContentString(StringId.RobotNightmarePlural), new ContentString(StringId.ConfigurationModifierSecondShotPassThrough), null, ChallengeBucketId.TugOfWarBucket, 1009, statsHTugOfWarMatchVictories, noEnhancer, StartingValueFromStat(StatType.TotalMatchVictoriesOverNightmareBotConsecutiveTugOfWar), TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverNightmareBotConsecutiveTugOfWar, 3, StatType.ConsecutiveMatchPlaysUsingSecondShotPassThrough, 1, StatType.ConsecutiveMatchPlaysUsingHandicapLevel1or2or3, 1));
                        }
                        else
                        {
                            return new Challenge(ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_77, ChallengeImage.BackgroundBigRainbow01, ChallengeImage.BackgroundSmallCopper10, ChallengeImage.ForegroundTugOfWar, 5450, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingSingular, new ContentString(StringId.TugOfWar), new ContentString("3"), new ContentString(StringId.RobotNightmarePlural), new ContentString(StringId.ConfigurationModifierSecondShotPassThrough), null, ChallengeBucketId.TugOfWarBucket, 1009);
                        }
                    }
                // Handicap without a modifier. The description id has no modifier part, so the
                // handicap "3" moves into the fourth content slot, the fifth is null and the
                // number after the bucket is -1. The test has two pairs: 3 consecutive
                // nightmare-bot wins and HandicapLevel3 at 1.
                case ChallengeAndMedalId.H50_TugOfWarMatchVictoryOverBotHandicapping_11:
                    {
                        if (isCompleted == false)
                        {
                            // Because no modifier is named, there is no modifier stat pair. The
                            // handicap pair directly follows the streak threshold.
                            return new Challenge(ChallengeAndMedalId.H50_TugOfWarMatchVictoryOverBotHandicapping_11, ChallengeImage.BackgroundBigRainbow01, ChallengeImage.BackgroundSmallCopper08, ChallengeImage.ForegroundTugOfWar, 5450, StringId.QuestMultiplayerMatchVictoryOverPlayerHandicappingPlural, new ContentString(StringId.TugOfWar), new ContentString("3"), new ContentString(StringId.RobotNightmarePlural), new ContentString("3"), null, ChallengeBucketId.TugOfWarBucket, -1, statsHTugOfWarMatchVictories, noEnhancer, StartingValueFromStat(StatType.TotalMatchVictoriesOverNightmareBotConsecutiveTugOfWar), TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverNightmareBotConsecutiveTugOfWar, 3, StatType.ConsecutiveMatchPlaysUsingHandicapLevel3, 1));
                        }
                        else
                        {
                            // The completed form keeps the -1 and the shifted "3" so that its text
                            // matches the tracking form.
                            return new Challenge(ChallengeAndMedalId.H50_TugOfWarMatchVictoryOverBotHandicapping_11, ChallengeImage.BackgroundBigRainbow01, ChallengeImage.BackgroundSmallCopper08, ChallengeImage.ForegroundTugOfWar, 5450, StringId.QuestMultiplayerMatchVictoryOverPlayerHandicappingPlural, new ContentString(StringId.TugOfWar), new ContentString("3"), new ContentString(StringId.RobotNightmarePlural), new ContentString("3"), null, ChallengeBucketId.TugOfWarBucket, -1);
                        }
                    }
            }

            // Reached only for ids that no case matches. Callers receive null, because this method
            // covers only the 25 ids above.
            return null;
        }
    }
}
