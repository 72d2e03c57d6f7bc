namespace Bellalin.Common.Models.Settings
{
	/// <summary>
	/// Lobby idle and host-kick timeouts. The values are passed in and never checked or changed
	/// here.
	/// </summary>
	public sealed class ConfiguringSettings
	{
		public ConfiguringSettings(float timeInLobbyBeforeAwayFromKeyboard, float timeTillAwayFromKeyboard, float timeTillHostBoot)
		{
			this.TimeInLobbyBeforeAwayFromKeyboard = timeInLobbyBeforeAwayFromKeyboard;
			this.TimeTillAwayFromKeyboard = timeTillAwayFromKeyboard;
			this.TimeTillHostBoot = timeTillHostBoot;
		}

		public float TimeInLobbyBeforeAwayFromKeyboard { get; private set; }

		public float TimeTillAwayFromKeyboard { get; private set; }

		public float TimeTillHostBoot { get; private set; }
	}
}
