/*
 * Holds three float durations that the constructor assigns once, in argument order, to properties
 * with private setters.
 */
namespace Bellalin.Common.Models.Settings
{
	public sealed class ConfiguringSettings
	{
		/// <summary>
		/// Maps the first argument to TimeInLobbyBeforeAwayFromKeyboard, the second to
		/// TimeTillAwayFromKeyboard and the third to TimeTillHostBoot.
		/// </summary>
		public ConfiguringSettings(float configureDuration, float roundDuration, float marathonGlassDuration)
		{
			this.TimeInLobbyBeforeAwayFromKeyboard = configureDuration;
			this.TimeTillAwayFromKeyboard = roundDuration;
			this.TimeTillHostBoot = marathonGlassDuration;
		}

		public float TimeInLobbyBeforeAwayFromKeyboard { get; private set; }

		public float TimeTillAwayFromKeyboard { get; private set; }

		public float TimeTillHostBoot { get; private set; }
	}
}
