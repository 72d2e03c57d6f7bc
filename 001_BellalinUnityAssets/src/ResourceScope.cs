/*
 * Ties a pending asset request to a rule that decides, from the game's state, when the asset may
 * be unloaded. Both scopes here keep the asset while any transition is active.
 */
using Bellalin.Common;
using Bellalin.Common.Models.Games;
using Bellalin.Common.Models.Games.States;
using Bellalin.Common.Models.PuzzleMode.Cutscenes;

namespace Bellalin.Unity.Assets
{
    public abstract class ResourceScope
    {
        public AsyncResource Request { get; set; }

        public abstract bool ShouldUnloadAsset(Game game);
    }

    public class PanelResourceScope : ResourceScope
    {
        int panelId;

        public PanelResourceScope(PanelId panelId)
        {
            this.panelId = (int)panelId;
        }

        public override bool ShouldUnloadAsset(Game game)
        {
            if (game.ActiveTransitionCount > 0)
                return false;

            CutscenePlayer panelState = game.CurrentState as CutscenePlayer;
            // Released once play leaves the cutscene player or passes this panel. For example,
            // panel 3 unloads when the current panel is 4, but not while it is 3.
            return panelState == null || panelId < (int)panelState.CurrentPanelId;
        }
    }

    public class CutsceneResourceScope : ResourceScope
    {
        public CutsceneResourceScope() { }

        public override bool ShouldUnloadAsset(Game game)
        {
            if (game.ActiveTransitionCount > 0)
                return false;

            // Any cutscene state keeps the asset. Every other state releases it.
            return game.CurrentState.GameStateType != GameStateType.CutscenePlayer;
        }
    }
}
