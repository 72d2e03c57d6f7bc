/*
 * Match state that clears the simulations' boards when entered. It then waits for the match to
 * reach round transition and finishes once no simulation is still clearing. Outside round
 * transition it swallows the elapsed time on each update.
 */
using Bellalin.Common.Models.Simulations;
using Bellalin.Common.Models.States;

namespace Bellalin.Common.Models.Matches.States
{
	#region Clearing Class

	internal class Clearing : IState
	{
		#region Fields

		private IMatch match;

		#endregion

		#region Initialization

		/// <summary>
		/// Creates a new instance of Clearing with the specified parameters.
		/// </summary>
		public Clearing(IMatch match)
		{
			this.match = match;
		}

		#endregion

		#region Public Properties

		public bool IsComplete
		{
			get;
			private set;
		}

		public bool SkipFlush
		{
			get;
			set;
		}

		#endregion

		#region Public Methods

		public void GCFlush()
		{
			match = null;
		}

		#endregion

		#region Private Methods

		public void Enter()
		{
			for (int i = 0; i < match.Simulations.Count; ++i)
			{
				ISimulation simulation = match.Simulations[i];
				// A board is cleared if it still holds blocks or a ship, so boards that are
				// already empty are left alone.
				if (!simulation.Board.IsEmpty || simulation.Board.HasShip)
				{
					simulation.Clear(false);
				}
			}
		}

		/// <summary>
		/// Updates the state
		/// </summary>
		public void Update(ref float elapsedTime)
		{
			if (match.MatchState == MatchState.RoundTransition)
			{
				bool isAnyoneClearing = false;
				for (int i = 0; i < match.Simulations.Count; ++i)
				{
					// Simulations waiting for a player are ignored, so an unclaimed slot cannot
					// hold the transition open.
					if (match.Simulations[i].SimulationState != SimulationState.WaitingForPlayer
						&& match.Simulations[i].IsClearing)
					{
						isAnyoneClearing = true;
						break;
					}
				}
				if (!isAnyoneClearing)
				{
					// Nothing resets the flag once it is set, so this instance completes only
					// once.
					IsComplete = true;
				}
			}
			else
			{
				// Setting the shared ref to zero consumes the frame's time, so any code after this
				// in the same update sees none left.
				elapsedTime = 0;
			}
		}

		#endregion
	}

	#endregion
}
