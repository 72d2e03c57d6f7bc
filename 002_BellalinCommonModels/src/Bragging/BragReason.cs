namespace Bellalin.Common.Models.Bragging
{
    /// <summary>
    /// Values are implicit, from 0 in order, so reordering changes any number that is stored or
    /// sent.
    /// </summary>
    public enum BragReason
    {
        PostArcadeLobby,
        QuestCompleted,
        StoryLevelCompleted
    }
}
