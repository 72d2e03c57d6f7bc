namespace Bellalin.Common.Models.Simulations
{
    /// <summary>
    /// A message shown over a simulation's board.
    /// </summary>
    public interface ISimulationMessage
    {
        SimulationMessageType Name { get; set; }

        float Opacity { get; set; }

        float StartOpacity { get; set; }

        float TargetOpacity { get; set; }

        float Y { get; set; }

        bool IsFinished { get; set; }

        object Argument { get; set; }

        void Start();
    }
}
