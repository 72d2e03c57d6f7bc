/*
 * Builds the Challenge for each of twenty-six practice-puzzle ids through one switch, and returns
 * null for any id it does not list. Each case picks one of two constructor calls based on
 * isCompleted. The incomplete form adds four tracking arguments: a stat set, noEnhancer, a
 * starting value from StatType.TotalPracticePuzzleVictories3Star, and a test built by
 * TestCompletedPracticePuzzle. The completed form stops after the nine display and grouping
 * arguments. Ids beginning B3_ pair three modifiers with statsBPP3Star and a true flag. Ids
 * beginning B30_ pair two modifiers with statsBPP3StarWithReset, the NoMismatch quest text and a
 * false flag.
 */
using Bellalin.Common.Models.Resources;
using Bellalin.Common.Models.Stats;
namespace Bellalin.Common.Models.Challenges
{
    public static partial class ChallengeFactory
    {
        /// <summary>
        /// Looks up challengeId and returns a new Challenge, or null if the id has no case below.
        /// The method writes no fields itself. When isCompleted is true, StartingValueFromStat and
        /// TestCompletedPracticePuzzle are never called, so neither helper runs for finished
        /// challenges. For example, passing B3_PP3Star_11_SB_RCL_S with true returns the
        /// nine-argument form with 4750 and BackgroundSmallGold02. Passing it with false also
        /// evaluates both helper calls for that case before the constructor runs.
        /// </summary>
        private static Challenge GetChallenge4b(ChallengeAndMedalId challengeId,bool isCompleted)
        {
            // Every case ends in an if/else where both branches return, so no case reaches the
            // next label. This satisfies the C# rule against fall-through. A new case needs either
            // the same two returns or its own break to compile.
            switch( challengeId )
            {
                // The only case whose small background is BackgroundSmallPlatinum11. The modifiers
                // are TogglingBlockers, Wildcards and ColumnFlip under the 3Union string. Its
                // fifth argument, 4600, is the lowest in this switch. Down the switch that value
                // never decreases: it rises in steps of 25 to 4750.
                case ChallengeAndMedalId.B3_PP3Star_11_FB_W_CF:
							// With isCompleted false, the thirteen-argument call runs. The stat
							// read happens here, not in the completed branch.
							// TestCompletedPracticePuzzle receives the same StatType, 11, true and
							// 0x0085. That hex literal differs from the one in every other case in
							// this switch.
							if(!isCompleted) return new Challenge(
    ChallengeAndMedalId.B3_PP3Star_11_FB_W_CF, 
    ChallengeImage.BackgroundBigGold01, 
    ChallengeImage.BackgroundSmallPlatinum11, 
    ChallengeImage.ForegroundPracticePuzzles, 
    4600, 
    StringId.Quest3StarPracticePuzzleModifier, 
    new ContentString(StringId.ConfigurationModifier3Union,StringId.ConfigurationModifierTogglingBlockers,StringId.ConfigurationModifierWildcards,StringId.ConfigurationModifierColumnFlip), 
    ChallengeBucketId.PracticePuzzlesBucket, 
    1219,
    statsBPP3Star, 
    noEnhancer,
    StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star),
    TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 11, true, 0x0085)

);
else return new Challenge(
    ChallengeAndMedalId.B3_PP3Star_11_FB_W_CF, 
    ChallengeImage.BackgroundBigGold01, 
    ChallengeImage.BackgroundSmallPlatinum11, 
    ChallengeImage.ForegroundPracticePuzzles, 
    4600, 
    StringId.Quest3StarPracticePuzzleModifier, 
    new ContentString(StringId.ConfigurationModifier3Union,StringId.ConfigurationModifierTogglingBlockers,StringId.ConfigurationModifierWildcards,StringId.ConfigurationModifierColumnFlip), 
    ChallengeBucketId.PracticePuzzlesBucket, 
    1219
);

