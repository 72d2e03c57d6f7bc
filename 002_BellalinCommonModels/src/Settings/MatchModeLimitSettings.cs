/*
 * Holds the limit options for a match mode: an array of selectable score values picked by
 * SelectedOptionIndex, two headline ids, several boolean toggles and a nested
 * ConfigurationModifierSettings. ScoreToWin reads the array at the selected index. SelectedOption
 * exposes that value only for the MatchLimit and WinLimit headlines. UpdateTo copies each
 * differing setting from another instance, can report each change through a callback keyed by a
 * StringId, and returns whether anything changed. The copy constructor copies the array references
 * and headlines directly and leaves the rest to UpdateTo.
 */
using System;
using Bellalin.Common.Models.Matches;
using Bellalin.Common.Models.Resources;
using Bellalin.Common.Models.Tracing;

namespace Bellalin.Common.Models.Settings
{
	public sealed class MatchModeLimitSettings
	{
		/// <summary>
		/// Selectable score values. They stay null when the second constructor is used, so
		/// ScoreToWin is then 0 and LimitOptions is null.
		/// </summary>
		private readonly int[] scoreToWin = null;
		private readonly int[] timeForRound = null;

		/// <summary>
		/// Forces SlowDownFinalShot to true and UseSameBoards to false. pulseLightOnSelect sets
		/// IsRubberBandingEnabled and unlocked sets BlockBadMoves.
		/// </summary>
		public MatchModeLimitSettings(
			int[] selectableOptions,
			int[] alwaysOnValue,
			StringId headline,
			StringId optionHeadline,
			int selectedOptionIndex,
			bool pulseLightOnSelect,
			ConfigurationModifierSettings configurationModifierSettings,
			bool unlocked)
		{
			this.scoreToWin = selectableOptions;
			this.timeForRound = alwaysOnValue;
			this.OptionName = headline;
			this.ValueFormat = optionHeadline;
			this.SelectedOptionIndex = selectedOptionIndex;
			this.IsRubberBandingEnabled = pulseLightOnSelect;
			this.SlowDownFinalShot = true;
			this.UseSameBoards = false;
			this.ConfigurationModifierSettings = configurationModifierSettings;
			this.BlockBadMoves = unlocked;
		}

		/// <summary>
		/// Leaves both arrays null and OptionName and ValueFormat at their defaults.
		/// </summary>
		public MatchModeLimitSettings(
			bool isRubberBandingEnabled,
			bool useSameBoards,
			int selectedOptionIndex,
			ConfigurationModifierSettings configurationModifierSettings,
			bool blockBadMoves,
			bool slowDownFinalShot)
		{
			this.IsRubberBandingEnabled = isRubberBandingEnabled;
			this.SlowDownFinalShot = slowDownFinalShot;
			this.UseSameBoards = useSameBoards;
			this.SelectedOptionIndex = selectedOptionIndex;
			this.ConfigurationModifierSettings = configurationModifierSettings;
			this.BlockBadMoves = blockBadMoves;
		}

		public MatchModeLimitSettings(MatchModeLimitSettings otherSettings)
		{
			this.scoreToWin = otherSettings.scoreToWin;
			this.timeForRound = otherSettings.timeForRound;
			this.OptionName = otherSettings.OptionName;
			this.ValueFormat = otherSettings.ValueFormat;
			// Must be set before UpdateTo runs, because UpdateTo calls Equals and UpdateTo on this
			// instance's ConfigurationModifierSettings. It starts from a fresh default and is
			// brought to match the source there.
			this.ConfigurationModifierSettings = new ConfigurationModifierSettings();
			this.UpdateTo(otherSettings, null);
		}

		public StringId OptionName { get; private set; }

		public StringId ValueFormat { get; private set; }

		public int ScoreToWin
		{
			get
			{
				if (this.scoreToWin != null)
				{
					// Reading this property can change state. With options {3, 5, 7} and index 3,
					// it logs twice, resets the index to 0 and returns 3.
					if (this.SelectedOptionIndex < 0 || this.SelectedOptionIndex >= this.scoreToWin.Length)
					{
						Trace.Log(TraceLevel.Info, TraceComponent.Configuring, "Selected option index is not valid: {0}, {1}", this.SelectedOptionIndex, this.scoreToWin.Length);
						Trace.Log(TraceLevel.Error, TraceComponent.Configuring, "Selected option index is not valid");
						this.SelectedOptionIndex = 0;
					}
				}
				return this.scoreToWin != null ? this.scoreToWin[this.SelectedOptionIndex] : 0;
			}
		}

