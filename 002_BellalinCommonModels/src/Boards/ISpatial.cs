namespace Bellalin.Common.Models.Boards
{
    /// <summary>
    /// Something placed on a board, turned and faded.
    /// </summary>
    public interface ISpatial
    {
        float X { get; set; }

        float Y { get; set; }

        float Z { get; set; }

        float ZOffset { get; set; }

        float YOffset { get; set; }

        float XRotation { get; set; }

        float YRotation { get; set; }

        float ZRotation { get; set; }
    }
}
