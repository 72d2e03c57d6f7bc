using Bellalin.Common.Models.Players;

namespace Bellalin.Common.Models.Input
{
    /// <summary>
    /// The controller of a remote player: its input is scheduled from network messages.
    /// </summary>
    public interface INetworkController : IController
    {
        PlayerId PlayerId { get; }

        bool PauseInput { get; set; }

        void ScheduleAction(uint tick, ActionType action, InputConstraint inputConstraint);

        void Clear();

        void Disconnect();
    }
}
