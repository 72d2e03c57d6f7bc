using System;
using System.Collections.Generic;
using System.Linq;
using Bellalin.Common.Models.Tracing;
using Bellalin.Common.Models.Input;
using Bellalin.Common.Models.Players;

namespace Bellalin.Common.Models.Sessions
{
	/// <summary>
	/// This class watches for controller connection and disconnection and makes sure
	/// that connected controllers are used for player hints.
	/// </summary>
	public sealed class PlayerControllerHintWatcher : IDisposable
	{
		private readonly IInputManager inputManager;
		private readonly List<IPlayer> players;
		private readonly bool joinInProgress;

		/// <summary>
		/// Subscribes at once, so hints refresh on every connection change until Dispose
		/// unsubscribes; the players list is held by reference, not copied.
		/// </summary>
		public PlayerControllerHintWatcher(IInputManager inputManager, List<IPlayer> players, bool joinInProgress)
		{
			this.inputManager = inputManager;
			this.inputManager.ControllerConnectionChanged += OnControllerConnectedChanged;
			this.players = players;
			this.joinInProgress = joinInProgress;
		}

		public void Dispose()
		{
			inputManager.ControllerConnectionChanged -= OnControllerConnectedChanged;
		}

		public void UpdateControllerHints()
		{
			// A copy, because matching and offering remove controllers from this list.
			List<IController> connectedControllers = new List<IController>(inputManager.ConnectedControllers);

			foreach (IPlayer player in this.players)
			{
				if (player.IsHuman)
				{
					if (connectedControllers.Contains(player.LocalController))
					{
						// A human player using a connected controller - use the connected controller hint.
						player.IsControllerDisconnected = false;
						// Removing the claimed controller keeps it out of the spare list, so it is
						// never offered to another slot as well.
						connectedControllers.Remove(player.LocalController);
					}
					else if (player.LocalController.Id != ControllerId.TouchOrMouse)
					{
						// A human player using a disconnected controller - show as disconnected
						player.IsControllerDisconnected = true;
					}
				}
				else
				{
					// A robot player - inactive controller
					player.UpdateControllerHint(NullController.Instance, showControllerHint:true);
				}
			}

			// The index advances only when nothing is removed, because RemoveAt shifts the next
			// controller into slot i.
			for (int i = 0; i < connectedControllers.Count; )
			{
				if (connectedControllers[i].Id == ControllerId.Network)
				{
					// There shouldn't be any network controllers at this point, 
					// since local players do not have network controllers. (just local controllers).
					Tracing.Trace.Log(Tracing.TraceLevel.Info, Tracing.TraceComponent.Session, "Unexpected network controller {0}", (connectedControllers[i] as NetworkController).PlayerId.ToString());
					Tracing.Trace.Log(Tracing.TraceLevel.Error, Tracing.TraceComponent.Session, "Unexpected network controller");

					// Remove from hint consideration.
					connectedControllers.RemoveAt(i);
				}
				else
				{
					++i;
				}
			}

			// While players may still join, spare controllers are offered to
			// closed slots first, then empty slots, then robot players.
			if (joinInProgress)
			{
				// Each pass takes controllers from the front of the shared list, so the order of
				// these three calls sets the priority; a slot matching several predicates is
				// offered a controller only by the first pass that reaches it while any remain.
				UpdateConnectedControlers(connectedControllers, player => player.PlayerType == PlayerType.Closed);
				UpdateConnectedControlers(connectedControllers, player => player.PlayerType == PlayerType.None);
				UpdateConnectedControlers(connectedControllers, player => player.PlayerTypeForDisplay.IsRobot());
			}
		}


		/// <summary>
		/// Updates player display to show the list of connected controllers.
		/// </summary>
		private void UpdateConnectedControlers(List<IController> connectedControllers, Func<IPlayer, bool> shouldHint)
		{
			foreach (IPlayer player in players)
			{
				// Once the spare controllers run out, the remaining players keep the hint they
				// already have.
				if (connectedControllers.Count == 0)
					break;

				if (shouldHint(player))
				{
					player.UpdateControllerHint(connectedControllers[0], showControllerHint: true);
					connectedControllers.RemoveAt(0);
				}
			}
		}

		/// <summary>
		/// Called when InputManager controller connection has changed
		/// </summary>
		private void OnControllerConnectedChanged(object sender, ControllerEventArgs args)
		{
			// Any change, connect or disconnect, recomputes every player's hint from the current
			// connected set.
			Tracing.Trace.Log(Tracing.TraceLevel.Info, Tracing.TraceComponent.Session, "Updating player hint for {0}", args.ControllerId);

			UpdateControllerHints();
		}
	}
}
