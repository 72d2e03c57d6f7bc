namespace Bellalin.Common.Models.Games.States
{
    /// <summary>
    /// Decides which pending notification screen (a completed challenge, an unlock, a personal
    /// best) shows next, and keeps the state to go to once they have all been shown.
    /// </summary>
    public static class NotificationStateManager
    {
        /// <summary>
        /// Where to go once the last notification screen closes.
        /// </summary>
        public static GameStateChangeRequest PendingState { get; set; }

        /// <summary>
        /// A cutscene to play when the story unlock screens close.
        /// </summary>
        public static CutscenePlayer PendingCutscene { get; set; }

        /// <summary>
        /// Finds the next notification screen that has something to show, in a fixed order.
        /// </summary>
        public static bool CanShowState(GameStateType currentGameStateType, IVersus versus, out GameStateType gameStateType)
        {
            if (ChallengeUnlockedMenu.CanUnlockChallenge(versus))
            {
                gameStateType = GameStateType.ChallengeUnlockedMenu;
            }
            else if (PersonalBestMenu.CanUnlockPersonalBest(versus))
            {
                gameStateType = GameStateType.PersonalBestMenu;
            }
            else if (AvatarUnlockedMenu.CanUnlockAvatar(versus))
            {
                gameStateType = GameStateType.AvatarUnlockedMenu;
            }
            else if (ModifierUnlockedMenu.CanUnlockModifier(versus))
            {
                gameStateType = GameStateType.ModifierUnlockedMenu;
            }
            else if (SkipTokenUnlockedMenu.CanUnlockToken(versus))
            {
                gameStateType = GameStateType.SkipTokenUnlockedMenu;
            }
            else if (MaxModifiersUnlockedMenu.CanUnlockMaxModifiers(versus))
            {
                gameStateType = GameStateType.MaxModifiersUnlockedMenu;
            }
            else
            {
                gameStateType = GameStateType.None;
            }

            return gameStateType != GameStateType.None;
        }
    }
}
