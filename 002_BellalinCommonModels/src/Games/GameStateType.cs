namespace Bellalin.Common.Models.Games
{
    /// <summary>
    /// The kind of a game state; pops unwind the state stack to a type.
    /// </summary>
    public enum GameStateType
    {
        /// <summary>
        /// None is 0, so an unset field reads as None. Values are numbered by position, so
        /// inserting a member shifts every stored number after it.
        /// </summary>
        None,
        Engagement,
        SigningIn,
        Title,
        SelectMode,
        SelectModeOnline,
        SelectMultiplayerMode,
        SelectExtra,
        OptionsMenu,
        ConfirmationMenu,
        Credits,
        Challenges,
        ArcadeLeaderboard,
        Attracting,
        Alert,
        FatalError,
        AwayFromKeyboardMenu,
        ConnectToPendingSession,
        WaitingOnSession,
        DisconnectInGame,
        Configuring,
        ConfiguringMultiplayerSession,
        ConfiguringStoryVersusSession,
        LobbyMenu,
        LobbySettings,
        OnlineSettingsMenu,
        PlayerListMenu,
        PlayerSettingsMenu,
        PairController,
        ConfigureModifiersMenu,
        SelectModifierFlow,
        PuzzleModifierSelectionMenu,
        Playing,
        Pausing,
        Overworld,
        CutscenePlayer,
        PracticePuzzleDifficultySelectionMenu,
        ChallengeUnlockedMenu,
        AvatarUnlockedMenu,
        ModifierUnlockedMenu,
        MaxModifiersUnlockedMenu,
        SkipTokenUnlockedMenu,
        PersonalBestMenu,
        ArcadeTrialExpired,
        GiveSteamKeyTitleMenu
    }
}
