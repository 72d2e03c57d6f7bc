/*
 * Describes what a player is bragging about; its properties can be set only inside the struct.
 * Each of the three constructors fixes the reason and fills only the fields that reason uses,
 * leaving the rest at null or zero.
 */
#region using directives

using System;
using Bellalin.Common.Models.Challenges;
using Bellalin.Common.Models.Stats;

#endregion

namespace Bellalin.Common.Models.Bragging
{
  public struct BragInfo
  {
    public BragInfo(ScoreboardId scoreboardId, Int32 score)
      : this()
    {
      BragReason = BragReason.PostArcadeLobby;
      Challenge = null;
      ScoreboardId = scoreboardId;
      Score = score;
      LevelId = 0;
    }


    /// <summary>
    /// Quest brags carry the challenge and point at the OverallXp scoreboard with a score of 0; the
    /// story-level constructor does the same but carries the level id instead.
    /// </summary>
    public BragInfo(Challenge challenge)
      : this()
    {
      BragReason = BragReason.QuestCompleted;
      Challenge = challenge;
      ScoreboardId = ScoreboardId.OverallXp;
      Score = 0;
      LevelId = 0;
    }


    public BragInfo(Int32 levelId)
      : this()
    {
      BragReason = BragReason.StoryLevelCompleted;
      Challenge = null;
      ScoreboardId = ScoreboardId.OverallXp;
      Score = 0;
      LevelId = levelId;
    }

    public BragReason BragReason { get; private set; }

    public ScoreboardId ScoreboardId { get; private set; }

    public Int32 Score { get; private set; }

    public Int32 LevelId { get; private set; }

    public Challenge Challenge { get; private set; }
  }
}
