/*
 * Builds the completion tests that challenges run against a player profile, and the ordered lists
 * of challenge ids that make up the story and practice-puzzle buckets. Each Test method captures
 * its arguments in a closure of type Challenge.TestCompletedDelegate. The closure receives a
 * challenge and a profile, reads stats, the selected level or world and modifier settings from the
 * profile, and answers whether the challenge is complete. The primary stat goes through
 * TestStatInternal together with the challenge, while extra stats are compared directly against
 * fixed minimums or zero. Several tests also rebase the challenge's starting value when they
 * answer false, either through CalculateStartingValue or by writing StartingValue. The bucket
 * methods append enum values in a fixed order to a List, and the practice-puzzle list is filled by
 * a chain of helpers sharing one list.
 */
using Bellalin.Common.Models.Players.Profiles;
using Bellalin.Common.Models.Stats;
using System.Collections.Generic;

namespace Bellalin.Common.Models.Challenges
{
    public static partial class ChallengeFactory
    {
        /// <summary>
        /// Returns a test that needs all four conditions at once: the primary stat passing
        /// TestStatInternal with minimumValueA, statTypeB and statTypeC at or above their minimums,
        /// and statWhichMustEqualZero at exactly zero. Unlike the ResetStartingValueWhenQueried
        /// variants, the lambda makes no call to recalculate the starting value when it fails.
        /// </summary>
        static Challenge.TestCompletedDelegate TestStat(StatType statTypeA, int minimumValueA, StatType statTypeB, int minimumValueB, StatType statTypeC, int minimumValueC, StatType statWhichMustEqualZero)
        {
            return (Challenge challenge, IPlayerProfile profile) =>
            {
                // The && chain short-circuits left to right, so the secondary stats are only read
                // when the primary stat passes. With minimumValueB 3 and a statTypeB value of 2,
                // the result is false whatever the other stats hold. Secondary stats are compared
                // by their raw value from profile.Stats, not through the challenge.
                return TestStatInternal(challenge, profile, statTypeA, minimumValueA) && profile.Stats.Get(statTypeB) >= minimumValueB && profile.Stats.Get(statTypeC) >= minimumValueC && profile.Stats.Get(statWhichMustEqualZero) == 0;
            };
        }

		/// <summary>
		/// Returns a test that defers to TestStatInternal for one stat. When that fails, the lambda
		/// recalculates the challenge's starting value from the current profile before answering
		/// false. The recalculation happens on every failed query and never on a successful one, so
		/// whatever CalculateStartingValue derives is refreshed each time the condition is not yet
		/// met.
		/// </summary>
		static Challenge.TestCompletedDelegate TestStatAndResetStartingValueWhenQueried(StatType statType, int minimumValue)
		{
			return (Challenge challenge, IPlayerProfile profile) =>
            {
                if (TestStatInternal(challenge, profile, statType, minimumValue))
                {
                    return true;
                }

				// The challenge passes itself as the first argument to its own
				// CalculateStartingValue, matching the (challenge, profile) shape used by every
				// such call in this file.
				challenge.CalculateStartingValue(challenge, profile);
                return false;
            };
		}

		/// <summary>
		/// Two-stat overload: the primary stat goes through TestStatInternal and statTypeB must be
		/// at least minimumValueB by raw value; if either fails, the starting value is
		/// recalculated. With minimumValueB 5 and a statTypeB value of 4, the result is false and a
		/// recalculation happens even when the primary stat alone would pass.
		/// </summary>
		static Challenge.TestCompletedDelegate TestStatAndResetStartingValueWhenQueried(StatType statTypeA, int minimumValueA, StatType statTypeB, int minimumValueB)
		{
			return (Challenge challenge, IPlayerProfile profile) =>
            {
				if (TestStatInternal(challenge, profile, statTypeA, minimumValueA) && profile.Stats.Get(statTypeB) >= minimumValueB)
                {
                    return true;
                }

				challenge.CalculateStartingValue(challenge, profile);
                return false;
            };
		}

