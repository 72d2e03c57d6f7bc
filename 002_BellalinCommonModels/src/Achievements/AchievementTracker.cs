/*
 * Decides when achievements are earned and reports them to the platform services, using a shared
 * static Instance and two static per-player pending lists. On platforms with stat-based
 * achievements, a stat passed to TryClearAchievement leads to TryCompleteAchievement, which
 * compares each stat with its threshold in AchievementDefinitions. Otherwise callers complete
 * achievements explicitly through UpdateAchievementProgress or CompleteAchievementDirect. When the
 * profile's entitlement does not allow an achievement, it is parked per player in
 * PendingAchievements and PendingAlertAchievements. ClearPendingAchievements later reports the
 * parked achievements whose category has become unlocked.
 */
using System;
using System.Collections.Generic;
using Bellalin.Common.Models.Entitlements;
using Bellalin.Common.Models.Players;
using Bellalin.Common.Models.Players.Profiles;
using Bellalin.Common.Models.PlatformServices;
using Bellalin.Common.Models.Stats;
using Bellalin.Common.Models.Tracing;

namespace Bellalin.Common.Models.Achievements
{
  using Bellalin.Common.Models.Utilities;

  public class AchievementTracker
  {
    /// <summary>
    /// Per-player achievements parked as trial achievements and kept for alerting.
    /// MarkAchievementAsCompletedinTrial adds entries here alongside PendingAchievements, and
    /// nothing in this class ever removes them.
    /// </summary>
    public static readonly List<Tuple<PlayerId, List<AchievementId>>> PendingAlertAchievements = new List<Tuple<PlayerId, List<AchievementId>>>();

    /// <summary>
    /// Per-player achievements that were earned but not reported because of entitlement.
    /// MarkAchievementAsCompletedinTrial creates one entry per player, found by linear search, and
    /// ClearPendingAchievements drains it and drops the entry once it is empty.
    /// </summary>
    public static readonly List<Tuple<PlayerId, List<AchievementId>>> PendingAchievements = new List<Tuple<PlayerId, List<AchievementId>>>();

