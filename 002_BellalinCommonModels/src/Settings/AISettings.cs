namespace Bellalin.Common.Models.Settings
{
    /// <summary>
    /// Tuning for one computer opponent, picked out by Name: reaction delays, the chance of random
    /// moves, reset rules and the weight matrices used to score shots.
    /// </summary>
    public sealed class AISettings
    {
        public AISettings(float scoringBoundaryMultiplier, float generalAbilityMultiplierMax, float generalAbilityMultiplierMin, float patternAttentionMultiplier, float columnPatienceMultiplier,
                          float twoRowThreshold, float threeRowThreshold,
                          float rowPatience, float dynamicTickGrowth, float twoRowDynamicPatienceGrowth, float threeRowDynamicPatienceGrowth,
                          float patternCountBackoff, bool cascadingPuzzleThemeIsCovered,
                          bool rampAIAbilityInSession, bool limitEarlyPicsToFloatAmountOfValidMatches,
                          float[][] aboveBlockDifferentWeight, float[][] secondShotPassThroughGapWeight,
                          float[][] countdownBlockerSameColorInColumnWeight, float[][] gappedColumnWeight,
                          float[][] sproutsWellWeightForFirstShot, float[][] sproutsNonwellWeightForNextShots,
                          float[][] staggeredBlockLockAboveBlockSameWeight, float[][] shootThroughFloatingBlockerWeight,
                          float[][] columnContainingOnlyOneColorWeight,
                          float[][] repeatedColorLockColorProportionWeight,
                          float[][] allBlocksOfOneColorAlongBottomWeight,
                          float[][] wildcardPriorityWeight2Colors,
                          float[][] wildcardPriorityWeight3Colors,
                          float[][] wildcardPriorityWeight4Colors,
                          float[][] rowShiftingRowPriorityWeight,
                          float[][] staggeredBlockLockMajorityBlockWeight,
                          float[][] numberOfColorGapsWeight,
                          float[][] colorCumulativeDifferentialWeight,
                          float[][] shotBlockerColumnAvoidenceWeight,
                          float shipTravelDistanceReductionMultiplier,
                          string name)
        {
            RoundStartTime = scoringBoundaryMultiplier;
            PostMoveTime = generalAbilityMultiplierMax;
            PostFireTime = generalAbilityMultiplierMin;
            PostBadMatchTime = patternAttentionMultiplier;
            PostGoodMatchTime = columnPatienceMultiplier;
            PostGoodMatchTimeForPuzzle = twoRowThreshold;
            PostGoodBlockTimeForPuzzle = threeRowThreshold;

            // DelayChance decides whether a delay happens; the delay length then falls between
            // MinDelayTime and MaxDelayTime.
            DelayChance = rowPatience;
            MinDelayTime = dynamicTickGrowth;
            MaxDelayTime = twoRowDynamicPatienceGrowth;

            FirstRandomMovementProbability = threeRowDynamicPatienceGrowth;
            SecondaryRandomMovementProbability = patternCountBackoff;

            KnowsHowToSnap = cascadingPuzzleThemeIsCovered;

            ResetWhenPuzzleImpossible = rampAIAbilityInSession;
            ResetWhenPuzzleHasNoSetOfThreeOnSurface = limitEarlyPicsToFloatAmountOfValidMatches;

            // Each particular setting is a matrix of weights for the number of possible shots and the number of
            // times that a block is shot. The matrix is structured such that the row corresponds to the number of
            // shots and the column to the number of times the block is shot. For example, the third row corresponds
            // to the case where there are three shots available.

            // For settings that only apply to the first shot, the matrix contains weights for only a single column,
            // the first shot.

            // For settings that apply to the second and all subsequent shots, the matrix contains weights for a
            // number of columns equal to the minimumShotWindow in the ShotStrategySettings and therefore explicitly
            // computed during simulation.

            // For settings prefixed with C it corresponds to the cumulative weight from a k shots onward. i.e. if the second and the forth shot are same color, but the 
            // 3rd is not, then it would add the weight for C2 and weight for C4.
            AboveBlockDifferentWeight = aboveBlockDifferentWeight;// C
            SecondShotPassThroughGapWeight = secondShotPassThroughGapWeight;
            CountdownBlockerSameColorInColumnWeight = countdownBlockerSameColorInColumnWeight;
            GappedColumnWeight = gappedColumnWeight;
            SproutsWellWeightForFirstShot = sproutsWellWeightForFirstShot;
            SproutsNonwellWeightForNextShots = sproutsNonwellWeightForNextShots;
            StaggeredBlockLockAboveBlockSameWeight = staggeredBlockLockAboveBlockSameWeight;
            ShootThroughFloatingBlockerWeight = shootThroughFloatingBlockerWeight;
            ColumnContainingOnlyOneColorWeight = columnContainingOnlyOneColorWeight;
            RepeatedColorLockColorProportionWeight = repeatedColorLockColorProportionWeight; // C
            AllBlocksOfOneColorAlongBottomWeight = allBlocksOfOneColorAlongBottomWeight; // C
            WildcardPriorityWeight2Colors = wildcardPriorityWeight2Colors;
            WildcardPriorityWeight3Colors = wildcardPriorityWeight3Colors;
            WildcardPriorityWeight4Colors = wildcardPriorityWeight4Colors;
            RowShiftingRowPriorityWeight = rowShiftingRowPriorityWeight; // C
            StaggeredBlockLockMajorityBlockWeight = staggeredBlockLockMajorityBlockWeight;// C
            NumberOfColorGapsWeight = numberOfColorGapsWeight; // C
            ColorCumulativeDifferentialWeight = colorCumulativeDifferentialWeight; // C
            ShotBlockerColumnAvoidenceWeight = shotBlockerColumnAvoidenceWeight; // C
            ShipTravelDistanceReductionMultiplier = shipTravelDistanceReductionMultiplier;
            Name = name;
        }

        #region Public Properties
        public float RoundStartTime { get; set; }

        public float PostMoveTime { get; set; }

        public float PostFireTime { get; set; }

        public float PostBadMatchTime { get; set; }

        public float PostGoodMatchTime { get; set; }

        public float PostGoodMatchTimeForPuzzle { get; set; }

        public float PostGoodBlockTimeForPuzzle { get; set; }

        /// <summary>
        /// Probability that a computer chooses to delay their CPU turn
        /// </summary>
        public float DelayChance { get; set; }

        /// <summary>
        /// Minimum amount the computer may delay before moving
        /// </summary>
        public float MinDelayTime { get; set; }

        /// <summary>
        /// Maximum amount the computer may delay before moving
        /// </summary>
        public float MaxDelayTime { get; set; }

        /// <summary>
        /// Probability that a computer that is making its first decision may get a random, suboptimal move
        /// </summary>
        public float FirstRandomMovementProbability { get; set; }

        /// <summary>
        /// Probability that a computer that is making any but its first decision may get a random, suboptimal move
        /// </summary>
        public float SecondaryRandomMovementProbability { get; set; }

        /// <summary>
        /// Whether the computer plans for snaps in its targeting.
        /// </summary>
        public bool KnowsHowToSnap { get; set; }

        public bool ResetWhenPuzzleImpossible { get; set; }

        public bool ResetWhenPuzzleHasNoSetOfThreeOnSurface { get; set; }

        public float[][] AboveBlockDifferentWeight { get; set; }

        public float[][] SecondShotPassThroughGapWeight { get; set; }

        public float[][] CountdownBlockerSameColorInColumnWeight { get; set; }

        public float[][] GappedColumnWeight { get; set; }

        public float[][] SproutsWellWeightForFirstShot { get; set; }

        public float[][] SproutsNonwellWeightForNextShots { get; set; }

        public float[][] StaggeredBlockLockAboveBlockSameWeight { get; set; }

        public float[][] ShootThroughFloatingBlockerWeight { get; set; } // Shoot through nonbottom block, where 2 more shots would have made escape impossible

        public float[][] ColumnContainingOnlyOneColorWeight { get; set; }

        public float[][] RepeatedColorLockColorProportionWeight { get; set; }

        public float[][] AllBlocksOfOneColorAlongBottomWeight { get; set; }

        public float[][] WildcardPriorityWeight2Colors { get; set; }

        public float[][] WildcardPriorityWeight3Colors { get; set; }

        public float[][] WildcardPriorityWeight4Colors { get; set; }

        public float[][] RowShiftingRowPriorityWeight { get; set; }

        public float[][] StaggeredBlockLockMajorityBlockWeight { get; set; }

        public float[][] NumberOfColorGapsWeight { get; set; }

        public float[][] ColorCumulativeDifferentialWeight { get; set; }

        public float[][] ShotBlockerColumnAvoidenceWeight { get; set; }

        public float ShipTravelDistanceReductionMultiplier { get; set; }

        public string Name { get; set; }
        #endregion
    }
}