		/// <summary>
		/// Three-stat overload following the same pattern: all three conditions must hold,
		/// otherwise the starting value is recalculated and false is returned.
		/// </summary>
		static Challenge.TestCompletedDelegate TestStatAndResetStartingValueWhenQueried(StatType statTypeA, int minimumValueA, StatType statTypeB, int minimumValueB, StatType statTypeC, int minimumValueC)
		{
			return (Challenge challenge, IPlayerProfile profile) =>
            {
				if (TestStatInternal(challenge, profile, statTypeA, minimumValueA) && profile.Stats.Get(statTypeB) >= minimumValueB && profile.Stats.Get(statTypeC) >= minimumValueC)
                {
                    return true;
                }

				challenge.CalculateStartingValue(challenge, profile);
                return false;
            };
		}

		/// <summary>
		/// Overload with a veto stat: completion needs the primary stat to pass and
		/// statWhichMustEqualZero to be exactly 0. Any nonzero value of it, for instance 1, forces
		/// false and a recalculation of the starting value.
		/// </summary>
		static Challenge.TestCompletedDelegate TestStatAndResetStartingValueWhenQueried(StatType statType, int minimumValue, StatType statWhichMustEqualZero)
		{
			return (Challenge challenge, IPlayerProfile profile) =>
            {
                if (TestStatInternal(challenge, profile, statType, minimumValue) && profile.Stats.Get(statWhichMustEqualZero) == 0)
                {
                    return true;
                }

				challenge.CalculateStartingValue(challenge, profile);
                return false;
            };
		}

		/// <summary>
		/// Combines the two-stat and veto forms: the primary stat through TestStatInternal,
		/// statTypeB at or above minimumValueB, and statWhichMustEqualZero at 0, with recalculation
		/// on any failure.
		/// </summary>
		static Challenge.TestCompletedDelegate TestStatAndResetStartingValueWhenQueried(StatType statTypeA, int minimumValueA, StatType statTypeB, int minimumValueB, StatType statWhichMustEqualZero)
		{
			return (Challenge challenge, IPlayerProfile profile) =>
            {
				if (TestStatInternal(challenge, profile, statTypeA, minimumValueA) && profile.Stats.Get(statTypeB) >= minimumValueB && profile.Stats.Get(statWhichMustEqualZero) == 0)
                {
                    return true;
                }

				challenge.CalculateStartingValue(challenge, profile);
                return false;
            };
		}

        /// <summary>
        /// Returns a test tied to one level id. While another level is selected it always answers
        /// false and recalculates the starting value; on that level it tests the stat with a
        /// minimum of 1.
        /// </summary>
        static Challenge.TestCompletedDelegate TestLevelCompleted(StatType statType, int levelId)
        {
            return (Challenge challenge, IPlayerProfile profile) =>
            {
                // Ensure that we only test whether the stat is reached when the user is on the correct level.
                if(profile.SelectedLevelId != levelId)
                {
                    // The starting value is recalculated on every query made while another level
                    // is selected, so it reflects the profile as it stands whenever the player is
                    // away from levelId.
                    challenge.CalculateStartingValue(challenge, profile);
                    return false;
                }

                // The minimum of 1 is fixed here; the caller chooses only which stat is tested and
                // on which level.
                return TestStatInternal(challenge, profile, statType, 1);
            };
        }

        /// <summary>
        /// Returns a story test that compares a single stat against levelId and never touches the
        /// challenge's starting value. It therefore acts as a plain threshold that holds for as
        /// long as the stat stays at or above levelId.
        /// </summary>
        static Challenge.TestCompletedDelegate TestCompletedStory(int levelId)
        {
			return (Challenge challenge, IPlayerProfile profile) =>
            {
				// Completion counts at or past the level: with levelId 5, a
				// FurthestStoryLevelCompleted of 5 or 7 returns true and 4 returns false. The
				// challenge argument is not used by this test.
				return profile.Stats.Get(StatType.FurthestStoryLevelCompleted) >= levelId;
            };
		}

        /// <summary>
        /// Returns a practice-puzzle test bound to one world index; canReset chooses whether resets
        /// within the session disqualify the attempt.
        /// </summary>
        static Challenge.TestCompletedDelegate TestCompletedPracticePuzzle(StatType statType, int worldIndex, bool canReset)
        {
            return (Challenge challenge, IPlayerProfile profile) =>
            {
				// Ensure that we only test whether the stat is reached when the user is on the correct puzzle.
				if(profile.SelectedWorld != worldIndex || (!canReset && profile.Stats.Get(StatType.StoryPracticePuzzleResetsInSession) > 0))
                {
                    // This branch is taken when another world is selected, or when canReset is
                    // false and StoryPracticePuzzleResetsInSession is above zero. With canReset
                    // false, the right world and one reset so far, the result is false and the
                    // starting value is recalculated; with canReset true the same state falls
                    // through to the stat test.
                    challenge.CalculateStartingValue(challenge, profile);
                    return false;
                }

                // Once on the right world and not disqualified by resets, the stat must reach at
                // least 1 through TestStatInternal.
                return TestStatInternal(challenge, profile, statType, 1);
            };
        }

