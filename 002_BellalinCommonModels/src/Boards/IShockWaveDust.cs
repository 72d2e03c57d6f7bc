namespace Bellalin.Common.Models.Boards
{
    /// <summary>
    /// A grain of dust thrown by a shock wave, in front of the board or behind it.
    /// </summary>
    public interface IShockWaveDust : IBoardParticle, ISpatial
    {
        bool IsFront { get; }
    }
}
