namespace Bellalin.Common.Models.Games
{
    /// <summary>
    /// The running application, as the game's states see it.
    /// </summary>
    public interface IApplication
    {
        void Quit();
    }
}