        /// <summary>
        /// Overload that adds required modifier bits. The forward flag plays the same role as
        /// canReset above: when it is false, any reset in the session disqualifies the attempt.
        /// </summary>
        static Challenge.TestCompletedDelegate TestCompletedPracticePuzzle(StatType statType, int worldIndex, bool forward, ushort requiredModifierBits)
        {
            return (Challenge challenge, IPlayerProfile profile) =>
            {
				// Ensure that we only test whether the stat is reached when the user is on the correct puzzle.
				if(profile.SelectedWorld != worldIndex || (!forward && profile.Stats.Get(StatType.StoryPracticePuzzleResetsInSession) > 0))
                {
                    // Same gating as the other overload: the wrong world or a disallowed reset
                    // rebases the starting value and fails.
                    challenge.CalculateStartingValue(challenge, profile);
                    return false;
                }

                if (profile.PracticePuzzleSettings == null)
                {
                    // Without practice puzzle settings there are no modifier bits to check, so the
                    // test fails. Unlike the world and reset checks, this path does not
                    // recalculate the starting value.
                    return false;
                }

                // Every bit in requiredModifierBits must be set in the settings packet, and extra
                // bits are allowed. Required 0b0101 with packet 0b0111 masks to 0b0101 and passes;
                // with packet 0b0110 it masks to 0b0100 and fails. A required value of 0 always
                // passes the mask. The mask is checked first, so TestStatInternal only runs when
                // the modifiers match.
                return ((profile.PracticePuzzleSettings.ConfigurationModifierSettingsPacket & requiredModifierBits) == requiredModifierBits) && TestStatInternal(challenge, profile, statType, 1);
            };
        }

		/// <summary>
		/// Returns a test that waits for scoreStat to exceed scoreToTestStat before testing
		/// testStat against minimumTestValue.
		/// </summary>
		static Challenge.TestCompletedDelegate TestStatAfterScore(StatType testStat, int minimumTestValue, StatType scoreStat, int scoreToTestStat)
        {
            return (Challenge challenge, IPlayerProfile profile) =>
            {
                if (profile.Stats.Get(scoreStat) <= scoreToTestStat)
                {
                    // Until the score threshold is crossed, StartingValue is set directly to the
                    // current value of testStat rather than through CalculateStartingValue. The
                    // comparison is <=, so with scoreToTestStat 100 a score of exactly 100 still
                    // resets the baseline, and 101 is the first score that lets the stat test run.
                    challenge.StartingValue = profile.Stats.Get(testStat);
                    return false;
                }

                return TestStatInternal(challenge, profile, testStat, minimumTestValue);
            };
        }

		/// <summary>
		/// Returns an infinipuzzle test: every bit of requiredModifierBits must be present in the
		/// infinipuzzle settings packet, and the stat must pass TestStatInternal with minimumValue.
		/// The lambda makes no starting-value call on failure.
		/// </summary>
		static Challenge.TestCompletedDelegate TestStatAgainstInfinipuzzleModifierBits(StatType statType, int minimumValue, ushort requiredModifierBits)
        {
            return (Challenge challenge, IPlayerProfile profile) =>
            {
				// The mask check comes first and && short-circuits, so a missing modifier returns
				// false without evaluating the stat.
				return (profile.InfinipuzzleSettings.ConfigurationModifierSettingsPacket & requiredModifierBits) == requiredModifierBits && TestStatInternal(challenge, profile, statType, minimumValue);
            };
		}

