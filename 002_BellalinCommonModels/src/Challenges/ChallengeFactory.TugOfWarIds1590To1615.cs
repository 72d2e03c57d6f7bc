/*
 * Builds the Challenge for one block of Tug of War challenge ids. A switch matches the given
 * ChallengeAndMedalId and constructs a new Challenge, or returns null when no case matches. Each
 * case has two returns chosen by isCompleted. While the challenge is still open, the longer
 * constructor also receives the shared victory stat group, an enhancer, a starting-value reader
 * and a completion test built from stat/number pairs. Once it is completed, the shorter
 * constructor rebuilds the same display data without those four tracking arguments. In every case
 * the starting value and the first test pair read the same StatType, so a maintainer changing one
 * must change the other.
 */
using Bellalin.Common.Models.Resources;
using Bellalin.Common.Models.Stats;
using Bellalin.Common.Models.Games.Modes;

namespace Bellalin.Common.Models.Challenges
{
    public static partial class ChallengeFactory
    {
        /// <summary>
        /// Returns a new Challenge for a matching id, or null for any id that is not one of the 26
        /// case labels below, so callers must be ready for null. isCompleted only decides which
        /// constructor form is used. Within each case the id, the three images, the report-card
        /// number, the text id, the five content strings, the bucket and the trailing number are
        /// written twice and match between the two branches. Because nothing checks that they stay
        /// identical, edit both returns together. Each call builds fresh objects, so callers do not
        /// share instances between calls.
        /// </summary>
        private static Challenge GetChallenge35a(ChallengeAndMedalId challengeId, bool isCompleted)
        {
            // Every case returns from both of its branches, so control never falls to the next
            // label; C# would reject a case that did. An id matching no label leaves the switch
            // and reaches the final return null. Case order matters only for reading, because
            // labels are exact enum matches. Entries are grouped so that the report-card number
            // never decreases from the first case (4800) to the last (4950), and each case uses a
            // different small background image.
            switch (challengeId)
            {
                // Case _37 needs two wins over human players. The test also requires the
                // StaggeredBlockLock play stat and the HandicapLevel1or2or3 play stat. Because its
                // first test pair asks for more than one win, it uses
                // TestStatAndResetStartingValueWhenQueried. The same holds here for every case
                // whose first pair number is 2 or 3, while each case whose first pair number is 1
                // uses plain TestStat.
                case ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_37:
                    // Comparing against false picks the tracking form; when isCompleted is true
                    // the if is skipped and the display-only return after it runs. No other value
                    // is possible for a bool, so exactly one of the two returns runs per call.
                    if (isCompleted == false)
                    {
                        // Open form. After the thirteen display arguments come four more: the stat
                        // group statsHTugOfWarMatchVictories, noEnhancer, a starting value read
                        // from TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar, and the test.
                        // The test pairs are (AnyHuman wins, 2), (StaggeredBlockLock plays, 1) and
                        // (HandicapLevel1or2or3 plays, 1). The 2 in the first pair matches the
                        // count string "2" that the text shows. Changing only one of them makes
                        // the shown goal and the tested goal differ.
                        return
                            new Challenge(
                                ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_37,
                                 // UIController_Medals
                                ChallengeImage.BackgroundBigGold02,
                                 // UIController_ChallengesCompletedModifiers
                                ChallengeImage.BackgroundSmallSilver03,
                                 // UIController_ChallengesUncompleted
                                ChallengeImage.ForegroundTugOfWar,
                                 // Player's Report Card
                                4800,
                                StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingSingular,
                                 // mode
                                new ContentString(StringId.TugOfWar),
                                 // count
                                new ContentString("2"),
                                 // opponentType
                                new ContentString(StringId.PlayerHumanPlural),
                                 // modifier
                                new ContentString(StringId.ConfigurationModifierStaggeredBlockLock),
                                 // handicap
                                null,
                                ChallengeBucketId.TugOfWarBucket,                               
                                609,
                                statsHTugOfWarMatchVictories, noEnhancer, 
                                StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar),
                                TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar, 2,
                                                           StatType.ConsecutiveMatchPlaysUsingStaggeredBlockLock,1,
                                                           StatType.ConsecutiveMatchPlaysUsingHandicapLevel1or2or3, 1)
                                );
                    }
                    // Completed form. It keeps the same thirteen display arguments but passes no
                    // stat group, enhancer, starting value or test, so this method attaches no
                    // progress criteria to a finished challenge. The trailing 609 also appears in
                    // case _41, the other StaggeredBlockLock case. Across this method, each number
                    // in this trailing position goes with a single modifier name among the content
                    // strings.
                    return
                        new Challenge(
                            ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_37,
                            // UIController_Medals
                            ChallengeImage.BackgroundBigGold02,
                            // UIController_ChallengesCompletedModifiers
                            ChallengeImage.BackgroundSmallSilver03,
                            // UIController_ChallengesUncompleted
                            ChallengeImage.ForegroundTugOfWar,
                            // Player's Report Card
                            4800,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingSingular,
                            // mode
                            new ContentString(StringId.TugOfWar),
                            // count
                            new ContentString("2"),
                            // opponentType
                            new ContentString(StringId.PlayerHumanPlural),
                            // modifier
                            new ContentString(StringId.ConfigurationModifierStaggeredBlockLock),
                            // handicap
                            null,
                            ChallengeBucketId.TugOfWarBucket,                           
                            609
                            );
                // Case _32 needs one win over a human with the SecondShotPassThrough play stat. No
                // handicap stat is tested and the handicap string is null, so only two stat/number
                // pairs reach the test.
                case ChallengeAndMedalId.H031_TugOfWarMatchVictoryOverAnyHumanUsingModifier_32:
                    // Same branch split as above: the open form carries the test, and the
                    // completed form carries display data only.
                    if (isCompleted == false)
                    {
                        // The first pair number is 1, matching the count string "1", and this case
                        // calls plain TestStat. Besides this one, TestStat is used in H33 _9, H23
                        // _1 and _36, and in H531 _54, _63 and _21. All of them also ask for a
                        // count of 1 in the first pair. The starting value is read from the same
                        // AnyHuman stat that the first pair tests.
                        return
                            new Challenge(
                                ChallengeAndMedalId.H031_TugOfWarMatchVictoryOverAnyHumanUsingModifier_32,
                                 // UIController_Medals
                                ChallengeImage.BackgroundBigGold02,
                                 // UIController_ChallengesCompletedModifiers
                                ChallengeImage.BackgroundSmallSilver04,
                                 // UIController_ChallengesUncompleted
                                ChallengeImage.ForegroundTugOfWar,
                                 // Player's Report Card
                                4800,
                                StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
                                 // mode
                                new ContentString(StringId.TugOfWar),
                                 // count
                                new ContentString("1"),
                                 // opponentType
                                new ContentString(StringId.PlayerHuman),
                                 // modifier
                                new ContentString(StringId.ConfigurationModifierSecondShotPassThrough),
                                 // handicap
                                null,
                                ChallengeBucketId.TugOfWarBucket,                                
                                1009,
                                statsHTugOfWarMatchVictories, noEnhancer,
                                StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar),
                                TestStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar, 1,
                                         StatType.ConsecutiveMatchPlaysUsingSecondShotPassThrough, 1)
                                );
                    }
                    // Display-only twin of the open form above. Its 1009 trailing value matches
                    // the other SecondShotPassThrough cases, _100 and _74, and SmallSilver04 is
                    // the background used only here.
                    return
                        new Challenge(
                            ChallengeAndMedalId.H031_TugOfWarMatchVictoryOverAnyHumanUsingModifier_32,
                            // UIController_Medals
                            ChallengeImage.BackgroundBigGold02,
                            // UIController_ChallengesCompletedModifiers
                            ChallengeImage.BackgroundSmallSilver04,
                            // UIController_ChallengesUncompleted
                            ChallengeImage.ForegroundTugOfWar,
                            // Player's Report Card
                            4800,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
                            // mode
                            new ContentString(StringId.TugOfWar),
                            // count
                            new ContentString("1"),
                            // opponentType
                            new ContentString(StringId.PlayerHuman),
                            // modifier
                            new ContentString(StringId.ConfigurationModifierSecondShotPassThrough),
                            // handicap
                            null,
                            ChallengeBucketId.TugOfWarBucket,                            
                            1009
                            );
                // Case _8 needs three wins over hard-or-harder bots plus the HandicapLevel3 play
                // stat. Unlike its neighbours it tests no modifier play stat, and its trailing
                // number is -1, the only negative value in that position in this method.
                case ChallengeAndMedalId.H50_TugOfWarMatchVictoryOverBotHandicapping_8:
                    // An open challenge gets the tracking form; a completed one falls through to
                    // the shorter form.
                    if (isCompleted == false)
                    {
                        // Only two pairs are passed, so the resetting helper receives four
                        // arguments: (HardBotOrHarder wins, 3) and (HandicapLevel3 plays, 1). The
                        // 3 matches the count string "3". The starting value reads
                        // TotalMatchVictoriesOverHardBotOrHarderConsecutiveTugOfWar, the same stat
                        // the first pair checks. The text id is the Handicapping Plural form.
                        return
                            new Challenge(
                                ChallengeAndMedalId.H50_TugOfWarMatchVictoryOverBotHandicapping_8,
                                 // UIController_Medals
                                ChallengeImage.BackgroundBigGold02,
                                 // UIController_ChallengesCompletedModifiers
                                ChallengeImage.BackgroundSmallSilver06,
                                 // UIController_ChallengesUncompleted
                                ChallengeImage.ForegroundTugOfWar,
                                 // Player's Report Card
                                4800,
                                StringId.QuestMultiplayerMatchVictoryOverPlayerHandicappingPlural,
                                 // mode
                                new ContentString(StringId.TugOfWar),
                                 // count
                                new ContentString("3"),
                                 // opponentType
                                new ContentString(StringId.RobotHardPlural),
                                 // modifier
                                new ContentString("3"),
                                 // handicap
                                null,
                                ChallengeBucketId.TugOfWarBucket,
                                -1,
                                statsHTugOfWarMatchVictories, noEnhancer,
                                StartingValueFromStat(StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutiveTugOfWar),
                                TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutiveTugOfWar, 3,
                                                           StatType.ConsecutiveMatchPlaysUsingHandicapLevel3, 1)
                                );
                    }
                    // Completed twin. It keeps SmallSilver06, 4800 and the -1 trailing value, so
                    // both states of _8 show the same data.
                    return
                        new Challenge(
                            ChallengeAndMedalId.H50_TugOfWarMatchVictoryOverBotHandicapping_8,
                            // UIController_Medals
                            ChallengeImage.BackgroundBigGold02,
                            // UIController_ChallengesCompletedModifiers
                            ChallengeImage.BackgroundSmallSilver06,
                            // UIController_ChallengesUncompleted
                            ChallengeImage.ForegroundTugOfWar,
                            // Player's Report Card
                            4800,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerHandicappingPlural,
                            // mode
                            new ContentString(StringId.TugOfWar),
                            // count
                            new ContentString("3"),
                            // opponentType
                            new ContentString(StringId.RobotHardPlural),
                            // modifier
                            new ContentString("3"),
                            // handicap
                            null,
                            ChallengeBucketId.TugOfWarBucket,
                            -1
                            );
                // Case _66 needs three wins over medium-or-harder bots with the ColumnFlip play
                // stat and the HandicapLevel3 play stat. It is the first case here whose handicap
                // content string is not null.
                case ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_66:
                    // Selects the open or completed form as in the other cases.
                    if (isCompleted == false)
                    {
                        // Test pairs are (MediumBotOrHarder wins, 3), (ColumnFlip plays, 1) and
                        // (HandicapLevel3 plays, 1). The handicap string "3" and the Level3 stat
                        // go together here, as they also do in _24 and _33. The starting value
                        // comes from the MediumBotOrHarder stat, matching the first pair.
                        return
                            new Challenge(
                                ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_66,
                                 // UIController_Medals
                                ChallengeImage.BackgroundBigGold02,
                                 // UIController_ChallengesCompletedModifiers
                                ChallengeImage.BackgroundSmallSilver07,
                                 // UIController_ChallengesUncompleted
                                ChallengeImage.ForegroundTugOfWar,
                                 // Player's Report Card
                                4800,
                                StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural,
                                 // mode
                                new ContentString(StringId.TugOfWar),
                                 // count
                                new ContentString("3"),
                                 // opponentType
                                new ContentString(StringId.RobotMediumPlural),
                                 // modifier
                                new ContentString(StringId.ConfigurationModifierColumnFlip),
                                 // handicap
                                new ContentString("3"),
                                ChallengeBucketId.TugOfWarBucket,
                                909,
                                statsHTugOfWarMatchVictories, noEnhancer,
                                StartingValueFromStat(StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutiveTugOfWar),
                                TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutiveTugOfWar, 3,
                                                           StatType.ConsecutiveMatchPlaysUsingColumnFlip, 1,
                                                           StatType.ConsecutiveMatchPlaysUsingHandicapLevel3, 1)
                                );
                    }
                    // Completed twin for _66. Its trailing 909 is the value shared by the
                    // ColumnFlip cases _89 and _63.
                    return
                        new Challenge(
                            ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_66,
                            // UIController_Medals
                            ChallengeImage.BackgroundBigGold02,
                            // UIController_ChallengesCompletedModifiers
                            ChallengeImage.BackgroundSmallSilver07,
                            // UIController_ChallengesUncompleted
                            ChallengeImage.ForegroundTugOfWar,
                            // Player's Report Card
                            4800,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural,
                            // mode
                            new ContentString(StringId.TugOfWar),
                            // count
                            new ContentString("3"),
                            // opponentType
                            new ContentString(StringId.RobotMediumPlural),
                            // modifier
                            new ContentString(StringId.ConfigurationModifierColumnFlip),
                            // handicap
                            new ContentString("3"),
                            ChallengeBucketId.TugOfWarBucket,                           
                            909
                            );
                // Case H33 _9 needs one win in any Tug of War match, with no opponent-specific
                // stat. The NoRepeatedColumns3 id is in the count slot, and the opponentType,
                // modifier and handicap slots are all null. Its test also names
                // TugOfWarResetsInSession.
                case ChallengeAndMedalId.H33_TugOfWarMatchVictoryUsingModifierNoResets_9:
                    // The open form adds the tracking arguments; the completed form omits them.
                    if (isCompleted == false)
                    {
                        // TestStat gets five arguments here: two stat/number pairs and then the
                        // TugOfWarResetsInSession stat on its own, with no number after it. The
                        // starting value and the first pair both use
                        // TotalMatchVictoriesConsecutiveTugOfWar. No other case in this method
                        // passes a stat without a paired number.
                        return
                            new Challenge(
                                ChallengeAndMedalId.H33_TugOfWarMatchVictoryUsingModifierNoResets_9,
                                 // UIController_Medals
                                ChallengeImage.BackgroundBigGold02,
                                 // UIController_ChallengesCompletedModifiers
                                ChallengeImage.BackgroundSmallSilver08,
                                 // UIController_ChallengesUncompleted
                                ChallengeImage.ForegroundTugOfWar,
                                 // Player's Report Card
                                4800,
                                StringId.QuestMultiplayerMatchVictoryUsingModifierNoResets,
                                 // mode
                                 new ContentString(StringId.TugOfWar),
                                 // count
                                new ContentString(StringId.ConfigurationModifierNoRepeatedColumns3),
                                 // opponentType
                                null,
                                 // modifier
                                null,
                                 // handicap
                                null,
                                ChallengeBucketId.TugOfWarBucket,                                
                                1109,
                                statsHTugOfWarMatchVictories, 
                                noEnhancer,
                                StartingValueFromStat(StatType.TotalMatchVictoriesConsecutiveTugOfWar),
                                TestStat(StatType.TotalMatchVictoriesConsecutiveTugOfWar, 1,
                                         StatType.ConsecutiveMatchPlaysUsingNoRepeatedColumns3, 1,
                                         StatType.TugOfWarResetsInSession)
                                );
                    }
                    // Completed twin. QuestMultiplayerMatchVictoryUsingModifierNoResets is used by
                    // no other case in this method, and the trailing 1109 matches the other
                    // NoRepeatedColumns3 cases (_112, _36 and _83).
                    return
                        new Challenge(
                            ChallengeAndMedalId.H33_TugOfWarMatchVictoryUsingModifierNoResets_9,
                            // UIController_Medals
                            ChallengeImage.BackgroundBigGold02,
                            // UIController_ChallengesCompletedModifiers
                            ChallengeImage.BackgroundSmallSilver08,
                            // UIController_ChallengesUncompleted
                            ChallengeImage.ForegroundTugOfWar,
                            // Player's Report Card
                            4800,
                            StringId.QuestMultiplayerMatchVictoryUsingModifierNoResets,
                            // mode
                            new ContentString(StringId.TugOfWar),
                            // count
                            new ContentString(StringId.ConfigurationModifierNoRepeatedColumns3),
                            // opponentType
                            null,
                            // modifier
                            null,
                            // handicap
                            null,
                            ChallengeBucketId.TugOfWarBucket,                            
                            1109
                            );
                // Case _89 needs two wins over hard-or-harder bots with the ColumnFlip play stat.
                // It is the first case with report-card number 4825; the earlier cases use 4800.
                case ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_89:
                    // Same isCompleted split; only the open branch gets a test.
                    if (isCompleted == false)
                    {
                        // Test pairs are (HardBotOrHarder wins, 2) and (ColumnFlip plays, 1); the
                        // 2 matches the count string "2". Two pairs means the resetting helper is
                        // called with four arguments, like _8, H030 _9 and H030 _21.
                        return
                            new Challenge(
                                ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_89,
                                 // UIController_Medals
                                ChallengeImage.BackgroundBigGold02,
                                 // UIController_ChallengesCompletedModifiers
                                ChallengeImage.BackgroundSmallSilver10,
                                 // UIController_ChallengesUncompleted
                                ChallengeImage.ForegroundTugOfWar,
                                // Player's Report Card
                                4825,
                                StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
                                // mode
                                new ContentString(StringId.TugOfWar),
                                // count
                                new ContentString("2"),
                                // opponentType
                                new ContentString(StringId.RobotHardPlural),
                                // modifier
                                new ContentString(StringId.ConfigurationModifierColumnFlip),
                                 // handicap
                                null,
                                ChallengeBucketId.TugOfWarBucket,                                
                                909,
                                statsHTugOfWarMatchVictories, 
                                noEnhancer,
                                StartingValueFromStat(StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutiveTugOfWar),
                                TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutiveTugOfWar, 2,
                                                           StatType.ConsecutiveMatchPlaysUsingColumnFlip, 1)
                                );
                    }
                    // Completed twin of _89, keeping SmallSilver10, 4825 and 909 in step with the
                    // open form.
                    return
                        new Challenge(
                            ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_89,
                            // UIController_Medals
                            ChallengeImage.BackgroundBigGold02,
                            // UIController_ChallengesCompletedModifiers
                            ChallengeImage.BackgroundSmallSilver10,
                            // UIController_ChallengesUncompleted
                            ChallengeImage.ForegroundTugOfWar,
                            // Player's Report Card
                            4825,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
                            // mode
                            new ContentString(StringId.TugOfWar),
                            // count
                            new ContentString("2"),
                            // opponentType
                            new ContentString(StringId.RobotHardPlural),
                            // modifier
                            new ContentString(StringId.ConfigurationModifierColumnFlip),
                            // handicap
                            null,
                            ChallengeBucketId.TugOfWarBucket,                            
                            909
                            );
                // Case _100 needs three wins over medium-or-harder bots with the
                // SecondShotPassThrough play stat. The third condition is
                // ConsecutiveMatchPlaysWithRubberBandingEnabled rather than a handicap stat, and
                // the RubberBanding text id is used instead of a handicapping one.
                case ChallengeAndMedalId.H030Rb_TugOfWarMatchVictoryOverBotUsingModifier_100:
                    // Open versus completed, as in the other cases.
                    if (isCompleted == false)
                    {
                        // Test pairs are (MediumBotOrHarder wins, 3), (SecondShotPassThrough
                        // plays, 1) and (RubberBandingEnabled plays, 1). The same three-part
                        // shape, with a different modifier, appears in _15 and _112. The 3 matches
                        // the count string "3".
                        return
                            new Challenge(
                                ChallengeAndMedalId.H030Rb_TugOfWarMatchVictoryOverBotUsingModifier_100,
                                 // UIController_Medals
                                ChallengeImage.BackgroundBigGold02,
                                 // UIController_ChallengesCompletedModifiers
                                ChallengeImage.BackgroundSmallSilver11,
                                 // UIController_ChallengesUncompleted
                                ChallengeImage.ForegroundTugOfWar,
                                // Player's Report Card
                                4825,
                                StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierRubberBanding,
                                // mode
                                new ContentString(StringId.TugOfWar),
                                // count
                                new ContentString("3"),
                                // opponentType
                                new ContentString(StringId.RobotMediumPlural),
                                // modifier
                                new ContentString(StringId.ConfigurationModifierSecondShotPassThrough),
                                // handicap
                                null,
                                ChallengeBucketId.TugOfWarBucket,
                                1009,
                                statsHTugOfWarMatchVictories, noEnhancer,
                                StartingValueFromStat(StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutiveTugOfWar),
                                TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutiveTugOfWar, 3,
                                                           StatType.ConsecutiveMatchPlaysUsingSecondShotPassThrough, 1,
                                                           StatType.ConsecutiveMatchPlaysWithRubberBandingEnabled, 1)
                                );
                    }
                    // Completed twin of _100. Its SmallSilver11 image is the last Silver small
                    // background before the Gold ones begin.
                    return
                        new Challenge(
                            ChallengeAndMedalId.H030Rb_TugOfWarMatchVictoryOverBotUsingModifier_100,
                            // UIController_Medals
                            ChallengeImage.BackgroundBigGold02,
                            // UIController_ChallengesCompletedModifiers
                            ChallengeImage.BackgroundSmallSilver11,
                            // UIController_ChallengesUncompleted
                            ChallengeImage.ForegroundTugOfWar,
                            // Player's Report Card
                            4825,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierRubberBanding,
                            // mode
                            new ContentString(StringId.TugOfWar),
                            // count
                            new ContentString("3"),
                            // opponentType
                            new ContentString(StringId.RobotMediumPlural),
                            // modifier
                            new ContentString(StringId.ConfigurationModifierSecondShotPassThrough),
                            // handicap
                            null,
                            ChallengeBucketId.TugOfWarBucket,
                            1009
                            );
                // Case _15 needs three wins over humans with the Sprouts play stat and the
                // RubberBandingEnabled play stat. It is the first case with a Gold small
                // background.
                case ChallengeAndMedalId.H031Rb_TugOfWarMatchVictoryOverAnyHumanUsingModifier_15:
                    // The tracking arguments are attached only when the challenge is still open.
                    if (isCompleted == false)
                    {
                        // Test pairs are (AnyHuman wins, 3), (Sprouts plays, 1) and
                        // (RubberBandingEnabled plays, 1). The starting value reads the AnyHuman
                        // stat that the first pair checks. The trailing 509 also appears with
                        // Sprouts in _33.
                        return
                            new Challenge(
                                ChallengeAndMedalId.H031Rb_TugOfWarMatchVictoryOverAnyHumanUsingModifier_15,
                                 // UIController_Medals
                                ChallengeImage.BackgroundBigGold02,
                                 // UIController_ChallengesCompletedModifiers
                                ChallengeImage.BackgroundSmallGold01,
                                 // UIController_ChallengesUncompleted
                                ChallengeImage.ForegroundTugOfWar,
                                 // Player's Report Card
                                4825,
                                StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierRubberBanding,
                                 // mode
                                new ContentString(StringId.TugOfWar),
                                 // count
                                new ContentString("3"),
                                 // opponentType
                                new ContentString(StringId.PlayerHumanPlural),
                                 // modifier
                                new ContentString(StringId.ConfigurationModifierSprouts),
                                // handicap
                                null,
                                ChallengeBucketId.TugOfWarBucket,                               
                                509,
                                statsHTugOfWarMatchVictories, noEnhancer,
                                StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar),
                                TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar, 3,
                                                           StatType.ConsecutiveMatchPlaysUsingSprouts, 1,
                                                           StatType.ConsecutiveMatchPlaysWithRubberBandingEnabled, 1)
                                );
                    }
                    // Completed twin. It repeats the RubberBanding text id and SmallGold01 so that
                    // both states of _15 show the same content.
                    return
                        new Challenge(
                            ChallengeAndMedalId.H031Rb_TugOfWarMatchVictoryOverAnyHumanUsingModifier_15,
                            // UIController_Medals
                            ChallengeImage.BackgroundBigGold02,
                            // UIController_ChallengesCompletedModifiers
                            ChallengeImage.BackgroundSmallGold01,
                            // UIController_ChallengesUncompleted
                            ChallengeImage.ForegroundTugOfWar,
                            // Player's Report Card
                            4825,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierRubberBanding,
                            // mode
                            new ContentString(StringId.TugOfWar),
                            // count
                            new ContentString("3"),
                            // opponentType
                            new ContentString(StringId.PlayerHumanPlural),
                            // modifier
                            new ContentString(StringId.ConfigurationModifierSprouts),
                            // handicap
                            null,
                            ChallengeBucketId.TugOfWarBucket,                            
                            509
                            );
                // Case _74 needs three wins over hard-or-harder bots with the
                // SecondShotPassThrough play stat and the HandicapLevel1or2or3 play stat. The
                // handicap string is null and the text id is the Handicapping Singular form.
                // Report-card number 4850 starts here.
                case ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_74:
                    // Same branch rule as the other cases.
                    if (isCompleted == false)
                    {
                        // Test pairs are (HardBotOrHarder wins, 3), (SecondShotPassThrough plays,
                        // 1) and (HandicapLevel1or2or3 plays, 1). The 3 matches the count string
                        // "3". The starting value is read from the HardBotOrHarder stat.
                        return
                            new Challenge(
                                ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_74,
                                 // UIController_Medals
                                ChallengeImage.BackgroundBigGold02,
                                 // UIController_ChallengesCompletedModifiers
                                ChallengeImage.BackgroundSmallGold02,
                                 // UIController_ChallengesUncompleted
                                ChallengeImage.ForegroundTugOfWar,
                                // Player's Report Card
                                4850,
                                StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingSingular,
                                // mode
                                new ContentString(StringId.TugOfWar),
                                // count
                                new ContentString("3"),
                                // opponentType
                                new ContentString(StringId.RobotHardPlural),
                                // modifier
                                new ContentString(StringId.ConfigurationModifierSecondShotPassThrough),
                                // handicap
                                null,
                                ChallengeBucketId.TugOfWarBucket,
                                1009,
                                statsHTugOfWarMatchVictories, noEnhancer,
                                StartingValueFromStat(StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutiveTugOfWar),
                                TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutiveTugOfWar, 3,
                                                         StatType.ConsecutiveMatchPlaysUsingSecondShotPassThrough, 1,
                                                         StatType.ConsecutiveMatchPlaysUsingHandicapLevel1or2or3, 1)
                                );
                    }
                    // Completed twin of _74, repeating SmallGold02, 4850 and 1009.
                    return
                        new Challenge(
                            ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_74,
                            // UIController_Medals
                            ChallengeImage.BackgroundBigGold02,
                            // UIController_ChallengesCompletedModifiers
                            ChallengeImage.BackgroundSmallGold02,
                            // UIController_ChallengesUncompleted
                            ChallengeImage.ForegroundTugOfWar,
                            // Player's Report Card
                            4850,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingSingular,
                            // mode
                            new ContentString(StringId.TugOfWar),
                            // count
                            new ContentString("3"),
                            // opponentType
                            new ContentString(StringId.RobotHardPlural),
                            // modifier
                            new ContentString(StringId.ConfigurationModifierSecondShotPassThrough),
                            // handicap
                            null,
                            ChallengeBucketId.TugOfWarBucket,
                            1009
                            );
                // Case H23 _1 is the only case in this method that passes a real
                // ChallengeGameplayEnhancer instead of noEnhancer. The enhancer is of type
                // CountdownTimer for ModeType.TugOfWar. The test needs one win with the Wildcards
                // play stat.
                case ChallengeAndMedalId.H23_TugOfWarMatchVictoryUsingModifierTimer_1:
                    // Only the open form builds the enhancer; a completed challenge is built
                    // without one.
                    if (isCompleted == false)
                    {
                        // The enhancer's twelve arguments are positional and unnamed here, so keep
                        // their order exactly: CountdownTimer, ModeType.TugOfWar, -1, true, 1, 0,
                        // 0, false, PlayerType.None, false, 0, 35. Its last value 35 equals the
                        // count string "35", so change both together. The test pairs are
                        // (TotalMatchVictoriesConsecutiveTugOfWar, 1) and (Wildcards plays, 1),
                        // and TestStat is used because the first pair number is 1.
                        return
                            new Challenge(
                                ChallengeAndMedalId.H23_TugOfWarMatchVictoryUsingModifierTimer_1,
                                 // UIController_Medals
                                ChallengeImage.BackgroundBigGold02,
                                 // UIController_ChallengesCompletedModifiers
                                ChallengeImage.BackgroundSmallGold04,
                                 // UIController_ChallengesUncompleted
                                ChallengeImage.ForegroundTugOfWar,
                                // Player's Report Card
                                4850,
                                StringId.QuestMultiplayerMatchVictoryUsingModifierTimer,
                                // mode
                                 new ContentString(StringId.TugOfWar),
                                 // count
                                new ContentString("35"),
                                 // opponentType
                                new ContentString(StringId.ConfigurationModifierWildcards),
                                 // modifier
                                null,
                                 // handicap
                                null,
                                ChallengeBucketId.TugOfWarBucket,
                                309,
                                statsHTugOfWarMatchVictories, 
                                new ChallengeGameplayEnhancer(
                                        ChallengeGameplayEnhancerType.CountdownTimer,
                                        ModeType.TugOfWar, 
                                        -1, 
                                        true,
                                        1, 
                                        0, 
                                        0, 
                                        false, 
                                        Players.PlayerType.None,
                                        false,
                                        0,
                                        35
                                        ),
                                StartingValueFromStat(StatType.TotalMatchVictoriesConsecutiveTugOfWar),
                                TestStat(StatType.TotalMatchVictoriesConsecutiveTugOfWar, 1,
                                          StatType.ConsecutiveMatchPlaysUsingWildcards, 1)
                                );
                    }
                    // Completed twin of H23 _1. It omits the enhancer together with the test, so
                    // the countdown enhancer exists only on the open Challenge built above.
                    // Trailing 309 goes with Wildcards here and in the other Wildcards cases (_13,
                    // _16 and H030 _21).
                    return
                        new Challenge(
                            ChallengeAndMedalId.H23_TugOfWarMatchVictoryUsingModifierTimer_1,
                            // UIController_Medals
                            ChallengeImage.BackgroundBigGold02,
                            // UIController_ChallengesCompletedModifiers
                            ChallengeImage.BackgroundSmallGold04,
                            // UIController_ChallengesUncompleted
                            ChallengeImage.ForegroundTugOfWar,
                            // Player's Report Card
                            4850,
                            StringId.QuestMultiplayerMatchVictoryUsingModifierTimer,
                            // mode
                             new ContentString(StringId.TugOfWar),
                             // count
                            new ContentString("35"),
                             // opponentType
                            new ContentString(StringId.ConfigurationModifierWildcards),
                             // modifier
                            null,
                             // handicap
                            null,
                            ChallengeBucketId.TugOfWarBucket,
                            309
                            );
                // Case _112 needs three wins over medium-or-harder bots with the
                // NoRepeatedColumns3 play stat and the RubberBandingEnabled play stat, using the
                // RubberBanding text id.
                case ChallengeAndMedalId.H030Rb_TugOfWarMatchVictoryOverBotUsingModifier_112:
                    // Open form first, completed form after.
                    if (isCompleted == false)
                    {
                        // Test pairs are (MediumBotOrHarder wins, 3), (NoRepeatedColumns3 plays,
                        // 1) and (RubberBandingEnabled plays, 1). The starting value comes from
                        // the MediumBotOrHarder stat. The shape matches _100 and _15; only the
                        // modifier stat and modifier string change.
                        return
                            new Challenge(
                                ChallengeAndMedalId.H030Rb_TugOfWarMatchVictoryOverBotUsingModifier_112,
                                 // UIController_Medals
                                ChallengeImage.BackgroundBigGold02,
                                 // UIController_ChallengesCompletedModifiers
                                ChallengeImage.BackgroundSmallGold05,
                                 // UIController_ChallengesUncompleted
                                ChallengeImage.ForegroundTugOfWar,
                                // Player's Report Card
                                4850,
                                StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierRubberBanding,
                                // mode
                                new ContentString(StringId.TugOfWar),
                                // count
                                new ContentString("3"),
                                // opponentType
                                new ContentString(StringId.RobotMediumPlural),
                                // modifier
                                new ContentString(StringId.ConfigurationModifierNoRepeatedColumns3),
                                 // handicap
                                null,
                                ChallengeBucketId.TugOfWarBucket,
                                1109,
                                statsHTugOfWarMatchVictories, noEnhancer,
                                StartingValueFromStat(StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutiveTugOfWar),
                                TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutiveTugOfWar, 3,
                                                           StatType.ConsecutiveMatchPlaysUsingNoRepeatedColumns3, 1,
                                                           StatType.ConsecutiveMatchPlaysWithRubberBandingEnabled, 1)
                                );
                    }
                    // Completed twin of _112, repeating SmallGold05, 4850 and 1109.
                    return
                        new Challenge(
                            ChallengeAndMedalId.H030Rb_TugOfWarMatchVictoryOverBotUsingModifier_112,
                            // UIController_Medals
                            ChallengeImage.BackgroundBigGold02,
                            // UIController_ChallengesCompletedModifiers
                            ChallengeImage.BackgroundSmallGold05,
                            // UIController_ChallengesUncompleted
                            ChallengeImage.ForegroundTugOfWar,
                            // Player's Report Card
                            4850,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierRubberBanding,
                            // mode
                            new ContentString(StringId.TugOfWar),
                            // count
                            new ContentString("3"),
                            // opponentType
                            new ContentString(StringId.RobotMediumPlural),
                            // modifier
                            new ContentString(StringId.ConfigurationModifierNoRepeatedColumns3),
                            // handicap
                            null,
                            ChallengeBucketId.TugOfWarBucket,
                            1109
                            );
                // Case _36 needs one win over a human with the NoRepeatedColumns3 play stat. No
                // handicap is tested, and the text id has no handicapping part.
                case ChallengeAndMedalId.H031_TugOfWarMatchVictoryOverAnyHumanUsingModifier_36:
                    // Same open and completed split as above.
                    if (isCompleted == false)
                    {
                        // Test pairs are (AnyHuman wins, 1) and (NoRepeatedColumns3 plays, 1),
                        // passed to plain TestStat. The count string "1" matches the first pair,
                        // and the opponent string is the singular PlayerHuman.
                        return
                            new Challenge(
                                ChallengeAndMedalId.H031_TugOfWarMatchVictoryOverAnyHumanUsingModifier_36,
                                 // UIController_Medals
                                ChallengeImage.BackgroundBigGold02,
                                 // UIController_ChallengesCompletedModifiers
                                ChallengeImage.BackgroundSmallGold06,
                                 // UIController_ChallengesUncompleted
                                ChallengeImage.ForegroundTugOfWar,
                                // Player's Report Card
                                4850,
                                StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
                                // mode
                                new ContentString(StringId.TugOfWar),
                                // count
                                new ContentString("1"),
                                // opponentType
                                new ContentString(StringId.PlayerHuman),
                                // modifier
                                new ContentString(StringId.ConfigurationModifierNoRepeatedColumns3),
                                // handicap
                                null,
                                ChallengeBucketId.TugOfWarBucket,
                                1109,
                                statsHTugOfWarMatchVictories, noEnhancer,
                                StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar),
                                TestStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar, 1,
                                         StatType.ConsecutiveMatchPlaysUsingNoRepeatedColumns3, 1)
                                );
                    }
                    // Completed twin of _36. Its SmallGold06 image and 1109 trailing value must
                    // stay equal to those in the open form above.
                    return
                        new Challenge(
                            ChallengeAndMedalId.H031_TugOfWarMatchVictoryOverAnyHumanUsingModifier_36,
                            // UIController_Medals
                            ChallengeImage.BackgroundBigGold02,
                            // UIController_ChallengesCompletedModifiers
                            ChallengeImage.BackgroundSmallGold06,
                            // UIController_ChallengesUncompleted
                            ChallengeImage.ForegroundTugOfWar,
                            // Player's Report Card
                            4850,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
                            // mode
                            new ContentString(StringId.TugOfWar),
                            // count
                            new ContentString("1"),
                            // opponentType
                            new ContentString(StringId.PlayerHuman),
                            // modifier
                            new ContentString(StringId.ConfigurationModifierNoRepeatedColumns3),
                            // handicap
                            null,
                            ChallengeBucketId.TugOfWarBucket,
                            1109
                            );
                // Case _46 needs two wins over humans with the RowShift play stat and the
                // HandicapLevel1or2or3 play stat. It is the only RowShift case in this method.
                case ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_46:
                    // Chooses the constructor form by completion state.
                    if (isCompleted == false)
                    {
                        // Test pairs are (AnyHuman wins, 2), (RowShift plays, 1) and
                        // (HandicapLevel1or2or3 plays, 1). The 2 matches the count string "2".
                        // Because it is above 1, the resetting helper is used, as in _37, which
                        // has the same pattern with StaggeredBlockLock.
                        return
                            new Challenge(
                                ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_46,
                                 // UIController_Medals
                                ChallengeImage.BackgroundBigGold02,
                                 // UIController_ChallengesCompletedModifiers
                                ChallengeImage.BackgroundSmallGold08,
                                 // UIController_ChallengesUncompleted
                                ChallengeImage.ForegroundTugOfWar,
                                // Player's Report Card
                                4850,
                                StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingSingular,
                                // mode
                                new ContentString(StringId.TugOfWar),
                                // count
                                new ContentString("2"),
                                // opponentType
                                new ContentString(StringId.PlayerHumanPlural),
                                // modifier
                                new ContentString(StringId.ConfigurationModifierRowShift),
                                // handicap
                                null,
                                ChallengeBucketId.TugOfWarBucket,
                                709,
                                statsHTugOfWarMatchVictories, noEnhancer,
                                StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar),
                                TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar, 2,
                                                           StatType.ConsecutiveMatchPlaysUsingRowShift, 1,
                                                           StatType.ConsecutiveMatchPlaysUsingHandicapLevel1or2or3, 1)
                                );
                    }
                    // Completed twin of _46. Its trailing 709 appears nowhere else in this method.
                    return
                        new Challenge(
                            ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_46,
                            // UIController_Medals
                            ChallengeImage.BackgroundBigGold02,
                            // UIController_ChallengesCompletedModifiers
                            ChallengeImage.BackgroundSmallGold08,
                            // UIController_ChallengesUncompleted
                            ChallengeImage.ForegroundTugOfWar,
                            // Player's Report Card
                            4850,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingSingular,
                            // mode
                            new ContentString(StringId.TugOfWar),
                            // count
                            new ContentString("2"),
                            // opponentType
                            new ContentString(StringId.PlayerHumanPlural),
                            // modifier
                            new ContentString(StringId.ConfigurationModifierRowShift),
                            // handicap
                            null,
                            ChallengeBucketId.TugOfWarBucket,
                            709
                            );
                // Case _83 needs three wins over hard-or-harder bots with the NoRepeatedColumns3
                // play stat and the HandicapLevel1or2or3 play stat. It is the first case with
                // report-card number 4875.
                case ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_83:
                    // The open form carries tracking arguments; the completed form does not.
                    if (isCompleted == false)
                    {
                        // Test pairs are (HardBotOrHarder wins, 3), (NoRepeatedColumns3 plays, 1)
                        // and (HandicapLevel1or2or3 plays, 1). The starting value is read from the
                        // same HardBotOrHarder stat. The handicap string is null, like the other
                        // HandicapLevel1or2or3 cases here.
                        return
                            new Challenge(
                                ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_83,
                                 // UIController_Medals
                                ChallengeImage.BackgroundBigGold02,
                                 // UIController_ChallengesCompletedModifiers
                                ChallengeImage.BackgroundSmallGold09,
                                 // UIController_ChallengesUncompleted
                                ChallengeImage.ForegroundTugOfWar,
                                // Player's Report Card
                                4875,
                                StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingSingular,
                                // mode
                                new ContentString(StringId.TugOfWar),
                                // count
                                new ContentString("3"),
                                // opponentType
                                new ContentString(StringId.RobotHardPlural),
                                // modifier
                                new ContentString(StringId.ConfigurationModifierNoRepeatedColumns3),
                                // handicap
                                null,
                                ChallengeBucketId.TugOfWarBucket,
                                1109,
                                statsHTugOfWarMatchVictories, noEnhancer,
                                StartingValueFromStat(StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutiveTugOfWar),
                                TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutiveTugOfWar, 3,
                                                           StatType.ConsecutiveMatchPlaysUsingNoRepeatedColumns3, 1,
                                                           StatType.ConsecutiveMatchPlaysUsingHandicapLevel1or2or3, 1)
                                );
                    }
                    // Completed twin of _83, repeating SmallGold09, 4875 and 1109.
                    return
                        new Challenge(
                            ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_83,
                            // UIController_Medals
                            ChallengeImage.BackgroundBigGold02,
                            // UIController_ChallengesCompletedModifiers
                            ChallengeImage.BackgroundSmallGold09,
                            // UIController_ChallengesUncompleted
                            ChallengeImage.ForegroundTugOfWar,
                            // Player's Report Card
                            4875,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingSingular,
                            // mode
                            new ContentString(StringId.TugOfWar),
                            // count
                            new ContentString("3"),
                            // opponentType
                            new ContentString(StringId.RobotHardPlural),
                            // modifier
                            new ContentString(StringId.ConfigurationModifierNoRepeatedColumns3),
                            // handicap
                            null,
                            ChallengeBucketId.TugOfWarBucket,
                            1109
                            );
                // Case _54 needs one win over a human with the DoubleShot play stat and the
                // HandicapLevel1or2or3 play stat. It is the only DoubleShot case in this method.
                case ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_54:
                    // Same branch rule as the other cases.
                    if (isCompleted == false)
                    {
                        // Plain TestStat is given three pairs (six arguments): (AnyHuman wins, 1),
                        // (DoubleShot plays, 1) and (HandicapLevel1or2or3 plays, 1). It uses the
                        // non-resetting helper because the first pair number is 1. The same
                        // six-argument form appears in _63 and H531 _21.
                        return
                            new Challenge(
                                ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_54,
                                 // UIController_Medals
                                ChallengeImage.BackgroundBigGold02,
                                 // UIController_ChallengesCompletedModifiers
                                ChallengeImage.BackgroundSmallGold10,
                                 // UIController_ChallengesUncompleted
                                ChallengeImage.ForegroundTugOfWar,
                                // Player's Report Card
                                4875,
                                StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingSingular,
                                // mode
                                new ContentString(StringId.TugOfWar),
                                // count
                                new ContentString("1"),
                                // opponentType
                                new ContentString(StringId.PlayerHuman),
                                // modifier
                                new ContentString(StringId.ConfigurationModifierDoubleShot),
                                // handicap
                                null,
                                ChallengeBucketId.TugOfWarBucket,
                                809,
                                statsHTugOfWarMatchVictories, noEnhancer,
                                StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar),
                                TestStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar, 1,
                                         StatType.ConsecutiveMatchPlaysUsingDoubleShot, 1,
                                         StatType.ConsecutiveMatchPlaysUsingHandicapLevel1or2or3, 1)
                                );
                    }
                    // Completed twin of _54. Its trailing 809 appears only in this case.
                    return
                        new Challenge(
                            ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_54,
                            // UIController_Medals
                            ChallengeImage.BackgroundBigGold02,
                            // UIController_ChallengesCompletedModifiers
                            ChallengeImage.BackgroundSmallGold10,
                            // UIController_ChallengesUncompleted
                            ChallengeImage.ForegroundTugOfWar,
                            // Player's Report Card
                            4875,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingSingular,
                            // mode
                            new ContentString(StringId.TugOfWar),
                            // count
                            new ContentString("1"),
                            // opponentType
                            new ContentString(StringId.PlayerHuman),
                            // modifier
                            new ContentString(StringId.ConfigurationModifierDoubleShot),
                            // handicap
                            null,
                            ChallengeBucketId.TugOfWarBucket,
                            809
                            );
                // Case _63 needs one win over a human with the ColumnFlip play stat and the
                // HandicapLevel1or2or3 play stat. It is the first case with a Platinum small
                // background and report-card number 4900.
                case ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_63:
                    // Open or completed, as in every case here.
                    if (isCompleted == false)
                    {
                        // Test pairs are (AnyHuman wins, 1), (ColumnFlip plays, 1) and
                        // (HandicapLevel1or2or3 plays, 1), passed to plain TestStat. The starting
                        // value reads the AnyHuman stat, and the count string "1" matches the
                        // first pair.
                        return
                            new Challenge(
                                ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_63,
                                 // UIController_Medals
                                ChallengeImage.BackgroundBigGold02,
                                 // UIController_ChallengesCompletedModifiers
                                ChallengeImage.BackgroundSmallPlatinum01,
                                 // UIController_ChallengesUncompleted
                                ChallengeImage.ForegroundTugOfWar,
                                // Player's Report Card
                                4900,
                                StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingSingular,
                                // mode
                                new ContentString(StringId.TugOfWar),
                                // count
                                new ContentString("1"),
                                // opponentType
                                new ContentString(StringId.PlayerHuman),
                                // modifier
                                new ContentString(StringId.ConfigurationModifierColumnFlip),
                                // handicap
                                null,
                                ChallengeBucketId.TugOfWarBucket,
                                909,
                                statsHTugOfWarMatchVictories, noEnhancer,
                                StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar),
                                TestStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar, 1,
                                         StatType.ConsecutiveMatchPlaysUsingColumnFlip, 1,
                                         StatType.ConsecutiveMatchPlaysUsingHandicapLevel1or2or3, 1)
                                );
                    }
                    // Completed twin of _63, repeating SmallPlatinum01, 4900 and 909.
                    return
                        new Challenge(
                            ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_63,
                            // UIController_Medals
                            ChallengeImage.BackgroundBigGold02,
                            // UIController_ChallengesCompletedModifiers
                            ChallengeImage.BackgroundSmallPlatinum01,
                            // UIController_ChallengesUncompleted
                            ChallengeImage.ForegroundTugOfWar,
                            // Player's Report Card
                            4900,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingSingular,
                            // mode
                            new ContentString(StringId.TugOfWar),
                            // count
                            new ContentString("1"),
                            // opponentType
                            new ContentString(StringId.PlayerHuman),
                            // modifier
                            new ContentString(StringId.ConfigurationModifierColumnFlip),
                            // handicap
                            null,
                            ChallengeBucketId.TugOfWarBucket,
                            909
                            );
                // Case _7 needs three wins over nightmare bots with the FloatingBlockers play stat
                // and the HandicapLevel2or3 play stat. The handicap content string is "2".
                case ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_7:
                    // The tracking form is used only for an open challenge.
                    if (isCompleted == false)
                    {
                        // Test pairs are (NightmareBot wins, 3), (FloatingBlockers plays, 1) and
                        // (HandicapLevel2or3 plays, 1). The starting value comes from
                        // TotalMatchVictoriesOverNightmareBotConsecutiveTugOfWar. Handicap string
                        // "2" with the Level2or3 stat is the pairing also used in _4, _13, _16 and
                        // H531 _21.
                        return
                            new Challenge(
                                ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_7,
                                 // UIController_Medals
                                ChallengeImage.BackgroundBigGold02,
                                 // UIController_ChallengesCompletedModifiers
                                ChallengeImage.BackgroundSmallPlatinum02,
                                 // UIController_ChallengesUncompleted
                                ChallengeImage.ForegroundTugOfWar,
                                // Player's Report Card
                                4900,
                                StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural,
                                // mode
                                new ContentString(StringId.TugOfWar),
                                // count
                                new ContentString("3"),
                                // opponentType
                                new ContentString(StringId.RobotNightmarePlural),
                                // modifier
                                new ContentString(StringId.ConfigurationModifierTogglingBlockers),
                                // handicap
                                new ContentString("2"),
                                ChallengeBucketId.TugOfWarBucket,
                                209,
                                statsHTugOfWarMatchVictories, noEnhancer,
                                StartingValueFromStat(StatType.TotalMatchVictoriesOverNightmareBotConsecutiveTugOfWar),
                                TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverNightmareBotConsecutiveTugOfWar, 3,
                                                           StatType.ConsecutiveMatchPlaysUsingFloatingBlockers, 1,
                                                           StatType.ConsecutiveMatchPlaysUsingHandicapLevel2or3, 1)
                                );
                    }
                    // Completed twin of _7. Its trailing 209 is the value shared by the other
                    // TogglingBlockers cases, _4 and H030 _9.
                    return
                        new Challenge(
                            ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_7,
                            // UIController_Medals
                            ChallengeImage.BackgroundBigGold02,
                            // UIController_ChallengesCompletedModifiers
                            ChallengeImage.BackgroundSmallPlatinum02,
                            // UIController_ChallengesUncompleted
                            ChallengeImage.ForegroundTugOfWar,
                            // Player's Report Card
                            4900,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural,
                            // mode
                            new ContentString(StringId.TugOfWar),
                            // count
                            new ContentString("3"),
                            // opponentType
                            new ContentString(StringId.RobotNightmarePlural),
                            // modifier
                            new ContentString(StringId.ConfigurationModifierTogglingBlockers),
                            // handicap
                            new ContentString("2"),
                            ChallengeBucketId.TugOfWarBucket,
                            209
                            );
                // Case _4 needs two wins over humans with the FloatingBlockers play stat and the
                // HandicapLevel2or3 play stat. The handicap string is "2" and the text id is the
                // Handicapping Plural form.
                case ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_4:
                    // Same isCompleted split.
                    if (isCompleted == false)
                    {
                        // Test pairs are (AnyHuman wins, 2), (FloatingBlockers plays, 1) and
                        // (HandicapLevel2or3 plays, 1). The 2 matches the count string "2", so the
                        // resetting helper is used. This is the same structure as _7, with the
                        // opponent stat and count changed.
                        return
                            new Challenge(
                                ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_4,
                                 // UIController_Medals
                                ChallengeImage.BackgroundBigGold02,
                                 // UIController_ChallengesCompletedModifiers
                                ChallengeImage.BackgroundSmallPlatinum03,
                                 // UIController_ChallengesUncompleted
                                ChallengeImage.ForegroundTugOfWar,
                                // Player's Report Card
                                4900,
                                StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural,
                                // mode
                                new ContentString(StringId.TugOfWar),
                                // count
                                new ContentString("2"),
                                // opponentType
                                new ContentString(StringId.PlayerHumanPlural),
                                // modifier
                                new ContentString(StringId.ConfigurationModifierTogglingBlockers),
                                // handicap
                                new ContentString("2"),
                                ChallengeBucketId.TugOfWarBucket,
                                209,
                                statsHTugOfWarMatchVictories, noEnhancer,
                                StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar),
                                TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar, 2,
                                                           StatType.ConsecutiveMatchPlaysUsingFloatingBlockers, 1,
                                                           StatType.ConsecutiveMatchPlaysUsingHandicapLevel2or3, 1)
                                );
                    }
                    // Completed twin of _4, repeating SmallPlatinum03, 4900 and 209.
                    return
                        new Challenge(
                            ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_4,
                            // UIController_Medals
                            ChallengeImage.BackgroundBigGold02,
                            // UIController_ChallengesCompletedModifiers
                            ChallengeImage.BackgroundSmallPlatinum03,
                            // UIController_ChallengesUncompleted
                            ChallengeImage.ForegroundTugOfWar,
                            // Player's Report Card
                            4900,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural,
                            // mode
                            new ContentString(StringId.TugOfWar),
                            // count
                            new ContentString("2"),
                            // opponentType
                            new ContentString(StringId.PlayerHumanPlural),
                            // modifier
                            new ContentString(StringId.ConfigurationModifierTogglingBlockers),
                            // handicap
                            new ContentString("2"),
                            ChallengeBucketId.TugOfWarBucket,
                            209
                            );
                // Case _13 needs two wins over humans with the Wildcards play stat and the
                // HandicapLevel2or3 play stat. The handicap string is "2".
                case ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_13:
                    // Chooses between the tracking form and the display-only form.
                    if (isCompleted == false)
                    {
                        // Test pairs are (AnyHuman wins, 2), (Wildcards plays, 1) and
                        // (HandicapLevel2or3 plays, 1). The starting value reads the AnyHuman
                        // stat. The trailing 309 matches the other Wildcards cases.
                        return
                            new Challenge(
                                ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_13,
                                 // UIController_Medals
                                ChallengeImage.BackgroundBigGold02,
                                 // UIController_ChallengesCompletedModifiers
                                ChallengeImage.BackgroundSmallPlatinum04,
                                 // UIController_ChallengesUncompleted
                                ChallengeImage.ForegroundTugOfWar,
                                // Player's Report Card
                                4900,
                                StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural,
                                // mode
                                new ContentString(StringId.TugOfWar),
                                // count
                                new ContentString("2"),
                                // opponentType
                                new ContentString(StringId.PlayerHumanPlural),
                                // modifier
                                new ContentString(StringId.ConfigurationModifierWildcards),
                                // handicap
                                new ContentString("2"),
                                ChallengeBucketId.TugOfWarBucket,
                                309,
                                statsHTugOfWarMatchVictories, noEnhancer,
                                StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar),
                                TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar, 2,
                                                           StatType.ConsecutiveMatchPlaysUsingWildcards, 1,
                                                           StatType.ConsecutiveMatchPlaysUsingHandicapLevel2or3, 1)
                                );
                    }
                    // Completed twin of _13. Its SmallPlatinum04 image must match the open form
                    // above.
                    return
                        new Challenge(
                            ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_13,
                            // UIController_Medals
                            ChallengeImage.BackgroundBigGold02,
                            // UIController_ChallengesCompletedModifiers
                            ChallengeImage.BackgroundSmallPlatinum04,
                            // UIController_ChallengesUncompleted
                            ChallengeImage.ForegroundTugOfWar,
                            // Player's Report Card
                            4900,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural,
                            // mode
                            new ContentString(StringId.TugOfWar),
                            // count
                            new ContentString("2"),
                            // opponentType
                            new ContentString(StringId.PlayerHumanPlural),
                            // modifier
                            new ContentString(StringId.ConfigurationModifierWildcards),
                            // handicap
                            new ContentString("2"),
                            ChallengeBucketId.TugOfWarBucket,
                            309
                            );
                // Case _16 needs three wins over nightmare bots with the Wildcards play stat and
                // the HandicapLevel2or3 play stat. The handicap string is "2".
                case ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_16:
                    // Open form first; completed form below.
                    if (isCompleted == false)
                    {
                        // Test pairs are (NightmareBot wins, 3), (Wildcards plays, 1) and
                        // (HandicapLevel2or3 plays, 1). The 3 matches the count string "3". The
                        // starting value comes from the NightmareBot stat that the first pair
                        // tests.
                        return
                            new Challenge(
                                ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_16,
                                 // UIController_Medals
                                ChallengeImage.BackgroundBigGold02,
                                 // UIController_ChallengesCompletedModifiers
                                ChallengeImage.BackgroundSmallPlatinum06,
                                 // UIController_ChallengesUncompleted
                                ChallengeImage.ForegroundTugOfWar,
                                // Player's Report Card
                                4900,
                                StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural,
                                // mode
                                new ContentString(StringId.TugOfWar),
                                // count
                                new ContentString("3"),
                                // opponentType
                                new ContentString(StringId.RobotNightmarePlural),
                                // modifier
                                new ContentString(StringId.ConfigurationModifierWildcards),
                                // handicap
                                new ContentString("2"),
                                ChallengeBucketId.TugOfWarBucket,
                                309,
                                statsHTugOfWarMatchVictories, noEnhancer,
                                StartingValueFromStat(StatType.TotalMatchVictoriesOverNightmareBotConsecutiveTugOfWar),
                                TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverNightmareBotConsecutiveTugOfWar, 3,
                                                           StatType.ConsecutiveMatchPlaysUsingWildcards, 1,
                                                           StatType.ConsecutiveMatchPlaysUsingHandicapLevel2or3, 1)
                                );
                    }
                    // Completed twin of _16, repeating SmallPlatinum06, 4900 and 309.
                    return
                        new Challenge(
                            ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_16,
                            // UIController_Medals
                            ChallengeImage.BackgroundBigGold02,
                            // UIController_ChallengesCompletedModifiers
                            ChallengeImage.BackgroundSmallPlatinum06,
                            // UIController_ChallengesUncompleted
                            ChallengeImage.ForegroundTugOfWar,
                            // Player's Report Card
                            4900,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural,
                            // mode
                            new ContentString(StringId.TugOfWar),
                            // count
                            new ContentString("3"),
                            // opponentType
                            new ContentString(StringId.RobotNightmarePlural),
                            // modifier
                            new ContentString(StringId.ConfigurationModifierWildcards),
                            // handicap
                            new ContentString("2"),
                            ChallengeBucketId.TugOfWarBucket,
                            309
                            );
                // Case _24 needs three wins over hard-or-harder bots with the RepeatedColorLock
                // play stat and the HandicapLevel3 play stat. The handicap string is "3".
                case ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_24:
                    // Same branch rule as the other cases.
                    if (isCompleted == false)
                    {
                        // Test pairs are (HardBotOrHarder wins, 3), (RepeatedColorLock plays, 1)
                        // and (HandicapLevel3 plays, 1). The trailing 409 also appears with
                        // RepeatedColorLock in H531 _21.
                        return
                            new Challenge(
                                ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_24,
                                 // UIController_Medals
                                ChallengeImage.BackgroundBigGold02,
                                 // UIController_ChallengesCompletedModifiers
                                ChallengeImage.BackgroundSmallPlatinum07,
                                 // UIController_ChallengesUncompleted
                                ChallengeImage.ForegroundTugOfWar,
                                // Player's Report Card
                                4900,
                                StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural,
                                // mode
                                new ContentString(StringId.TugOfWar),
                                // count
                                new ContentString("3"),
                                // opponentType
                                new ContentString(StringId.RobotHardPlural),
                                // modifier
                                new ContentString(StringId.ConfigurationModifierRepeatedColorLock),
                                // handicap
                                new ContentString("3"),
                                ChallengeBucketId.TugOfWarBucket,
                                409,
                                statsHTugOfWarMatchVictories, noEnhancer,
                                StartingValueFromStat(StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutiveTugOfWar),
                                TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutiveTugOfWar, 3,
                                                         StatType.ConsecutiveMatchPlaysUsingRepeatedColorLock, 1,
                                                         StatType.ConsecutiveMatchPlaysUsingHandicapLevel3, 1)
                                );
                    }
                    // Completed twin of _24, repeating SmallPlatinum07 and 409.
                    return
                        new Challenge(
                            ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_24,
                            // UIController_Medals
                            ChallengeImage.BackgroundBigGold02,
                            // UIController_ChallengesCompletedModifiers
                            ChallengeImage.BackgroundSmallPlatinum07,
                            // UIController_ChallengesUncompleted
                            ChallengeImage.ForegroundTugOfWar,
                            // Player's Report Card
                            4900,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural,
                            // mode
                            new ContentString(StringId.TugOfWar),
                            // count
                            new ContentString("3"),
                            // opponentType
                            new ContentString(StringId.RobotHardPlural),
                            // modifier
                            new ContentString(StringId.ConfigurationModifierRepeatedColorLock),
                            // handicap
                            new ContentString("3"),
                            ChallengeBucketId.TugOfWarBucket,
                            409
                            );
                // Case H030 _9 needs two wins over nightmare bots with the FloatingBlockers play
                // stat. No handicap stat is tested, the handicap string is null, and the text id
                // has no handicapping part.
                case ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_9:
                    // The tracking arguments are added only while the challenge is open.
                    if (isCompleted == false)
                    {
                        // Test pairs are (NightmareBot wins, 2) and (FloatingBlockers plays, 1).
                        // With only two pairs, the resetting helper gets four arguments. The 2
                        // matches the count string "2".
                        return
                            new Challenge(
                                ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_9,
                                 // UIController_Medals
                                ChallengeImage.BackgroundBigGold02,
                                 // UIController_ChallengesCompletedModifiers
                                ChallengeImage.BackgroundSmallPlatinum08,
                                 // UIController_ChallengesUncompleted
                                ChallengeImage.ForegroundTugOfWar,
                                // Player's Report Card
                                4900,
                                StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
                                // mode
                                new ContentString(StringId.TugOfWar),
                                // count
                                new ContentString("2"),
                                // opponentType
                                new ContentString(StringId.RobotNightmarePlural),
                                // modifier
                                new ContentString(StringId.ConfigurationModifierTogglingBlockers),
                                // handicap
                                null,
                                ChallengeBucketId.TugOfWarBucket,
                                209,
                                statsHTugOfWarMatchVictories, noEnhancer,
                                StartingValueFromStat(StatType.TotalMatchVictoriesOverNightmareBotConsecutiveTugOfWar),
                                TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverNightmareBotConsecutiveTugOfWar, 2,
                                                           StatType.ConsecutiveMatchPlaysUsingFloatingBlockers, 1)
                                );
                    }
                    // Completed twin of H030 _9, repeating SmallPlatinum08, 4900 and 209.
                    return
                        new Challenge(
                            ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_9,
                            // UIController_Medals
                            ChallengeImage.BackgroundBigGold02,
                            // UIController_ChallengesCompletedModifiers
                            ChallengeImage.BackgroundSmallPlatinum08,
                            // UIController_ChallengesUncompleted
                            ChallengeImage.ForegroundTugOfWar,
                            // Player's Report Card
                            4900,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
                            // mode
                            new ContentString(StringId.TugOfWar),
                            // count
                            new ContentString("2"),
                            // opponentType
                            new ContentString(StringId.RobotNightmarePlural),
                            // modifier
                            new ContentString(StringId.ConfigurationModifierTogglingBlockers),
                            // handicap
                            null,
                            ChallengeBucketId.TugOfWarBucket,
                            209
                            );
                // Case _33 needs three wins over hard-or-harder bots with the Sprouts play stat
                // and the HandicapLevel3 play stat. The handicap string is "3".
                case ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_33:
                    // Same isCompleted split as above.
                    if (isCompleted == false)
                    {
                        // Test pairs are (HardBotOrHarder wins, 3), (Sprouts plays, 1) and
                        // (HandicapLevel3 plays, 1). The starting value reads the HardBotOrHarder
                        // stat. The trailing 509 matches _15, the other Sprouts case.
                        return
                            new Challenge(
                                ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_33,
                                 // UIController_Medals
                                ChallengeImage.BackgroundBigGold02,
                                 // UIController_ChallengesCompletedModifiers
                                ChallengeImage.BackgroundSmallPlatinum10,
                                 // UIController_ChallengesUncompleted
                                ChallengeImage.ForegroundTugOfWar,
                                // Player's Report Card
                                4900,
                                StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural,
                                // mode
                                new ContentString(StringId.TugOfWar),
                                // count
                                new ContentString("3"),
                                // opponentType
                                new ContentString(StringId.RobotHardPlural),
                                // modifier
                                new ContentString(StringId.ConfigurationModifierSprouts),
                                // handicap
                                new ContentString("3"),
                                ChallengeBucketId.TugOfWarBucket,
                                509,
                                statsHTugOfWarMatchVictories, noEnhancer,
                                StartingValueFromStat(StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutiveTugOfWar),
                                TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutiveTugOfWar, 3,
                                                           StatType.ConsecutiveMatchPlaysUsingSprouts, 1,
                                                           StatType.ConsecutiveMatchPlaysUsingHandicapLevel3, 1)
                                );
                    }
                    // Completed twin of _33, repeating SmallPlatinum10, 4900 and 509.
                    return
                        new Challenge(
                            ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_33,
                            // UIController_Medals
                            ChallengeImage.BackgroundBigGold02,
                            // UIController_ChallengesCompletedModifiers
                            ChallengeImage.BackgroundSmallPlatinum10,
                            // UIController_ChallengesUncompleted
                            ChallengeImage.ForegroundTugOfWar,
                            // Player's Report Card
                            4900,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural,
                            // mode
                            new ContentString(StringId.TugOfWar),
                            // count
                            new ContentString("3"),
                            // opponentType
                            new ContentString(StringId.RobotHardPlural),
                            // modifier
                            new ContentString(StringId.ConfigurationModifierSprouts),
                            // handicap
                            new ContentString("3"),
                            ChallengeBucketId.TugOfWarBucket,
                            509
                            );
                // Case H030 _21 needs two wins over nightmare bots with the Wildcards play stat,
                // without a handicap. It is the first case with report-card number 4925.
                case ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_21:
                    // Open versus completed form.
                    if (isCompleted == false)
                    {
                        // Test pairs are (NightmareBot wins, 2) and (Wildcards plays, 1). This is
                        // the same two-pair shape as H030 _9, with Wildcards in place of
                        // FloatingBlockers and 309 in place of 209.
                        return
                            new Challenge(
                                ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_21,
                                 // UIController_Medals
                                ChallengeImage.BackgroundBigGold02,
                                 // UIController_ChallengesCompletedModifiers
                                ChallengeImage.BackgroundSmallPlatinum11,
                                 // UIController_ChallengesUncompleted
                                ChallengeImage.ForegroundTugOfWar,
                                // Player's Report Card
                                4925,
                                StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
                                // mode
                                new ContentString(StringId.TugOfWar),
                                // count
                                new ContentString("2"),
                                // opponentType
                                new ContentString(StringId.RobotNightmarePlural),
                                // modifier
                                new ContentString(StringId.ConfigurationModifierWildcards),
                                 // handicap
                                null,
                                ChallengeBucketId.TugOfWarBucket,
                                309,
                                statsHTugOfWarMatchVictories, noEnhancer,
                                StartingValueFromStat(StatType.TotalMatchVictoriesOverNightmareBotConsecutiveTugOfWar),
                                TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverNightmareBotConsecutiveTugOfWar, 2,
                                                           StatType.ConsecutiveMatchPlaysUsingWildcards, 1)
                                );
                    }
                    // Completed twin of H030 _21, repeating SmallPlatinum11, 4925 and 309.
                    return
                        new Challenge(
                            ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_21,
                            // UIController_Medals
                            ChallengeImage.BackgroundBigGold02,
                            // UIController_ChallengesCompletedModifiers
                            ChallengeImage.BackgroundSmallPlatinum11,
                            // UIController_ChallengesUncompleted
                            ChallengeImage.ForegroundTugOfWar,
                            // Player's Report Card
                            4925,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
                            // mode
                            new ContentString(StringId.TugOfWar),
                            // count
                            new ContentString("2"),
                            // opponentType
                            new ContentString(StringId.RobotNightmarePlural),
                            // modifier
                            new ContentString(StringId.ConfigurationModifierWildcards),
                            // handicap
                            null,
                            ChallengeBucketId.TugOfWarBucket,                            
                            309
                            );
                // Case _41 needs three wins over nightmare bots with the StaggeredBlockLock play
                // stat and the HandicapLevel1or2or3 play stat. It is the first case with a Rainbow
                // small background.
                case ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_41:
                    // Same branch rule as the other cases.
                    if (isCompleted == false)
                    {
                        // Test pairs are (NightmareBot wins, 3), (StaggeredBlockLock plays, 1) and
                        // (HandicapLevel1or2or3 plays, 1). This mirrors _37, with the opponent
                        // stat changed from AnyHuman to NightmareBot and the count changed from 2
                        // to 3.
                        return
                            new Challenge(
                                ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_41,
                                 // UIController_Medals
                                ChallengeImage.BackgroundBigGold02,
                                 // UIController_ChallengesCompletedModifiers
                                ChallengeImage.BackgroundSmallRainbow01,
                                 // UIController_ChallengesUncompleted
                                ChallengeImage.ForegroundTugOfWar,
                                // Player's Report Card
                                4925,
                                StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingSingular,
                                // mode
                                new ContentString(StringId.TugOfWar),
                                // count
                                new ContentString("3"),
                                // opponentType
                                new ContentString(StringId.RobotNightmarePlural),
                                // modifier
                                new ContentString(StringId.ConfigurationModifierStaggeredBlockLock),
                                // handicap
                                null,
                                ChallengeBucketId.TugOfWarBucket,
                                609,
                                statsHTugOfWarMatchVictories, noEnhancer,
                                StartingValueFromStat(StatType.TotalMatchVictoriesOverNightmareBotConsecutiveTugOfWar),
                                TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverNightmareBotConsecutiveTugOfWar, 3,
                                                           StatType.ConsecutiveMatchPlaysUsingStaggeredBlockLock,1,
                                                           StatType.ConsecutiveMatchPlaysUsingHandicapLevel1or2or3, 1)
                                );
                    }
                    // Completed twin of _41, repeating SmallRainbow01, 4925 and 609.
                    return
                        new Challenge(
                            ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_41,
                            // UIController_Medals
                            ChallengeImage.BackgroundBigGold02,
                            // UIController_ChallengesCompletedModifiers
                            ChallengeImage.BackgroundSmallRainbow01,
                            // UIController_ChallengesUncompleted
                            ChallengeImage.ForegroundTugOfWar,
                            // Player's Report Card
                            4925,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingSingular,
                            // mode
                            new ContentString(StringId.TugOfWar),
                            // count
                            new ContentString("3"),
                            // opponentType
                            new ContentString(StringId.RobotNightmarePlural),
                            // modifier
                            new ContentString(StringId.ConfigurationModifierStaggeredBlockLock),
                            // handicap
                            null,
                            ChallengeBucketId.TugOfWarBucket,
                            609
                            );
                // Case H531 _21 needs one win over a human with the RepeatedColorLock play stat
                // and the HandicapLevel2or3 play stat. The handicap string is "2". Its report-card
                // number 4950 is the highest in this method.
                case ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_21:
                    // The tracking form is chosen only when the challenge is not completed.
                    if (isCompleted == false)
                    {
                        // Plain TestStat receives three pairs: (AnyHuman wins, 1),
                        // (RepeatedColorLock plays, 1) and (HandicapLevel2or3 plays, 1). The
                        // starting value reads the AnyHuman stat that the first pair checks, and
                        // the count string "1" matches.
                        return
                            new Challenge(
                                ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_21,
                                 // UIController_Medals
                                ChallengeImage.BackgroundBigGold02,
                                 // UIController_ChallengesCompletedModifiers
                                ChallengeImage.BackgroundSmallRainbow02,
                                 // UIController_ChallengesUncompleted
                                ChallengeImage.ForegroundTugOfWar,
                                // Player's Report Card
                                4950,
                                StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural,
                                // mode
                                new ContentString(StringId.TugOfWar),
                                // count
                                new ContentString("1"),
                                // opponentType
                                new ContentString(StringId.PlayerHuman),
                                // modifier
                                new ContentString(StringId.ConfigurationModifierRepeatedColorLock),
                                // handicap
                                new ContentString("2"),
                                ChallengeBucketId.TugOfWarBucket,
                                409,
                                statsHTugOfWarMatchVictories, noEnhancer,
                                StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar),
                                TestStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar, 1,
                                         StatType.ConsecutiveMatchPlaysUsingRepeatedColorLock, 1,
                                         StatType.ConsecutiveMatchPlaysUsingHandicapLevel2or3, 1)
                                );
                    }
                    // Completed twin of H531 _21, repeating SmallRainbow02, 4950 and 409.
                    return
                        new Challenge(
                            ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_21,
                            // UIController_Medals
                            ChallengeImage.BackgroundBigGold02,
                            // UIController_ChallengesCompletedModifiers
                            ChallengeImage.BackgroundSmallRainbow02,
                            // UIController_ChallengesUncompleted
                            ChallengeImage.ForegroundTugOfWar,
                            // Player's Report Card
                            4950,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural,
                            // mode
                            new ContentString(StringId.TugOfWar),
                            // count
                            new ContentString("1"),
                            // opponentType
                            new ContentString(StringId.PlayerHuman),
                            // modifier
                            new ContentString(StringId.ConfigurationModifierRepeatedColorLock),
                            // handicap
                            new ContentString("2"),
                            ChallengeBucketId.TugOfWarBucket,
                            409
                            );
            }
            // Reached only when challengeId matches none of the case labels. The caller gets null
            // rather than an exception, so any id that is not listed here comes back as a null
            // Challenge.
            return null;
        }
    }
}