    /// <summary>
    /// Maps each stat-evaluated achievement to the stat it watches and the value that completes it.
    /// Every stat used here must also be listed in IsStatRelatedToAchievement, or changes to it
    /// never trigger evaluation. Rank25's target is whatever CalculateExperienceNeededForLevel
    /// returns for 24, computed once when the static fields are initialized.
    /// </summary>
    private static readonly Dictionary<AchievementId, Tuple<StatType, Int32>> AchievementDefinitions =
      new Dictionary<AchievementId, Tuple<StatType, Int32>>(AchievementIdComparer.Instance)
      {
        { AchievementId.CompleteWorld1, new Tuple<StatType, Int32>(StatType.FurthestStoryLevelCompleted, 129) },
        { AchievementId.CompleteWorld2, new Tuple<StatType, Int32>(StatType.FurthestStoryLevelCompleted, 229) },
        { AchievementId.CompleteWorld3, new Tuple<StatType, Int32>(StatType.FurthestStoryLevelCompleted, 329) },
        { AchievementId.CompleteWorld4, new Tuple<StatType, Int32>(StatType.FurthestStoryLevelCompleted, 429) },
        { AchievementId.CompleteWorld5, new Tuple<StatType, Int32>(StatType.FurthestStoryLevelCompleted, 529) },
        { AchievementId.CompleteWorld6, new Tuple<StatType, Int32>(StatType.FurthestStoryLevelCompleted, 629) },
        { AchievementId.CompleteWorld7, new Tuple<StatType, Int32>(StatType.FurthestStoryLevelCompleted, 729) },
        { AchievementId.CompleteWorld8, new Tuple<StatType, Int32>(StatType.FurthestStoryLevelCompleted, 829) },
        { AchievementId.CompleteWorld9, new Tuple<StatType, Int32>(StatType.FurthestStoryLevelCompleted, 929) },
        { AchievementId.CompleteWorld10, new Tuple<StatType, Int32>(StatType.FurthestStoryLevelCompleted, 1029) },
        { AchievementId.CompleteWorld11, new Tuple<StatType, Int32>(StatType.FurthestStoryLevelCompleted, 1129) },
        { AchievementId.CompleteStory, new Tuple<StatType, Int32>(StatType.FurthestStoryLevelCompleted, 1229) },
        { AchievementId.Complete3StarPuzzle, new Tuple<StatType, Int32>(StatType.MaxPracticePuzzleVictories3Star, 1) },
        { AchievementId.MinimumMovesPuzzle, new Tuple<StatType, Int32>(StatType.MinMoves28, 44) },
        { AchievementId.WinOnlinePuzzleRace, new Tuple<StatType, Int32>(StatType.TotalMatchVictoriesOverNetworkHumanPuzzleRace, 1) },
        { AchievementId.WinPuzzleRaceWithModifiers, new Tuple<StatType, Int32>(StatType.MaxWinsPuzzleRaceRoundPlaysUsingModifiers, 1) },
        { AchievementId.WinOnlineBattle, new Tuple<StatType, Int32>(StatType.TotalMatchVictoriesOverNetworkHumanBattle, 1) },
        { AchievementId.WinBattleAgainst3NightmareBots, new Tuple<StatType, Int32>(StatType.TotalMatchVictoriesOverThreeNightmareBotsBattle, 1) },
        { AchievementId.WinOnlineTugOfWar, new Tuple<StatType, Int32>(StatType.TotalMatchVictoriesOverNetworkHumanTugOfWar, 1) },
        { AchievementId.WinTugOfWarAgainst3NightmareBots, new Tuple<StatType, Int32>(StatType.TotalMatchVictoriesOverThreeNightmareBotsTugOfWar, 1) },
        { AchievementId.Heartbeat333, new Tuple<StatType, Int32>(StatType.BestHeartbeatScoreInRound, 333) },
        { AchievementId.HeartbeatClearBoard, new Tuple<StatType, Int32>(StatType.BestHeartbeatAllBlocksCleared, 1) },
        { AchievementId.Infinipuzzle500, new Tuple<StatType, Int32>(StatType.BestInfinipuzzleScoreInRound, 500) },
        { AchievementId.InfinipuzzleModifier333, new Tuple<StatType, Int32>(StatType.MaxInfinipuzzleScoreInRoundUsingModifiers, 333) },
        { AchievementId.Marathon1234, new Tuple<StatType, Int32>(StatType.BestMarathonScoreInRound, 1234) },
        { AchievementId.MarathonClearBoard, new Tuple<StatType, Int32>(StatType.BestMarathonAllBlocksCleared, 1) },
        { AchievementId.Rank25, new Tuple<StatType, Int32>(StatType.Experience, Challenges.Progress.CalculateExperienceNeededForLevel(24)) },
        { AchievementId.Complete25Challenges, new Tuple<StatType, Int32>(StatType.ChallengesCompleted, 25) }
      };

    /// <summary>
    /// Holds one flag per definition, indexed by the achievement id cast to Int32, so every id used
    /// with it must be below the number of definitions. A set flag stops TryCompleteAchievement
    /// from reporting that achievement again for this instance.
    /// </summary>
    private readonly Boolean[] completedAchievements;

    private readonly IPlatformServices platformServices;

    public AchievementTracker(IPlatformServices platformServices)
    {
      this.platformServices = platformServices;

      completedAchievements = new Boolean[AchievementDefinitions.Count];

      // Checks at construction that each definition's stat would actually route through
      // TryClearAchievement. A mismatch is only logged, not rejected.
      foreach (KeyValuePair<AchievementId, Tuple<StatType, Int32>> a in AchievementDefinitions)
      {
        if (!IsStatRelatedToAchievement(a.Value.One))
        {
          Trace.Log(TraceLevel.Error, TraceComponent.Achievements, "Stat is defined for achievement but not marked as related: {0}, {1}.", a.Value.One, a.Key);
        }
      }
    }