		/// <summary>
		/// Builds a fresh list of the 37 story challenge ids, A_Story_0 through A_Story_36, in
		/// ascending order. Each call returns a new list, so a caller can modify its copy without
		/// affecting others.
		/// </summary>
		static List<ChallengeAndMedalId> GetStoryBucketChallenges()
		{
			var retVal = new List<ChallengeAndMedalId>();
			retVal.Add(ChallengeAndMedalId.A_Story_0);
			retVal.Add(ChallengeAndMedalId.A_Story_1);
			retVal.Add(ChallengeAndMedalId.A_Story_2);
			retVal.Add(ChallengeAndMedalId.A_Story_3);
			retVal.Add(ChallengeAndMedalId.A_Story_4);
			retVal.Add(ChallengeAndMedalId.A_Story_5);
			retVal.Add(ChallengeAndMedalId.A_Story_6);
			retVal.Add(ChallengeAndMedalId.A_Story_7);
			retVal.Add(ChallengeAndMedalId.A_Story_8);
			retVal.Add(ChallengeAndMedalId.A_Story_9);
			retVal.Add(ChallengeAndMedalId.A_Story_10);
			retVal.Add(ChallengeAndMedalId.A_Story_11);
			retVal.Add(ChallengeAndMedalId.A_Story_12);
			retVal.Add(ChallengeAndMedalId.A_Story_13);
			retVal.Add(ChallengeAndMedalId.A_Story_14);
			retVal.Add(ChallengeAndMedalId.A_Story_15);
			retVal.Add(ChallengeAndMedalId.A_Story_16);
			retVal.Add(ChallengeAndMedalId.A_Story_17);
			retVal.Add(ChallengeAndMedalId.A_Story_18);
			retVal.Add(ChallengeAndMedalId.A_Story_19);
			retVal.Add(ChallengeAndMedalId.A_Story_20);
			retVal.Add(ChallengeAndMedalId.A_Story_21);
			retVal.Add(ChallengeAndMedalId.A_Story_22);
			retVal.Add(ChallengeAndMedalId.A_Story_23);
			retVal.Add(ChallengeAndMedalId.A_Story_24);
			retVal.Add(ChallengeAndMedalId.A_Story_25);
			retVal.Add(ChallengeAndMedalId.A_Story_26);
			retVal.Add(ChallengeAndMedalId.A_Story_27);
			retVal.Add(ChallengeAndMedalId.A_Story_28);
			retVal.Add(ChallengeAndMedalId.A_Story_29);
			retVal.Add(ChallengeAndMedalId.A_Story_30);
			retVal.Add(ChallengeAndMedalId.A_Story_31);
			retVal.Add(ChallengeAndMedalId.A_Story_32);
			retVal.Add(ChallengeAndMedalId.A_Story_33);
			retVal.Add(ChallengeAndMedalId.A_Story_34);
			retVal.Add(ChallengeAndMedalId.A_Story_35);
			retVal.Add(ChallengeAndMedalId.A_Story_36);
			
			return retVal;
		}

		/// <summary>
		/// Creates one list and lets each helper append to it in turn. The final order of
		/// practice-puzzle ids is therefore the order of these calls, followed by the order within
		/// each helper.
		/// </summary>
		static List<ChallengeAndMedalId> GetPracticePuzzlesBucketChallenges()
		{
			var retVal = new List<ChallengeAndMedalId>();
			GetPracticePuzzlesBucketChallenges1(retVal);
			GetPracticePuzzlesBucketChallenges2(retVal);
			GetPracticePuzzlesBucketChallenges3(retVal);
			GetPracticePuzzlesBucketChallenges4(retVal);
			GetPracticePuzzlesBucketChallenges5(retVal);
			GetPracticePuzzlesBucketChallenges6(retVal);

			return retVal;
		}

