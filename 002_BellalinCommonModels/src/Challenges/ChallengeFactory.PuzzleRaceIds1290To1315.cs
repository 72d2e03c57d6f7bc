/*
 * Turns each of 26 puzzle-race challenge ids into a new Challenge, in one of two shapes chosen by
 * isCompleted. The unfinished shape carries images, a goal StringId with five text slots, a
 * bucket, the statsGPuzzleRaceMatchVictories source, an enhancer, a starting value read from a
 * stat, and a stat test. The enhancer is a countdown timer for four ids and noEnhancer for the
 * rest. The finished shape repeats the same leading values and stops there. Numbers shown in the
 * goal text are separate string literals, so each one has to be kept equal by hand to the count,
 * stat type or timer value in the matching test.
 */
#region

using Bellalin.Common.Models.Games.Modes;
using Bellalin.Common.Models.Players;
using Bellalin.Common.Models.Resources;
using Bellalin.Common.Models.Stats;

#endregion

namespace Bellalin.Common.Models.Challenges
{
    public static partial class ChallengeFactory
    {
        /// <summary>
        /// Looks up challengeId in the switch and returns a newly built Challenge, or null when no
        /// case names it. For every id the two returns share their first thirteen arguments value
        /// for value, and the unfinished one appends five more. An edit to an image, the goal
        /// StringId, a text argument, the fifth-position number or the number after the bucket has
        /// to be made in both returns, or the two forms of one challenge would differ.
        /// </summary>
        private static Challenge GetChallenge29a ( ChallengeAndMedalId challengeId, bool isCompleted )
        {
            // Each case returns from both of its branches, so no case falls through into the next.
            // The only way out of the switch without a Challenge is an id that no case lists.
            switch ( challengeId )
            {
                // Starts from and tests the same stat, the consecutive nightmare-bot victory
                // count. Every case in this switch pairs its StartingValueFromStat stat with the
                // first stat of its test, so keep the two in step when changing either.
                case ChallengeAndMedalId.G030RmRb_PuzzleRaceMatchVictoryOverBotUsingRandomModifier_28 :
                    // Only this branch hands the Challenge a stat source, an enhancer, a starting
                    // value and a test. When isCompleted is true, none of them is passed.
                    if ( !isCompleted )
                    {
                        // Needs two victories against nightmare bots while two other conditions
                        // hold together. The run must use 10 or more random modifiers, and rubber
                        // banding must be enabled. The text arguments "2" and "10" fill the goal
                        // string, and "10" matches the
                        // ConsecutiveMatchPlaysUsing10OrMoreRandomModifiers test.
                        return new Challenge (
                            ChallengeAndMedalId.G030RmRb_PuzzleRaceMatchVictoryOverBotUsingRandomModifier_28,
                            ChallengeImage.BackgroundBigRainbow01,
                            ChallengeImage.BackgroundSmallGold11,
                            ChallengeImage.ForegroundPuzzleRace,
                            5825,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingRandomModifierRubberBanding,
                            new ContentString ( StringId.PuzzleRace ),
                            new ContentString ( "2" ),
                            new ContentString ( StringId.RobotNightmarePlural ),
                            new ContentString ( "10" ),
                            null,
                            ChallengeBucketId.PuzzleRaceBucket,
                            1009,
                            statsGPuzzleRaceMatchVictories,
                            noEnhancer,
                            StartingValueFromStat ( StatType.TotalMatchVictoriesOverNightmareBotConsecutivePuzzleRace ),
                            TestStat ( StatType.TotalMatchVictoriesOverNightmareBotConsecutivePuzzleRace,
                                       count: 2,
                                       statType1: StatType.ConsecutiveMatchPlaysUsing10OrMoreRandomModifiers,
                                       count1: 1,
                                       statType2: StatType.ConsecutiveMatchPlaysWithRubberBandingEnabled,
                                       count2: 1 ) );
                    }
                    // Completed form of the ten-modifier nightmare-bot challenge, with the same
                    // thirteen values as above and nothing after 1009.
                    return new Challenge (
                        ChallengeAndMedalId.G030RmRb_PuzzleRaceMatchVictoryOverBotUsingRandomModifier_28,
                        ChallengeImage.BackgroundBigRainbow01,
                        ChallengeImage.BackgroundSmallGold11,
                        ChallengeImage.ForegroundPuzzleRace,
                        5825,
                        StringId.QuestMultiplayerMatchVictoryOverPlayerUsingRandomModifierRubberBanding,
                        new ContentString ( StringId.PuzzleRace ),
                        new ContentString ( "2" ),
                        new ContentString ( StringId.RobotNightmarePlural ),
                        new ContentString ( "10" ),
                        null,
                        ChallengeBucketId.PuzzleRaceBucket,
                        1009 );
                // Countdown-timer challenge whose test asks for one consecutive victory with
                // wildcards and rubber banding. The "35" text argument and the enhancer's last
                // argument, 35, carry the same number and have to change together.
                case ChallengeAndMedalId.G23Rb_PuzzleRaceMatchVictoryUsingModifierTimer_5 :
                    // One of only four ids here whose unfinished form passes a
                    // ChallengeGameplayEnhancer instead of noEnhancer. The others are the
                    // ModifierTimer cases ending in _7, _16 and _18.
                    if ( !isCompleted )
                    {
                        // The enhancer is built for ModeType.PuzzleRace with -1 and true, then 1
                        // as its fifth argument, where the other timer cases pass 16, 128 and 256.
                        // Its eighth argument is true here and in the _7 timer case, whose tests
                        // include ConsecutiveMatchPlaysWithRubberBandingEnabled. It is false in
                        // _16 and _18, whose tests leave that stat out.
                        return new Challenge (
                            ChallengeAndMedalId.G23Rb_PuzzleRaceMatchVictoryUsingModifierTimer_5,
                            ChallengeImage.BackgroundBigRainbow01,
                            ChallengeImage.BackgroundSmallPlatinum01,
                            ChallengeImage.ForegroundPuzzleRace,
                            5825,
                            StringId.QuestMultiplayerMatchVictoryUsingModifierTimerRubberBanding,
                            new ContentString ( StringId.PuzzleRace ),
                            new ContentString ( "35" ),
                            new ContentString ( StringId.ConfigurationModifierWildcards ),
                            null,
                            null,
                            ChallengeBucketId.PuzzleRaceBucket,
                            309,
                            statsGPuzzleRaceMatchVictories,
                            new ChallengeGameplayEnhancer ( ChallengeGameplayEnhancerType.CountdownTimer,
                                                            ModeType.PuzzleRace,
                                                            -1,
                                                            true,
                                                            1,
                                                            0,
                                                            0,
                                                            true,
                                                            PlayerType.None,
                                                            false,
                                                            0,
                                                            35 ),
                            StartingValueFromStat ( StatType.TotalMatchVictoriesConsecutivePuzzleRace ),
                            TestStat ( StatType.TotalMatchVictoriesConsecutivePuzzleRace,
                                       count: 1,
                                       statType1: StatType.ConsecutiveMatchPlaysUsingWildcards,
                                       count1: 1,
                                       statType2: StatType.ConsecutiveMatchPlaysWithRubberBandingEnabled,
                                       count2: 1 ) );
                    }
                    // The completed form drops the enhancer along with the other tracking
                    // arguments, so "35" survives only as a text argument and no timer object is
                    // attached.
                    return new Challenge (
                        ChallengeAndMedalId.G23Rb_PuzzleRaceMatchVictoryUsingModifierTimer_5,
                        ChallengeImage.BackgroundBigRainbow01,
                        ChallengeImage.BackgroundSmallPlatinum01,
                        ChallengeImage.ForegroundPuzzleRace,
                        5825,
                        StringId.QuestMultiplayerMatchVictoryUsingModifierTimerRubberBanding,
                        new ContentString ( StringId.PuzzleRace ),
                        new ContentString ( "35" ),
                        new ContentString ( StringId.ConfigurationModifierWildcards ),
                        null,
                        null,
                        ChallengeBucketId.PuzzleRaceBucket,
                        309 );
                // Needs three consecutive victories over hard-or-harder bots, shown by the "3"
                // text argument. It also needs one consecutive row-shift play and one play with
                // rubber banding enabled.
                case ChallengeAndMedalId.G030Rb_PuzzleRaceMatchVictoryOverBotUsingModifier_80 :
                    // Built with TestStatAndResetStartingValueWhenQueried rather than TestStat. In
                    // this switch that helper always goes with a first-stat count of 2 or 3.
                    // TestStat cases use count 1, apart from the two random-modifier nightmare-bot
                    // ids, which pass count 2.
                    if ( !isCompleted )
                    {
                        // The text arguments run in order: mode name, "3", the hard-bot plural,
                        // then the row-shift modifier name. The fifth slot is null, as it is in
                        // every case here.
                        return new Challenge (
                            ChallengeAndMedalId.G030Rb_PuzzleRaceMatchVictoryOverBotUsingModifier_80,
                            ChallengeImage.BackgroundBigRainbow01,
                            ChallengeImage.BackgroundSmallPlatinum02,
                            ChallengeImage.ForegroundPuzzleRace,
                            5825,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierRubberBanding,
                            new ContentString ( StringId.PuzzleRace ),
                            new ContentString ( "3" ),
                            new ContentString ( StringId.RobotHardPlural ),
                            new ContentString ( StringId.ConfigurationModifierRowShift ),
                            null,
                            ChallengeBucketId.PuzzleRaceBucket,
                            709,
                            statsGPuzzleRaceMatchVictories,
                            noEnhancer,
                            StartingValueFromStat (
                                StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutivePuzzleRace ),
                            TestStatAndResetStartingValueWhenQueried (
                                StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutivePuzzleRace,
                                count: 3,
                                statType1: StatType.ConsecutiveMatchPlaysUsingRowShift,
                                count1: 1,
                                statType2: StatType.ConsecutiveMatchPlaysWithRubberBandingEnabled,
                                count2: 1 ) );
                    }
                    // Same leading values as the unfinished form, ending at 709.
                    return new Challenge (
                        ChallengeAndMedalId.G030Rb_PuzzleRaceMatchVictoryOverBotUsingModifier_80,
                        ChallengeImage.BackgroundBigRainbow01,
                        ChallengeImage.BackgroundSmallPlatinum02,
                        ChallengeImage.ForegroundPuzzleRace,
                        5825,
                        StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierRubberBanding,
                        new ContentString ( StringId.PuzzleRace ),
                        new ContentString ( "3" ),
                        new ContentString ( StringId.RobotHardPlural ),
                        new ContentString ( StringId.ConfigurationModifierRowShift ),
                        null,
                        ChallengeBucketId.PuzzleRaceBucket,
                        709 );
                // Needs one consecutive victory with six or more random modifiers and rubber
                // banding. The "6" text argument mirrors the 6OrMore stat, and 5850 replaces the
                // 5825 used by the three cases before it.
                case ChallengeAndMedalId.G33RmRb_PuzzleRaceMatchVictoryUsingRandomModifierNoResets_9 :
                    // Adds PuzzleRaceResetsInSession as a third stat with no count argument, so
                    // how it is compared is left to TestStat's own handling. Every NoResets id in
                    // this switch ends its test with that stat and no count.
                    if ( !isCompleted )
                    {
                        // Only the first two text slots are filled, with the mode name and "6".
                        // The remaining three are null.
                        return new Challenge (
                            ChallengeAndMedalId.G33RmRb_PuzzleRaceMatchVictoryUsingRandomModifierNoResets_9,
                            ChallengeImage.BackgroundBigRainbow01,
                            ChallengeImage.BackgroundSmallPlatinum03,
                            ChallengeImage.ForegroundPuzzleRace,
                            5850,
                            StringId.QuestMultiplayerMatchVictoryUsingRandomModifierNoResetsRubberBanding,
                            new ContentString ( StringId.PuzzleRace ),
                            new ContentString ( "6" ),
                            null,
                            null,
                            null,
                            ChallengeBucketId.PuzzleRaceBucket,
                            609,
                            statsGPuzzleRaceMatchVictories,
                            noEnhancer,
                            StartingValueFromStat ( StatType.TotalMatchVictoriesConsecutivePuzzleRace ),
                            TestStat ( StatType.TotalMatchVictoriesConsecutivePuzzleRace,
                                       count: 1,
                                       statType1: StatType.ConsecutiveMatchPlaysUsing6OrMoreRandomModifiers,
                                       count1: 1,
                                       statType2: StatType.ConsecutiveMatchPlaysWithRubberBandingEnabled,
                                       count2: 1,
                                       statType3: StatType.PuzzleRaceResetsInSession ) );
                    }
                    // Completed form. Its "6" and 609 have to match the values in the unfinished
                    // form above.
                    return new Challenge (
                        ChallengeAndMedalId.G33RmRb_PuzzleRaceMatchVictoryUsingRandomModifierNoResets_9,
                        ChallengeImage.BackgroundBigRainbow01,
                        ChallengeImage.BackgroundSmallPlatinum03,
                        ChallengeImage.ForegroundPuzzleRace,
                        5850,
                        StringId.QuestMultiplayerMatchVictoryUsingRandomModifierNoResetsRubberBanding,
                        new ContentString ( StringId.PuzzleRace ),
                        new ContentString ( "6" ),
                        null,
                        null,
                        null,
                        ChallengeBucketId.PuzzleRaceBucket,
                        609 );
                // Same shape as the six-modifier case above with 7 in place of 6. It uses text
                // "7", the 7OrMore stat, and 709 in place of 609, with a different small
                // background.
                case ChallengeAndMedalId.G33RmRb_PuzzleRaceMatchVictoryUsingRandomModifierNoResets_11 :
                    // As in the six-modifier case, resets are checked through
                    // PuzzleRaceResetsInSession as the third stat, with no count given.
                    if ( !isCompleted )
                    {
                        // All counts here are 1: one consecutive victory, one play with seven or
                        // more random modifiers, and one with rubber banding.
                        return new Challenge (
                            ChallengeAndMedalId.G33RmRb_PuzzleRaceMatchVictoryUsingRandomModifierNoResets_11,
                            ChallengeImage.BackgroundBigRainbow01,
                            ChallengeImage.BackgroundSmallPlatinum04,
                            ChallengeImage.ForegroundPuzzleRace,
                            5850,
                            StringId.QuestMultiplayerMatchVictoryUsingRandomModifierNoResetsRubberBanding,
                            new ContentString ( StringId.PuzzleRace ),
                            new ContentString ( "7" ),
                            null,
                            null,
                            null,
                            ChallengeBucketId.PuzzleRaceBucket,
                            709,
                            statsGPuzzleRaceMatchVictories,
                            noEnhancer,
                            StartingValueFromStat ( StatType.TotalMatchVictoriesConsecutivePuzzleRace ),
                            TestStat ( StatType.TotalMatchVictoriesConsecutivePuzzleRace,
                                       count: 1,
                                       statType1: StatType.ConsecutiveMatchPlaysUsing7OrMoreRandomModifiers,
                                       count1: 1,
                                       statType2: StatType.ConsecutiveMatchPlaysWithRubberBandingEnabled,
                                       count2: 1,
                                       statType3: StatType.PuzzleRaceResetsInSession ) );
                    }
                    // Completed form ending at 709, matching the unfinished one.
                    return new Challenge (
                        ChallengeAndMedalId.G33RmRb_PuzzleRaceMatchVictoryUsingRandomModifierNoResets_11,
                        ChallengeImage.BackgroundBigRainbow01,
                        ChallengeImage.BackgroundSmallPlatinum04,
                        ChallengeImage.ForegroundPuzzleRace,
                        5850,
                        StringId.QuestMultiplayerMatchVictoryUsingRandomModifierNoResetsRubberBanding,
                        new ContentString ( StringId.PuzzleRace ),
                        new ContentString ( "7" ),
                        null,
                        null,
                        null,
                        ChallengeBucketId.PuzzleRaceBucket,
                        709 );
                // Has no rubber-banding requirement. The goal string is the plain UsingModifier
                // one, and the test checks only three consecutive nightmare-bot victories and one
                // consecutive wildcard play.
                case ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_34 :
                    // Uses the reset-on-query helper with count 3, the same number the "3" text
                    // argument shows.
                    if ( !isCompleted )
                    {
                        // Wildcards sits in the fourth text slot here. In the wildcard timer case
                        // it sits in the third slot, and that case uses a different goal string.
                        return new Challenge (
                            ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_34,
                            ChallengeImage.BackgroundBigRainbow01,
                            ChallengeImage.BackgroundSmallPlatinum05,
                            ChallengeImage.ForegroundPuzzleRace,
                            5850,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
                            new ContentString ( StringId.PuzzleRace ),
                            new ContentString ( "3" ),
                            new ContentString ( StringId.RobotNightmarePlural ),
                            new ContentString ( StringId.ConfigurationModifierWildcards ),
                            null,
                            ChallengeBucketId.PuzzleRaceBucket,
                            309,
                            statsGPuzzleRaceMatchVictories,
                            noEnhancer,
                            StartingValueFromStat ( StatType.TotalMatchVictoriesOverNightmareBotConsecutivePuzzleRace ),
                            TestStatAndResetStartingValueWhenQueried ( StatType
                                                                           .TotalMatchVictoriesOverNightmareBotConsecutivePuzzleRace,
                                                                       count: 3,
                                                                       statType1: StatType
                                                                           .ConsecutiveMatchPlaysUsingWildcards,
                                                                       count1: 1 ) );
                    }
                    // Completed form ending at 309, the same value the wildcard timer case passes
                    // after its bucket.
                    return new Challenge (
                        ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_34,
                        ChallengeImage.BackgroundBigRainbow01,
                        ChallengeImage.BackgroundSmallPlatinum05,
                        ChallengeImage.ForegroundPuzzleRace,
                        5850,
                        StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
                        new ContentString ( StringId.PuzzleRace ),
                        new ContentString ( "3" ),
                        new ContentString ( StringId.RobotNightmarePlural ),
                        new ContentString ( StringId.ConfigurationModifierWildcards ),
                        null,
                        ChallengeBucketId.PuzzleRaceBucket,
                        309 );
                // Eleven-modifier counterpart of the ten-modifier nightmare-bot case. "11"
                // replaces "10", 1109 replaces 1009, and 5850 replaces 5825. The test uses the
                // 11RandomModifiers stat instead of 10OrMore.
                case ChallengeAndMedalId.G030RmRb_PuzzleRaceMatchVictoryOverBotUsingRandomModifier_29 :
                    // Like its ten-modifier sibling, this case calls TestStat rather than the
                    // reset-on-query helper, even though its first count is 2.
                    if ( !isCompleted )
                    {
                        // Text arguments "2" and "11" line up with count 2 on the nightmare-bot
                        // stat and with ConsecutiveMatchPlaysUsing11RandomModifiers.
                        return new Challenge (
                            ChallengeAndMedalId.G030RmRb_PuzzleRaceMatchVictoryOverBotUsingRandomModifier_29,
                            ChallengeImage.BackgroundBigRainbow01,
                            ChallengeImage.BackgroundSmallPlatinum06,
                            ChallengeImage.ForegroundPuzzleRace,
                            5850,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingRandomModifierRubberBanding,
                            new ContentString ( StringId.PuzzleRace ),
                            new ContentString ( "2" ),
                            new ContentString ( StringId.RobotNightmarePlural ),
                            new ContentString ( "11" ),
                            null,
                            ChallengeBucketId.PuzzleRaceBucket,
                            1109,
                            statsGPuzzleRaceMatchVictories,
                            noEnhancer,
                            StartingValueFromStat ( StatType.TotalMatchVictoriesOverNightmareBotConsecutivePuzzleRace ),
                            TestStat ( StatType.TotalMatchVictoriesOverNightmareBotConsecutivePuzzleRace,
                                       count: 2,
                                       statType1: StatType.ConsecutiveMatchPlaysUsing11RandomModifiers,
                                       count1: 1,
                                       statType2: StatType.ConsecutiveMatchPlaysWithRubberBandingEnabled,
                                       count2: 1 ) );
                    }
                    // Completed form. The 1109 and "11" here must stay equal to those in the
                    // unfinished form.
                    return new Challenge (
                        ChallengeAndMedalId.G030RmRb_PuzzleRaceMatchVictoryOverBotUsingRandomModifier_29,
                        ChallengeImage.BackgroundBigRainbow01,
                        ChallengeImage.BackgroundSmallPlatinum06,
                        ChallengeImage.ForegroundPuzzleRace,
                        5850,
                        StringId.QuestMultiplayerMatchVictoryOverPlayerUsingRandomModifierRubberBanding,
                        new ContentString ( StringId.PuzzleRace ),
                        new ContentString ( "2" ),
                        new ContentString ( StringId.RobotNightmarePlural ),
                        new ContentString ( "11" ),
                        null,
                        ChallengeBucketId.PuzzleRaceBucket,
                        1109 );
                // Second rubber-banding timer case. Its "30" matches the enhancer's final 30, and
                // the test pairs one consecutive victory with repeated color lock and rubber
                // banding.
                case ChallengeAndMedalId.G23Rb_PuzzleRaceMatchVictoryUsingModifierTimer_7 :
                    // Attaches a countdown-timer enhancer, making this one of the four ids whose
                    // unfinished form does not pass noEnhancer.
                    if ( !isCompleted )
                    {
                        // The enhancer matches the one in the _5 timer case except for two values:
                        // the fifth argument is 16 instead of 1, and the final argument is 30
                        // instead of 35. Its eighth argument is again true.
                        return new Challenge (
                            ChallengeAndMedalId.G23Rb_PuzzleRaceMatchVictoryUsingModifierTimer_7,
                            ChallengeImage.BackgroundBigRainbow01,
                            ChallengeImage.BackgroundSmallPlatinum07,
                            ChallengeImage.ForegroundPuzzleRace,
                            5850,
                            StringId.QuestMultiplayerMatchVictoryUsingModifierTimerRubberBanding,
                            new ContentString ( StringId.PuzzleRace ),
                            new ContentString ( "30" ),
                            new ContentString ( StringId.ConfigurationModifierRepeatedColorLock ),
                            null,
                            null,
                            ChallengeBucketId.PuzzleRaceBucket,
                            409,
                            statsGPuzzleRaceMatchVictories,
                            new ChallengeGameplayEnhancer ( ChallengeGameplayEnhancerType.CountdownTimer,
                                                            ModeType.PuzzleRace,
                                                            -1,
                                                            true,
                                                            16,
                                                            0,
                                                            0,
                                                            true,
                                                            PlayerType.None,
                                                            false,
                                                            0,
                                                            30 ),
                            StartingValueFromStat ( StatType.TotalMatchVictoriesConsecutivePuzzleRace ),
                            TestStat ( StatType.TotalMatchVictoriesConsecutivePuzzleRace,
                                       count: 1,
                                       statType1: StatType.ConsecutiveMatchPlaysUsingRepeatedColorLock,
                                       count1: 1,
                                       statType2: StatType.ConsecutiveMatchPlaysWithRubberBandingEnabled,
                                       count2: 1 ) );
                    }
                    // Completed form without the enhancer. The 409 after the bucket matches the
                    // unfinished form.
                    return new Challenge (
                        ChallengeAndMedalId.G23Rb_PuzzleRaceMatchVictoryUsingModifierTimer_7,
                        ChallengeImage.BackgroundBigRainbow01,
                        ChallengeImage.BackgroundSmallPlatinum07,
                        ChallengeImage.ForegroundPuzzleRace,
                        5850,
                        StringId.QuestMultiplayerMatchVictoryUsingModifierTimerRubberBanding,
                        new ContentString ( StringId.PuzzleRace ),
                        new ContentString ( "30" ),
                        new ContentString ( StringId.ConfigurationModifierRepeatedColorLock ),
                        null,
                        null,
                        ChallengeBucketId.PuzzleRaceBucket,
                        409 );
                // Unlike the other nightmare-bot cases, the starting value and test read
                // TotalMatchVictoriesOverNightmareBotPuzzleRace, the stat without Consecutive in
                // its name. Three such victories are needed, with rubber banding at count 1.
                case ChallengeAndMedalId.G30Rb_PuzzleRaceMatchVictoryOverBotNoResets_11 :
                    // Rubber banding moves to statType1 and PuzzleRaceResetsInSession to
                    // statType2, because there is no modifier stat. The resets stat again has no
                    // count.
                    if ( !isCompleted )
                    {
                        // Passes -1 after the bucket, where most cases pass a positive number. The
                        // handicapping _11 case is the only other one here that does so. Text
                        // slots four and five are null, because no modifier is named.
                        return new Challenge (
                            ChallengeAndMedalId.G30Rb_PuzzleRaceMatchVictoryOverBotNoResets_11,
                            ChallengeImage.BackgroundBigRainbow01,
                            ChallengeImage.BackgroundSmallPlatinum08,
                            ChallengeImage.ForegroundPuzzleRace,
                            5825,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerNoResetsRubberBanding,
                            new ContentString ( StringId.PuzzleRace ),
                            new ContentString ( "3" ),
                            new ContentString ( StringId.RobotNightmarePlural ),
                            null,
                            null,
                            ChallengeBucketId.PuzzleRaceBucket,
                            -1,
                            statsGPuzzleRaceMatchVictories,
                            noEnhancer,
                            StartingValueFromStat ( StatType.TotalMatchVictoriesOverNightmareBotPuzzleRace ),
                            TestStatAndResetStartingValueWhenQueried ( StatType
                                                                           .TotalMatchVictoriesOverNightmareBotPuzzleRace,
                                                                       count: 3,
                                                                       statType1: StatType
                                                                           .ConsecutiveMatchPlaysWithRubberBandingEnabled,
                                                                       count1: 1,
                                                                       statType2: StatType
                                                                           .PuzzleRaceResetsInSession ) );
                    }
                    // Completed form, keeping -1 in the same position.
                    return new Challenge (
                        ChallengeAndMedalId.G30Rb_PuzzleRaceMatchVictoryOverBotNoResets_11,
                        ChallengeImage.BackgroundBigRainbow01,
                        ChallengeImage.BackgroundSmallPlatinum08,
                        ChallengeImage.ForegroundPuzzleRace,
                        5825,
                        StringId.QuestMultiplayerMatchVictoryOverPlayerNoResetsRubberBanding,
                        new ContentString ( StringId.PuzzleRace ),
                        new ContentString ( "3" ),
                        new ContentString ( StringId.RobotNightmarePlural ),
                        null,
                        null,
                        ChallengeBucketId.PuzzleRaceBucket,
                        -1 );
                // Double-shot version of the row-shift hard-bot case. It needs three consecutive
                // hard-or-harder victories, one double-shot play and one play with rubber banding,
                // and passes 809 after the bucket.
                case ChallengeAndMedalId.G030Rb_PuzzleRaceMatchVictoryOverBotUsingModifier_92 :
                    // Uses the reset-on-query helper with count 3, like the row-shift hard-bot
                    // case.
                    if ( !isCompleted )
                    {
                        // Text arguments are the mode, "3", hard bots and the double-shot
                        // modifier. The goal string includes RubberBanding, matching the
                        // rubber-banding stat in the test.
                        return new Challenge (
                            ChallengeAndMedalId.G030Rb_PuzzleRaceMatchVictoryOverBotUsingModifier_92,
                            ChallengeImage.BackgroundBigRainbow01,
                            ChallengeImage.BackgroundSmallPlatinum09,
                            ChallengeImage.ForegroundPuzzleRace,
                            5825,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierRubberBanding,
                            new ContentString ( StringId.PuzzleRace ),
                            new ContentString ( "3" ),
                            new ContentString ( StringId.RobotHardPlural ),
                            new ContentString ( StringId.ConfigurationModifierDoubleShot ),
                            null,
                            ChallengeBucketId.PuzzleRaceBucket,
                            809,
                            statsGPuzzleRaceMatchVictories,
                            noEnhancer,
                            StartingValueFromStat (
                                StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutivePuzzleRace ),
                            TestStatAndResetStartingValueWhenQueried (
                                StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutivePuzzleRace,
                                count: 3,
                                statType1: StatType.ConsecutiveMatchPlaysUsingDoubleShot,
                                count1: 1,
                                statType2: StatType.ConsecutiveMatchPlaysWithRubberBandingEnabled,
                                count2: 1 ) );
                    }
                    // Completed form ending at 809.
                    return new Challenge (
                        ChallengeAndMedalId.G030Rb_PuzzleRaceMatchVictoryOverBotUsingModifier_92,
                        ChallengeImage.BackgroundBigRainbow01,
                        ChallengeImage.BackgroundSmallPlatinum09,
                        ChallengeImage.ForegroundPuzzleRace,
                        5825,
                        StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierRubberBanding,
                        new ContentString ( StringId.PuzzleRace ),
                        new ContentString ( "3" ),
                        new ContentString ( StringId.RobotHardPlural ),
                        new ContentString ( StringId.ConfigurationModifierDoubleShot ),
                        null,
                        ChallengeBucketId.PuzzleRaceBucket,
                        809 );
                // Repeated-color-lock version of the nightmare-bot wildcard case, with no
                // rubber-banding stat and 409 after the bucket.
                case ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_46 :
                    // Needs three consecutive nightmare-bot victories and one consecutive
                    // repeated-color-lock play, checked through the reset-on-query helper.
                    if ( !isCompleted )
                    {
                        // Passes 5825 in fifth position, while the wildcard nightmare-bot case
                        // passes 5850. The small background is Platinum10.
                        return new Challenge (
                            ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_46,
                            ChallengeImage.BackgroundBigRainbow01,
                            ChallengeImage.BackgroundSmallPlatinum10,
                            ChallengeImage.ForegroundPuzzleRace,
                            5825,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
                            new ContentString ( StringId.PuzzleRace ),
                            new ContentString ( "3" ),
                            new ContentString ( StringId.RobotNightmarePlural ),
                            new ContentString ( StringId.ConfigurationModifierRepeatedColorLock ),
                            null,
                            ChallengeBucketId.PuzzleRaceBucket,
                            409,
                            statsGPuzzleRaceMatchVictories,
                            noEnhancer,
                            StartingValueFromStat ( StatType.TotalMatchVictoriesOverNightmareBotConsecutivePuzzleRace ),
                            TestStatAndResetStartingValueWhenQueried ( StatType
                                                                           .TotalMatchVictoriesOverNightmareBotConsecutivePuzzleRace,
                                                                       count: 3,
                                                                       statType1: StatType
                                                                           .ConsecutiveMatchPlaysUsingRepeatedColorLock,
                                                                       count1: 1 ) );
                    }
                    // Completed form ending at 409.
                    return new Challenge (
                        ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_46,
                        ChallengeImage.BackgroundBigRainbow01,
                        ChallengeImage.BackgroundSmallPlatinum10,
                        ChallengeImage.ForegroundPuzzleRace,
                        5825,
                        StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
                        new ContentString ( StringId.PuzzleRace ),
                        new ContentString ( "3" ),
                        new ContentString ( StringId.RobotNightmarePlural ),
                        new ContentString ( StringId.ConfigurationModifierRepeatedColorLock ),
                        null,
                        ChallengeBucketId.PuzzleRaceBucket,
                        409 );
                // Row-shift no-resets case. It needs one consecutive victory, one row-shift play
                // and one play with rubber banding, plus the resets stat with no count.
                case ChallengeAndMedalId.G33Rb_PuzzleRaceMatchVictoryUsingModifierNoResets_13 :
                    // No number appears in the goal text. The modifier name fills the second text
                    // slot, where the numbered cases put their count.
                    if ( !isCompleted )
                    {
                        // The remaining three text slots are null. 709 follows the bucket here, as
                        // in the row-shift hard-bot case.
                        return new Challenge (
                            ChallengeAndMedalId.G33Rb_PuzzleRaceMatchVictoryUsingModifierNoResets_13,
                            ChallengeImage.BackgroundBigRainbow01,
                            ChallengeImage.BackgroundSmallPlatinum11,
                            ChallengeImage.ForegroundPuzzleRace,
                            5825,
                            StringId.QuestMultiplayerMatchVictoryUsingModifierNoResetsRubberBanding,
                            new ContentString ( StringId.PuzzleRace ),
                            new ContentString ( StringId.ConfigurationModifierRowShift ),
                            null,
                            null,
                            null,
                            ChallengeBucketId.PuzzleRaceBucket,
                            709,
                            statsGPuzzleRaceMatchVictories,
                            noEnhancer,
                            StartingValueFromStat ( StatType.TotalMatchVictoriesConsecutivePuzzleRace ),
                            TestStat ( StatType.TotalMatchVictoriesConsecutivePuzzleRace,
                                       count: 1,
                                       statType1: StatType.ConsecutiveMatchPlaysUsingRowShift,
                                       count1: 1,
                                       statType2: StatType.ConsecutiveMatchPlaysWithRubberBandingEnabled,
                                       count2: 1,
                                       statType3: StatType.PuzzleRaceResetsInSession ) );
                    }
                    // Completed form. The second text slot stays the row-shift modifier name.
                    return new Challenge (
                        ChallengeAndMedalId.G33Rb_PuzzleRaceMatchVictoryUsingModifierNoResets_13,
                        ChallengeImage.BackgroundBigRainbow01,
                        ChallengeImage.BackgroundSmallPlatinum11,
                        ChallengeImage.ForegroundPuzzleRace,
                        5825,
                        StringId.QuestMultiplayerMatchVictoryUsingModifierNoResetsRubberBanding,
                        new ContentString ( StringId.PuzzleRace ),
                        new ContentString ( StringId.ConfigurationModifierRowShift ),
                        null,
                        null,
                        null,
                        ChallengeBucketId.PuzzleRaceBucket,
                        709 );
                // Timer case without rubber banding. The goal string lacks RubberBanding, and the
                // test needs only one consecutive victory with column flip.
                case ChallengeAndMedalId.G23_PuzzleRaceMatchVictoryUsingModifierTimer_16 :
                    // The "60" text argument and the enhancer's final 60 carry the same number and
                    // have to change together.
                    if ( !isCompleted )
                    {
                        // The enhancer's fifth argument is 128 and its eighth is false. A false
                        // eighth argument occurs only in the two timer cases whose tests omit the
                        // rubber-banding stat.
                        return new Challenge (
                            ChallengeAndMedalId.G23_PuzzleRaceMatchVictoryUsingModifierTimer_16,
                            ChallengeImage.BackgroundBigRainbow01,
                            ChallengeImage.BackgroundSmallRainbow01,
                            ChallengeImage.ForegroundPuzzleRace,
                            5825,
                            StringId.QuestMultiplayerMatchVictoryUsingModifierTimer,
                            new ContentString ( StringId.PuzzleRace ),
                            new ContentString ( "60" ),
                            new ContentString ( StringId.ConfigurationModifierColumnFlip ),
                            null,
                            null,
                            ChallengeBucketId.PuzzleRaceBucket,
                            909,
                            statsGPuzzleRaceMatchVictories,
                            new ChallengeGameplayEnhancer ( ChallengeGameplayEnhancerType.CountdownTimer,
                                                            ModeType.PuzzleRace,
                                                            -1,
                                                            true,
                                                            128,
                                                            0,
                                                            0,
                                                            false,
                                                            PlayerType.None,
                                                            false,
                                                            0,
                                                            60 ),
                            StartingValueFromStat ( StatType.TotalMatchVictoriesConsecutivePuzzleRace ),
                            TestStat ( StatType.TotalMatchVictoriesConsecutivePuzzleRace,
                                       count: 1,
                                       statType1: StatType.ConsecutiveMatchPlaysUsingColumnFlip,
                                       count1: 1 ) );
                    }
                    // Completed form ending at 909, with no enhancer.
                    return new Challenge (
                        ChallengeAndMedalId.G23_PuzzleRaceMatchVictoryUsingModifierTimer_16,
                        ChallengeImage.BackgroundBigRainbow01,
                        ChallengeImage.BackgroundSmallRainbow01,
                        ChallengeImage.ForegroundPuzzleRace,
                        5825,
                        StringId.QuestMultiplayerMatchVictoryUsingModifierTimer,
                        new ContentString ( StringId.PuzzleRace ),
                        new ContentString ( "60" ),
                        new ContentString ( StringId.ConfigurationModifierColumnFlip ),
                        null,
                        null,
                        ChallengeBucketId.PuzzleRaceBucket,
                        909 );
                // The only case here that tests victories over humans. It needs three consecutive
                // wins against any human, plus 11 random modifiers and rubber banding at count 1
                // each.
                case ChallengeAndMedalId.G031RmRb_PuzzleRaceMatchVictoryOverAnyHumanUsingRandomModifier_39 :
                    // Passes 5875 in fifth position, and 1109 after the bucket as in the other
                    // 11-modifier cases.
                    if ( !isCompleted )
                    {
                        // Text arguments "3" and "11" match count 3 and the 11RandomModifiers
                        // stat. The third slot names human players instead of a bot plural.
                        return new Challenge (
                            ChallengeAndMedalId.G031RmRb_PuzzleRaceMatchVictoryOverAnyHumanUsingRandomModifier_39,
                            ChallengeImage.BackgroundBigRainbow01,
                            ChallengeImage.BackgroundSmallRainbow02,
                            ChallengeImage.ForegroundPuzzleRace,
                            5875,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingRandomModifierRubberBanding,
                            new ContentString ( StringId.PuzzleRace ),
                            new ContentString ( "3" ),
                            new ContentString ( StringId.PlayerHumanPlural ),
                            new ContentString ( "11" ),
                            null,
                            ChallengeBucketId.PuzzleRaceBucket,
                            1109,
                            statsGPuzzleRaceMatchVictories,
                            noEnhancer,
                            StartingValueFromStat ( StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace ),
                            TestStatAndResetStartingValueWhenQueried ( StatType
                                                                           .TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace,
                                                                       count: 3,
                                                                       statType1: StatType
                                                                           .ConsecutiveMatchPlaysUsing11RandomModifiers,
                                                                       count1: 1,
                                                                       statType2: StatType
                                                                           .ConsecutiveMatchPlaysWithRubberBandingEnabled,
                                                                       count2: 1 ) );
                    }
                    // Completed form, with the same "3", "11" and 1109.
                    return new Challenge (
                        ChallengeAndMedalId.G031RmRb_PuzzleRaceMatchVictoryOverAnyHumanUsingRandomModifier_39,
                        ChallengeImage.BackgroundBigRainbow01,
                        ChallengeImage.BackgroundSmallRainbow02,
                        ChallengeImage.ForegroundPuzzleRace,
                        5875,
                        StringId.QuestMultiplayerMatchVictoryOverPlayerUsingRandomModifierRubberBanding,
                        new ContentString ( StringId.PuzzleRace ),
                        new ContentString ( "3" ),
                        new ContentString ( StringId.PlayerHumanPlural ),
                        new ContentString ( "11" ),
                        null,
                        ChallengeBucketId.PuzzleRaceBucket,
                        1109 );
                // Handicapping case in which both "3" text arguments line up with the test. The
                // first matches count 3 on consecutive nightmare-bot victories, and the second
                // matches ConsecutiveMatchPlaysUsingHandicapLevel3.
                case ChallengeAndMedalId.G50_PuzzleRaceMatchVictoryOverBotHandicapping_11 :
                    // The test has no rubber-banding or modifier stat. Only the handicap level is
                    // checked beside the victories.
                    if ( !isCompleted )
                    {
                        // Passes -1 after the bucket, like the no-resets nightmare-bot case.
                        return new Challenge (
                            ChallengeAndMedalId.G50_PuzzleRaceMatchVictoryOverBotHandicapping_11,
                            ChallengeImage.BackgroundBigRainbow01,
                            ChallengeImage.BackgroundSmallRainbow05,
                            ChallengeImage.ForegroundPuzzleRace,
                            5875,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerHandicappingPlural,
                            new ContentString ( StringId.PuzzleRace ),
                            new ContentString ( "3" ),
                            new ContentString ( StringId.RobotNightmarePlural ),
                            new ContentString ( "3" ),
                            null,
                            ChallengeBucketId.PuzzleRaceBucket,
                            -1,
                            statsGPuzzleRaceMatchVictories,
                            noEnhancer,
                            StartingValueFromStat ( StatType.TotalMatchVictoriesOverNightmareBotConsecutivePuzzleRace ),
                            TestStatAndResetStartingValueWhenQueried ( StatType
                                                                           .TotalMatchVictoriesOverNightmareBotConsecutivePuzzleRace,
                                                                       count: 3,
                                                                       statType1: StatType
                                                                           .ConsecutiveMatchPlaysUsingHandicapLevel3,
                                                                       count1: 1 ) );
                    }
                    // Completed form, keeping -1 in place.
                    return new Challenge (
                        ChallengeAndMedalId.G50_PuzzleRaceMatchVictoryOverBotHandicapping_11,
                        ChallengeImage.BackgroundBigRainbow01,
                        ChallengeImage.BackgroundSmallRainbow05,
                        ChallengeImage.ForegroundPuzzleRace,
                        5875,
                        StringId.QuestMultiplayerMatchVictoryOverPlayerHandicappingPlural,
                        new ContentString ( StringId.PuzzleRace ),
                        new ContentString ( "3" ),
                        new ContentString ( StringId.RobotNightmarePlural ),
                        new ContentString ( "3" ),
                        null,
                        ChallengeBucketId.PuzzleRaceBucket,
                        -1 );
                // Row-shift nightmare-bot case needing two consecutive victories rather than
                // three, with "2" as its text argument. It passes 5850 and 709.
                case ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_81 :
                    // One of the two reset-on-query cases with count 2. The other is the
                    // double-shot nightmare-bot case that follows.
                    if ( !isCompleted )
                    {
                        // Has no rubber-banding stat, which matches the plain UsingModifier goal
                        // string.
                        return new Challenge (
                            ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_81,
                            ChallengeImage.BackgroundBigRainbow01,
                            ChallengeImage.BackgroundSmallRainbow07,
                            ChallengeImage.ForegroundPuzzleRace,
                            5850,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
                            new ContentString ( StringId.PuzzleRace ),
                            new ContentString ( "2" ),
                            new ContentString ( StringId.RobotNightmarePlural ),
                            new ContentString ( StringId.ConfigurationModifierRowShift ),
                            null,
                            ChallengeBucketId.PuzzleRaceBucket,
                            709,
                            statsGPuzzleRaceMatchVictories,
                            noEnhancer,
                            StartingValueFromStat ( StatType.TotalMatchVictoriesOverNightmareBotConsecutivePuzzleRace ),
                            TestStatAndResetStartingValueWhenQueried ( StatType
                                                                           .TotalMatchVictoriesOverNightmareBotConsecutivePuzzleRace,
                                                                       count: 2,
                                                                       statType1: StatType
                                                                           .ConsecutiveMatchPlaysUsingRowShift,
                                                                       count1: 1 ) );
                    }
                    // Completed form ending at 709.
                    return new Challenge (
                        ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_81,
                        ChallengeImage.BackgroundBigRainbow01,
                        ChallengeImage.BackgroundSmallRainbow07,
                        ChallengeImage.ForegroundPuzzleRace,
                        5850,
                        StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
                        new ContentString ( StringId.PuzzleRace ),
                        new ContentString ( "2" ),
                        new ContentString ( StringId.RobotNightmarePlural ),
                        new ContentString ( StringId.ConfigurationModifierRowShift ),
                        null,
                        ChallengeBucketId.PuzzleRaceBucket,
                        709 );
                // Double-shot counterpart of the row-shift case above, needing two consecutive
                // nightmare-bot victories and one double-shot play.
                case ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_93 :
                    // Count 2 in the test matches the "2" text argument.
                    if ( !isCompleted )
                    {
                        // Uses small background Rainbow08 and passes 809 after the bucket, the
                        // number every other double-shot case here also uses.
                        return new Challenge (
                            ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_93,
                            ChallengeImage.BackgroundBigRainbow01,
                            ChallengeImage.BackgroundSmallRainbow08,
                            ChallengeImage.ForegroundPuzzleRace,
                            5850,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
                            new ContentString ( StringId.PuzzleRace ),
                            new ContentString ( "2" ),
                            new ContentString ( StringId.RobotNightmarePlural ),
                            new ContentString ( StringId.ConfigurationModifierDoubleShot ),
                            null,
                            ChallengeBucketId.PuzzleRaceBucket,
                            809,
                            statsGPuzzleRaceMatchVictories,
                            noEnhancer,
                            StartingValueFromStat ( StatType.TotalMatchVictoriesOverNightmareBotConsecutivePuzzleRace ),
                            TestStatAndResetStartingValueWhenQueried ( StatType
                                                                           .TotalMatchVictoriesOverNightmareBotConsecutivePuzzleRace,
                                                                       count: 2,
                                                                       statType1: StatType
                                                                           .ConsecutiveMatchPlaysUsingDoubleShot,
                                                                       count1: 1 ) );
                    }
                    // Completed form ending at 809.
                    return new Challenge (
                        ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_93,
                        ChallengeImage.BackgroundBigRainbow01,
                        ChallengeImage.BackgroundSmallRainbow08,
                        ChallengeImage.ForegroundPuzzleRace,
                        5850,
                        StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
                        new ContentString ( StringId.PuzzleRace ),
                        new ContentString ( "2" ),
                        new ContentString ( StringId.RobotNightmarePlural ),
                        new ContentString ( StringId.ConfigurationModifierDoubleShot ),
                        null,
                        ChallengeBucketId.PuzzleRaceBucket,
                        809 );
                // Double-shot no-resets case, with the same shape as the row-shift no-resets case
                // but with double shot in its modifier stat and text slot.
                case ChallengeAndMedalId.G33Rb_PuzzleRaceMatchVictoryUsingModifierNoResets_15 :
                    // Counts are 1 for victory, double shot and rubber banding. Resets come last
                    // with no count.
                    if ( !isCompleted )
                    {
                        // Passes 5850 here, where the row-shift no-resets case passes 5825.
                        return new Challenge (
                            ChallengeAndMedalId.G33Rb_PuzzleRaceMatchVictoryUsingModifierNoResets_15,
                            ChallengeImage.BackgroundBigRainbow01,
                            ChallengeImage.BackgroundSmallRainbow10,
                            ChallengeImage.ForegroundPuzzleRace,
                            5850,
                            StringId.QuestMultiplayerMatchVictoryUsingModifierNoResetsRubberBanding,
                            new ContentString ( StringId.PuzzleRace ),
                            new ContentString ( StringId.ConfigurationModifierDoubleShot ),
                            null,
                            null,
                            null,
                            ChallengeBucketId.PuzzleRaceBucket,
                            809,
                            statsGPuzzleRaceMatchVictories,
                            noEnhancer,
                            StartingValueFromStat ( StatType.TotalMatchVictoriesConsecutivePuzzleRace ),
                            TestStat ( StatType.TotalMatchVictoriesConsecutivePuzzleRace,
                                       count: 1,
                                       statType1: StatType.ConsecutiveMatchPlaysUsingDoubleShot,
                                       count1: 1,
                                       statType2: StatType.ConsecutiveMatchPlaysWithRubberBandingEnabled,
                                       count2: 1,
                                       statType3: StatType.PuzzleRaceResetsInSession ) );
                    }
                    // Completed form ending at 809.
                    return new Challenge (
                        ChallengeAndMedalId.G33Rb_PuzzleRaceMatchVictoryUsingModifierNoResets_15,
                        ChallengeImage.BackgroundBigRainbow01,
                        ChallengeImage.BackgroundSmallRainbow10,
                        ChallengeImage.ForegroundPuzzleRace,
                        5850,
                        StringId.QuestMultiplayerMatchVictoryUsingModifierNoResetsRubberBanding,
                        new ContentString ( StringId.PuzzleRace ),
                        new ContentString ( StringId.ConfigurationModifierDoubleShot ),
                        null,
                        null,
                        null,
                        ChallengeBucketId.PuzzleRaceBucket,
                        809 );
                // Second timer case without rubber banding. It needs one consecutive victory with
                // second-shot pass-through, and the enhancer's last argument is 60.
                case ChallengeAndMedalId.G23_PuzzleRaceMatchVictoryUsingModifierTimer_18 :
                    // The "60" text and the enhancer's final 60 have to move together.
                    if ( !isCompleted )
                    {
                        // The enhancer has fifth argument 256 and eighth argument false. It
                        // matches the column-flip timer case apart from that fifth value.
                        return new Challenge (
                            ChallengeAndMedalId.G23_PuzzleRaceMatchVictoryUsingModifierTimer_18,
                            ChallengeImage.BackgroundBigRainbow01,
                            ChallengeImage.BackgroundSmallRainbow11,
                            ChallengeImage.ForegroundPuzzleRace,
                            5850,
                            StringId.QuestMultiplayerMatchVictoryUsingModifierTimer,
                            new ContentString ( StringId.PuzzleRace ),
                            new ContentString ( "60" ),
                            new ContentString ( StringId.ConfigurationModifierSecondShotPassThrough ),
                            null,
                            null,
                            ChallengeBucketId.PuzzleRaceBucket,
                            1009,
                            statsGPuzzleRaceMatchVictories,
                            new ChallengeGameplayEnhancer ( ChallengeGameplayEnhancerType.CountdownTimer,
                                                            ModeType.PuzzleRace,
                                                            -1,
                                                            true,
                                                            256,
                                                            0,
                                                            0,
                                                            false,
                                                            PlayerType.None,
                                                            false,
                                                            0,
                                                            60 ),
                            StartingValueFromStat ( StatType.TotalMatchVictoriesConsecutivePuzzleRace ),
                            TestStat ( StatType.TotalMatchVictoriesConsecutivePuzzleRace,
                                       count: 1,
                                       statType1: StatType.ConsecutiveMatchPlaysUsingSecondShotPassThrough,
                                       count1: 1 ) );
                    }
                    // Completed form ending at 1009.
                    return new Challenge (
                        ChallengeAndMedalId.G23_PuzzleRaceMatchVictoryUsingModifierTimer_18,
                        ChallengeImage.BackgroundBigRainbow01,
                        ChallengeImage.BackgroundSmallRainbow11,
                        ChallengeImage.ForegroundPuzzleRace,
                        5850,
                        StringId.QuestMultiplayerMatchVictoryUsingModifierTimer,
                        new ContentString ( StringId.PuzzleRace ),
                        new ContentString ( "60" ),
                        new ContentString ( StringId.ConfigurationModifierSecondShotPassThrough ),
                        null,
                        null,
                        ChallengeBucketId.PuzzleRaceBucket,
                        1009 );
                // Uses BackgroundBigRainbow02 with a copper small background, as only two other
                // ids here do. It needs three consecutive hard-or-harder victories and one play
                // with NoRepeatedColumns3.
                case ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_127 :
                    // Uses the reset-on-query helper with count 3 and only one extra stat, so no
                    // rubber banding is required.
                    if ( !isCompleted )
                    {
                        // The "3" text argument is the victory count. The 3 at the end of the
                        // modifier StringId is part of that name, not a separate value.
                        return new Challenge (
                            ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_127,
                            ChallengeImage.BackgroundBigRainbow02,
                            ChallengeImage.BackgroundSmallCopper01,
                            ChallengeImage.ForegroundPuzzleRace,
                            5875,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
                            new ContentString ( StringId.PuzzleRace ),
                            new ContentString ( "3" ),
                            new ContentString ( StringId.RobotHardPlural ),
                            new ContentString ( StringId.ConfigurationModifierNoRepeatedColumns3 ),
                            null,
                            ChallengeBucketId.PuzzleRaceBucket,
                            1109,
                            statsGPuzzleRaceMatchVictories,
                            noEnhancer,
                            StartingValueFromStat (
                                StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutivePuzzleRace ),
                            TestStatAndResetStartingValueWhenQueried (
                                StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutivePuzzleRace,
                                count: 3,
                                statType1: StatType.ConsecutiveMatchPlaysUsingNoRepeatedColumns3,
                                count1: 1 ) );
                    }
                    // Completed form ending at 1109.
                    return new Challenge (
                        ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_127,
                        ChallengeImage.BackgroundBigRainbow02,
                        ChallengeImage.BackgroundSmallCopper01,
                        ChallengeImage.ForegroundPuzzleRace,
                        5875,
                        StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
                        new ContentString ( StringId.PuzzleRace ),
                        new ContentString ( "3" ),
                        new ContentString ( StringId.RobotHardPlural ),
                        new ContentString ( StringId.ConfigurationModifierNoRepeatedColumns3 ),
                        null,
                        ChallengeBucketId.PuzzleRaceBucket,
                        1109 );
                // Sprouts case needing three consecutive nightmare-bot victories and one sprouts
                // play, checked through the reset-on-query helper.
                case ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_58 :
                    // No other id here uses 509 after the bucket.
                    if ( !isCompleted )
                    {
                        // Uses big background Rainbow02 and small background Copper03.
                        return new Challenge (
                            ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_58,
                            ChallengeImage.BackgroundBigRainbow02,
                            ChallengeImage.BackgroundSmallCopper03,
                            ChallengeImage.ForegroundPuzzleRace,
                            5875,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
                            new ContentString ( StringId.PuzzleRace ),
                            new ContentString ( "3" ),
                            new ContentString ( StringId.RobotNightmarePlural ),
                            new ContentString ( StringId.ConfigurationModifierSprouts ),
                            null,
                            ChallengeBucketId.PuzzleRaceBucket,
                            509,
                            statsGPuzzleRaceMatchVictories,
                            noEnhancer,
                            StartingValueFromStat ( StatType.TotalMatchVictoriesOverNightmareBotConsecutivePuzzleRace ),
                            TestStatAndResetStartingValueWhenQueried ( StatType
                                                                           .TotalMatchVictoriesOverNightmareBotConsecutivePuzzleRace,
                                                                       count: 3,
                                                                       statType1: StatType
                                                                           .ConsecutiveMatchPlaysUsingSprouts,
                                                                       count1: 1 ) );
                    }
                    // Completed form ending at 509.
                    return new Challenge (
                        ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_58,
                        ChallengeImage.BackgroundBigRainbow02,
                        ChallengeImage.BackgroundSmallCopper03,
                        ChallengeImage.ForegroundPuzzleRace,
                        5875,
                        StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
                        new ContentString ( StringId.PuzzleRace ),
                        new ContentString ( "3" ),
                        new ContentString ( StringId.RobotNightmarePlural ),
                        new ContentString ( StringId.ConfigurationModifierSprouts ),
                        null,
                        ChallengeBucketId.PuzzleRaceBucket,
                        509 );
                // Random-modifier handicapping case needing one consecutive victory with ten or
                // more random modifiers and handicap level 2 or 3.
                case ChallengeAndMedalId.G53Rm_PuzzleRaceMatchVictoryUsingRandomModifierHandicapping_25 :
                    // Text "10" and "2" line up with the 10OrMore stat and the HandicapLevel2or3
                    // stat. No bot plural is given.
                    if ( !isCompleted )
                    {
                        // Uses small background Rainbow03 and passes 1009 after the bucket, the
                        // same number as the ten-modifier nightmare-bot case.
                        return new Challenge (
                            ChallengeAndMedalId.G53Rm_PuzzleRaceMatchVictoryUsingRandomModifierHandicapping_25,
                            ChallengeImage.BackgroundBigRainbow01,
                            ChallengeImage.BackgroundSmallRainbow03,
                            ChallengeImage.ForegroundPuzzleRace,
                            5875,
                            StringId.QuestMultiplayerMatchVictoryUsingRandomModifierHandicappingPlural,
                            new ContentString ( StringId.PuzzleRace ),
                            new ContentString ( "10" ),
                            new ContentString ( "2" ),
                            null,
                            null,
                            ChallengeBucketId.PuzzleRaceBucket,
                            1009,
                            statsGPuzzleRaceMatchVictories,
                            noEnhancer,
                            StartingValueFromStat ( StatType.TotalMatchVictoriesConsecutivePuzzleRace ),
                            TestStat ( StatType.TotalMatchVictoriesConsecutivePuzzleRace,
                                       count: 1,
                                       statType1: StatType.ConsecutiveMatchPlaysUsing10OrMoreRandomModifiers,
                                       count1: 1,
                                       statType2: StatType.ConsecutiveMatchPlaysUsingHandicapLevel2or3,
                                       count2: 1 ) );
                    }
                    // Completed form ending at 1009.
                    return new Challenge (
                        ChallengeAndMedalId.G53Rm_PuzzleRaceMatchVictoryUsingRandomModifierHandicapping_25,
                        ChallengeImage.BackgroundBigRainbow01,
                        ChallengeImage.BackgroundSmallRainbow03,
                        ChallengeImage.ForegroundPuzzleRace,
                        5875,
                        StringId.QuestMultiplayerMatchVictoryUsingRandomModifierHandicappingPlural,
                        new ContentString ( StringId.PuzzleRace ),
                        new ContentString ( "10" ),
                        new ContentString ( "2" ),
                        null,
                        null,
                        ChallengeBucketId.PuzzleRaceBucket,
                        1009 );
                // Adds a no-resets requirement on top of random modifiers and handicapping. It
                // needs seven or more modifiers, handicap level 3, and PuzzleRaceResetsInSession
                // with no count.
                case ChallengeAndMedalId.G63Rm_PuzzleRaceMatchVictoryUsingRandomModifierHandicappingNoResets_17 :
                    // Text "7" and "3" match the 7OrMore stat and HandicapLevel3. The 709 matches
                    // the other seven-modifier case.
                    if ( !isCompleted )
                    {
                        // The goal string is the NoResetsPlural variant. Handicap level 3 is
                        // required here, against level 2 or 3 in the ten- and eleven-modifier
                        // handicapping cases.
                        return new Challenge (
                            ChallengeAndMedalId.G63Rm_PuzzleRaceMatchVictoryUsingRandomModifierHandicappingNoResets_17,
                            ChallengeImage.BackgroundBigRainbow01,
                            ChallengeImage.BackgroundSmallRainbow04,
                            ChallengeImage.ForegroundPuzzleRace,
                            5875,
                            StringId.QuestMultiplayerMatchVictoryUsingRandomModifierHandicappingNoResetsPlural,
                            new ContentString ( StringId.PuzzleRace ),
                            new ContentString ( "7" ),
                            new ContentString ( "3" ),
                            null,
                            null,
                            ChallengeBucketId.PuzzleRaceBucket,
                            709,
                            statsGPuzzleRaceMatchVictories,
                            noEnhancer,
                            StartingValueFromStat ( StatType.TotalMatchVictoriesConsecutivePuzzleRace ),
                            TestStat ( StatType.TotalMatchVictoriesConsecutivePuzzleRace,
                                       count: 1,
                                       statType1: StatType.ConsecutiveMatchPlaysUsing7OrMoreRandomModifiers,
                                       count1: 1,
                                       statType2: StatType.ConsecutiveMatchPlaysUsingHandicapLevel3,
                                       count2: 1,
                                       statType3: StatType.PuzzleRaceResetsInSession ) );
                    }
                    // Completed form ending at 709.
                    return new Challenge (
                        ChallengeAndMedalId.G63Rm_PuzzleRaceMatchVictoryUsingRandomModifierHandicappingNoResets_17,
                        ChallengeImage.BackgroundBigRainbow01,
                        ChallengeImage.BackgroundSmallRainbow04,
                        ChallengeImage.ForegroundPuzzleRace,
                        5875,
                        StringId.QuestMultiplayerMatchVictoryUsingRandomModifierHandicappingNoResetsPlural,
                        new ContentString ( StringId.PuzzleRace ),
                        new ContentString ( "7" ),
                        new ContentString ( "3" ),
                        null,
                        null,
                        ChallengeBucketId.PuzzleRaceBucket,
                        709 );
                // Eleven-modifier counterpart of the ten-modifier handicapping case. "11",
                // ConsecutiveMatchPlaysUsing11RandomModifiers and 1109 replace "10", 10OrMore and
                // 1009.
                case ChallengeAndMedalId.G53Rm_PuzzleRaceMatchVictoryUsingRandomModifierHandicapping_28 :
                    // The handicap requirement stays at level 2 or 3, with "2" as the second text
                    // argument.
                    if ( !isCompleted )
                    {
                        // No resets stat is added, unlike the seven-modifier handicapping case.
                        return new Challenge (
                            ChallengeAndMedalId.G53Rm_PuzzleRaceMatchVictoryUsingRandomModifierHandicapping_28,
                            ChallengeImage.BackgroundBigRainbow01,
                            ChallengeImage.BackgroundSmallRainbow06,
                            ChallengeImage.ForegroundPuzzleRace,
                            5875,
                            StringId.QuestMultiplayerMatchVictoryUsingRandomModifierHandicappingPlural,
                            new ContentString ( StringId.PuzzleRace ),
                            new ContentString ( "11" ),
                            new ContentString ( "2" ),
                            null,
                            null,
                            ChallengeBucketId.PuzzleRaceBucket,
                            1109,
                            statsGPuzzleRaceMatchVictories,
                            noEnhancer,
                            StartingValueFromStat ( StatType.TotalMatchVictoriesConsecutivePuzzleRace ),
                            TestStat ( StatType.TotalMatchVictoriesConsecutivePuzzleRace,
                                       count: 1,
                                       statType1: StatType.ConsecutiveMatchPlaysUsing11RandomModifiers,
                                       count1: 1,
                                       statType2: StatType.ConsecutiveMatchPlaysUsingHandicapLevel2or3,
                                       count2: 1 ) );
                    }
                    // Completed form ending at 1109.
                    return new Challenge (
                        ChallengeAndMedalId.G53Rm_PuzzleRaceMatchVictoryUsingRandomModifierHandicapping_28,
                        ChallengeImage.BackgroundBigRainbow01,
                        ChallengeImage.BackgroundSmallRainbow06,
                        ChallengeImage.ForegroundPuzzleRace,
                        5875,
                        StringId.QuestMultiplayerMatchVictoryUsingRandomModifierHandicappingPlural,
                        new ContentString ( StringId.PuzzleRace ),
                        new ContentString ( "11" ),
                        new ContentString ( "2" ),
                        null,
                        null,
                        ChallengeBucketId.PuzzleRaceBucket,
                        1109 );
                // Row-shift handicapping case needing one consecutive victory with row shift and
                // handicap level 3.
                case ChallengeAndMedalId.G53_PuzzleRaceMatchVictoryUsingModifierHandicapping_20 :
                    // Uses the same layout as the random-modifier handicapping cases. The modifier
                    // name goes where they put the modifier count, and the handicap number is
                    // third.
                    if ( !isCompleted )
                    {
                        // Passes 5850 and 709 here. The double-shot handicapping case that follows
                        // passes 5875 and 809.
                        return new Challenge (
                            ChallengeAndMedalId.G53_PuzzleRaceMatchVictoryUsingModifierHandicapping_20,
                            ChallengeImage.BackgroundBigRainbow01,
                            ChallengeImage.BackgroundSmallRainbow09,
                            ChallengeImage.ForegroundPuzzleRace,
                            5850,
                            StringId.QuestMultiplayerMatchVictoryUsingModifierHandicappingPlural,
                            new ContentString ( StringId.PuzzleRace ),
                            new ContentString ( StringId.ConfigurationModifierRowShift ),
                            new ContentString ( "3" ),
                            null,
                            null,
                            ChallengeBucketId.PuzzleRaceBucket,
                            709,
                            statsGPuzzleRaceMatchVictories,
                            noEnhancer,
                            StartingValueFromStat ( StatType.TotalMatchVictoriesConsecutivePuzzleRace ),
                            TestStat ( StatType.TotalMatchVictoriesConsecutivePuzzleRace,
                                       count: 1,
                                       statType1: StatType.ConsecutiveMatchPlaysUsingRowShift,
                                       count1: 1,
                                       statType2: StatType.ConsecutiveMatchPlaysUsingHandicapLevel3,
                                       count2: 1 ) );
                    }
                    // Completed form ending at 709.
                    return new Challenge (
                        ChallengeAndMedalId.G53_PuzzleRaceMatchVictoryUsingModifierHandicapping_20,
                        ChallengeImage.BackgroundBigRainbow01,
                        ChallengeImage.BackgroundSmallRainbow09,
                        ChallengeImage.ForegroundPuzzleRace,
                        5850,
                        StringId.QuestMultiplayerMatchVictoryUsingModifierHandicappingPlural,
                        new ContentString ( StringId.PuzzleRace ),
                        new ContentString ( StringId.ConfigurationModifierRowShift ),
                        new ContentString ( "3" ),
                        null,
                        null,
                        ChallengeBucketId.PuzzleRaceBucket,
                        709 );
                // Double-shot handicapping case needing one consecutive victory with double shot
                // and handicap level 3.
                case ChallengeAndMedalId.G53_PuzzleRaceMatchVictoryUsingModifierHandicapping_23 :
                    // Same test shape as the row-shift handicapping case, with the double-shot
                    // stat in place of row shift.
                    if ( !isCompleted )
                    {
                        // One of three ids here that use BackgroundBigRainbow02 with a copper
                        // small background.
                        return new Challenge (
                            ChallengeAndMedalId.G53_PuzzleRaceMatchVictoryUsingModifierHandicapping_23,
                            ChallengeImage.BackgroundBigRainbow02,
                            ChallengeImage.BackgroundSmallCopper02,
                            ChallengeImage.ForegroundPuzzleRace,
                            5875,
                            StringId.QuestMultiplayerMatchVictoryUsingModifierHandicappingPlural,
                            new ContentString ( StringId.PuzzleRace ),
                            new ContentString ( StringId.ConfigurationModifierDoubleShot ),
                            new ContentString ( "3" ),
                            null,
                            null,
                            ChallengeBucketId.PuzzleRaceBucket,
                            809,
                            statsGPuzzleRaceMatchVictories,
                            noEnhancer,
                            StartingValueFromStat ( StatType.TotalMatchVictoriesConsecutivePuzzleRace ),
                            TestStat ( StatType.TotalMatchVictoriesConsecutivePuzzleRace,
                                       count: 1,
                                       statType1: StatType.ConsecutiveMatchPlaysUsingDoubleShot,
                                       count1: 1,
                                       statType2: StatType.ConsecutiveMatchPlaysUsingHandicapLevel3,
                                       count2: 1 ) );
                    }
                    // Completed form ending at 809.
                    return new Challenge (
                        ChallengeAndMedalId.G53_PuzzleRaceMatchVictoryUsingModifierHandicapping_23,
                        ChallengeImage.BackgroundBigRainbow02,
                        ChallengeImage.BackgroundSmallCopper02,
                        ChallengeImage.ForegroundPuzzleRace,
                        5875,
                        StringId.QuestMultiplayerMatchVictoryUsingModifierHandicappingPlural,
                        new ContentString ( StringId.PuzzleRace ),
                        new ContentString ( StringId.ConfigurationModifierDoubleShot ),
                        new ContentString ( "3" ),
                        null,
                        null,
                        ChallengeBucketId.PuzzleRaceBucket,
                        809 );
            }
            // Reached only for ids that no case lists. Callers get null rather than an exception
            // and have to check for it.
            return null;
        }
    }
}