    /// <summary>
    /// Shared tracker used by the static entry points. While it is null, TryClearAchievement and
    /// ClearPendingAchievements return without doing anything.
    /// </summary>
    public static AchievementTracker Instance { get; set; }

    /// <summary>
    /// Selects between the two completion paths. When true, TryCompleteAchievement evaluates stats
    /// and CompleteAchievementDirect returns at once; when false, the reverse.
    /// </summary>
    public static Boolean SupportsStatBasedAchievements { get; set; }

    /// <summary>
    /// Only stats listed by IsStatRelatedToAchievement cause a full re-evaluation of every
    /// definition against the given stats; any other stat is ignored. For example,
    /// FurthestStoryLevelCompleted re-checks all definitions, not just the world ones.
    /// </summary>
    public static void TryClearAchievement(IStatTracker stats, StatType stat)
    {
      if (Instance == null)
      {
        return;
      }

      Boolean related = IsStatRelatedToAchievement(stat);

      if (related)
      {
        Instance.TryCompleteAchievement(stats);
      }
    }

    /// <summary>
    /// Reports the parked achievements of one profile whose category the given entitlement now
    /// unlocks. It uses the same category grouping as CompleteAchievementDirect, so the two
    /// switches must be kept in step.
    /// </summary>
    public static void ClearPendingAchievements(IPlayerProfile profile, Entitlement entitlement)
    {
      if (Instance == null)
      {
        return;
      }

      if (ContainsPlayerId(PendingAchievements, profile.PlayerId) == false)
      {
        return;
      }

      // Retrieve the collection of pending achievements for the current profile.
      List<AchievementId> achievements = GetList(PendingAchievements, profile.PlayerId);

      // RemoveAt inside a forward loop is why i is decremented afterwards. With [A, B, C] and A
      // cleared, i drops to -1, the loop raises it to 0, and B, now at index 0, is checked next.
      for (Int32 i = 0; i < achievements.Count; i++)
      {
        Boolean canBeCleared = true;

        // Verify that this achievement can be rewarded
        // to the current profile.
        switch (achievements[i])
        {
          // The story category covers every world, the full story and the two puzzle achievements;
          // the arcade and multiplayer groups follow. Anything else, such as Rank25 and
          // Complete25Challenges, falls to the general flag.
          case AchievementId.CompleteWorld1:
          case AchievementId.CompleteWorld4:
          case AchievementId.CompleteWorld8:
          case AchievementId.CompleteStory:
          case AchievementId.Complete3StarPuzzle:
          case AchievementId.MinimumMovesPuzzle:
          case AchievementId.CompleteWorld2:
          case AchievementId.CompleteWorld3:
          case AchievementId.CompleteWorld5:
          case AchievementId.CompleteWorld6:
          case AchievementId.CompleteWorld7:
          case AchievementId.CompleteWorld9:
          case AchievementId.CompleteWorld10:
          case AchievementId.CompleteWorld11:
            canBeCleared = (entitlement.CanAwardStoryAchievements == FeatureAvailability.Unlocked);
            break;

          case AchievementId.Heartbeat333:
          case AchievementId.HeartbeatClearBoard:
          case AchievementId.Infinipuzzle500:
          case AchievementId.InfinipuzzleModifier333:
          case AchievementId.Marathon1234:
          case AchievementId.MarathonClearBoard:
            canBeCleared = (entitlement.CanAwardArcadeAchievements == FeatureAvailability.Unlocked);
            break;

          case AchievementId.WinOnlinePuzzleRace:
          case AchievementId.WinPuzzleRaceWithModifiers:
          case AchievementId.WinOnlineBattle:
          case AchievementId.WinBattleAgainst3NightmareBots:
          case AchievementId.WinOnlineTugOfWar:
          case AchievementId.WinTugOfWarAgainst3NightmareBots:
            canBeCleared = (entitlement.CanAwardMultiplayerAchievements == FeatureAvailability.Unlocked);
            break;

          default:
            canBeCleared = (entitlement.CanAwardGeneralAchievements == FeatureAvailability.Unlocked);
            break;
        }

        // If this achievement can be rewarded to the current profile,
        // remove it from the collection of pending achievements and
        // mark it as completed. In case no achievements are left
        // in the collection, the collection will be discarded.
        if (canBeCleared)
        {
          Trace.Log(TraceLevel.Info, TraceComponent.Achievements, "Marking pending achievement as completed: {0}", achievements[i]);

          // CompleteAchievement calls the platform directly and does not set the completed flag.
          // The matching PendingAlertAchievements entry is left in place.
          Instance.CompleteAchievement(profile, achievements[i]);

          achievements.RemoveAt(i);
          --i;
        }
      }

      // An entry whose achievements all remain blocked is kept for a later call with a wider
      // entitlement.
      if (achievements.Count == 0)
      {
        RemovePlayerId(PendingAchievements, profile.PlayerId);
      }
    }