		public int SelectedOption
		{
			get
			{
				int value = 0;
				// Any other headline yields 0.
				switch (this.OptionName)
				{
					case StringId.MatchLimit:
					case StringId.WinLimit:
						value = this.ScoreToWin;
						break;
				}

				return value;
			}
		}

		public int SelectedOptionIndex { get; set; }

		public bool IsRubberBandingEnabled { get; set; }

		public bool SlowDownFinalShot { get; set; }

		public bool UseSameBoards { get; set; }

		public ConfigurationModifierSettings ConfigurationModifierSettings { get; set; }

		public bool BlockBadMoves { get; set; }
		
		public int TimeForRound { get { return 0; } }

		public TimeType TimeType
		{
			get
			{
				// TimeForRound returns 0, so this evaluates to TimeType.None.
				return this.TimeForRound > 0.0001f ? TimeType.TimeRemaining : TimeType.None;
			}
		}

		public int[] LimitOptions
		{
			get
			{
				return this.scoreToWin;
			}
		}

		public void EnsureLegalOnlineSettings()
		{
			// The selected index must already be in range, or the indexing throws. With options
			// {0, 5} and index 0, the index moves to 1. The modulo wraps the last entry back to 0.
			// It advances only once, so a run of zeros is not skipped past.
			if (this.LimitOptions != null && this.LimitOptions[this.SelectedOptionIndex] == 0)
			{
				this.SelectedOptionIndex = (this.SelectedOptionIndex + 1) % this.LimitOptions.Length;
			}
		}

		/// <summary>
		/// Copies each differing field without reporting it. Returns true if anything changed.
		/// </summary>
		public bool UpdateTo(MatchModeLimitSettings otherSettings)
		{
			return this.UpdateTo(otherSettings, null);
		}

		/// <summary>
		/// otherSettings must not be null. Fields are compared in a fixed order, and the callback
		/// receives each new value right after it is stored.
		/// </summary>
		public bool UpdateTo(MatchModeLimitSettings otherSettings, Action<StringId, object> changedCallback)
		{
			bool hasChanges = false;
			if (this.IsRubberBandingEnabled != otherSettings.IsRubberBandingEnabled)
			{
				this.IsRubberBandingEnabled = otherSettings.IsRubberBandingEnabled;
				hasChanges = true;
				if (changedCallback != null)
				{
					changedCallback(StringId.RubberBanding, this.IsRubberBandingEnabled);
				}
			}

			if (this.SlowDownFinalShot != otherSettings.SlowDownFinalShot)
			{
				this.SlowDownFinalShot = otherSettings.SlowDownFinalShot;
				hasChanges = true;
				if (changedCallback != null)
				{
					changedCallback(StringId.FinalShotSlowDown, this.SlowDownFinalShot);
				}
			}
			
			if (this.UseSameBoards != otherSettings.UseSameBoards)
			{
				this.UseSameBoards = otherSettings.UseSameBoards;
				hasChanges = true;
				if (changedCallback != null)
				{
					changedCallback(StringId.SameBoards, this.UseSameBoards);
				}
			}

			if (this.SelectedOptionIndex != otherSettings.SelectedOptionIndex)
			{
				this.SelectedOptionIndex = otherSettings.SelectedOptionIndex;
				hasChanges = true;
				if (changedCallback != null)
				{
					// SelectedOption is computed after the index is stored, so the callback
					// reports the value at the new index under this instance's OptionName.
					changedCallback(this.OptionName, this.SelectedOption);
				}
			}
			
			if (!this.ConfigurationModifierSettings.Equals(otherSettings.ConfigurationModifierSettings))
			{
				// The callback is passed on here, so any report for the nested settings comes from
				// its UpdateTo rather than from this method.
				this.ConfigurationModifierSettings.UpdateTo(otherSettings.ConfigurationModifierSettings, changedCallback);
				hasChanges = true;
			}

			if (this.BlockBadMoves != otherSettings.BlockBadMoves)
			{
				this.BlockBadMoves = otherSettings.BlockBadMoves;
				hasChanges = true;
				if (changedCallback != null)
				{
					changedCallback(StringId.BlockBadMoves, this.BlockBadMoves);
				}
			}

			return hasChanges;
		}
	}
}
