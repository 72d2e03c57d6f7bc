using System;
namespace Bellalin.Common.Models.Input
{
    /// <summary>
    /// Actions that input maps to. One input may carry several; ActOnColumn1 to 7 are bits 16 to 22, as the player history records them.
    /// </summary>
    [Flags]
    public enum ActionType : long
    {
        None = 0,
        Fire = 0x1,
        MoveShipLeft = 0x2,
        MoveShipRight = 0x4,
        MenuUp = 0x8,
        MenuDown = 0x10,
        MenuLeft = 0x20,
        MenuRight = 0x40,
        SelectOption = 0x80,
        CloseMenu = 0x100,
        Pause = 0x200,
        SetReady = 0x400,
        Change = 0x800,
        ChangeHandicap = 0x1000,
        SnapLeft = 0x2000,
        SnapRight = 0x4000,
        ResetPuzzle = 0x8000,
        ActOnColumn1 = 0x10000,
        ActOnColumn2 = 0x20000,
        ActOnColumn3 = 0x40000,
        ActOnColumn4 = 0x80000,
        ActOnColumn5 = 0x100000,
        ActOnColumn6 = 0x200000,
        ActOnColumn7 = 0x400000,
        /// <summary>
        /// Covers all seven column bits. Column n is 0x10000 &lt;&lt; (n - 1); for example,
        /// ActOnColumn3 is 0x40000, bit 18.
        /// </summary>
        ActOnColumn = ActOnColumn1 | ActOnColumn2 | ActOnColumn3 | ActOnColumn4 | ActOnColumn5 | ActOnColumn6 | ActOnColumn7,
        StartDropout = 0x800000,
        StopDropout = 0x1000000,
        FireAndMiss = 0x2000000,
        StopLongPause = 0x4000000,
        OpenProfile = 0x8000000,
        NextWorld = 0x10000000,
        PreviousWorld = 0x20000000,
        PageUp = 0x40000000,
        PageDown = 0x80000000,
        /// <summary>
        /// From here on the values need bit 32 or higher, so the underlying type must stay long.
        /// </summary>
        PageHome = 0x100000000,
        PageEnd = 0x200000000,
        JumpToTitle = 0x400000000,
        KeyboardEnter = 0x800000000,
        KeyboardCloseMenu = 0x1000000000,
        FireAndWhiff = 0x2000000000,
        ChangeModifierKeyboard = 0x4000000000,
        /// <summary>
        /// Aliases share their target's value, so ToString may show either name.
        /// </summary>
        IntentionalMiss = FireAndMiss,
        VoluntaryFire = Fire,
        MoveLeft = MoveShipLeft,
        MoveRight = MoveShipRight
    }
}
