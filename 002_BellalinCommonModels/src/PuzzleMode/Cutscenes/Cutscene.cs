/*
 * Bundles a cutscene's id, music, panels and icon position, and whether it plays before the level.
 */
using Bellalin.Common.Models.Sounds;

namespace Bellalin.Common.Models.PuzzleMode.Cutscenes
{
    public sealed class Cutscene
    {
        /// <summary>
        /// Panels is a params array stored by reference, so later edits to a passed array show
        /// through Panels.
        /// </summary>
        public Cutscene(CutsceneId id, Music music, bool playBeforeLevel, CutsceneIconPosition position, params Panel[] panels)
        {
            this.Id = id;
            this.Music = music;
            this.PlayBeforeLevel = playBeforeLevel;
            this.Position = position;
            this.Panels = panels;
        }

        public CutsceneId Id { get; private set; }
        public Music Music { get; private set; }
        public bool PlayBeforeLevel { get; private set; }
        public CutsceneIconPosition Position { get; private set; }
        public Panel[] Panels { get; private set; }
    }
}
