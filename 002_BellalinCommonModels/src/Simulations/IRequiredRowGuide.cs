using Bellalin.Common.Models.Boards;
using Bellalin.Common.Models.Resources;
using Bellalin.Common.Models.Sounds;
using Bellalin.Common.Models.Tweens;
using Bellalin.Common.Models.Tweens.Easings;
using Bellalin.Common.Models.Utilities;

namespace Bellalin.Common.Models.Simulations
{
    /// <summary>
    /// Shows how many rows a board must keep.
    /// </summary>
    public interface IRequiredRowGuide
    {
        bool IsVisible { get; }

        float Y { get; }

        int Width { get; }

        int Height { get; }

        bool ShouldAddRow(int blockRow);

        void PushDown();

        void PushUp();

        void Reset(int requiredNumberOfRows);

        void Update(float elapsedTime);
    }
}