    /// <summary>
    /// Searches linearly by player id using == and returns true at the first matching entry.
    /// </summary>
    public static Boolean ContainsPlayerId(List<Tuple<PlayerId, List<AchievementId>>> lookup, PlayerId playerId)
    {
      foreach (Tuple<PlayerId, List<AchievementId>> item in lookup)
      {
        if (item.One == playerId)
        {
          return true;
        }
      }

      return false;
    }

    /// <summary>
    /// Removes only the first entry for the player and then stops; if the player is missing, the
    /// list is left unchanged.
    /// </summary>
    public static void RemovePlayerId(List<Tuple<PlayerId, List<AchievementId>>> lookup, PlayerId playerId)
    {
      for (Int32 i = 0; i < lookup.Count; i++)
      {
        Tuple<PlayerId, List<AchievementId>> item = lookup[i];

        if (item.One == playerId)
        {
          lookup.RemoveAt(i);
          return;
        }
      }
    }

    /// <summary>
    /// Returns the stored list itself, so callers that add or remove items change the pending state
    /// directly. It returns null when the player has no entry, which callers avoid by checking
    /// ContainsPlayerId first.
    /// </summary>
    public static List<AchievementId> GetList(List<Tuple<PlayerId, List<AchievementId>>> lookup, PlayerId playerId)
    {
      foreach (Tuple<PlayerId, List<AchievementId>> item in lookup)
      {
        if (item.One == playerId)
        {
          return item.Two;
        }
      }

      return null;
    }

