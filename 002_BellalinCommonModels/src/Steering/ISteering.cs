using Bellalin.Common.Models.Utilities;

namespace Bellalin.Common.Models.Steering
{
    /// <summary>
    /// A steering behaviour: the force it adds to a velocity to move from a position towards a
    /// target.
    /// </summary>
    public interface ISteering
    {
        Vector3 Steer(Vector3 position, Vector3 target, Vector3 velocity);
    }
}