		/// <summary>
		/// Appends 70 ids: for each index 0 through 9, the same seven challenge kinds in a fixed
		/// order, B00, B10, B01, B20, B11, B21, B12. It adds to the list it is given and does not
		/// clear it, so calling it twice would duplicate entries.
		/// </summary>
		static void GetPracticePuzzlesBucketChallenges1(List<ChallengeAndMedalId> challenges)
		{
			challenges.Add(ChallengeAndMedalId.B00_PP2Star_0);
			challenges.Add(ChallengeAndMedalId.B10_PP1StarTimer_0);
			challenges.Add(ChallengeAndMedalId.B01_PP3Star_0);
			challenges.Add(ChallengeAndMedalId.B20_PP2StarNoMismatch_0);
			challenges.Add(ChallengeAndMedalId.B11_PP2StarTimer_0);
			challenges.Add(ChallengeAndMedalId.B21_PP3StarNoMismatch_0);
			challenges.Add(ChallengeAndMedalId.B12_PP3StarTimer_0);
			challenges.Add(ChallengeAndMedalId.B00_PP2Star_1);
			challenges.Add(ChallengeAndMedalId.B10_PP1StarTimer_1);
			challenges.Add(ChallengeAndMedalId.B01_PP3Star_1);
			challenges.Add(ChallengeAndMedalId.B20_PP2StarNoMismatch_1);
			challenges.Add(ChallengeAndMedalId.B11_PP2StarTimer_1);
			challenges.Add(ChallengeAndMedalId.B21_PP3StarNoMismatch_1);
			challenges.Add(ChallengeAndMedalId.B12_PP3StarTimer_1);
			challenges.Add(ChallengeAndMedalId.B00_PP2Star_2);
			challenges.Add(ChallengeAndMedalId.B10_PP1StarTimer_2);
			challenges.Add(ChallengeAndMedalId.B01_PP3Star_2);
			challenges.Add(ChallengeAndMedalId.B20_PP2StarNoMismatch_2);
			challenges.Add(ChallengeAndMedalId.B11_PP2StarTimer_2);
			challenges.Add(ChallengeAndMedalId.B21_PP3StarNoMismatch_2);
			challenges.Add(ChallengeAndMedalId.B12_PP3StarTimer_2);
			challenges.Add(ChallengeAndMedalId.B00_PP2Star_3);
			challenges.Add(ChallengeAndMedalId.B10_PP1StarTimer_3);
			challenges.Add(ChallengeAndMedalId.B01_PP3Star_3);
			challenges.Add(ChallengeAndMedalId.B20_PP2StarNoMismatch_3);
			challenges.Add(ChallengeAndMedalId.B11_PP2StarTimer_3);
			challenges.Add(ChallengeAndMedalId.B21_PP3StarNoMismatch_3);
			challenges.Add(ChallengeAndMedalId.B12_PP3StarTimer_3);
			challenges.Add(ChallengeAndMedalId.B00_PP2Star_4);
			challenges.Add(ChallengeAndMedalId.B10_PP1StarTimer_4);
			challenges.Add(ChallengeAndMedalId.B01_PP3Star_4);
			challenges.Add(ChallengeAndMedalId.B20_PP2StarNoMismatch_4);
			challenges.Add(ChallengeAndMedalId.B11_PP2StarTimer_4);
			challenges.Add(ChallengeAndMedalId.B21_PP3StarNoMismatch_4);
			challenges.Add(ChallengeAndMedalId.B12_PP3StarTimer_4);
			challenges.Add(ChallengeAndMedalId.B00_PP2Star_5);
			challenges.Add(ChallengeAndMedalId.B10_PP1StarTimer_5);
			challenges.Add(ChallengeAndMedalId.B01_PP3Star_5);
			challenges.Add(ChallengeAndMedalId.B20_PP2StarNoMismatch_5);
			challenges.Add(ChallengeAndMedalId.B11_PP2StarTimer_5);
			challenges.Add(ChallengeAndMedalId.B21_PP3StarNoMismatch_5);
			challenges.Add(ChallengeAndMedalId.B12_PP3StarTimer_5);
			challenges.Add(ChallengeAndMedalId.B00_PP2Star_6);
			challenges.Add(ChallengeAndMedalId.B10_PP1StarTimer_6);
			challenges.Add(ChallengeAndMedalId.B01_PP3Star_6);
			challenges.Add(ChallengeAndMedalId.B20_PP2StarNoMismatch_6);
			challenges.Add(ChallengeAndMedalId.B11_PP2StarTimer_6);
			challenges.Add(ChallengeAndMedalId.B21_PP3StarNoMismatch_6);
			challenges.Add(ChallengeAndMedalId.B12_PP3StarTimer_6);
			challenges.Add(ChallengeAndMedalId.B00_PP2Star_7);
			challenges.Add(ChallengeAndMedalId.B10_PP1StarTimer_7);
			challenges.Add(ChallengeAndMedalId.B01_PP3Star_7);
			challenges.Add(ChallengeAndMedalId.B20_PP2StarNoMismatch_7);
			challenges.Add(ChallengeAndMedalId.B11_PP2StarTimer_7);
			challenges.Add(ChallengeAndMedalId.B21_PP3StarNoMismatch_7);
			challenges.Add(ChallengeAndMedalId.B12_PP3StarTimer_7);
			challenges.Add(ChallengeAndMedalId.B00_PP2Star_8);
			challenges.Add(ChallengeAndMedalId.B10_PP1StarTimer_8);
			challenges.Add(ChallengeAndMedalId.B01_PP3Star_8);
			challenges.Add(ChallengeAndMedalId.B20_PP2StarNoMismatch_8);
			challenges.Add(ChallengeAndMedalId.B11_PP2StarTimer_8);
			challenges.Add(ChallengeAndMedalId.B21_PP3StarNoMismatch_8);
			challenges.Add(ChallengeAndMedalId.B12_PP3StarTimer_8);
			challenges.Add(ChallengeAndMedalId.B00_PP2Star_9);
			challenges.Add(ChallengeAndMedalId.B10_PP1StarTimer_9);
			challenges.Add(ChallengeAndMedalId.B01_PP3Star_9);
			challenges.Add(ChallengeAndMedalId.B20_PP2StarNoMismatch_9);
			challenges.Add(ChallengeAndMedalId.B11_PP2StarTimer_9);
			challenges.Add(ChallengeAndMedalId.B21_PP3StarNoMismatch_9);
			challenges.Add(ChallengeAndMedalId.B12_PP3StarTimer_9);
		}