    /// <summary>
    /// Checks each definition not yet flagged against the current stat values and reports those
    /// that meet their target. Flagged ones are skipped, so each achievement is reported at most
    /// once per tracker instance.
    /// </summary>
    public void TryCompleteAchievement(IStatTracker stats)
    {
      // If the current platform doesn't support achievements based
      // on stats, simply ignore this call.
      if (!SupportsStatBasedAchievements)
      {
        return;
      }

      // Iterate through every achievement and see if it can be completed
      // based on the given set of stats.
      foreach (KeyValuePair<AchievementId, Tuple<StatType, Int32>> pair in AchievementDefinitions)
      {
        if (!completedAchievements[(Int32)pair.Key])
        {
          StatType stat = pair.Value.One;
          Int32 targetValue = pair.Value.Two;

          Int32 statValue = stats.Get(pair.Value.One);

          // Most achievements are completed once the statistic
          // reaches the target value.
          if (stat != StatType.MinMoves28 && statValue >= targetValue)
          {
            Trace.Log(TraceLevel.Info, TraceComponent.Achievements, "Completing achievement: {0}. Expected: {1}. Observed: {2}", pair.Key, targetValue, statValue);

            // Only profiles whose entitlement allows persisting get the platform report. For
            // others the achievement is parked as a trial achievement for ClearPendingAchievements
            // to deliver later, and in both cases the flag is set below.
            if (stats.Profile.Entitlement.ShouldPersistedProfile == FeatureAvailability.Unlocked)
            {
              platformServices.MarkAchievementAsComplete(stats.Profile.PlayerId, pair.Key);
            }
            else
            {
              MarkAchievementAsCompletedinTrial(stats.Profile.PlayerId, pair.Key);
            }

            completedAchievements[(Int32)pair.Key] = true;
          }
            // In this case, the conditions for completing the achievement are
            // reversed.
          else if (stat == StatType.MinMoves28 && statValue <= targetValue)
          {
            Trace.Log(TraceLevel.Info, TraceComponent.Achievements, "Completing achievement: {0}. Expected: {1}. Observed: {2}", pair.Key, targetValue, statValue);

            if (stats.Profile.Entitlement.ShouldPersistedProfile == FeatureAvailability.Unlocked)
            {
              platformServices.MarkAchievementAsComplete(stats.Profile.PlayerId, pair.Key);
            }
            else
            {
              MarkAchievementAsCompletedinTrial(stats.Profile.PlayerId, pair.Key);
            }

            completedAchievements[(Int32)pair.Key] = true;
          }
        }
      }
    }

    /// <summary>
    /// Reports to the platform without any entitlement, support or flag check.
    /// ClearPendingAchievements relies on it after doing its own entitlement check.
    /// </summary>
    public void CompleteAchievement(IPlayerProfile profile, AchievementId achievement)
    {
      platformServices.MarkAchievementAsComplete(profile.PlayerId, achievement);
    }

    /// <summary>
    /// Only Rank25 and Complete25Challenges are handled, and any other id is ignored. The
    /// EventTracker is optional and is skipped when null.
    /// </summary>
    public void UpdateAchievementProgress(IPlayerProfile profile, AchievementId achievement, Int32 newValue)
    {
      // If the achievement given is the reach level 25 achievement, send
      // it to the EventTracker in order to update the state of the
      // player's rank on all leaderboards on platforms that support it.
      // If the user should achieve the required target value after the
      // update, directly mark the achievement as completed.
      if (AchievementId.Rank25 == achievement)
      {
        if (platformServices.EventTracker != null)
        {
          platformServices.EventTracker.RankCompleted(profile.PlayerId, newValue);
        }

        // CompleteAchievementDirect applies its own platform, profile and entitlement checks, so
        // reaching 25 does not guarantee a platform report.
        if (newValue >= 25)
        {
          CompleteAchievementDirect(profile, AchievementId.Rank25);
        }
      }
        // In case the achievement given is the complete 25
        // quests achievement, send the new progress to the
        // EventTracker in order to update the state of the
        // completion percentage of the story mode quests
        // on all leaderboards the player submitted scores to.
      else if (AchievementId.Complete25Challenges == achievement)
      {
        // This branch only forwards progress; it never completes the achievement itself.
        if (platformServices.EventTracker != null)
        {
          // The fourth argument scales PercentStoryModeComplete by 360/1000, so a stat of 500
          // gives 180. The fifth divides FurthestStoryLevelCompleted by 100 and adds 1 when the
          // last two digits are 29, so 329 gives 4 and 315 gives 3.
          platformServices.EventTracker.QuestCompleted(
            profile.PlayerId,
            profile.Stats.Get(StatType.ChallengesCompleted),
            newValue,
            // Get the percentage value of progress on the story mode, where 360 corresponds to 100%.
            (Int32)(profile.Stats.Get(StatType.PercentStoryModeComplete) / 1000f * 360f),
            // Get the nth story level that was played.
            profile.Stats.Get(StatType.FurthestStoryLevelCompleted) / 100 + (profile.Stats.Get(StatType.FurthestStoryLevelCompleted) % 100 == 29 ? 1 : 0)
            );
        }
      }
    }

