/*
 * Event data whose Start flag is true for StartingRespawn and false for Spawned; these shared
 * instances can be raised again and again without new arguments.
 */
using System;

namespace Bellalin.Common.Models.Simulations
{
    public sealed class SpawningEventArgs : EventArgs
    {
        public static readonly SpawningEventArgs StartingRespawn = new SpawningEventArgs(true);
        public static readonly SpawningEventArgs Spawned = new SpawningEventArgs(false);

        public readonly bool Start;

        public SpawningEventArgs(bool start)
        {
            Start = start;
        }
    }
}
