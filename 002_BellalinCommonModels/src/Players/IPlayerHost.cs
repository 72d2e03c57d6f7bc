namespace Bellalin.Common.Models.Players
{
    /// <summary>
    /// Something that shows a player in a slot: a simulation, a lobby slot or a dancing avatar.
    /// </summary>
    public interface IPlayerHost
    {
        IPlayer Player { get; }

        int Slot { get; }

        int CharacterIndex { get; }

        float HelpXOffset { get; }
    }
}