    /// <summary>
    /// Completes an achievement on explicit request, only when stat-based achievements are not
    /// supported. Profiles that are not local, or that have no network profile, are ignored.
    /// </summary>
    public void CompleteAchievementDirect(IPlayerProfile profile, AchievementId achievement)
    {
      if (SupportsStatBasedAchievements || profile.IsLocal == false || profile.HasNetworkProfile == false)
      {
        return;
      }

      Trace.Log(TraceLevel.Info, TraceComponent.Achievements, "Completing achievement: {0}", achievement);

      Entitlement entitlement = profile.Entitlement;

      // If completing this achievement is not allowed because the user's entitlement
      // level doesn't allow it, keep it pending as a trial achievement instead.
      Boolean entitlementOk = true;
      // Uses the same category grouping as ClearPendingAchievements. A blocked achievement is
      // parked as a trial achievement instead of being reported.
      switch (achievement)
      {
        case AchievementId.CompleteWorld1:
        case AchievementId.CompleteWorld4:
        case AchievementId.CompleteWorld8:
        case AchievementId.CompleteStory:
        case AchievementId.Complete3StarPuzzle:
        case AchievementId.MinimumMovesPuzzle:
        case AchievementId.CompleteWorld2:
        case AchievementId.CompleteWorld3:
        case AchievementId.CompleteWorld5:
        case AchievementId.CompleteWorld6:
        case AchievementId.CompleteWorld7:
        case AchievementId.CompleteWorld9:
        case AchievementId.CompleteWorld10:
        case AchievementId.CompleteWorld11:
          entitlementOk = (entitlement.CanAwardStoryAchievements == FeatureAvailability.Unlocked);
          break;

        case AchievementId.Heartbeat333:
        case AchievementId.HeartbeatClearBoard:
        case AchievementId.Infinipuzzle500:
        case AchievementId.InfinipuzzleModifier333:
        case AchievementId.Marathon1234:
        case AchievementId.MarathonClearBoard:
          entitlementOk = (entitlement.CanAwardArcadeAchievements == FeatureAvailability.Unlocked);
          break;

        case AchievementId.WinOnlinePuzzleRace:
        case AchievementId.WinPuzzleRaceWithModifiers:
        case AchievementId.WinOnlineBattle:
        case AchievementId.WinBattleAgainst3NightmareBots:
        case AchievementId.WinOnlineTugOfWar:
        case AchievementId.WinTugOfWarAgainst3NightmareBots:
          entitlementOk = (entitlement.CanAwardMultiplayerAchievements == FeatureAvailability.Unlocked);
          break;

        default:
          entitlementOk = (entitlement.CanAwardGeneralAchievements == FeatureAvailability.Unlocked);
          break;
      }

      if (entitlementOk)
      {
        platformServices.MarkAchievementAsComplete(profile.PlayerId, achievement);
      }
      else
      {
        MarkAchievementAsCompletedinTrial(profile.PlayerId, achievement);
      }

      // The flag is set whether the achievement was reported or parked. The id indexes the array
      // directly, so it must be below the number of definitions.
      completedAchievements[(Int32)achievement] = true;
    }