		/// <summary>
		/// Appends index 10 in the same seven-kind order as the previous helper, then switches to
		/// index 11 entries of the B3 and B30 families, each with a suffix combination. These
		/// follow no alphabetical or numeric order, so their position in the list is set only by
		/// this sequence.
		/// </summary>
		static void GetPracticePuzzlesBucketChallenges2(List<ChallengeAndMedalId> challenges)
		{
			challenges.Add(ChallengeAndMedalId.B00_PP2Star_10);
			challenges.Add(ChallengeAndMedalId.B10_PP1StarTimer_10);
			challenges.Add(ChallengeAndMedalId.B01_PP3Star_10);
			challenges.Add(ChallengeAndMedalId.B20_PP2StarNoMismatch_10);
			challenges.Add(ChallengeAndMedalId.B11_PP2StarTimer_10);
			challenges.Add(ChallengeAndMedalId.B21_PP3StarNoMismatch_10);
			challenges.Add(ChallengeAndMedalId.B12_PP3StarTimer_10);
			// From here on, every id carries index 11 and a combination of two or three suffix
			// codes.
			challenges.Add(ChallengeAndMedalId.B3_PP3Star_11_SB_W);
			challenges.Add(ChallengeAndMedalId.B3_PP3Star_11_FB_CF);
			challenges.Add(ChallengeAndMedalId.B3_PP3Star_11_SB_RCL);
			challenges.Add(ChallengeAndMedalId.B3_PP3Star_11_FB_W);
			challenges.Add(ChallengeAndMedalId.B3_PP3Star_11_SB_FB);
			challenges.Add(ChallengeAndMedalId.B3_PP3Star_11_RS_SSPT);
			challenges.Add(ChallengeAndMedalId.B3_PP3Star_11_W_DS);
			challenges.Add(ChallengeAndMedalId.B3_PP3Star_11_FB_S);
			challenges.Add(ChallengeAndMedalId.B3_PP3Star_11_W_RS);
			challenges.Add(ChallengeAndMedalId.B3_PP3Star_11_W_CF);
			challenges.Add(ChallengeAndMedalId.B3_PP3Star_11_SB_SSPT);
			challenges.Add(ChallengeAndMedalId.B3_PP3Star_11_W_CB);
			challenges.Add(ChallengeAndMedalId.B3_PP3Star_11_FB_RCL);
			challenges.Add(ChallengeAndMedalId.B3_PP3Star_11_SB_CF);
			challenges.Add(ChallengeAndMedalId.B3_PP3Star_11_W_S);
			challenges.Add(ChallengeAndMedalId.B3_PP3Star_11_SB_DS);
			challenges.Add(ChallengeAndMedalId.B3_PP3Star_11_W_SSPT);
			challenges.Add(ChallengeAndMedalId.B3_PP3Star_11_FB_CB);
			challenges.Add(ChallengeAndMedalId.B3_PP3Star_11_SB_SBL);
			challenges.Add(ChallengeAndMedalId.B3_PP3Star_11_W_RCL);
			challenges.Add(ChallengeAndMedalId.B3_PP3Star_11_SB_RS);
			challenges.Add(ChallengeAndMedalId.B3_PP3Star_11_FB_SSPT);
			challenges.Add(ChallengeAndMedalId.B3_PP3Star_11_SB_S);
			challenges.Add(ChallengeAndMedalId.B3_PP3Star_11_SB_CB);
			challenges.Add(ChallengeAndMedalId.B3_PP3Star_11_FB_DS);
			challenges.Add(ChallengeAndMedalId.B3_PP3Star_11_FB_RS);
			challenges.Add(ChallengeAndMedalId.B3_PP3Star_11_W_SBL);
			challenges.Add(ChallengeAndMedalId.B3_PP3Star_11_RCL_RS);
			challenges.Add(ChallengeAndMedalId.B3_PP3Star_11_DS_SSPT);
			challenges.Add(ChallengeAndMedalId.B3_PP3Star_11_DS_CF);
			challenges.Add(ChallengeAndMedalId.B3_PP3Star_11_S_SSPT);
			challenges.Add(ChallengeAndMedalId.B3_PP3Star_11_RCL_DS);
			challenges.Add(ChallengeAndMedalId.B3_PP3Star_11_S_CF);
			challenges.Add(ChallengeAndMedalId.B3_PP3Star_11_SBL_SSPT);
			challenges.Add(ChallengeAndMedalId.B3_PP3Star_11_RCL_CF);
			challenges.Add(ChallengeAndMedalId.B3_PP3Star_11_RS_DS);
			challenges.Add(ChallengeAndMedalId.B3_PP3Star_11_CF_CB);
			challenges.Add(ChallengeAndMedalId.B3_PP3Star_11_RCL_SBL);
			challenges.Add(ChallengeAndMedalId.B3_PP3Star_11_RCL_CB);
			challenges.Add(ChallengeAndMedalId.B3_PP3Star_11_SBL_CF);
			challenges.Add(ChallengeAndMedalId.B3_PP3Star_11_SB_FB_W);
			challenges.Add(ChallengeAndMedalId.B3_PP3Star_11_S_DS);
			challenges.Add(ChallengeAndMedalId.B3_PP3Star_11_SB_FB_CF);
			challenges.Add(ChallengeAndMedalId.B3_PP3Star_11_SBL_RS);
			challenges.Add(ChallengeAndMedalId.B3_PP3Star_11_SSPT_CB);
			challenges.Add(ChallengeAndMedalId.B3_PP3Star_11_S_SBL);
			challenges.Add(ChallengeAndMedalId.B3_PP3Star_11_FB_W_DS);
			challenges.Add(ChallengeAndMedalId.B3_PP3Star_11_RS_CB);
			challenges.Add(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_FB_W);
			challenges.Add(ChallengeAndMedalId.B3_PP3Star_11_CF_SSPT);
			challenges.Add(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_SB_FB);
			challenges.Add(ChallengeAndMedalId.B3_PP3Star_11_RCL_SSPT);
			challenges.Add(ChallengeAndMedalId.B3_PP3Star_11_SB_W_CF);
			challenges.Add(ChallengeAndMedalId.B3_PP3Star_11_RCL_S);
			challenges.Add(ChallengeAndMedalId.B3_PP3Star_11_FB_W_CB);
			challenges.Add(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_SB_RCL);
			challenges.Add(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_FB_DS);
			challenges.Add(ChallengeAndMedalId.B3_PP3Star_11_SB_W_S);
			challenges.Add(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_SB_W);
		}

