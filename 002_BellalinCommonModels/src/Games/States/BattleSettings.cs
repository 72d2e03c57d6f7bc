/*
 * Builds the lobby settings menu that switches between the Puzzle and Elimination match modes and
 * edits their limit, same-boards and rubber-banding options. GetOptions turns the current settings
 * into commands. Their callbacks write changes into the ISettings mode entries, and the limit,
 * same-boards and rubber-banding callbacks then save both modes to the player profile. Editing is
 * disabled for non-host players and while a match exists. Each limit command shows itself only
 * while its mode is the selected one. The public properties expose the active mode's limit
 * settings.
 */
using System.Collections.Generic;
using Bellalin.Common.Models.Commands;
using Bellalin.Common.Models.Games.Modes;
using Bellalin.Common.Models.Input;
using Bellalin.Common.Models.Players.Profiles;
using Bellalin.Common.Models.Resources;
using Bellalin.Common.Models.Settings;
using Bellalin.Common.Models.Sounds;
using Bellalin.Common.Models.Utilities;

namespace Bellalin.Common.Models.Games.States
{
  public sealed class BattleSettings : VersusMenuGameStateBase
  {
    private readonly bool isReadOnly;
    private readonly ISettings settings;
    private readonly IPlayerProfile playerProfile;
    private readonly IVersus versus;
    
    public BattleSettings(IController hostController, ISoundPlayer soundPlayer, IVersus versus, ISettings settings, IPlayerProfile playerProfile) : 
      base(GameStateType.LobbySettings, hostController, settings, soundPlayer, versus, StringId.SettingsTitleFormat)
    {
      // Fixed at construction, so a client that is not the session host sees the options but
      // cannot change them. CurrentSession is dereferenced without a null check, so a session must
      // exist when this state is built.
      this.isReadOnly = !versus.SessionManager.CurrentSession.IsLocalPlayerHost;
      this.settings = settings;
      this.playerProfile = playerProfile;
      this.versus = versus;
      // Supplies the mode name as the argument for the SettingsTitleFormat title.
      this.AdditionalTitleInfo = new object[] {this.settings.MatchModeSettings.ModeName};
    }

    public float CurrentSetting
    {
      get { return this.LimitSettings.SelectedOption; }
    }

    public bool IsRubberBandingEnabled
    {
      get { return this.LimitSettings.IsRubberBandingEnabled; }
    }

    public bool BlockBadMoves
    {
      get
      {
        return this.LimitSettings.BlockBadMoves;
      }
    }

    public ConfigurationModifierSettings ConfigurationModifierSettings
    {
      get
      {
        return this.LimitSettings.ConfigurationModifierSettings;
      }
    }

    protected override StringId BackStringId
    {
      get { return StringId.BackKeyPrompt; }
    }

    /// <summary>
    /// Each public settings property reads through here, so it follows whichever mode
    /// MatchModeSettings currently holds.
    /// </summary>
    private MatchModeLimitSettings LimitSettings
    {
      get { return this.settings.MatchModeSettings.MatchLimitSetting; }
    }

    protected override ICommand[] GetOptions()
    {
      var options = new List<ICommand>();
      // Computed once per call and captured by each lambda below, so a change in host status or
      // match presence only takes effect when GetOptions runs again.
      var enabledCommands = isReadOnly || this.versus.Match != null ? CommandState.Disabled : CommandState.Enabled;
      var campaignSettings = this.settings.MatchModesAvailable[(int) ModeType.Puzzle];
      var battleSettings = this.settings.MatchModesAvailable[(int) ModeType.Elimination];

      // The toggle starts true when the current mode is Elimination, and UpdateBattleMode maps
      // true to Elimination and false to Puzzle.
      options.Add(new ArgumentCommand<bool>(StringId.LobbySettings_Type, StringId.LobbySettings_BoardOptions, UpdateBattleMode, 
        (bool isEnabled) => { return enabledCommands; }, 
         this.settings.MatchModeSettings.ModeType == ModeType.Elimination, false, true));

      // Both limit commands share one compound row, and each hides itself unless its mode is the
      // current one, so only one is visible at a time.
      var rounds = this.CreateLimitOptionsFor(enabledCommands, campaignSettings);
      rounds.IsInline = true;
      var time = this.CreateLimitOptionsFor(enabledCommands, battleSettings);
      options.Add(new CompoundCommand(StringId.Null, rounds, time));
      options.Add(new ArgumentCommand<bool>(StringId.LobbySettings_SameBoards, StringId.LobbySettings_BoardOptions, this.UpdateSameBoards, 
                                            (bool isEnabled) => { return enabledCommands; },
                                            this.LimitSettings.UseSameBoards, false, true));
      options.Add(new ArgumentCommand<bool>(StringId.LobbySettings_RubberBanding, StringId.LobbySettings_BoardOptions, this.UpdateRubberBanding,
                                              (bool isEnabled) => { return enabledCommands; },
                                              this.LimitSettings.IsRubberBandingEnabled, false, true));
      
      return options.ToArray();
    }

