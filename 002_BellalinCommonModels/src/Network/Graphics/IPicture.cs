namespace Bellalin.Common.Models.Network.Graphics
{
    /// <summary>
    /// A player's picture, made by the platform's picture factory.
    /// </summary>
    public interface IPicture
    {
    }
}
