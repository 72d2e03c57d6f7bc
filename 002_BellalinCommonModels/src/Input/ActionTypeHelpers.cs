/*
 * Adds a flag test to ActionType: Matches is true when the two values share at least one set bit,
 * so Fire matches Fire | SetReady.
 */
using Bellalin.Common.Models.Players;

namespace Bellalin.Common.Models.Input
{
    /// <summary>
    /// ActionTypeHelpers class.
    /// </summary>
    internal static class ActionTypeHelpers
    {
        public static bool Matches(this ActionType action, ActionType target)
        {
            return (action & target) != 0;
        }
    }
}
