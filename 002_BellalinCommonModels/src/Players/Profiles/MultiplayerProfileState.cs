using System;

namespace Bellalin.Common.Models.Players.Profiles
{
    /// <summary>
    /// What a network session knows of a profile, as flags.
    /// </summary>
    [Flags]
    public enum MultiplayerProfileState
    {
        None = 0,
        InSession = 1,
        InPlayer = 2,
        CharacterIndex = 4,
        Slot = 8,
        GameState = 16,
        InChat = 32,
        SeatedLocally = 64,
        CanJoinSession = Slot,
    }
}
