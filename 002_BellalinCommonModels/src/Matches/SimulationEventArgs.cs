using System;
using Bellalin.Common.Models.Simulations;

namespace Bellalin.Common.Models.Matches
{
	#region SimulationEventArgs Class

	/// <summary>
	/// These arguments contain the simulation.
	/// </summary>
	internal class SimulationEventArgs : EventArgs
	{
		/// <summary>
		/// Set once at construction; handlers read the simulation that raised or is affected by the
		/// event.
		/// </summary>
		public readonly ISimulation Simulation;

		/// <summary>
		/// Creates a new instance of SimulationEventArgs with the specified parameters
		/// </summary>
		public SimulationEventArgs(ISimulation simulation) 
		{
			Simulation = simulation;
		}
	}

	#endregion
}