    private ArgumentCommand<int> CreateLimitOptionsFor(CommandState enabledCommands, MatchModeSettings mode)
    {
      var name = mode.MatchLimitSetting.OptionName;
      var limits = mode.MatchLimitSetting.LimitOptions;
      // When either flag is set and the first limit option is 0, the command receives
      // limits.Sub<int>(1) instead of the full list, and the mode's stored selection is passed
      // through EnsureLegalOnlineSettings.
      if (this.settings.MatchPlayerSettings.OnlineSession || this.settings.ExpoSettings.NeverAllowEndlessRounds)
      {
        if (limits[0] == 0)
          limits = limits.Sub<int>(1);
        mode.MatchLimitSetting.EnsureLegalOnlineSettings();
      }
      var valueFormat = mode.MatchLimitSetting.ValueFormat;
      // The visibility lambda rereads ModeType on every evaluation, unlike enabledCommands, which
      // was fixed when the command was made.
      return new ArgumentCommand<int>(name, valueFormat, this.UpdateSetting,
                                      (int isEnabled) => { return this.settings.MatchModeSettings.ModeType == mode.ModeType ? enabledCommands : CommandState.Hidden; }, 
                                      mode.MatchLimitSetting.SelectedOption, limits);
    }

    private void UpdateBattleMode(ArgumentCommand<bool> sender, bool argument)
    {
      var newMode = argument ? ModeType.Elimination : ModeType.Puzzle;
      LobbyMenu.ChangeMode(newMode, this.settings, this.playerProfile);
    }

    private void GoToModifiers()
    {
      var next = this.versus.CreateGameState(GameStateType.ConfigureModifiersMenu);
      this.NavigateTo(next, GameStateChangeType.Push);
    }

    private void UpdateSetting(ArgumentCommand<int> sender, int selectedLimit)
    {
      // Maps the chosen limit value back to its index in the current mode's options by linear
      // search, and a value not in the list falls back to index 0. For options {3, 5, 7}, choosing
      // 7 stores index 2 and choosing 4 stores 0.
      int selectedOptionIndex = 0;
      for(int i = 0; i < this.LimitSettings.LimitOptions.Length; i++)
      {
        if (this.LimitSettings.LimitOptions[i] == selectedLimit)
        {
          selectedOptionIndex = i;
          break;
        }
      }
      this.LimitSettings.SelectedOptionIndex = selectedOptionIndex;
      
      this.UpdatePlayerSettings();
    }

    private void UpdateRubberBanding(ArgumentCommand<bool> sender, bool isEnabled)
    {
      var battleMode = this.settings.MatchModesAvailable[(int) ModeType.Puzzle];
      var puzzleMode = this.settings.MatchModesAvailable[(int) ModeType.Elimination];

      // The flag is written to both the Puzzle and Elimination entries, so it holds whichever mode
      // is selected later.
      battleMode.MatchLimitSetting.IsRubberBandingEnabled = isEnabled;
      puzzleMode.MatchLimitSetting.IsRubberBandingEnabled = isEnabled;

      this.UpdatePlayerSettings();
    }

    private void UpdateSameBoards(ArgumentCommand<bool> sender, bool isEnabled)
    {
      var battleMode = this.settings.MatchModesAvailable[(int)ModeType.Puzzle];
      var puzzleMode = this.settings.MatchModesAvailable[(int)ModeType.Elimination];

      // Same two-mode write as rubber-banding, so both entries stay in step.
      battleMode.MatchLimitSetting.UseSameBoards = isEnabled;
      puzzleMode.MatchLimitSetting.UseSameBoards = isEnabled;

      this.UpdatePlayerSettings();
    }

    private void UpdatePlayerSettings()
    {
      // Both mode entries are saved to the profile whichever field changed, and the limit,
      // same-boards and rubber-banding callbacks all end here.
      var battleMode = this.settings.MatchModesAvailable[(int) ModeType.Puzzle];
      var puzzleMode = this.settings.MatchModesAvailable[(int) ModeType.Elimination];
    
      this.playerProfile.UpdatePlayerSettings(battleMode);
      this.playerProfile.UpdatePlayerSettings(puzzleMode);
    }
  }
}