            // Uses BackgroundSmallRainbow01, with ShotBlockers, StaggeredBlockLock and RowShift as
            // the three modifiers. Its first nine arguments are identical in both branches.
            // Editing an image, text id or bucket on one side only would make the finished and
            // unfinished forms of this id disagree.
            case ChallengeAndMedalId.B3_PP3Star_11_SB_SBL_RS:
							// The unfinished form passes 0x0442 to TestCompletedPracticePuzzle,
							// with the shared threshold 11 and flag true. The completed form below
							// passes none of the four tracking arguments.
							if(!isCompleted) return new Challenge(
    ChallengeAndMedalId.B3_PP3Star_11_SB_SBL_RS, 
    ChallengeImage.BackgroundBigGold01, 
    ChallengeImage.BackgroundSmallRainbow01, 
    ChallengeImage.ForegroundPracticePuzzles, 
    4600, 
    StringId.Quest3StarPracticePuzzleModifier, 
    new ContentString(StringId.ConfigurationModifier3Union,StringId.ConfigurationModifierShotBlockers,StringId.ConfigurationModifierStaggeredBlockLock,StringId.ConfigurationModifierRowShift), 
    ChallengeBucketId.PracticePuzzlesBucket, 
    1219,
    statsBPP3Star, 
    noEnhancer,
    StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star),
    TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 11, true, 0x0442)

);
else return new Challenge(
    ChallengeAndMedalId.B3_PP3Star_11_SB_SBL_RS, 
    ChallengeImage.BackgroundBigGold01, 
    ChallengeImage.BackgroundSmallRainbow01, 
    ChallengeImage.ForegroundPracticePuzzles, 
    4600, 
    StringId.Quest3StarPracticePuzzleModifier, 
    new ContentString(StringId.ConfigurationModifier3Union,StringId.ConfigurationModifierShotBlockers,StringId.ConfigurationModifierStaggeredBlockLock,StringId.ConfigurationModifierRowShift), 
    ChallengeBucketId.PracticePuzzlesBucket, 
    1219
);

            // Same background and first two modifiers as the case above, but the third modifier is
            // SecondShotPassThrough instead of RowShift, and the small background is
            // BackgroundSmallRainbow02. Value 4600 again.
            case ChallengeAndMedalId.B3_PP3Star_11_SB_SBL_SSPT:
							// Passes 0x0142 as the last test argument. Besides the image, that
							// literal is the only tracking argument that differs from the previous
							// case.
							if(!isCompleted) return new Challenge(
    ChallengeAndMedalId.B3_PP3Star_11_SB_SBL_SSPT, 
    ChallengeImage.BackgroundBigGold01, 
    ChallengeImage.BackgroundSmallRainbow02, 
    ChallengeImage.ForegroundPracticePuzzles, 
    4600, 
    StringId.Quest3StarPracticePuzzleModifier, 
    new ContentString(StringId.ConfigurationModifier3Union,StringId.ConfigurationModifierShotBlockers,StringId.ConfigurationModifierStaggeredBlockLock,StringId.ConfigurationModifierSecondShotPassThrough), 
    ChallengeBucketId.PracticePuzzlesBucket, 
    1219,
    statsBPP3Star, 
    noEnhancer,
    StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star),
    TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 11, true, 0x0142)

);
else return new Challenge(
    ChallengeAndMedalId.B3_PP3Star_11_SB_SBL_SSPT, 
    ChallengeImage.BackgroundBigGold01, 
    ChallengeImage.BackgroundSmallRainbow02, 
    ChallengeImage.ForegroundPracticePuzzles, 
    4600, 
    StringId.Quest3StarPracticePuzzleModifier, 
    new ContentString(StringId.ConfigurationModifier3Union,StringId.ConfigurationModifierShotBlockers,StringId.ConfigurationModifierStaggeredBlockLock,StringId.ConfigurationModifierSecondShotPassThrough), 
    ChallengeBucketId.PracticePuzzlesBucket, 
    1219
);

            // The first B30_ case. It uses Quest3StarPracticePuzzleModifierNoMismatch with the
            // 2Union string followed by exactly two modifiers, DoubleShot and ColumnFlip. Across
            // every case the digit in the union string id matches the number of modifier ids after
            // it, 3 for B3_ and 2 for B30_.
            case ChallengeAndMedalId.B30_PP3StarNoMismatch_11_DS_CF:
							// In the B30_ branch, statsBPP3StarWithReset replaces statsBPP3Star,
							// and the third argument to TestCompletedPracticePuzzle is false
							// instead of true. The stat type and the 11 stay the same. The literal
							// here is 0x0088.
							if(!isCompleted) return new Challenge(
    ChallengeAndMedalId.B30_PP3StarNoMismatch_11_DS_CF, 
    ChallengeImage.BackgroundBigGold01, 
    ChallengeImage.BackgroundSmallRainbow04, 
    ChallengeImage.ForegroundPracticePuzzles, 
    4600, 
    StringId.Quest3StarPracticePuzzleModifierNoMismatch, 
    new ContentString(StringId.ConfigurationModifier2Union,StringId.ConfigurationModifierDoubleShot,StringId.ConfigurationModifierColumnFlip), 
    ChallengeBucketId.PracticePuzzlesBucket, 
    1219,
    statsBPP3StarWithReset, 
    noEnhancer,
    StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star),
    TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 11, false, 0x0088)

);
else return new Challenge(
    ChallengeAndMedalId.B30_PP3StarNoMismatch_11_DS_CF, 
    ChallengeImage.BackgroundBigGold01, 
    ChallengeImage.BackgroundSmallRainbow04, 
    ChallengeImage.ForegroundPracticePuzzles, 
    4600, 
    StringId.Quest3StarPracticePuzzleModifierNoMismatch, 
    new ContentString(StringId.ConfigurationModifier2Union,StringId.ConfigurationModifierDoubleShot,StringId.ConfigurationModifierColumnFlip), 
    ChallengeBucketId.PracticePuzzlesBucket, 
    1219
);

            // BackgroundSmallRainbow05 with ShotBlockers, RepeatedColorLock and
            // StaggeredBlockLock. This is the last case valued 4600. The five cases valued 4600
            // all use BackgroundBigGold01.
            case ChallengeAndMedalId.B3_PP3Star_11_SB_RCL_SBL:
							// Tracking arguments follow the B3_ pattern: statsBPP3Star,
							// noEnhancer, the starting value from the three-star victory stat, and
							// a test with 11, true and 0x0052.
							if(!isCompleted) return new Challenge(
    ChallengeAndMedalId.B3_PP3Star_11_SB_RCL_SBL, 
    ChallengeImage.BackgroundBigGold01, 
    ChallengeImage.BackgroundSmallRainbow05, 
    ChallengeImage.ForegroundPracticePuzzles, 
    4600, 
    StringId.Quest3StarPracticePuzzleModifier, 
    new ContentString(StringId.ConfigurationModifier3Union,StringId.ConfigurationModifierShotBlockers,StringId.ConfigurationModifierRepeatedColorLock,StringId.ConfigurationModifierStaggeredBlockLock), 
    ChallengeBucketId.PracticePuzzlesBucket, 
    1219,
    statsBPP3Star, 
    noEnhancer,
    StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star),
    TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 11, true, 0x0052)

);
else return new Challenge(
    ChallengeAndMedalId.B3_PP3Star_11_SB_RCL_SBL, 
    ChallengeImage.BackgroundBigGold01, 
    ChallengeImage.BackgroundSmallRainbow05, 
    ChallengeImage.ForegroundPracticePuzzles, 
    4600, 
    StringId.Quest3StarPracticePuzzleModifier, 
    new ContentString(StringId.ConfigurationModifier3Union,StringId.ConfigurationModifierShotBlockers,StringId.ConfigurationModifierRepeatedColorLock,StringId.ConfigurationModifierStaggeredBlockLock), 
    ChallengeBucketId.PracticePuzzlesBucket, 
    1219
);

            // A B30_ case with two modifiers, Sprouts and ColumnFlip, on BackgroundSmallRainbow07.
            // It is the first case valued 4625, so the fifth argument has stepped up by 25 from
            // the cases above.
            case ChallengeAndMedalId.B30_PP3StarNoMismatch_11_S_CF:
							// Uses the reset stat set and the false flag, as every B30_ case here
							// does, with literal 0x00A0.
							if(!isCompleted) return new Challenge(
    ChallengeAndMedalId.B30_PP3StarNoMismatch_11_S_CF, 
    ChallengeImage.BackgroundBigGold01, 
    ChallengeImage.BackgroundSmallRainbow07, 
    ChallengeImage.ForegroundPracticePuzzles, 
    4625, 
    StringId.Quest3StarPracticePuzzleModifierNoMismatch, 
    new ContentString(StringId.ConfigurationModifier2Union,StringId.ConfigurationModifierSprouts,StringId.ConfigurationModifierColumnFlip), 
    ChallengeBucketId.PracticePuzzlesBucket, 
    1219,
    statsBPP3StarWithReset, 
    noEnhancer,
    StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star),
    TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 11, false, 0x00A0)

);
else return new Challenge(
    ChallengeAndMedalId.B30_PP3StarNoMismatch_11_S_CF, 
    ChallengeImage.BackgroundBigGold01, 
    ChallengeImage.BackgroundSmallRainbow07, 
    ChallengeImage.ForegroundPracticePuzzles, 
    4625, 
    StringId.Quest3StarPracticePuzzleModifierNoMismatch, 
    new ContentString(StringId.ConfigurationModifier2Union,StringId.ConfigurationModifierSprouts,StringId.ConfigurationModifierColumnFlip), 
    ChallengeBucketId.PracticePuzzlesBucket, 
    1219
);

            // TogglingBlockers, RepeatedColorLock and RowShift on BackgroundSmallRainbow08, value
            // 4625. Only the modifier list, small image and test literal set it apart from the
            // neighbouring B3_ cases.
            case ChallengeAndMedalId.B3_PP3Star_11_FB_RCL_RS:
							// Incomplete form with literal 0x0414. The rest of the tracking tail
							// matches the other B3_ cases.
							if(!isCompleted) return new Challenge(
    ChallengeAndMedalId.B3_PP3Star_11_FB_RCL_RS, 
    ChallengeImage.BackgroundBigGold01, 
    ChallengeImage.BackgroundSmallRainbow08, 
    ChallengeImage.ForegroundPracticePuzzles, 
    4625, 
    StringId.Quest3StarPracticePuzzleModifier, 
    new ContentString(StringId.ConfigurationModifier3Union,StringId.ConfigurationModifierTogglingBlockers,StringId.ConfigurationModifierRepeatedColorLock,StringId.ConfigurationModifierRowShift), 
    ChallengeBucketId.PracticePuzzlesBucket, 
    1219,
    statsBPP3Star, 
    noEnhancer,
    StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star),
    TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 11, true, 0x0414)

);
else return new Challenge(
    ChallengeAndMedalId.B3_PP3Star_11_FB_RCL_RS, 
    ChallengeImage.BackgroundBigGold01, 
    ChallengeImage.BackgroundSmallRainbow08, 
    ChallengeImage.ForegroundPracticePuzzles, 
    4625, 
    StringId.Quest3StarPracticePuzzleModifier, 
    new ContentString(StringId.ConfigurationModifier3Union,StringId.ConfigurationModifierTogglingBlockers,StringId.ConfigurationModifierRepeatedColorLock,StringId.ConfigurationModifierRowShift), 
    ChallengeBucketId.PracticePuzzlesBucket, 
    1219
);

            // Wildcards, StaggeredBlockLock and SecondShotPassThrough on BackgroundSmallRainbow09,
            // value 4625.
            case ChallengeAndMedalId.B3_PP3Star_11_W_SBL_SSPT:
							// Passes 0x0141, which differs from the 0x0142 of the ShotBlockers,
							// StaggeredBlockLock and SecondShotPassThrough case. The two lists
							// differ only in their first modifier.
							if(!isCompleted) return new Challenge(
    ChallengeAndMedalId.B3_PP3Star_11_W_SBL_SSPT, 
    ChallengeImage.BackgroundBigGold01, 
    ChallengeImage.BackgroundSmallRainbow09, 
    ChallengeImage.ForegroundPracticePuzzles, 
    4625, 
    StringId.Quest3StarPracticePuzzleModifier, 
    new ContentString(StringId.ConfigurationModifier3Union,StringId.ConfigurationModifierWildcards,StringId.ConfigurationModifierStaggeredBlockLock,StringId.ConfigurationModifierSecondShotPassThrough), 
    ChallengeBucketId.PracticePuzzlesBucket, 
    1219,
    statsBPP3Star, 
    noEnhancer,
    StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star),
    TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 11, true, 0x0141)

);
else return new Challenge(
    ChallengeAndMedalId.B3_PP3Star_11_W_SBL_SSPT, 
    ChallengeImage.BackgroundBigGold01, 
    ChallengeImage.BackgroundSmallRainbow09, 
    ChallengeImage.ForegroundPracticePuzzles, 
    4625, 
    StringId.Quest3StarPracticePuzzleModifier, 
    new ContentString(StringId.ConfigurationModifier3Union,StringId.ConfigurationModifierWildcards,StringId.ConfigurationModifierStaggeredBlockLock,StringId.ConfigurationModifierSecondShotPassThrough), 
    ChallengeBucketId.PracticePuzzlesBucket, 
    1219
);

            // The last case on BackgroundBigGold01, using BackgroundSmallRainbow11 with
            // TogglingBlockers, Sprouts and ColumnFlip, value 4625. From the next case on, every
            // case uses BackgroundBigGold02.
            case ChallengeAndMedalId.B3_PP3Star_11_FB_S_CF:
							// Literal 0x00A4 with threshold 11 and flag true. The completed branch
							// below drops these and the stat set.
							if(!isCompleted) return new Challenge(
    ChallengeAndMedalId.B3_PP3Star_11_FB_S_CF, 
    ChallengeImage.BackgroundBigGold01, 
    ChallengeImage.BackgroundSmallRainbow11, 
    ChallengeImage.ForegroundPracticePuzzles, 
    4625, 
    StringId.Quest3StarPracticePuzzleModifier, 
    new ContentString(StringId.ConfigurationModifier3Union,StringId.ConfigurationModifierTogglingBlockers,StringId.ConfigurationModifierSprouts,StringId.ConfigurationModifierColumnFlip), 
    ChallengeBucketId.PracticePuzzlesBucket, 
    1219,
    statsBPP3Star, 
    noEnhancer,
    StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star),
    TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 11, true, 0x00A4)

);
else return new Challenge(
    ChallengeAndMedalId.B3_PP3Star_11_FB_S_CF, 
    ChallengeImage.BackgroundBigGold01, 
    ChallengeImage.BackgroundSmallRainbow11, 
    ChallengeImage.ForegroundPracticePuzzles, 
    4625, 
    StringId.Quest3StarPracticePuzzleModifier, 
    new ContentString(StringId.ConfigurationModifier3Union,StringId.ConfigurationModifierTogglingBlockers,StringId.ConfigurationModifierSprouts,StringId.ConfigurationModifierColumnFlip), 
    ChallengeBucketId.PracticePuzzlesBucket, 
    1219
);

            // The first BackgroundBigGold02 case, with BackgroundSmallCopper01 and value 4650. Its
            // modifiers are Wildcards, ColumnFlip and SecondShotPassThrough.
            case ChallengeAndMedalId.B3_PP3Star_11_W_CF_SSPT:
							// Builds the tracking form with literal 0x0181.
							if(!isCompleted) return new Challenge(
    ChallengeAndMedalId.B3_PP3Star_11_W_CF_SSPT, 
    ChallengeImage.BackgroundBigGold02, 
    ChallengeImage.BackgroundSmallCopper01, 
    ChallengeImage.ForegroundPracticePuzzles, 
    4650, 
    StringId.Quest3StarPracticePuzzleModifier, 
    new ContentString(StringId.ConfigurationModifier3Union,StringId.ConfigurationModifierWildcards,StringId.ConfigurationModifierColumnFlip,StringId.ConfigurationModifierSecondShotPassThrough), 
    ChallengeBucketId.PracticePuzzlesBucket, 
    1219,
    statsBPP3Star, 
    noEnhancer,
    StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star),
    TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 11, true, 0x0181)

);
else return new Challenge(
    ChallengeAndMedalId.B3_PP3Star_11_W_CF_SSPT, 
    ChallengeImage.BackgroundBigGold02, 
    ChallengeImage.BackgroundSmallCopper01, 
    ChallengeImage.ForegroundPracticePuzzles, 
    4650, 
    StringId.Quest3StarPracticePuzzleModifier, 
    new ContentString(StringId.ConfigurationModifier3Union,StringId.ConfigurationModifierWildcards,StringId.ConfigurationModifierColumnFlip,StringId.ConfigurationModifierSecondShotPassThrough), 
    ChallengeBucketId.PracticePuzzlesBucket, 
    1219
);

            // ShotBlockers, RowShift and DoubleShot on BackgroundSmallCopper03, value 4650.
            case ChallengeAndMedalId.B3_PP3Star_11_SB_RS_DS:
							// Literal 0x040A. Otherwise the same tracking tail as every B3_ case.
							if(!isCompleted) return new Challenge(
    ChallengeAndMedalId.B3_PP3Star_11_SB_RS_DS, 
    ChallengeImage.BackgroundBigGold02, 
    ChallengeImage.BackgroundSmallCopper03, 
    ChallengeImage.ForegroundPracticePuzzles, 
    4650, 
    StringId.Quest3StarPracticePuzzleModifier, 
    new ContentString(StringId.ConfigurationModifier3Union,StringId.ConfigurationModifierShotBlockers,StringId.ConfigurationModifierRowShift,StringId.ConfigurationModifierDoubleShot), 
    ChallengeBucketId.PracticePuzzlesBucket, 
    1219,
    statsBPP3Star, 
    noEnhancer,
    StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star),
    TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 11, true, 0x040A)

);
else return new Challenge(
    ChallengeAndMedalId.B3_PP3Star_11_SB_RS_DS, 
    ChallengeImage.BackgroundBigGold02, 
    ChallengeImage.BackgroundSmallCopper03, 
    ChallengeImage.ForegroundPracticePuzzles, 
    4650, 
    StringId.Quest3StarPracticePuzzleModifier, 
    new ContentString(StringId.ConfigurationModifier3Union,StringId.ConfigurationModifierShotBlockers,StringId.ConfigurationModifierRowShift,StringId.ConfigurationModifierDoubleShot), 
    ChallengeBucketId.PracticePuzzlesBucket, 
    1219
);

            // ShotBlockers, RepeatedColorLock and NoRepeatedColumns3 on BackgroundSmallCopper04.
            // This is the first case in the switch to use NoRepeatedColumns3.
            case ChallengeAndMedalId.B3_PP3Star_11_SB_RCL_CB:
							// Literal 0x0212 is passed with the usual 11 and true.
							if(!isCompleted) return new Challenge(
    ChallengeAndMedalId.B3_PP3Star_11_SB_RCL_CB, 
    ChallengeImage.BackgroundBigGold02, 
    ChallengeImage.BackgroundSmallCopper04, 
    ChallengeImage.ForegroundPracticePuzzles, 
    4650, 
    StringId.Quest3StarPracticePuzzleModifier, 
    new ContentString(StringId.ConfigurationModifier3Union,StringId.ConfigurationModifierShotBlockers,StringId.ConfigurationModifierRepeatedColorLock,StringId.ConfigurationModifierNoRepeatedColumns3), 
    ChallengeBucketId.PracticePuzzlesBucket, 
    1219,
    statsBPP3Star, 
    noEnhancer,
    StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star),
    TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 11, true, 0x0212)

);
else return new Challenge(
    ChallengeAndMedalId.B3_PP3Star_11_SB_RCL_CB, 
    ChallengeImage.BackgroundBigGold02, 
    ChallengeImage.BackgroundSmallCopper04, 
    ChallengeImage.ForegroundPracticePuzzles, 
    4650, 
    StringId.Quest3StarPracticePuzzleModifier, 
    new ContentString(StringId.ConfigurationModifier3Union,StringId.ConfigurationModifierShotBlockers,StringId.ConfigurationModifierRepeatedColorLock,StringId.ConfigurationModifierNoRepeatedColumns3), 
    ChallengeBucketId.PracticePuzzlesBucket, 
    1219
);

            // Wildcards, Sprouts and SecondShotPassThrough on BackgroundSmallCopper05, value 4650.
            case ChallengeAndMedalId.B3_PP3Star_11_W_S_SSPT:
							// Literal 0x0121 in the tracking call.
							if(!isCompleted) return new Challenge(
    ChallengeAndMedalId.B3_PP3Star_11_W_S_SSPT, 
    ChallengeImage.BackgroundBigGold02, 
    ChallengeImage.BackgroundSmallCopper05, 
    ChallengeImage.ForegroundPracticePuzzles, 
    4650, 
    StringId.Quest3StarPracticePuzzleModifier, 
    new ContentString(StringId.ConfigurationModifier3Union,StringId.ConfigurationModifierWildcards,StringId.ConfigurationModifierSprouts,StringId.ConfigurationModifierSecondShotPassThrough), 
    ChallengeBucketId.PracticePuzzlesBucket, 
    1219,
    statsBPP3Star, 
    noEnhancer,
    StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star),
    TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 11, true, 0x0121)

);
else return new Challenge(
    ChallengeAndMedalId.B3_PP3Star_11_W_S_SSPT, 
    ChallengeImage.BackgroundBigGold02, 
    ChallengeImage.BackgroundSmallCopper05, 
    ChallengeImage.ForegroundPracticePuzzles, 
    4650, 
    StringId.Quest3StarPracticePuzzleModifier, 
    new ContentString(StringId.ConfigurationModifier3Union,StringId.ConfigurationModifierWildcards,StringId.ConfigurationModifierSprouts,StringId.ConfigurationModifierSecondShotPassThrough), 
    ChallengeBucketId.PracticePuzzlesBucket, 
    1219
);

            // TogglingBlockers, RepeatedColorLock and ColumnFlip on BackgroundSmallCopper07. This
            // is the last case valued 4650.
            case ChallengeAndMedalId.B3_PP3Star_11_FB_RCL_CF:
							// Literal 0x0094. The completed branch repeats the first nine
							// arguments unchanged.
							if(!isCompleted) return new Challenge(
    ChallengeAndMedalId.B3_PP3Star_11_FB_RCL_CF, 
    ChallengeImage.BackgroundBigGold02, 
    ChallengeImage.BackgroundSmallCopper07, 
    ChallengeImage.ForegroundPracticePuzzles, 
    4650, 
    StringId.Quest3StarPracticePuzzleModifier, 
    new ContentString(StringId.ConfigurationModifier3Union,StringId.ConfigurationModifierTogglingBlockers,StringId.ConfigurationModifierRepeatedColorLock,StringId.ConfigurationModifierColumnFlip), 
    ChallengeBucketId.PracticePuzzlesBucket, 
    1219,
    statsBPP3Star, 
    noEnhancer,
    StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star),
    TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 11, true, 0x0094)

);
else return new Challenge(
    ChallengeAndMedalId.B3_PP3Star_11_FB_RCL_CF, 
    ChallengeImage.BackgroundBigGold02, 
    ChallengeImage.BackgroundSmallCopper07, 
    ChallengeImage.ForegroundPracticePuzzles, 
    4650, 
    StringId.Quest3StarPracticePuzzleModifier, 
    new ContentString(StringId.ConfigurationModifier3Union,StringId.ConfigurationModifierTogglingBlockers,StringId.ConfigurationModifierRepeatedColorLock,StringId.ConfigurationModifierColumnFlip), 
    ChallengeBucketId.PracticePuzzlesBucket, 
    1219
);

            // The only case valued 4675, with Wildcards, RowShift and NoRepeatedColumns3 on
            // BackgroundSmallCopper08.
            case ChallengeAndMedalId.B3_PP3Star_11_W_RS_CB:
							// Literal 0x0601 in the unfinished form.
							if(!isCompleted) return new Challenge(
    ChallengeAndMedalId.B3_PP3Star_11_W_RS_CB, 
    ChallengeImage.BackgroundBigGold02, 
    ChallengeImage.BackgroundSmallCopper08, 
    ChallengeImage.ForegroundPracticePuzzles, 
    4675, 
    StringId.Quest3StarPracticePuzzleModifier, 
    new ContentString(StringId.ConfigurationModifier3Union,StringId.ConfigurationModifierWildcards,StringId.ConfigurationModifierRowShift,StringId.ConfigurationModifierNoRepeatedColumns3), 
    ChallengeBucketId.PracticePuzzlesBucket, 
    1219,
    statsBPP3Star, 
    noEnhancer,
    StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star),
    TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 11, true, 0x0601)

);
else return new Challenge(
    ChallengeAndMedalId.B3_PP3Star_11_W_RS_CB, 
    ChallengeImage.BackgroundBigGold02, 
    ChallengeImage.BackgroundSmallCopper08, 
    ChallengeImage.ForegroundPracticePuzzles, 
    4675, 
    StringId.Quest3StarPracticePuzzleModifier, 
    new ContentString(StringId.ConfigurationModifier3Union,StringId.ConfigurationModifierWildcards,StringId.ConfigurationModifierRowShift,StringId.ConfigurationModifierNoRepeatedColumns3), 
    ChallengeBucketId.PracticePuzzlesBucket, 
    1219
);

            // A B30_ case pairing RepeatedColorLock with Sprouts on BackgroundSmallCopper10. It is
            // the first case valued 4700, and nine consecutive cases keep that value.
            case ChallengeAndMedalId.B30_PP3StarNoMismatch_11_RCL_S:
							// Reset stat set, flag false and literal 0x0030.
							if(!isCompleted) return new Challenge(
    ChallengeAndMedalId.B30_PP3StarNoMismatch_11_RCL_S, 
    ChallengeImage.BackgroundBigGold02, 
    ChallengeImage.BackgroundSmallCopper10, 
    ChallengeImage.ForegroundPracticePuzzles, 
    4700, 
    StringId.Quest3StarPracticePuzzleModifierNoMismatch, 
    new ContentString(StringId.ConfigurationModifier2Union,StringId.ConfigurationModifierRepeatedColorLock,StringId.ConfigurationModifierSprouts), 
    ChallengeBucketId.PracticePuzzlesBucket, 
    1219,
    statsBPP3StarWithReset, 
    noEnhancer,
    StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star),
    TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 11, false, 0x0030)

);
else return new Challenge(
    ChallengeAndMedalId.B30_PP3StarNoMismatch_11_RCL_S, 
    ChallengeImage.BackgroundBigGold02, 
    ChallengeImage.BackgroundSmallCopper10, 
    ChallengeImage.ForegroundPracticePuzzles, 
    4700, 
    StringId.Quest3StarPracticePuzzleModifierNoMismatch, 
    new ContentString(StringId.ConfigurationModifier2Union,StringId.ConfigurationModifierRepeatedColorLock,StringId.ConfigurationModifierSprouts), 
    ChallengeBucketId.PracticePuzzlesBucket, 
    1219
);

            // ShotBlockers, ColumnFlip and NoRepeatedColumns3 on BackgroundSmallCopper11, value
            // 4700.
            case ChallengeAndMedalId.B3_PP3Star_11_SB_CF_CB:
							// Literal 0x0282 with the B3_ tail.
							if(!isCompleted) return new Challenge(
    ChallengeAndMedalId.B3_PP3Star_11_SB_CF_CB, 
    ChallengeImage.BackgroundBigGold02, 
    ChallengeImage.BackgroundSmallCopper11, 
    ChallengeImage.ForegroundPracticePuzzles, 
    4700, 
    StringId.Quest3StarPracticePuzzleModifier, 
    new ContentString(StringId.ConfigurationModifier3Union,StringId.ConfigurationModifierShotBlockers,StringId.ConfigurationModifierColumnFlip,StringId.ConfigurationModifierNoRepeatedColumns3), 
    ChallengeBucketId.PracticePuzzlesBucket, 
    1219,
    statsBPP3Star, 
    noEnhancer,
    StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star),
    TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 11, true, 0x0282)

);
else return new Challenge(
    ChallengeAndMedalId.B3_PP3Star_11_SB_CF_CB, 
    ChallengeImage.BackgroundBigGold02, 
    ChallengeImage.BackgroundSmallCopper11, 
    ChallengeImage.ForegroundPracticePuzzles, 
    4700, 
    StringId.Quest3StarPracticePuzzleModifier, 
    new ContentString(StringId.ConfigurationModifier3Union,StringId.ConfigurationModifierShotBlockers,StringId.ConfigurationModifierColumnFlip,StringId.ConfigurationModifierNoRepeatedColumns3), 
    ChallengeBucketId.PracticePuzzlesBucket, 
    1219
);

            // A B30_ case pairing RepeatedColorLock with NoRepeatedColumns3 on
            // BackgroundSmallSilver01, value 4700. It shares both modifiers with the ShotBlockers,
            // RepeatedColorLock and NoRepeatedColumns3 case above, but drops ShotBlockers and
            // takes the B30_ arguments.
            case ChallengeAndMedalId.B30_PP3StarNoMismatch_11_RCL_CB:
							// Literal 0x0210, with false and statsBPP3StarWithReset as in every
							// B30_ case.
							if(!isCompleted) return new Challenge(
    ChallengeAndMedalId.B30_PP3StarNoMismatch_11_RCL_CB, 
    ChallengeImage.BackgroundBigGold02, 
    ChallengeImage.BackgroundSmallSilver01, 
    ChallengeImage.ForegroundPracticePuzzles, 
    4700, 
    StringId.Quest3StarPracticePuzzleModifierNoMismatch, 
    new ContentString(StringId.ConfigurationModifier2Union,StringId.ConfigurationModifierRepeatedColorLock,StringId.ConfigurationModifierNoRepeatedColumns3), 
    ChallengeBucketId.PracticePuzzlesBucket, 
    1219,
    statsBPP3StarWithReset, 
    noEnhancer,
    StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star),
    TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 11, false, 0x0210)

);
else return new Challenge(
    ChallengeAndMedalId.B30_PP3StarNoMismatch_11_RCL_CB, 
    ChallengeImage.BackgroundBigGold02, 
    ChallengeImage.BackgroundSmallSilver01, 
    ChallengeImage.ForegroundPracticePuzzles, 
    4700, 
    StringId.Quest3StarPracticePuzzleModifierNoMismatch, 
    new ContentString(StringId.ConfigurationModifier2Union,StringId.ConfigurationModifierRepeatedColorLock,StringId.ConfigurationModifierNoRepeatedColumns3), 
    ChallengeBucketId.PracticePuzzlesBucket, 
    1219
);

            // TogglingBlockers, RowShift and SecondShotPassThrough on BackgroundSmallSilver03,
            // value 4700.
            case ChallengeAndMedalId.B3_PP3Star_11_FB_RS_SSPT:
							// Literal 0x0504 in the tracking call.
							if(!isCompleted) return new Challenge(
    ChallengeAndMedalId.B3_PP3Star_11_FB_RS_SSPT, 
    ChallengeImage.BackgroundBigGold02, 
    ChallengeImage.BackgroundSmallSilver03, 
    ChallengeImage.ForegroundPracticePuzzles, 
    4700, 
    StringId.Quest3StarPracticePuzzleModifier, 
    new ContentString(StringId.ConfigurationModifier3Union,StringId.ConfigurationModifierTogglingBlockers,StringId.ConfigurationModifierRowShift,StringId.ConfigurationModifierSecondShotPassThrough), 
    ChallengeBucketId.PracticePuzzlesBucket, 
    1219,
    statsBPP3Star, 
    noEnhancer,
    StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star),
    TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 11, true, 0x0504)

);
else return new Challenge(
    ChallengeAndMedalId.B3_PP3Star_11_FB_RS_SSPT, 
    ChallengeImage.BackgroundBigGold02, 
    ChallengeImage.BackgroundSmallSilver03, 
    ChallengeImage.ForegroundPracticePuzzles, 
    4700, 
    StringId.Quest3StarPracticePuzzleModifier, 
    new ContentString(StringId.ConfigurationModifier3Union,StringId.ConfigurationModifierTogglingBlockers,StringId.ConfigurationModifierRowShift,StringId.ConfigurationModifierSecondShotPassThrough), 
    ChallengeBucketId.PracticePuzzlesBucket, 
    1219
);

            // A B30_ case pairing ColumnFlip with NoRepeatedColumns3 on BackgroundSmallSilver04.
            // Apart from dropping ShotBlockers, this list matches the ShotBlockers, ColumnFlip and
            // NoRepeatedColumns3 case.
            case ChallengeAndMedalId.B30_PP3StarNoMismatch_11_CF_CB:
							// Literal 0x0280 with false and the reset stat set.
							if(!isCompleted) return new Challenge(
    ChallengeAndMedalId.B30_PP3StarNoMismatch_11_CF_CB, 
    ChallengeImage.BackgroundBigGold02, 
    ChallengeImage.BackgroundSmallSilver04, 
    ChallengeImage.ForegroundPracticePuzzles, 
    4700, 
    StringId.Quest3StarPracticePuzzleModifierNoMismatch, 
    new ContentString(StringId.ConfigurationModifier2Union,StringId.ConfigurationModifierColumnFlip,StringId.ConfigurationModifierNoRepeatedColumns3), 
    ChallengeBucketId.PracticePuzzlesBucket, 
    1219,
    statsBPP3StarWithReset, 
    noEnhancer,
    StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star),
    TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 11, false, 0x0280)

);
else return new Challenge(
    ChallengeAndMedalId.B30_PP3StarNoMismatch_11_CF_CB, 
    ChallengeImage.BackgroundBigGold02, 
    ChallengeImage.BackgroundSmallSilver04, 
    ChallengeImage.ForegroundPracticePuzzles, 
    4700, 
    StringId.Quest3StarPracticePuzzleModifierNoMismatch, 
    new ContentString(StringId.ConfigurationModifier2Union,StringId.ConfigurationModifierColumnFlip,StringId.ConfigurationModifierNoRepeatedColumns3), 
    ChallengeBucketId.PracticePuzzlesBucket, 
    1219
);

            // Wildcards, DoubleShot and SecondShotPassThrough on BackgroundSmallSilver06, value
            // 4700.
            case ChallengeAndMedalId.B3_PP3Star_11_W_DS_SSPT:
							// Literal 0x0109 for this B3_ test.
							if(!isCompleted) return new Challenge(
    ChallengeAndMedalId.B3_PP3Star_11_W_DS_SSPT, 
    ChallengeImage.BackgroundBigGold02, 
    ChallengeImage.BackgroundSmallSilver06, 
    ChallengeImage.ForegroundPracticePuzzles, 
    4700, 
    StringId.Quest3StarPracticePuzzleModifier, 
    new ContentString(StringId.ConfigurationModifier3Union,StringId.ConfigurationModifierWildcards,StringId.ConfigurationModifierDoubleShot,StringId.ConfigurationModifierSecondShotPassThrough), 
    ChallengeBucketId.PracticePuzzlesBucket, 
    1219,
    statsBPP3Star, 
    noEnhancer,
    StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star),
    TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 11, true, 0x0109)

);
else return new Challenge(
    ChallengeAndMedalId.B3_PP3Star_11_W_DS_SSPT, 
    ChallengeImage.BackgroundBigGold02, 
    ChallengeImage.BackgroundSmallSilver06, 
    ChallengeImage.ForegroundPracticePuzzles, 
    4700, 
    StringId.Quest3StarPracticePuzzleModifier, 
    new ContentString(StringId.ConfigurationModifier3Union,StringId.ConfigurationModifierWildcards,StringId.ConfigurationModifierDoubleShot,StringId.ConfigurationModifierSecondShotPassThrough), 
    ChallengeBucketId.PracticePuzzlesBucket, 
    1219
);

            // TogglingBlockers, SecondShotPassThrough and NoRepeatedColumns3 on
            // BackgroundSmallSilver07.
            case ChallengeAndMedalId.B3_PP3Star_11_FB_SSPT_CB:
							// Literal 0x0304 with 11 and true.
							if(!isCompleted) return new Challenge(
    ChallengeAndMedalId.B3_PP3Star_11_FB_SSPT_CB, 
    ChallengeImage.BackgroundBigGold02, 
    ChallengeImage.BackgroundSmallSilver07, 
    ChallengeImage.ForegroundPracticePuzzles, 
    4700, 
    StringId.Quest3StarPracticePuzzleModifier, 
    new ContentString(StringId.ConfigurationModifier3Union,StringId.ConfigurationModifierTogglingBlockers,StringId.ConfigurationModifierSecondShotPassThrough,StringId.ConfigurationModifierNoRepeatedColumns3), 
    ChallengeBucketId.PracticePuzzlesBucket, 
    1219,
    statsBPP3Star, 
    noEnhancer,
    StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star),
    TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 11, true, 0x0304)

);
else return new Challenge(
    ChallengeAndMedalId.B3_PP3Star_11_FB_SSPT_CB, 
    ChallengeImage.BackgroundBigGold02, 
    ChallengeImage.BackgroundSmallSilver07, 
    ChallengeImage.ForegroundPracticePuzzles, 
    4700, 
    StringId.Quest3StarPracticePuzzleModifier, 
    new ContentString(StringId.ConfigurationModifier3Union,StringId.ConfigurationModifierTogglingBlockers,StringId.ConfigurationModifierSecondShotPassThrough,StringId.ConfigurationModifierNoRepeatedColumns3), 
    ChallengeBucketId.PracticePuzzlesBucket, 
    1219
);

            // ShotBlockers, Sprouts and DoubleShot on BackgroundSmallSilver08, value 4700.
            case ChallengeAndMedalId.B3_PP3Star_11_SB_S_DS:
							// Literal 0x002A, the smallest literal in this switch.
							if(!isCompleted) return new Challenge(
    ChallengeAndMedalId.B3_PP3Star_11_SB_S_DS, 
    ChallengeImage.BackgroundBigGold02, 
    ChallengeImage.BackgroundSmallSilver08, 
    ChallengeImage.ForegroundPracticePuzzles, 
    4700, 
    StringId.Quest3StarPracticePuzzleModifier, 
    new ContentString(StringId.ConfigurationModifier3Union,StringId.ConfigurationModifierShotBlockers,StringId.ConfigurationModifierSprouts,StringId.ConfigurationModifierDoubleShot), 
    ChallengeBucketId.PracticePuzzlesBucket, 
    1219,
    statsBPP3Star, 
    noEnhancer,
    StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star),
    TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 11, true, 0x002A)

);
else return new Challenge(
    ChallengeAndMedalId.B3_PP3Star_11_SB_S_DS, 
    ChallengeImage.BackgroundBigGold02, 
    ChallengeImage.BackgroundSmallSilver08, 
    ChallengeImage.ForegroundPracticePuzzles, 
    4700, 
    StringId.Quest3StarPracticePuzzleModifier, 
    new ContentString(StringId.ConfigurationModifier3Union,StringId.ConfigurationModifierShotBlockers,StringId.ConfigurationModifierSprouts,StringId.ConfigurationModifierDoubleShot), 
    ChallengeBucketId.PracticePuzzlesBucket, 
    1219
);

            // Wildcards, RepeatedColorLock and SecondShotPassThrough on BackgroundSmallSilver10.
            // This is the last case valued 4700.
            case ChallengeAndMedalId.B3_PP3Star_11_W_RCL_SSPT:
							// Literal 0x0111 in the unfinished form.
							if(!isCompleted) return new Challenge(
    ChallengeAndMedalId.B3_PP3Star_11_W_RCL_SSPT, 
    ChallengeImage.BackgroundBigGold02, 
    ChallengeImage.BackgroundSmallSilver10, 
    ChallengeImage.ForegroundPracticePuzzles, 
    4700, 
    StringId.Quest3StarPracticePuzzleModifier, 
    new ContentString(StringId.ConfigurationModifier3Union,StringId.ConfigurationModifierWildcards,StringId.ConfigurationModifierRepeatedColorLock,StringId.ConfigurationModifierSecondShotPassThrough), 
    ChallengeBucketId.PracticePuzzlesBucket, 
    1219,
    statsBPP3Star, 
    noEnhancer,
    StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star),
    TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 11, true, 0x0111)

);
else return new Challenge(
    ChallengeAndMedalId.B3_PP3Star_11_W_RCL_SSPT, 
    ChallengeImage.BackgroundBigGold02, 
    ChallengeImage.BackgroundSmallSilver10, 
    ChallengeImage.ForegroundPracticePuzzles, 
    4700, 
    StringId.Quest3StarPracticePuzzleModifier, 
    new ContentString(StringId.ConfigurationModifier3Union,StringId.ConfigurationModifierWildcards,StringId.ConfigurationModifierRepeatedColorLock,StringId.ConfigurationModifierSecondShotPassThrough), 
    ChallengeBucketId.PracticePuzzlesBucket, 
    1219
);

            // The final B30_ case and the only one valued 4725. It pairs RowShift with DoubleShot
            // on BackgroundSmallSilver11. Six B30_ cases appear in this switch, each with the same
            // reset stat set and false flag.
            case ChallengeAndMedalId.B30_PP3StarNoMismatch_11_RS_DS:
							// Literal 0x0408 with false.
							if(!isCompleted) return new Challenge(
    ChallengeAndMedalId.B30_PP3StarNoMismatch_11_RS_DS, 
    ChallengeImage.BackgroundBigGold02, 
    ChallengeImage.BackgroundSmallSilver11, 
    ChallengeImage.ForegroundPracticePuzzles, 
    4725, 
    StringId.Quest3StarPracticePuzzleModifierNoMismatch, 
    new ContentString(StringId.ConfigurationModifier2Union,StringId.ConfigurationModifierRowShift,StringId.ConfigurationModifierDoubleShot), 
    ChallengeBucketId.PracticePuzzlesBucket, 
    1219,
    statsBPP3StarWithReset, 
    noEnhancer,
    StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star),
    TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 11, false, 0x0408)

);
else return new Challenge(
    ChallengeAndMedalId.B30_PP3StarNoMismatch_11_RS_DS, 
    ChallengeImage.BackgroundBigGold02, 
    ChallengeImage.BackgroundSmallSilver11, 
    ChallengeImage.ForegroundPracticePuzzles, 
    4725, 
    StringId.Quest3StarPracticePuzzleModifierNoMismatch, 
    new ContentString(StringId.ConfigurationModifier2Union,StringId.ConfigurationModifierRowShift,StringId.ConfigurationModifierDoubleShot), 
    ChallengeBucketId.PracticePuzzlesBucket, 
    1219
);

            // The last listed id, with ShotBlockers, RepeatedColorLock and Sprouts on
            // BackgroundSmallGold02. Its fifth argument, 4750, is the highest in this switch. No
            // two cases share a small background image.
            case ChallengeAndMedalId.B3_PP3Star_11_SB_RCL_S:
							// Literal 0x0032 with the B3_ tail.
							if(!isCompleted) return new Challenge(
    ChallengeAndMedalId.B3_PP3Star_11_SB_RCL_S, 
    ChallengeImage.BackgroundBigGold02, 
    ChallengeImage.BackgroundSmallGold02, 
    ChallengeImage.ForegroundPracticePuzzles, 
    4750, 
    StringId.Quest3StarPracticePuzzleModifier, 
    new ContentString(StringId.ConfigurationModifier3Union,StringId.ConfigurationModifierShotBlockers,StringId.ConfigurationModifierRepeatedColorLock,StringId.ConfigurationModifierSprouts), 
    ChallengeBucketId.PracticePuzzlesBucket, 
    1219,
    statsBPP3Star, 
    noEnhancer,
    StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star),
    TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 11, true, 0x0032)

);
else return new Challenge(
    ChallengeAndMedalId.B3_PP3Star_11_SB_RCL_S, 
    ChallengeImage.BackgroundBigGold02, 
    ChallengeImage.BackgroundSmallGold02, 
    ChallengeImage.ForegroundPracticePuzzles, 
    4750, 
    StringId.Quest3StarPracticePuzzleModifier, 
    new ContentString(StringId.ConfigurationModifier3Union,StringId.ConfigurationModifierShotBlockers,StringId.ConfigurationModifierRepeatedColorLock,StringId.ConfigurationModifierSprouts), 
    ChallengeBucketId.PracticePuzzlesBucket, 
    1219
);

            // Reached by any id without a case above. Control breaks out of the switch and falls
            // through to the null return.
            default:
                break;
            }
            // Only unlisted ids get here, since every case returns inside its own branch. Callers
            // must handle the null result.
            return null;
        }
    }
}
