/*
 * Interface only: Rumble asks for a level and a duration, and Update is handed the elapsed time.
 */
namespace Bellalin.Common.Models.Input
{
    /// <summary>
    /// Force feedback of a controller.
    /// </summary>
    public interface IRumbler
    {
        bool CanRumble { get; }

        bool DisableRumbleUntilNextInput { get; set; }

        void Update(float elapsedTime);

        void Rumble(RumbleLevel level, float howLong);

        void PauseRumble(bool isPaused);
    }
}
