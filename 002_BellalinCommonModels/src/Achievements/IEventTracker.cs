using Bellalin.Common.Models.Games.Modes;
using Bellalin.Common.Models.Players;

namespace Bellalin.Common.Models.Achievements
{
    /// <summary>
    /// Sends the game's analytic events about a player.
    /// </summary>
    public interface IEventTracker
    {
        void BoardEmptied(PlayerId playerId, ModeType modeType);

        void MultiplayerMatchEnd(PlayerId playerId, bool isWinner, ModeType modeType, int modifiers, int onlinePlayerCount, int nightmareBotCount);

        void PracticePuzzleCompleted(PlayerId playerId, int levelId, int moves, int difficulty, float timeInSeconds);

        void RankCompleted(PlayerId playerId, int completedRank);

        void QuestCompleted(PlayerId playerId, int completedQuestCount, int totalQuests, int completedLevelCount, int completedWorldsCount);

        /// <summary>
        /// This reports the same four quest and world progress counts as QuestCompleted, in the
        /// same order, after the level's moves and time.
        /// </summary>
        void StoryPuzzleCompleted(PlayerId playerId, int levelId, int moves, float timeInSeconds, int completedQuestCount, int totalQuests, int completedLevelCount, int completedWorldsCount);
    }
}
