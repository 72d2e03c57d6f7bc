/*
 * Builds the Challenge definition for a fixed group of Puzzle Race challenge identifiers.
 * GetChallenge27b switches on the identifier, and each case returns one of two constructor calls
 * chosen by isCompleted. The not-completed call adds four trailing arguments: the shared
 * match-victory stats source, a gameplay enhancer, a starting value read from a stat, and a stat
 * test built by TestStat or TestStatAndResetStartingValueWhenQueried. The completed call repeats
 * the display arguments and passes null for those four. An identifier with no case reaches the
 * final return and yields null. No state is kept between calls, and each call allocates a new
 * Challenge and new ContentString objects.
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
        /// Returns a new Challenge for challengeId, or null when the switch has no case for it.
        /// isCompleted only picks which of the two constructor calls in a case runs. Within every
        /// case, both calls receive the same identifier, images, number, StringId, five content
        /// slots, bucket and second number. So a completed challenge keeps its text and artwork and
        /// drops only the four progress-related arguments. The constructor is called positionally:
        /// identifier, big background, small background, foreground, a number, a StringId, five
        /// ContentString-or-null slots, the bucket, a second number, stats source, enhancer,
        /// starting value and test.
        /// </summary>
        private static Challenge GetChallenge27b(ChallengeAndMedalId challengeId,
            bool isCompleted)
        {
            // Every case body returns from both of its branches, so control never falls from one
            // label into the next or into the final return. C# rejects duplicate case labels, so
            // each identifier here has exactly one definition. The order of the cases does not
            // affect any result. All cases share BackgroundBigPlatinum02, ForegroundPuzzleRace,
            // ChallengeBucketId.PuzzleRaceBucket and ContentString(StringId.PuzzleRace) in the
            // first content slot. Checked case by case, no two cases use the same small background
            // image.
            switch (challengeId)
            {
                // Win-over-bot challenge with no modifier. The content slots hold the mode text,
                // the count "3" and the RobotNightmarePlural opponent text, and the last two slots
                // are null. The number after the bucket is -1 here. The only other case that
                // passes -1 is G50_PuzzleRaceMatchVictoryOverBotHandicapping_10; all the other
                // cases pass a positive value.
                case ChallengeAndMedalId.G00_PuzzleRaceMatchVictoryOverBot_11:
                    {
                        // The not-completed path is handled first and returns. The code after this
                        // block therefore runs only when isCompleted is true, so no else is
                        // needed.
                        if (!isCompleted)
                        {
                            // StartingValueFromStat and TestStatAndResetStartingValueWhenQueried
                            // both receive TotalMatchVictoriesOverNightmareBotPuzzleRace. In every
                            // case in this method, the stat passed to StartingValueFromStat is the
                            // first stat passed to the test helper. The threshold 3 and the
                            // displayed "3" are separate literals, so editing one leaves the other
                            // unchanged.
                            return new Challenge(
                                ChallengeAndMedalId.G00_PuzzleRaceMatchVictoryOverBot_11,
                                ChallengeImage.BackgroundBigPlatinum02,
                                ChallengeImage.BackgroundSmallGold08,
                                ChallengeImage.ForegroundPuzzleRace, 5700,
                                Resources.StringId.QuestMultiplayerMatchVictoryOverPlayer,
                                new ContentString(Resources.StringId.PuzzleRace),
                                new ContentString("3"),
                                new ContentString(
                                    Resources.StringId.RobotNightmarePlural),
                                null,
                                null,
                                ChallengeBucketId.PuzzleRaceBucket,
                                -1,
                                statsGPuzzleRaceMatchVictories,
                                noEnhancer,
                                StartingValueFromStat(
                                    StatType.TotalMatchVictoriesOverNightmareBotPuzzleRace),
                                TestStatAndResetStartingValueWhenQueried(
                                    StatType.TotalMatchVictoriesOverNightmareBotPuzzleRace, 3));
                        }

                        // This is the completed form. Everything up to and including the -1 is
                        // copied verbatim from the branch above, and the stats source, enhancer,
                        // starting value and test are null. A change to any display argument must
                        // be made in both calls, or the challenge will show different data once it
                        // is completed.
                        return new Challenge(
                            ChallengeAndMedalId.G00_PuzzleRaceMatchVictoryOverBot_11,
                            ChallengeImage.BackgroundBigPlatinum02,
                            ChallengeImage.BackgroundSmallGold08,
                            ChallengeImage.ForegroundPuzzleRace, 5700,
                            Resources.StringId.QuestMultiplayerMatchVictoryOverPlayer,
                            new ContentString(Resources.StringId.PuzzleRace),
                            new ContentString("3"),
                            new ContentString(
                                Resources.StringId.RobotNightmarePlural),
                            null,
                            null,
                            ChallengeBucketId.PuzzleRaceBucket, -1,
                            null,
                            null,
                            null,
                            null);
                    }

                // Win-over-bot challenge with a fixed modifier. The fourth content slot carries
                // the RepeatedColorLock modifier text, and the count text is "2" rather than "3".
                // The number after the bucket is 409. The same value appears in the other
                // RepeatedColorLock cases (_7, _11, _44).
                case ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_45:
                    {
                        if (!isCompleted)
                        {
                            // After the first stat, the test helper receives stats and counts in
                            // alternating order. Here the consecutive Nightmare-bot victory stat
                            // is paired with 2, and ConsecutiveMatchPlaysUsingRepeatedColorLock is
                            // paired with 1. The small background is Silver01, and the number
                            // after the foreground is 5650.
                            return new Challenge(
                                ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_45,
                                ChallengeImage.BackgroundBigPlatinum02,
                                ChallengeImage.BackgroundSmallSilver01,
                                ChallengeImage.ForegroundPuzzleRace, 5650,
                                Resources.StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
                                new ContentString(Resources.StringId.PuzzleRace),
                                new ContentString("2"),
                                new ContentString(
                                    Resources.StringId.RobotNightmarePlural),
                                new ContentString(
                                    Resources.StringId.ConfigurationModifierRepeatedColorLock),
                                null,
                                ChallengeBucketId.PuzzleRaceBucket,
                                409,
                                statsGPuzzleRaceMatchVictories,
                                noEnhancer,
                                StartingValueFromStat(
                                    StatType.TotalMatchVictoriesOverNightmareBotConsecutivePuzzleRace),
                                TestStatAndResetStartingValueWhenQueried(
                                    StatType.TotalMatchVictoriesOverNightmareBotConsecutivePuzzleRace, 2,
                                    StatType.ConsecutiveMatchPlaysUsingRepeatedColorLock, 1));
                        }

                        // Completed twin of the call above. Its 5650, 409, Silver01 and both
                        // modifier-related content texts must stay identical to the not-completed
                        // call, because only isCompleted selects between the two.
                        return new Challenge(
                            ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_45,
                            ChallengeImage.BackgroundBigPlatinum02,
                            ChallengeImage.BackgroundSmallSilver01,
                            ChallengeImage.ForegroundPuzzleRace, 5650,
                            Resources.StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
                            new ContentString(Resources.StringId.PuzzleRace),
                            new ContentString("2"),
                            new ContentString(
                                Resources.StringId.RobotNightmarePlural),
                            new ContentString(
                                Resources.StringId.ConfigurationModifierRepeatedColorLock),
                            null,
                            ChallengeBucketId.PuzzleRaceBucket,
                            409,
                            null,
                            null,
                            null,
                            null);
                    }

                // Win-over-humans challenge with random modifiers. The opponent text is
                // PlayerHumanPlural, and the fourth slot is the literal "8". The StringId switches
                // to the random-modifier quest text, while the other fields follow the
                // fixed-modifier cases.
                case ChallengeAndMedalId.G031Rm_PuzzleRaceMatchVictoryOverAnyHumanUsingRandomModifier_26:
                    {
                        if (!isCompleted)
                        {
                            // The first tested stat counts consecutive victories over any human
                            // and is paired with threshold 3.
                            // ConsecutiveMatchPlaysUsing8OrMoreRandomModifiers is paired with 1.
                            // The "8" in the text and the 8 in the stat name are independent, so
                            // changing the displayed digit does not change which stat is tested.
                            return new Challenge(
                                ChallengeAndMedalId.G031Rm_PuzzleRaceMatchVictoryOverAnyHumanUsingRandomModifier_26,
                                ChallengeImage.BackgroundBigPlatinum02,
                                ChallengeImage.BackgroundSmallSilver03,
                                ChallengeImage.ForegroundPuzzleRace, 5650,
                                Resources.StringId.
                                    QuestMultiplayerMatchVictoryOverPlayerUsingRandomModifier,
                                new ContentString(Resources.StringId.PuzzleRace),
                                new ContentString("3"),
                                new ContentString(
                                    Resources.StringId.PlayerHumanPlural),
                                new ContentString("8"),
                                null,
                                ChallengeBucketId.PuzzleRaceBucket,
                                809,
                                statsGPuzzleRaceMatchVictories,
                                noEnhancer,
                                StartingValueFromStat(
                                    StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace),
                                TestStatAndResetStartingValueWhenQueried(
                                    StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace, 3,
                                    StatType.ConsecutiveMatchPlaysUsing8OrMoreRandomModifiers, 1));
                        }

                        // Completed form of the 8-modifier human challenge. It keeps Silver03,
                        // 5650 and 809 exactly as above and drops the stats source, enhancer,
                        // starting value and test.
                        return new Challenge(
                            ChallengeAndMedalId.G031Rm_PuzzleRaceMatchVictoryOverAnyHumanUsingRandomModifier_26,
                            ChallengeImage.BackgroundBigPlatinum02,
                            ChallengeImage.BackgroundSmallSilver03,
                            ChallengeImage.ForegroundPuzzleRace, 5650,
                            Resources.StringId.
                                QuestMultiplayerMatchVictoryOverPlayerUsingRandomModifier,
                            new ContentString(Resources.StringId.PuzzleRace),
                            new ContentString("3"),
                            new ContentString(
                                Resources.StringId.PlayerHumanPlural),
                            new ContentString("8"),
                            null,
                            ChallengeBucketId.PuzzleRaceBucket,
                            809,
                            null,
                            null,
                            null,
                            null);
                    }

                // This case has the same shape as the _26 case one step further on. It uses the
                // text "9", the 9-or-more random modifier stat, Gold09 instead of Silver03, and
                // 5700 and 909 instead of 5650 and 809.
                case ChallengeAndMedalId.G031Rm_PuzzleRaceMatchVictoryOverAnyHumanUsingRandomModifier_30:
                    {
                        if (!isCompleted)
                        {
                            // The threshold is again 3 on the any-human consecutive stat, with
                            // ConsecutiveMatchPlaysUsing9OrMoreRandomModifiers at 1. The starting
                            // value is taken from the same any-human stat, as in the _26 case.
                            return new Challenge(
                                ChallengeAndMedalId.G031Rm_PuzzleRaceMatchVictoryOverAnyHumanUsingRandomModifier_30,
                                ChallengeImage.BackgroundBigPlatinum02,
                                ChallengeImage.BackgroundSmallGold09,
                                ChallengeImage.ForegroundPuzzleRace, 5700,
                                Resources.StringId.
                                    QuestMultiplayerMatchVictoryOverPlayerUsingRandomModifier,
                                new ContentString(Resources.StringId.PuzzleRace),
                                new ContentString("3"),
                                new ContentString(
                                    Resources.StringId.PlayerHumanPlural),
                                new ContentString("9"),
                                null,
                                ChallengeBucketId.PuzzleRaceBucket,
                                909,
                                statsGPuzzleRaceMatchVictories,
                                noEnhancer,
                                StartingValueFromStat(
                                    StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace),
                                TestStatAndResetStartingValueWhenQueried(
                                    StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace, 3,
                                    StatType.ConsecutiveMatchPlaysUsing9OrMoreRandomModifiers, 1));
                        }

                        // Completed form. The "9" content and 909 must match the not-completed
                        // call, since the two calls differ only in their trailing four arguments.
                        return new Challenge(
                            ChallengeAndMedalId.G031Rm_PuzzleRaceMatchVictoryOverAnyHumanUsingRandomModifier_30,
                            ChallengeImage.BackgroundBigPlatinum02,
                            ChallengeImage.BackgroundSmallGold09,
                            ChallengeImage.ForegroundPuzzleRace, 5700,
                            Resources.StringId.
                                QuestMultiplayerMatchVictoryOverPlayerUsingRandomModifier,
                            new ContentString(Resources.StringId.PuzzleRace),
                            new ContentString("3"),
                            new ContentString(
                                Resources.StringId.PlayerHumanPlural),
                            new ContentString("9"),
                            null,
                            ChallengeBucketId.PuzzleRaceBucket,
                            909,
                            null,
                            null,
                            null,
                            null);
                    }

                // Rubber banding is added as a third condition. The StringId changes to the
                // RubberBanding variant of the random-modifier quest text, the fourth slot is "7",
                // and the number after the bucket is 709.
                case ChallengeAndMedalId.G031RmRb_PuzzleRaceMatchVictoryOverAnyHumanUsingRandomModifier_23:
                    {
                        if (!isCompleted)
                        {
                            // Worked argument list for the test: the any-human consecutive victory
                            // stat with 3, ConsecutiveMatchPlaysUsing7OrMoreRandomModifiers with
                            // 1, and ConsecutiveMatchPlaysWithRubberBandingEnabled with 1. That
                            // makes three stat and count pairs, against two in the _26 and _30
                            // cases.
                            return new Challenge(
                                ChallengeAndMedalId.G031RmRb_PuzzleRaceMatchVictoryOverAnyHumanUsingRandomModifier_23,
                                ChallengeImage.BackgroundBigPlatinum02,
                                ChallengeImage.BackgroundSmallSilver04,
                                ChallengeImage.ForegroundPuzzleRace, 5675,
                                Resources.StringId.
                                    QuestMultiplayerMatchVictoryOverPlayerUsingRandomModifierRubberBanding,
                                new ContentString(Resources.StringId.PuzzleRace),
                                new ContentString("3"),
                                new ContentString(
                                    Resources.StringId.PlayerHumanPlural),
                                new ContentString("7"),
                                null,
                                ChallengeBucketId.PuzzleRaceBucket,
                                709,
                                statsGPuzzleRaceMatchVictories,
                                noEnhancer,
                                StartingValueFromStat(
                                    StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace),
                                TestStatAndResetStartingValueWhenQueried(
                                    StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace, 3,
                                    StatType.ConsecutiveMatchPlaysUsing7OrMoreRandomModifiers, 1,
                                    StatType.ConsecutiveMatchPlaysWithRubberBandingEnabled, 1));
                        }

                        // Completed form of the 7-modifier rubber-banding challenge. It keeps
                        // Silver04, 5675 and 709 unchanged.
                        return new Challenge(
                            ChallengeAndMedalId.G031RmRb_PuzzleRaceMatchVictoryOverAnyHumanUsingRandomModifier_23,
                            ChallengeImage.BackgroundBigPlatinum02,
                            ChallengeImage.BackgroundSmallSilver04,
                            ChallengeImage.ForegroundPuzzleRace, 5675,
                            Resources.StringId.
                                QuestMultiplayerMatchVictoryOverPlayerUsingRandomModifierRubberBanding,
                            new ContentString(Resources.StringId.PuzzleRace),
                            new ContentString("3"),
                            new ContentString(
                                Resources.StringId.PlayerHumanPlural),
                            new ContentString("7"),
                            null,
                            ChallengeBucketId.PuzzleRaceBucket,
                            709,
                            null,
                            null,
                            null,
                            null);
                    }

                // This is the first case here to use TestStat instead of
                // TestStatAndResetStartingValueWhenQueried, with count 1 on every pair. The
                // content slots shift: the second slot holds the RepeatedColorLock text directly,
                // and slots three to five are null, so no count or opponent text is supplied.
                case ChallengeAndMedalId.G33Rb_PuzzleRaceMatchVictoryUsingModifierNoResets_7:
                    {
                        if (!isCompleted)
                        {
                            // The tested stats are TotalMatchVictoriesConsecutivePuzzleRace with
                            // 1, the RepeatedColorLock play stat with 1, and the rubber-banding
                            // stat with 1. PuzzleRaceResetsInSession comes last with no count
                            // after it. Every NoResets case in this method ends its TestStat call
                            // with this same unpaired stat.
                            return new Challenge(
                                ChallengeAndMedalId.G33Rb_PuzzleRaceMatchVictoryUsingModifierNoResets_7,
                                ChallengeImage.BackgroundBigPlatinum02,
                                ChallengeImage.BackgroundSmallSilver05,
                                ChallengeImage.ForegroundPuzzleRace, 5675,
                                Resources.
                                    StringId.QuestMultiplayerMatchVictoryUsingModifierNoResetsRubberBanding,
                                new ContentString(Resources.StringId.PuzzleRace),
                                new ContentString(
                                    Resources.StringId.ConfigurationModifierRepeatedColorLock), null, null,
                                null,
                                ChallengeBucketId.PuzzleRaceBucket,
                                409,
                                statsGPuzzleRaceMatchVictories,
                                noEnhancer,
                                StartingValueFromStat(
                                    StatType.TotalMatchVictoriesConsecutivePuzzleRace),
                                TestStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace, 1,
                                    StatType.ConsecutiveMatchPlaysUsingRepeatedColorLock, 1,
                                    StatType.ConsecutiveMatchPlaysWithRubberBandingEnabled,
                                    1, StatType.PuzzleRaceResetsInSession));
                        }

                        // Completed form. The three nulls in the content slots and the 409 are
                        // repeated so the completed challenge renders with the same arguments as
                        // the active one.
                        return new Challenge(
                            ChallengeAndMedalId.G33Rb_PuzzleRaceMatchVictoryUsingModifierNoResets_7,
                            ChallengeImage.BackgroundBigPlatinum02,
                            ChallengeImage.BackgroundSmallSilver05,
                            ChallengeImage.ForegroundPuzzleRace, 5675,
                            Resources.
                                StringId.QuestMultiplayerMatchVictoryUsingModifierNoResetsRubberBanding,
                            new ContentString(Resources.StringId.PuzzleRace),
                            new ContentString(
                                Resources.StringId.ConfigurationModifierRepeatedColorLock), null, null,
                            null,
                            ChallengeBucketId.PuzzleRaceBucket,
                            409,
                            null,
                            null,
                            null,
                            null);
                    }

                // Timer challenge. This and the _10 timer case are the only cases that pass a
                // ChallengeGameplayEnhancer instead of noEnhancer. The second slot shows "40", the
                // third shows the Sprouts modifier, and the remaining two slots are null.
                case ChallengeAndMedalId.G23_PuzzleRaceMatchVictoryUsingModifierTimer_8:
                    {
                        if (!isCompleted)
                        {
                            // Enhancer arguments in order: CountdownTimer, ModeType.PuzzleRace,
                            // -1, true, 32, 0, 0, false, PlayerType.None, false, 0, 40. The final
                            // 40 and the displayed "40" are separate literals. The _10 timer case
                            // uses the same list with 64 and 45 in place of 32 and 40. The test is
                            // TestStat on the consecutive victory stat and the Sprouts play stat,
                            // each with 1.
                            return new Challenge(
                                ChallengeAndMedalId.G23_PuzzleRaceMatchVictoryUsingModifierTimer_8,
                                ChallengeImage.BackgroundBigPlatinum02,
                                ChallengeImage.BackgroundSmallSilver06,
                                ChallengeImage.ForegroundPuzzleRace, 5675,
                                Resources.
                                    StringId.QuestMultiplayerMatchVictoryUsingModifierTimer,
                                new ContentString(Resources.StringId.PuzzleRace),
                                new ContentString("40"),
                                new ContentString(
                                    Resources.StringId.ConfigurationModifierSprouts), null, null,
                                ChallengeBucketId.PuzzleRaceBucket,
                                509,
                                statsGPuzzleRaceMatchVictories,
                                new ChallengeGameplayEnhancer(
                                    ChallengeGameplayEnhancerType.CountdownTimer,
                                    ModeType.PuzzleRace, -1, true, 32, 0, 0, false,
                                    PlayerType.None, false, 0, 40),
                                StartingValueFromStat(
                                    StatType.TotalMatchVictoriesConsecutivePuzzleRace),
                                TestStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace, 1,
                                    StatType.ConsecutiveMatchPlaysUsingSprouts, 1));
                        }

                        // The completed form passes null in the enhancer position as well. The
                        // countdown timer enhancer is therefore supplied only through the
                        // not-completed call.
                        return new Challenge(
                            ChallengeAndMedalId.G23_PuzzleRaceMatchVictoryUsingModifierTimer_8,
                            ChallengeImage.BackgroundBigPlatinum02,
                            ChallengeImage.BackgroundSmallSilver06,
                            ChallengeImage.ForegroundPuzzleRace, 5675,
                            Resources.
                                StringId.QuestMultiplayerMatchVictoryUsingModifierTimer,
                            new ContentString(Resources.StringId.PuzzleRace),
                            new ContentString("40"),
                            new ContentString(
                                Resources.StringId.ConfigurationModifierSprouts), null, null,
                            ChallengeBucketId.PuzzleRaceBucket,
                            509,
                            null,
                            null,
                            null,
                            null);
                    }

                // Win-over-bot challenge against hard-or-harder bots. The opponent text is
                // RobotHardPlural, the modifier text is RowShift, the count text is "3", and the
                // number after the bucket is 709.
                case ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_79:
                    {
                        if (!isCompleted)
                        {
                            // The starting value and the test both use
                            // TotalMatchVictoriesOverHardBotOrHarderConsecutivePuzzleRace. The
                            // test is TestStatAndResetStartingValueWhenQueried with threshold 3,
                            // plus ConsecutiveMatchPlaysUsingRowShift with 1.
                            return new Challenge(
                                ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_79,
                                ChallengeImage.BackgroundBigPlatinum02,
                                ChallengeImage.BackgroundSmallSilver07,
                                ChallengeImage.ForegroundPuzzleRace, 5675,
                                Resources.StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
                                new ContentString(Resources.StringId.PuzzleRace),
                                new ContentString("3"),
                                new ContentString(
                                    Resources.StringId.RobotHardPlural),
                                new ContentString(
                                    Resources.StringId.ConfigurationModifierRowShift), null,
                                ChallengeBucketId.PuzzleRaceBucket,
                                709,
                                statsGPuzzleRaceMatchVictories,
                                noEnhancer,
                                StartingValueFromStat(
                                    StatType
                                        .TotalMatchVictoriesOverHardBotOrHarderConsecutivePuzzleRace),
                                TestStatAndResetStartingValueWhenQueried(
                                    StatType
                                        .TotalMatchVictoriesOverHardBotOrHarderConsecutivePuzzleRace, 3,
                                    StatType.ConsecutiveMatchPlaysUsingRowShift, 1));
                        }

                        // Completed form of the RowShift challenge. Silver07, 5675,
                        // RobotHardPlural and the RowShift text must match the call above.
                        return new Challenge(
                            ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_79,
                            ChallengeImage.BackgroundBigPlatinum02,
                            ChallengeImage.BackgroundSmallSilver07,
                            ChallengeImage.ForegroundPuzzleRace, 5675,
                            Resources.StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
                            new ContentString(Resources.StringId.PuzzleRace),
                            new ContentString("3"),
                            new ContentString(
                                Resources.StringId.RobotHardPlural),
                            new ContentString(
                                Resources.StringId.ConfigurationModifierRowShift), null,
                            ChallengeBucketId.PuzzleRaceBucket,
                            709,
                            null,
                            null,
                            null,
                            null);
                    }

                // No-reset random-modifier challenge with rubber banding. The second slot is "2",
                // slots three to five are null, and the number after the bucket is 209, which is
                // also used by the G63Rm _2 case.
                case ChallengeAndMedalId.G33RmRb_PuzzleRaceMatchVictoryUsingRandomModifierNoResets_1:
                    {
                        if (!isCompleted)
                        {
                            // TestStat receives three stat and count pairs and the trailing
                            // PuzzleRaceResetsInSession: the consecutive victory stat with 1,
                            // ConsecutiveMatchPlaysUsing2OrMoreRandomModifiers with 1, and the
                            // rubber-banding stat with 1.
                            return new Challenge(
                                ChallengeAndMedalId.G33RmRb_PuzzleRaceMatchVictoryUsingRandomModifierNoResets_1,
                                ChallengeImage.BackgroundBigPlatinum02,
                                ChallengeImage.BackgroundSmallSilver08,
                                ChallengeImage.ForegroundPuzzleRace, 5675,
                                Resources.
                                    StringId.
                                    QuestMultiplayerMatchVictoryUsingRandomModifierNoResetsRubberBanding,
                                new ContentString(Resources.StringId.PuzzleRace),
                                new ContentString("2"), null, null, null,
                                ChallengeBucketId.PuzzleRaceBucket,
                                209,
                                statsGPuzzleRaceMatchVictories,
                                noEnhancer,
                                StartingValueFromStat(
                                    StatType.TotalMatchVictoriesConsecutivePuzzleRace),
                                TestStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace, 1,
                                    StatType.ConsecutiveMatchPlaysUsing2OrMoreRandomModifiers, 1,
                                    StatType.ConsecutiveMatchPlaysWithRubberBandingEnabled,
                                    1, StatType.PuzzleRaceResetsInSession));
                        }

                        // Completed form. The "2", the three null slots, Silver08 and 209 are kept
                        // so the completed and active challenges differ only in progress
                        // arguments.
                        return new Challenge(
                            ChallengeAndMedalId.G33RmRb_PuzzleRaceMatchVictoryUsingRandomModifierNoResets_1,
                            ChallengeImage.BackgroundBigPlatinum02,
                            ChallengeImage.BackgroundSmallSilver08,
                            ChallengeImage.ForegroundPuzzleRace, 5675,
                            Resources.
                                StringId.
                                QuestMultiplayerMatchVictoryUsingRandomModifierNoResetsRubberBanding,
                            new ContentString(Resources.StringId.PuzzleRace),
                            new ContentString("2"), null, null, null,
                            ChallengeBucketId.PuzzleRaceBucket,
                            209,
                            null,
                            null,
                            null,
                            null);
                    }

                // Hard-or-harder bot challenge with the DoubleShot modifier. It has the count text
                // "3", Silver09, 5700, and 809 after the bucket.
                case ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_91:
                    {
                        if (!isCompleted)
                        {
                            // TestStatAndResetStartingValueWhenQueried receives the hard-or-harder
                            // consecutive victory stat with 3 and
                            // ConsecutiveMatchPlaysUsingDoubleShot with 1. The starting value
                            // reads the same victory stat.
                            return new Challenge(
                                ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_91,
                                ChallengeImage.BackgroundBigPlatinum02,
                                ChallengeImage.BackgroundSmallSilver09,
                                ChallengeImage.ForegroundPuzzleRace, 5700,
                                Resources.StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
                                new ContentString(Resources.StringId.PuzzleRace),
                                new ContentString("3"),
                                new ContentString(
                                    Resources.StringId.RobotHardPlural),
                                new ContentString(
                                    Resources.StringId.ConfigurationModifierDoubleShot), null,
                                ChallengeBucketId.PuzzleRaceBucket,
                                809,
                                statsGPuzzleRaceMatchVictories,
                                noEnhancer,
                                StartingValueFromStat(
                                    StatType
                                        .TotalMatchVictoriesOverHardBotOrHarderConsecutivePuzzleRace),
                                TestStatAndResetStartingValueWhenQueried(
                                    StatType
                                        .TotalMatchVictoriesOverHardBotOrHarderConsecutivePuzzleRace, 3,
                                    StatType.ConsecutiveMatchPlaysUsingDoubleShot, 1));
                        }

                        // Completed form of the DoubleShot challenge, with identical display
                        // arguments and null progress arguments.
                        return new Challenge(
                            ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_91,
                            ChallengeImage.BackgroundBigPlatinum02,
                            ChallengeImage.BackgroundSmallSilver09,
                            ChallengeImage.ForegroundPuzzleRace, 5700,
                            Resources.StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
                            new ContentString(Resources.StringId.PuzzleRace),
                            new ContentString("3"),
                            new ContentString(
                                Resources.StringId.RobotHardPlural),
                            new ContentString(
                                Resources.StringId.ConfigurationModifierDoubleShot), null,
                            ChallengeBucketId.PuzzleRaceBucket,
                            809,
                            null,
                            null,
                            null,
                            null);
                    }

                // Single-opponent challenge. The count text is "1", and the opponent text is the
                // singular RobotNightmare instead of a plural id. The ColumnFlip modifier fills
                // the fourth slot, and the number after the bucket is 909.
                case ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_102:
                    {
                        if (!isCompleted)
                        {
                            // With a threshold of 1, this case calls TestStat rather than
                            // TestStatAndResetStartingValueWhenQueried. It passes the
                            // Nightmare-bot consecutive victory stat with 1 and
                            // ConsecutiveMatchPlaysUsingColumnFlip with 1.
                            return new Challenge(
                                ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_102,
                                ChallengeImage.BackgroundBigPlatinum02,
                                ChallengeImage.BackgroundSmallSilver11,
                                ChallengeImage.ForegroundPuzzleRace, 5700,
                                Resources.StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
                                new ContentString(Resources.StringId.PuzzleRace),
                                new ContentString("1"),
                                new ContentString(
                                    Resources.StringId.RobotNightmare),
                                new ContentString(
                                    Resources.StringId.ConfigurationModifierColumnFlip), null,
                                ChallengeBucketId.PuzzleRaceBucket,
                                909,
                                statsGPuzzleRaceMatchVictories,
                                noEnhancer,
                                StartingValueFromStat(
                                    StatType
                                        .TotalMatchVictoriesOverNightmareBotConsecutivePuzzleRace),
                                TestStat(
                                    StatType
                                        .TotalMatchVictoriesOverNightmareBotConsecutivePuzzleRace, 1,
                                    StatType.ConsecutiveMatchPlaysUsingColumnFlip, 1));
                        }

                        // Completed form of the ColumnFlip single-bot challenge. Silver11, 5700
                        // and 909 must stay in step with the call above.
                        return new Challenge(
                            ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_102,
                            ChallengeImage.BackgroundBigPlatinum02,
                            ChallengeImage.BackgroundSmallSilver11,
                            ChallengeImage.ForegroundPuzzleRace, 5700,
                            Resources.StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
                            new ContentString(Resources.StringId.PuzzleRace),
                            new ContentString("1"),
                            new ContentString(
                                Resources.StringId.RobotNightmare),
                            new ContentString(
                                Resources.StringId.ConfigurationModifierColumnFlip), null,
                            ChallengeBucketId.PuzzleRaceBucket,
                            909,
                            null,
                            null,
                            null,
                            null);
                    }

                // Single Nightmare-bot challenge with the SecondShotPassThrough modifier. It uses
                // the Gold01 small background and 1009 after the bucket; the same value appears in
                // the Rm_16 and _28 cases.
                case ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_114:
                    {
                        if (!isCompleted)
                        {
                            // TestStat pairs the Nightmare-bot consecutive victory stat with 1 and
                            // ConsecutiveMatchPlaysUsingSecondShotPassThrough with 1. The starting
                            // value comes from the same victory stat.
                            return new Challenge(
                                ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_114,
                                ChallengeImage.BackgroundBigPlatinum02,
                                ChallengeImage.BackgroundSmallGold01,
                                ChallengeImage.ForegroundPuzzleRace, 5700,
                                Resources.StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
                                new ContentString(Resources.StringId.PuzzleRace),
                                new ContentString("1"),
                                new ContentString(
                                    Resources.StringId.RobotNightmare),
                                new ContentString(
                                    Resources.StringId.ConfigurationModifierSecondShotPassThrough),
                                null,
                                ChallengeBucketId.PuzzleRaceBucket,
                                1009,
                                statsGPuzzleRaceMatchVictories,
                                noEnhancer,
                                StartingValueFromStat(
                                    StatType
                                        .TotalMatchVictoriesOverNightmareBotConsecutivePuzzleRace),
                                TestStat(
                                    StatType
                                        .TotalMatchVictoriesOverNightmareBotConsecutivePuzzleRace, 1,
                                    StatType.ConsecutiveMatchPlaysUsingSecondShotPassThrough,
                                    1));
                        }

                        // Completed form. The SecondShotPassThrough text, Gold01, 5700 and 1009
                        // are repeated unchanged.
                        return new Challenge(
                            ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_114,
                            ChallengeImage.BackgroundBigPlatinum02,
                            ChallengeImage.BackgroundSmallGold01,
                            ChallengeImage.ForegroundPuzzleRace, 5700,
                            Resources.StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
                            new ContentString(Resources.StringId.PuzzleRace),
                            new ContentString("1"),
                            new ContentString(
                                Resources.StringId.RobotNightmare),
                            new ContentString(
                                Resources.StringId.ConfigurationModifierSecondShotPassThrough),
                            null,
                            ChallengeBucketId.PuzzleRaceBucket,
                            1009,
                            null,
                            null,
                            null,
                            null);
                    }

                // Single Nightmare-bot challenge with random modifiers. The fourth slot is the
                // literal "11", and the number after the bucket is 1109, shared with the _125
                // case. The tested play stat is named ConsecutiveMatchPlaysUsing11RandomModifiers,
                // without the OrMore wording used by the other random-modifier stats in this
                // method.
                case ChallengeAndMedalId.G030Rm_PuzzleRaceMatchVictoryOverBotUsingRandomModifier_29:
                    {
                        if (!isCompleted)
                        {
                            // TestStat pairs the Nightmare-bot consecutive victory stat with 1 and
                            // the 11-random-modifier play stat with 1. The displayed "11" does not
                            // feed the stat choice.
                            return new Challenge(
                                ChallengeAndMedalId.G030Rm_PuzzleRaceMatchVictoryOverBotUsingRandomModifier_29,
                                ChallengeImage.BackgroundBigPlatinum02,
                                ChallengeImage.BackgroundSmallGold03,
                                ChallengeImage.ForegroundPuzzleRace, 5700,
                                Resources.
                                    StringId.QuestMultiplayerMatchVictoryOverPlayerUsingRandomModifier,
                                new ContentString(Resources.StringId.PuzzleRace),
                                new ContentString("1"),
                                new ContentString(
                                    Resources.StringId.RobotNightmare),
                                new ContentString("11"), null,
                                ChallengeBucketId.PuzzleRaceBucket,
                                1109,
                                statsGPuzzleRaceMatchVictories,
                                noEnhancer,
                                StartingValueFromStat(
                                    StatType
                                        .TotalMatchVictoriesOverNightmareBotConsecutivePuzzleRace),
                                TestStat(
                                    StatType
                                        .TotalMatchVictoriesOverNightmareBotConsecutivePuzzleRace, 1,
                                    StatType.ConsecutiveMatchPlaysUsing11RandomModifiers, 1));
                        }

                        // Completed form of the 11-modifier challenge. It keeps Gold03, 5700 and
                        // 1109 unchanged.
                        return new Challenge(
                            ChallengeAndMedalId.G030Rm_PuzzleRaceMatchVictoryOverBotUsingRandomModifier_29,
                            ChallengeImage.BackgroundBigPlatinum02,
                            ChallengeImage.BackgroundSmallGold03,
                            ChallengeImage.ForegroundPuzzleRace, 5700,
                            Resources.
                                StringId.QuestMultiplayerMatchVictoryOverPlayerUsingRandomModifier,
                            new ContentString(Resources.StringId.PuzzleRace),
                            new ContentString("1"),
                            new ContentString(
                                Resources.StringId.RobotNightmare),
                            new ContentString("11"), null,
                            ChallengeBucketId.PuzzleRaceBucket,
                            1109,
                            null,
                            null,
                            null,
                            null);
                    }

                // No-reset random-modifier challenge without rubber banding. The second slot is
                // "10", and the other slots are null. The test has two stat and count pairs plus
                // the trailing resets stat, compared with three pairs in the RmRb_1 case.
                case ChallengeAndMedalId.G33Rm_PuzzleRaceMatchVictoryUsingRandomModifierNoResets_16:
                    {
                        if (!isCompleted)
                        {
                            // TestStat receives TotalMatchVictoriesConsecutivePuzzleRace with 1,
                            // ConsecutiveMatchPlaysUsing10OrMoreRandomModifiers with 1, and then
                            // the unpaired PuzzleRaceResetsInSession.
                            return new Challenge(
                                ChallengeAndMedalId.G33Rm_PuzzleRaceMatchVictoryUsingRandomModifierNoResets_16,
                                ChallengeImage.BackgroundBigPlatinum02,
                                ChallengeImage.BackgroundSmallGold05,
                                ChallengeImage.ForegroundPuzzleRace, 5700,
                                Resources.
                                    StringId.QuestMultiplayerMatchVictoryUsingRandomModifierNoResets,
                                new ContentString(Resources.StringId.PuzzleRace),
                                new ContentString("10"), null, null, null,
                                ChallengeBucketId.PuzzleRaceBucket,
                                1009,
                                statsGPuzzleRaceMatchVictories,
                                noEnhancer,
                                StartingValueFromStat(
                                    StatType.TotalMatchVictoriesConsecutivePuzzleRace),
                                TestStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace, 1,
                                    StatType.ConsecutiveMatchPlaysUsing10OrMoreRandomModifiers,
                                    1,
                                    StatType.PuzzleRaceResetsInSession));
                        }

                        // Completed form. The "10", Gold05, 5700 and 1009 must match the
                        // not-completed call.
                        return new Challenge(
                            ChallengeAndMedalId.G33Rm_PuzzleRaceMatchVictoryUsingRandomModifierNoResets_16,
                            ChallengeImage.BackgroundBigPlatinum02,
                            ChallengeImage.BackgroundSmallGold05,
                            ChallengeImage.ForegroundPuzzleRace, 5700,
                            Resources.
                                StringId.QuestMultiplayerMatchVictoryUsingRandomModifierNoResets,
                            new ContentString(Resources.StringId.PuzzleRace),
                            new ContentString("10"), null, null, null,
                            ChallengeBucketId.PuzzleRaceBucket,
                            1009,
                            null,
                            null,
                            null,
                            null);
                    }

                // Handicap challenge against Nightmare bots. The StringId is the plural
                // handicapping quest text, the fourth slot is "2", and the number after the bucket
                // is -1, as in the first case of this method.
                case ChallengeAndMedalId.G50_PuzzleRaceMatchVictoryOverBotHandicapping_10:
                    {
                        if (!isCompleted)
                        {
                            // TestStatAndResetStartingValueWhenQueried receives the Nightmare-bot
                            // consecutive victory stat with 3 and
                            // ConsecutiveMatchPlaysUsingHandicapLevel2or3 with 1. The displayed
                            // "2" and the Level2or3 stat name are not linked in code.
                            return new Challenge(
                                ChallengeAndMedalId.G50_PuzzleRaceMatchVictoryOverBotHandicapping_10,
                                ChallengeImage.BackgroundBigPlatinum02,
                                ChallengeImage.BackgroundSmallGold07,
                                ChallengeImage.ForegroundPuzzleRace, 5700,
                                Resources.
                                    StringId.QuestMultiplayerMatchVictoryOverPlayerHandicappingPlural,
                                new ContentString(Resources.StringId.PuzzleRace),
                                new ContentString("3"),
                                new ContentString(
                                    Resources.StringId.RobotNightmarePlural),
                                new ContentString("2"), null,
                                ChallengeBucketId.PuzzleRaceBucket,
                                -1,
                                statsGPuzzleRaceMatchVictories,
                                noEnhancer,
                                StartingValueFromStat(
                                    StatType
                                        .TotalMatchVictoriesOverNightmareBotConsecutivePuzzleRace),
                                TestStatAndResetStartingValueWhenQueried(
                                    StatType
                                        .TotalMatchVictoriesOverNightmareBotConsecutivePuzzleRace, 3,
                                    StatType.ConsecutiveMatchPlaysUsingHandicapLevel2or3, 1));
                        }

                        // Completed form of the handicap bot challenge. Gold07, 5700 and -1 are
                        // repeated unchanged.
                        return new Challenge(
                            ChallengeAndMedalId.G50_PuzzleRaceMatchVictoryOverBotHandicapping_10,
                            ChallengeImage.BackgroundBigPlatinum02,
                            ChallengeImage.BackgroundSmallGold07,
                            ChallengeImage.ForegroundPuzzleRace, 5700,
                            Resources.
                                StringId.QuestMultiplayerMatchVictoryOverPlayerHandicappingPlural,
                            new ContentString(Resources.StringId.PuzzleRace),
                            new ContentString("3"),
                            new ContentString(
                                Resources.StringId.RobotNightmarePlural),
                            new ContentString("2"), null,
                            ChallengeBucketId.PuzzleRaceBucket, -1,
                            null,
                            null,
                            null,
                            null);
                    }

                // Modifier-plus-handicap challenge with no opponent text. Slot two holds the
                // Wildcards modifier, slot three "3", and slots four and five are null. The number
                // after the bucket is 309.
                case ChallengeAndMedalId.G53_PuzzleRaceMatchVictoryUsingModifierHandicapping_8:
                    {
                        if (!isCompleted)
                        {
                            // TestStat pairs the consecutive victory stat, the Wildcards play stat
                            // and ConsecutiveMatchPlaysUsingHandicapLevel3, each with 1. This case
                            // requires Level3 rather than Level2or3.
                            return new Challenge(
                                ChallengeAndMedalId.G53_PuzzleRaceMatchVictoryUsingModifierHandicapping_8,
                                ChallengeImage.BackgroundBigPlatinum02,
                                ChallengeImage.BackgroundSmallSilver10,
                                ChallengeImage.ForegroundPuzzleRace, 5700,
                                Resources.
                                    StringId.QuestMultiplayerMatchVictoryUsingModifierHandicappingPlural,
                                new ContentString(Resources.StringId.PuzzleRace),
                                new ContentString(
                                    Resources.StringId.ConfigurationModifierWildcards),
                                new ContentString("3"), null, null,
                                ChallengeBucketId.PuzzleRaceBucket,
                                309,
                                statsGPuzzleRaceMatchVictories,
                                noEnhancer,
                                StartingValueFromStat(
                                    StatType.TotalMatchVictoriesConsecutivePuzzleRace),
                                TestStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace, 1,
                                    StatType.ConsecutiveMatchPlaysUsingWildcards, 1,
                                    StatType.ConsecutiveMatchPlaysUsingHandicapLevel3, 1));
                        }

                        // Completed form of the Wildcards handicap challenge. It keeps Silver10,
                        // 5700 and 309.
                        return new Challenge(
                            ChallengeAndMedalId.G53_PuzzleRaceMatchVictoryUsingModifierHandicapping_8,
                            ChallengeImage.BackgroundBigPlatinum02,
                            ChallengeImage.BackgroundSmallSilver10,
                            ChallengeImage.ForegroundPuzzleRace, 5700,
                            Resources.
                                StringId.QuestMultiplayerMatchVictoryUsingModifierHandicappingPlural,
                            new ContentString(Resources.StringId.PuzzleRace),
                            new ContentString(
                                Resources.StringId.ConfigurationModifierWildcards),
                            new ContentString("3"), null, null,
                            ChallengeBucketId.PuzzleRaceBucket,
                            309,
                            null,
                            null,
                            null,
                            null);
                    }

                // This case has the same shape as the _8 handicap case, with RepeatedColorLock in
                // place of Wildcards, Gold02 in place of Silver10, and 409 in place of 309.
                case ChallengeAndMedalId.G53_PuzzleRaceMatchVictoryUsingModifierHandicapping_11:
                    {
                        if (!isCompleted)
                        {
                            // The tested stats are the consecutive victory stat, the
                            // RepeatedColorLock play stat and the HandicapLevel3 play stat, each
                            // with count 1.
                            return new Challenge(
                                ChallengeAndMedalId.G53_PuzzleRaceMatchVictoryUsingModifierHandicapping_11,
                                ChallengeImage.BackgroundBigPlatinum02,
                                ChallengeImage.BackgroundSmallGold02,
                                ChallengeImage.ForegroundPuzzleRace, 5700,
                                Resources.
                                    StringId.QuestMultiplayerMatchVictoryUsingModifierHandicappingPlural,
                                new ContentString(Resources.StringId.PuzzleRace),
                                new ContentString(
                                    Resources.StringId.ConfigurationModifierRepeatedColorLock),
                                new ContentString("3"), null, null,
                                ChallengeBucketId.PuzzleRaceBucket,
                                409,
                                statsGPuzzleRaceMatchVictories,
                                noEnhancer,
                                StartingValueFromStat(
                                    StatType.TotalMatchVictoriesConsecutivePuzzleRace),
                                TestStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace, 1,
                                    StatType.ConsecutiveMatchPlaysUsingRepeatedColorLock, 1,
                                    StatType.ConsecutiveMatchPlaysUsingHandicapLevel3, 1));
                        }

                        // Completed form. The RepeatedColorLock text, "3" and 409 are repeated
                        // from the call above.
                        return new Challenge(
                            ChallengeAndMedalId.G53_PuzzleRaceMatchVictoryUsingModifierHandicapping_11,
                            ChallengeImage.BackgroundBigPlatinum02,
                            ChallengeImage.BackgroundSmallGold02,
                            ChallengeImage.ForegroundPuzzleRace, 5700,
                            Resources.
                                StringId.QuestMultiplayerMatchVictoryUsingModifierHandicappingPlural,
                            new ContentString(Resources.StringId.PuzzleRace),
                            new ContentString(
                                Resources.StringId.ConfigurationModifierRepeatedColorLock),
                            new ContentString("3"), null, null,
                            ChallengeBucketId.PuzzleRaceBucket,
                            409,
                            null,
                            null,
                            null,
                            null);
                    }

                // ColumnFlip handicap challenge. The third slot is "2", and the number after the
                // bucket is 909, the same as the ColumnFlip single-bot case.
                case ChallengeAndMedalId.G53_PuzzleRaceMatchVictoryUsingModifierHandicapping_25:
                    {
                        if (!isCompleted)
                        {
                            // TestStat pairs the consecutive victory stat with 1, the ColumnFlip
                            // play stat with 1, and ConsecutiveMatchPlaysUsingHandicapLevel2or3
                            // with 1. This matches the "2" shown in the third slot, whereas the
                            // "3" cases test Level3.
                            return new Challenge(
                                ChallengeAndMedalId.G53_PuzzleRaceMatchVictoryUsingModifierHandicapping_25,
                                ChallengeImage.BackgroundBigPlatinum02,
                                ChallengeImage.BackgroundSmallGold04,
                                ChallengeImage.ForegroundPuzzleRace, 5700,
                                Resources.
                                    StringId.QuestMultiplayerMatchVictoryUsingModifierHandicappingPlural,
                                new ContentString(Resources.StringId.PuzzleRace),
                                new ContentString(
                                    Resources.StringId.ConfigurationModifierColumnFlip),
                                new ContentString("2"), null, null,
                                ChallengeBucketId.PuzzleRaceBucket,
                                909,
                                statsGPuzzleRaceMatchVictories,
                                noEnhancer,
                                StartingValueFromStat(
                                    StatType.TotalMatchVictoriesConsecutivePuzzleRace),
                                TestStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace, 1,
                                    StatType.ConsecutiveMatchPlaysUsingColumnFlip, 1,
                                    StatType.ConsecutiveMatchPlaysUsingHandicapLevel2or3,
                                    1));
                        }

                        // Completed form of the ColumnFlip handicap challenge. It keeps Gold04,
                        // 5700 and 909.
                        return new Challenge(
                            ChallengeAndMedalId.G53_PuzzleRaceMatchVictoryUsingModifierHandicapping_25,
                            ChallengeImage.BackgroundBigPlatinum02,
                            ChallengeImage.BackgroundSmallGold04,
                            ChallengeImage.ForegroundPuzzleRace, 5700,
                            Resources.
                                StringId.QuestMultiplayerMatchVictoryUsingModifierHandicappingPlural,
                            new ContentString(Resources.StringId.PuzzleRace),
                            new ContentString(
                                Resources.StringId.ConfigurationModifierColumnFlip),
                            new ContentString("2"), null, null,
                            ChallengeBucketId.PuzzleRaceBucket,
                            909,
                            null,
                            null,
                            null,
                            null);
                    }

                // SecondShotPassThrough handicap challenge. It uses Platinum01 and passes 5725
                // after the foreground. The third slot is "2", and the number after the bucket is
                // 1009.
                case ChallengeAndMedalId.G53_PuzzleRaceMatchVictoryUsingModifierHandicapping_28:
                    {
                        if (!isCompleted)
                        {
                            // The tested stats are the consecutive victory stat, the
                            // SecondShotPassThrough play stat and the HandicapLevel2or3 play stat,
                            // each with 1. There is no trailing resets stat.
                            return new Challenge(
                                ChallengeAndMedalId.G53_PuzzleRaceMatchVictoryUsingModifierHandicapping_28,
                                ChallengeImage.BackgroundBigPlatinum02,
                                ChallengeImage.BackgroundSmallPlatinum01,
                                ChallengeImage.ForegroundPuzzleRace, 5725,
                                Resources.
                                    StringId.QuestMultiplayerMatchVictoryUsingModifierHandicappingPlural,
                                new ContentString(Resources.StringId.PuzzleRace),
                                new ContentString(
                                    Resources.StringId.ConfigurationModifierSecondShotPassThrough),
                                new ContentString("2"), null, null,
                                ChallengeBucketId.PuzzleRaceBucket,
                                1009,
                                statsGPuzzleRaceMatchVictories,
                                noEnhancer,
                                StartingValueFromStat(
                                    StatType.TotalMatchVictoriesConsecutivePuzzleRace),
                                TestStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace, 1,
                                    StatType.ConsecutiveMatchPlaysUsingSecondShotPassThrough, 1,
                                    StatType.ConsecutiveMatchPlaysUsingHandicapLevel2or3,
                                    1));
                        }

                        // Completed form. Platinum01, 5725 and 1009 must match the not-completed
                        // call.
                        return new Challenge(
                            ChallengeAndMedalId.G53_PuzzleRaceMatchVictoryUsingModifierHandicapping_28,
                            ChallengeImage.BackgroundBigPlatinum02,
                            ChallengeImage.BackgroundSmallPlatinum01,
                            ChallengeImage.ForegroundPuzzleRace, 5725,
                            Resources.
                                StringId.QuestMultiplayerMatchVictoryUsingModifierHandicappingPlural,
                            new ContentString(Resources.StringId.PuzzleRace),
                            new ContentString(
                                Resources.StringId.ConfigurationModifierSecondShotPassThrough),
                            new ContentString("2"), null, null,
                            ChallengeBucketId.PuzzleRaceBucket,
                            1009,
                            null,
                            null,
                            null,
                            null);
                    }

                // This challenge combines random modifiers, handicap and no resets. Slots two and
                // three are both "3", slots four and five are null, and the number after the
                // bucket is 309.
                case ChallengeAndMedalId.G63Rm_PuzzleRaceMatchVictoryUsingRandomModifierHandicappingNoResets_5:
                    {
                        if (!isCompleted)
                        {
                            // TestStat receives three pairs and one unpaired stat: the consecutive
                            // victory stat with 1,
                            // ConsecutiveMatchPlaysUsing3OrMoreRandomModifiers with 1,
                            // HandicapLevel3 with 1, and then PuzzleRaceResetsInSession.
                            return new Challenge(
                                ChallengeAndMedalId.G63Rm_PuzzleRaceMatchVictoryUsingRandomModifierHandicappingNoResets_5,
                                ChallengeImage.BackgroundBigPlatinum02,
                                ChallengeImage.BackgroundSmallGold10,
                                ChallengeImage.ForegroundPuzzleRace, 5700,
                                Resources.
                                    StringId.QuestMultiplayerMatchVictoryUsingRandomModifierHandicappingNoResetsPlural,
                                new ContentString(Resources.StringId.PuzzleRace),
                                new ContentString("3"),
                                new ContentString("3"), null, null,
                                ChallengeBucketId.PuzzleRaceBucket,
                                309,
                                statsGPuzzleRaceMatchVictories,
                                noEnhancer,
                                StartingValueFromStat(
                                    StatType.TotalMatchVictoriesConsecutivePuzzleRace),
                                TestStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace, 1,
                                    StatType.ConsecutiveMatchPlaysUsing3OrMoreRandomModifiers, 1,
                                    StatType.ConsecutiveMatchPlaysUsingHandicapLevel3, 1,
                                    StatType.PuzzleRaceResetsInSession));
                        }

                        // Completed form of the 3-modifier handicap no-reset challenge. It keeps
                        // Gold10, 5700 and 309.
                        return new Challenge(
                            ChallengeAndMedalId.G63Rm_PuzzleRaceMatchVictoryUsingRandomModifierHandicappingNoResets_5,
                            ChallengeImage.BackgroundBigPlatinum02,
                            ChallengeImage.BackgroundSmallGold10,
                            ChallengeImage.ForegroundPuzzleRace, 5700,
                            Resources.
                                StringId.QuestMultiplayerMatchVictoryUsingRandomModifierHandicappingNoResetsPlural,
                            new ContentString(Resources.StringId.PuzzleRace),
                            new ContentString("3"),
                            new ContentString("3"), null, null,
                            ChallengeBucketId.PuzzleRaceBucket,
                            309,
                            null,
                            null,
                            null,
                            null);
                    }

                // This case has the same shape as the _5 case, with "2" in slot two and the
                // 2-or-more random modifier stat. It uses Silver02, 5650 and 209, and slot three
                // remains "3", as does the HandicapLevel3 test.
                case ChallengeAndMedalId.G63Rm_PuzzleRaceMatchVictoryUsingRandomModifierHandicappingNoResets_2:
                    {
                        if (!isCompleted)
                        {
                            // The test order is the consecutive victory stat with 1, the 2-or-more
                            // random modifier stat with 1, HandicapLevel3 with 1, and then the
                            // unpaired resets stat. This is the same order as the _5 case.
                            return new Challenge(
                                ChallengeAndMedalId.G63Rm_PuzzleRaceMatchVictoryUsingRandomModifierHandicappingNoResets_2,
                                ChallengeImage.BackgroundBigPlatinum02,
                                ChallengeImage.BackgroundSmallSilver02,
                                ChallengeImage.ForegroundPuzzleRace, 5650,
                                Resources.
                                    StringId.QuestMultiplayerMatchVictoryUsingRandomModifierHandicappingNoResetsPlural,
                                new ContentString(Resources.StringId.PuzzleRace),
                                new ContentString("2"),
                                new ContentString("3"), null, null,
                                ChallengeBucketId.PuzzleRaceBucket,
                                209,
                                statsGPuzzleRaceMatchVictories,
                                noEnhancer,
                                StartingValueFromStat(
                                    StatType.TotalMatchVictoriesConsecutivePuzzleRace),
                                TestStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace, 1,
                                    StatType.ConsecutiveMatchPlaysUsing2OrMoreRandomModifiers, 1,
                                    StatType.ConsecutiveMatchPlaysUsingHandicapLevel3, 1,
                                    StatType.PuzzleRaceResetsInSession));
                        }

                        // Completed form. The "2", "3", Silver02, 5650 and 209 are copied from the
                        // call above.
                        return new Challenge(
                            ChallengeAndMedalId.G63Rm_PuzzleRaceMatchVictoryUsingRandomModifierHandicappingNoResets_2,
                            ChallengeImage.BackgroundBigPlatinum02,
                            ChallengeImage.BackgroundSmallSilver02,
                            ChallengeImage.ForegroundPuzzleRace, 5650,
                            Resources.
                                StringId.QuestMultiplayerMatchVictoryUsingRandomModifierHandicappingNoResetsPlural,
                            new ContentString(Resources.StringId.PuzzleRace),
                            new ContentString("2"),
                            new ContentString("3"), null, null,
                            ChallengeBucketId.PuzzleRaceBucket,
                            209,
                            null,
                            null,
                            null,
                            null);
                    }

                // Hard-or-harder bot challenge with the RepeatedColorLock modifier and rubber
                // banding. The StringId is the RubberBanding variant of the modifier quest text,
                // the count text is "3", and the number after the bucket is 409.
                case ChallengeAndMedalId.G030Rb_PuzzleRaceMatchVictoryOverBotUsingModifier_44:
                    {
                        if (!isCompleted)
                        {
                            // TestStatAndResetStartingValueWhenQueried receives the hard-or-harder
                            // consecutive victory stat with 3, the RepeatedColorLock play stat
                            // with 1, and the rubber-banding stat with 1. It is the only call to
                            // that helper here with three pairs that does not involve random
                            // modifiers.
                            return new Challenge(
                                ChallengeAndMedalId.G030Rb_PuzzleRaceMatchVictoryOverBotUsingModifier_44,
                                ChallengeImage.BackgroundBigPlatinum02,
                                ChallengeImage.BackgroundSmallGold11,
                                ChallengeImage.ForegroundPuzzleRace, 5725,
                                Resources.
                                    StringId.
                                    QuestMultiplayerMatchVictoryOverPlayerUsingModifierRubberBanding,
                                new ContentString(Resources.StringId.PuzzleRace),
                                new ContentString("3"),
                                new ContentString(
                                    Resources.StringId.RobotHardPlural),
                                new ContentString(
                                    Resources.StringId.ConfigurationModifierRepeatedColorLock),
                                null,
                                ChallengeBucketId.PuzzleRaceBucket,
                                409,
                                statsGPuzzleRaceMatchVictories,
                                noEnhancer,
                                StartingValueFromStat(
                                    StatType
                                        .TotalMatchVictoriesOverHardBotOrHarderConsecutivePuzzleRace),
                                TestStatAndResetStartingValueWhenQueried(
                                    StatType
                                        .TotalMatchVictoriesOverHardBotOrHarderConsecutivePuzzleRace, 3,
                                    StatType.ConsecutiveMatchPlaysUsingRepeatedColorLock, 1,
                                    StatType.ConsecutiveMatchPlaysWithRubberBandingEnabled,
                                    1));
                        }

                        // Completed form of the rubber-banding RowShift-free hard-bot challenge.
                        // Gold11, 5725 and 409 must stay identical.
                        return new Challenge(
                            ChallengeAndMedalId.G030Rb_PuzzleRaceMatchVictoryOverBotUsingModifier_44,
                            ChallengeImage.BackgroundBigPlatinum02,
                            ChallengeImage.BackgroundSmallGold11,
                            ChallengeImage.ForegroundPuzzleRace, 5725,
                            Resources.
                                StringId.
                                QuestMultiplayerMatchVictoryOverPlayerUsingModifierRubberBanding,
                            new ContentString(Resources.StringId.PuzzleRace),
                            new ContentString("3"),
                            new ContentString(
                                Resources.StringId.RobotHardPlural),
                            new ContentString(
                                Resources.StringId.ConfigurationModifierRepeatedColorLock),
                            null,
                            ChallengeBucketId.PuzzleRaceBucket,
                            409,
                            null,
                            null,
                            null,
                            null);
                    }

                // Second timer challenge. The second slot shows "45", the third shows the
                // StaggeredBlockLock modifier, and the number after the bucket is 609.
                case ChallengeAndMedalId.G23_PuzzleRaceMatchVictoryUsingModifierTimer_10:
                    {
                        if (!isCompleted)
                        {
                            // The enhancer list matches the Timer_8 case except that 64 replaces
                            // 32 and the final 45 replaces 40. The final value and the displayed
                            // "45" are separate literals. TestStat pairs the consecutive victory
                            // stat and the StaggeredBlockLock play stat, each with 1.
                            return new Challenge(
                                ChallengeAndMedalId.G23_PuzzleRaceMatchVictoryUsingModifierTimer_10,
                                ChallengeImage.BackgroundBigPlatinum02,
                                ChallengeImage.BackgroundSmallPlatinum02,
                                ChallengeImage.ForegroundPuzzleRace, 5725,
                                Resources.
                                    StringId.QuestMultiplayerMatchVictoryUsingModifierTimer,
                                new ContentString(Resources.StringId.PuzzleRace),
                                new ContentString("45"),
                                new ContentString(
                                    Resources.StringId.ConfigurationModifierStaggeredBlockLock), null,
                                null,
                                ChallengeBucketId.PuzzleRaceBucket,
                                609,
                                statsGPuzzleRaceMatchVictories,
                                new ChallengeGameplayEnhancer(
                                    ChallengeGameplayEnhancerType.CountdownTimer,
                                    ModeType.PuzzleRace, -1, true, 64, 0, 0, false,
                                    PlayerType.None, false, 0, 45),
                                StartingValueFromStat(
                                    StatType.TotalMatchVictoriesConsecutivePuzzleRace),
                                TestStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace, 1,
                                    StatType.ConsecutiveMatchPlaysUsingStaggeredBlockLock, 1));
                        }

                        // Completed form. As in the other timer case, the enhancer is null here,
                        // so the countdown timer enhancer is passed only while the challenge is
                        // not completed.
                        return new Challenge(
                            ChallengeAndMedalId.G23_PuzzleRaceMatchVictoryUsingModifierTimer_10,
                            ChallengeImage.BackgroundBigPlatinum02,
                            ChallengeImage.BackgroundSmallPlatinum02,
                            ChallengeImage.ForegroundPuzzleRace, 5725,
                            Resources.
                                StringId.QuestMultiplayerMatchVictoryUsingModifierTimer,
                            new ContentString(Resources.StringId.PuzzleRace),
                            new ContentString("45"),
                            new ContentString(
                                Resources.StringId.ConfigurationModifierStaggeredBlockLock), null,
                            null,
                            ChallengeBucketId.PuzzleRaceBucket,
                            609,
                            null,
                            null,
                            null,
                            null);
                    }

                // Hard-or-harder bot challenge with the NoRepeatedColumns3 modifier. The count
                // text is "2", the small background is Platinum03, and the number after the bucket
                // is 1109.
                case ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_125:
                    {
                        if (!isCompleted)
                        {
                            // TestStatAndResetStartingValueWhenQueried receives the hard-or-harder
                            // consecutive victory stat with 2 and
                            // ConsecutiveMatchPlaysUsingNoRepeatedColumns3 with 1. The starting
                            // value reads the same victory stat.
                            return new Challenge(
                                ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_125,
                                ChallengeImage.BackgroundBigPlatinum02,
                                ChallengeImage.BackgroundSmallPlatinum03,
                                ChallengeImage.ForegroundPuzzleRace, 5725,
                                Resources.StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
                                new ContentString(Resources.StringId.PuzzleRace),
                                new ContentString("2"),
                                new ContentString(
                                    Resources.StringId.RobotHardPlural),
                                new ContentString(
                                    Resources.StringId.ConfigurationModifierNoRepeatedColumns3),
                                null,
                                ChallengeBucketId.PuzzleRaceBucket,
                                1109,
                                statsGPuzzleRaceMatchVictories,
                                noEnhancer,
                                StartingValueFromStat(
                                    StatType
                                        .TotalMatchVictoriesOverHardBotOrHarderConsecutivePuzzleRace),
                                TestStatAndResetStartingValueWhenQueried(
                                    StatType
                                        .TotalMatchVictoriesOverHardBotOrHarderConsecutivePuzzleRace, 2,
                                    StatType.ConsecutiveMatchPlaysUsingNoRepeatedColumns3, 1));
                        }

                        // Completed form of the NoRepeatedColumns3 challenge. The "2", Platinum03,
                        // 5725 and 1109 are kept as above.
                        return new Challenge(
                            ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_125,
                            ChallengeImage.BackgroundBigPlatinum02,
                            ChallengeImage.BackgroundSmallPlatinum03,
                            ChallengeImage.ForegroundPuzzleRace, 5725,
                            Resources.StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
                            new ContentString(Resources.StringId.PuzzleRace),
                            new ContentString("2"),
                            new ContentString(
                                Resources.StringId.RobotHardPlural),
                            new ContentString(
                                Resources.StringId.ConfigurationModifierNoRepeatedColumns3),
                            null,
                            ChallengeBucketId.PuzzleRaceBucket,
                            1109,
                            null,
                            null,
                            null,
                            null);
                    }
            }

            // This is reached only for identifiers without a case above, since every case returns
            // from both branches. The caller receives null, and no Challenge or ContentString is
            // created.
            return null;
        }
    }
}
