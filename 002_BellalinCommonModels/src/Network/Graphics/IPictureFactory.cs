namespace Bellalin.Common.Models.Network.Graphics
{
    /// <summary>
    /// Makes player pictures from pixel data.
    /// </summary>
    public interface IPictureFactory
    {
        IPicture CreatePicture(int width, int height, byte[] rgba);
    }
}