		/// <summary>
		/// Continues the index 11 B3 and B30 entries where the previous helper stopped. It must run
		/// after GetPracticePuzzlesBucketChallenges2 for the list to come out in the order
		/// GetPracticePuzzlesBucketChallenges builds.
		/// </summary>
		static void GetPracticePuzzlesBucketChallenges3(List<ChallengeAndMedalId> challenges)
		{
			challenges.Add(ChallengeAndMedalId.B3_PP3Star_11_SB_W_RCL);
			challenges.Add(ChallengeAndMedalId.B3_PP3Star_11_SB_W_DS);
			challenges.Add(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_FB_RS);
			challenges.Add(ChallengeAndMedalId.B3_PP3Star_11_SB_W_CB);
			challenges.Add(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_FB_SSPT);
			challenges.Add(ChallengeAndMedalId.B3_PP3Star_11_SB_FB_DS);
			challenges.Add(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_W_CF);
			challenges.Add(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_SB_SSPT);
			challenges.Add(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_FB_CF);
			challenges.Add(ChallengeAndMedalId.B3_PP3Star_11_FB_W_SSPT);
			challenges.Add(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_W_CB);
			challenges.Add(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_SB_S);
			challenges.Add(ChallengeAndMedalId.B3_PP3Star_11_SB_W_SSPT);
			challenges.Add(ChallengeAndMedalId.B3_PP3Star_11_SB_FB_SSPT);
			challenges.Add(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_W_SSPT);
			challenges.Add(ChallengeAndMedalId.B3_PP3Star_11_SB_FB_RCL);
			challenges.Add(ChallengeAndMedalId.B3_PP3Star_11_SB_FB_S);
			challenges.Add(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_SB_RS);
			challenges.Add(ChallengeAndMedalId.B3_PP3Star_11_SB_FB_RS);
			challenges.Add(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_W_RCL);
			challenges.Add(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_SB_CB);
			challenges.Add(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_W_RS);
			challenges.Add(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_SB_SBL);
			challenges.Add(ChallengeAndMedalId.B3_PP3Star_11_FB_W_S);
			challenges.Add(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_SB_DS);
			challenges.Add(ChallengeAndMedalId.B3_PP3Star_11_FB_W_RS);
			challenges.Add(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_FB_CB);
			challenges.Add(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_W_DS);
			challenges.Add(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_SB_CF);
			challenges.Add(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_W_S);
			challenges.Add(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_FB_RCL);
			challenges.Add(ChallengeAndMedalId.B3_PP3Star_11_W_S_CF);
			challenges.Add(ChallengeAndMedalId.B3_PP3Star_11_SB_FB_CB);
			challenges.Add(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_W_SBL);
			challenges.Add(ChallengeAndMedalId.B3_PP3Star_11_FB_RCL_S);
			challenges.Add(ChallengeAndMedalId.B3_PP3Star_11_SB_W_SBL);
			challenges.Add(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_DS_SSPT);
			challenges.Add(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_RCL_RS);
			challenges.Add(ChallengeAndMedalId.B3_PP3Star_11_FB_W_RCL);
			challenges.Add(ChallengeAndMedalId.B3_PP3Star_11_SB_CF_SSPT);
			challenges.Add(ChallengeAndMedalId.B3_PP3Star_11_FB_RS_DS);
			challenges.Add(ChallengeAndMedalId.B3_PP3Star_11_W_RCL_SBL);
			challenges.Add(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_S_SSPT);
			challenges.Add(ChallengeAndMedalId.B3_PP3Star_11_SB_RS_CB);
			challenges.Add(ChallengeAndMedalId.B3_PP3Star_11_FB_S_SSPT);
			challenges.Add(ChallengeAndMedalId.B3_PP3Star_11_SB_W_RS);
			challenges.Add(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_SSPT_CB);
			challenges.Add(ChallengeAndMedalId.B3_PP3Star_11_W_RCL_RS);
			challenges.Add(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_FB_S);
			challenges.Add(ChallengeAndMedalId.B3_PP3Star_11_W_CF_CB);
			challenges.Add(ChallengeAndMedalId.B3_PP3Star_11_SB_S_SSPT);
			challenges.Add(ChallengeAndMedalId.B3_PP3Star_11_FB_W_CF);
			challenges.Add(ChallengeAndMedalId.B3_PP3Star_11_SB_SBL_RS);
			challenges.Add(ChallengeAndMedalId.B3_PP3Star_11_SB_SBL_SSPT);
			challenges.Add(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_DS_CF);
			challenges.Add(ChallengeAndMedalId.B3_PP3Star_11_SB_RCL_SBL);
			challenges.Add(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_S_CF);
			challenges.Add(ChallengeAndMedalId.B3_PP3Star_11_FB_RCL_RS);
		}
	}
}
