namespace Bellalin.Common.Models.Simulations
{
    /// <summary>
    /// Shows how many rows a board must keep.
    /// </summary>
    public interface IRequiredRowGuide
    {
        bool IsVisible { get; }

        bool ShouldAddRow(int blockRow);

        void PushDown();

        void PushUp();

        void Reset(int requiredNumberOfRows);

        void Update(float elapsedTime);
    }
}