    /// <summary>
    /// Lists each stat whose change should trigger re-evaluation, including stats not used in
    /// AchievementDefinitions, which only cause extra evaluation. Unlisted stats return false.
    /// </summary>
    private static Boolean IsStatRelatedToAchievement(StatType stat)
    {
      Boolean related = false;

      switch (stat)
      {
        case StatType.MaxPracticePuzzleVictories3Star:
        case StatType.MaxWinsPuzzleRaceRoundPlaysUsingModifiers:
        case StatType.MaxInfinipuzzleScoreInRoundUsingModifiers:
        case StatType.BestHeartbeatScoreInRound:
        case StatType.BestHeartbeatAllBlocksCleared:
        case StatType.BestMarathonScoreInRound:
        case StatType.BestMarathonAllBlocksCleared:
        case StatType.BestInfinipuzzleScoreInRound:
        case StatType.FurthestStoryLevelCompleted:
        case StatType.BestInfinipuzzleRoundUsingNoModifier:
        case StatType.BestInfinipuzzleRoundUsingWildcards:
        case StatType.BestInfinipuzzleRoundUsingShotBlockers:
        case StatType.BestInfinipuzzleRoundUsingFloatingBlockers:
        case StatType.BestInfinipuzzleRoundUsingDoubleShot:
        case StatType.BestInfinipuzzleRoundUsingRepeatedColorLock:
        case StatType.BestInfinipuzzleRoundUsingSprouts:
        case StatType.BestInfinipuzzleRoundUsingStaggeredBlockLock:
        case StatType.BestInfinipuzzleRoundUsingColumnFlip:
        case StatType.BestInfinipuzzleRoundUsingSecondShotPassThrough:
        case StatType.BestInfinipuzzleRoundUsingNoRepeatedColumns3:
        case StatType.BestInfinipuzzleRoundUsingRowShift:
        case StatType.MinMoves28:
        case StatType.ChallengesCompleted:
        case StatType.TotalWinsPuzzleRaceRoundPlaysUsingWildcards:
        case StatType.TotalWinsPuzzleRaceRoundPlaysUsingShotBlockers:
        case StatType.TotalWinsPuzzleRaceRoundPlaysUsingFloatingBlockers:
        case StatType.TotalWinsPuzzleRaceRoundPlaysUsingDoubleShot:
        case StatType.TotalWinsPuzzleRaceRoundPlaysUsingRepeatedColorLock:
        case StatType.TotalWinsPuzzleRaceRoundPlaysUsingSprouts:
        case StatType.TotalWinsPuzzleRaceRoundPlaysUsingStaggeredBlockLock:
        case StatType.TotalWinsPuzzleRaceRoundPlaysUsingColumnFlip:
        case StatType.TotalWinsPuzzleRaceRoundPlaysUsingSecondShotPassThrough:
        case StatType.TotalWinsPuzzleRaceRoundPlaysUsingNoRepeatedColumns3:
        case StatType.TotalWinsPuzzleRaceRoundPlaysUsingRowShift:
        case StatType.TotalMatchVictoriesOverNetworkHumanPuzzleRace:
        case StatType.TotalMatchVictoriesOverNetworkHumanTugOfWar:
        case StatType.TotalMatchVictoriesOverNetworkHumanBattle:
        case StatType.Experience:
        case StatType.TotalMatchVictoriesOverThreeNightmareBotsTugOfWar:
        case StatType.TotalMatchVictoriesOverThreeNightmareBotsBattle:
          related = true;
          break;
      }

      return related;
    }

    /// <summary>
    /// Creates the player's entries in both pending lists on first use, then appends the
    /// achievement to both. An id passed again is appended again.
    /// </summary>
    private void MarkAchievementAsCompletedinTrial(PlayerId playerId, AchievementId achievement)
    {
      Trace.Log(TraceLevel.Info, TraceComponent.Achievements, "Marking achievement as completed for trial: {0}. Player: {1}", achievement, playerId);

      if (!ContainsPlayerId(PendingAchievements, playerId))
      {
        PendingAchievements.Add(new Tuple<PlayerId, List<AchievementId>>(playerId, new List<AchievementId>()));
      }

      if (!ContainsPlayerId(PendingAlertAchievements, playerId))
      {
        PendingAlertAchievements.Add(new Tuple<PlayerId, List<AchievementId>>(playerId, new List<AchievementId>()));
      }

      List<AchievementId> achievements = GetList(PendingAchievements, playerId);
      achievements.Add(achievement);

      List<AchievementId> alertAchievements = GetList(PendingAlertAchievements, playerId);
      alertAchievements.Add(achievement);
    }
  }
}
