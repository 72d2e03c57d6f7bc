/*
 * A do-nothing row guide. It is never visible, never asks for a row to be added, ignores pushes,
 * resets and updates, and reports zero for its position and size.
 */
namespace Bellalin.Common.Models.Simulations
{
    class NullRequiredRowGuide : IRequiredRowGuide
    {
        public bool IsVisible { get; private set; }

        public float Y { get; private set; }

        public int Width { get; private set; }

        public int Height { get; private set; }

        public bool ShouldAddRow(int blockRow)
        {
            return false;
        }

        public void PushDown()
        {
        }

        public void PushUp()
        {
        }

        public void Reset(int requiredNumberOfRows)
        {
        }

        public void Update(float elapsedTime)
        {
        }
    }
}
