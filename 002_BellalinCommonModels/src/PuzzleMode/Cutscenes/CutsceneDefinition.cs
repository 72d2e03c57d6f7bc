/*
 * Abstract base whose subclasses build a Cutscene through Create.
 */
using Bellalin.Common.Models.PuzzleMode.Cutscenes;

namespace Bellalin.Common.Models.PuzzleMode.Cutscenes
{
    public abstract class CutsceneDefinition
    {
        public abstract Cutscene Create();
    }
}
