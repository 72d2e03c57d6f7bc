/*
 * Serves as the base for menus shown over a versus session, which pause the running match and
 * watch the session while open. Enter pauses sound for overlays, pauses any match and flags the
 * session as in a menu, and Exit resumes sound and clears the flag. On each update the session is
 * checked, and the menu is replaced or covered when the connection drops, a game starts, a game
 * returns to the lobby, the online host is away, or a controller disconnects. Otherwise the paused
 * match advances and the base menu update runs. Subclasses can turn off overlay mode or the away
 * check.
 */
using Bellalin.Common.Models.Games.Modes;
using Bellalin.Common.Models.Input;
using Bellalin.Common.Models.Lobby;
using Bellalin.Common.Models.Resources;
using Bellalin.Common.Models.Sessions;
using Bellalin.Common.Models.Settings;
using Bellalin.Common.Models.Simulations;
using Bellalin.Common.Models.Sounds;

namespace Bellalin.Common.Models.Games.States
{
  public abstract class VersusMenuGameStateBase : MenuGameStateBase
  {
    private readonly ISettings settings;
    private readonly bool startedInGame;
    private readonly IVersus versus;
    private readonly ControllerDisconnectWatcher controllerDisconnectWatcher;
    /// <summary>
    /// Defaults to true, and SetIsOverlay lets a subclass change it, which also changes UsesStrip
    /// and whether Enter pauses the sound.
    /// </summary>
    private bool isOverlay = true;
    
    protected VersusMenuGameStateBase(GameStateType gameStateType, IController hostController, ISettings settings, ISoundPlayer soundPlayer, IVersus versus, StringId title)
      : base(gameStateType, hostController, soundPlayer, settings.GameServiceSettings.PlatformServicesType, title)
    {
      this.settings = settings;
      var session = versus.SessionManager.CurrentSession;
      // Recorded once, it decides in OnUpdate whether a session entering InGame or returning to
      // the lobby triggers navigation.
      this.startedInGame = session != null && session.SessionState == SessionState.InGame;
      this.versus = versus;
      this.controllerDisconnectWatcher = new ControllerDisconnectWatcher(gameStateType, versus, soundPlayer, settings);
    }
  
    public ISimulation Simulation
    {
      // Requires versus.Match to be non-null, and IsMultiplayer has the same requirement.
      get { return versus.Match.GetSimulationFor(HostController); }
    }

    public override ForegroundType? ForegroundType
    {
      get { return versus.CurrentForeground; }
    }

    public bool IsMultiplayer
    {
      get { return versus.Match.IsMultiplayer; }
    }

    public override bool UsesStrip
    {
      get { return isOverlay; }
    }

    public override bool IsOverlay
    {
      get { return isOverlay; }
    }

    public override bool IsStory
    {
      get
      {
        // True only for the four story puzzle modes listed, and every other mode returns false.
        switch (settings.MatchModeSettings.ModeType)
        {
          case ModeType.StandardStoryPuzzle:
          case ModeType.PracticePuzzle:
          case ModeType.PuzzleBossBattle:
          case ModeType.InfinitePuzzleStory:
            return true;
          default:
            return false;
        }
      }
    }

    protected IVersus Versus
    {
      get { return versus; }
    }
   
    protected MatchModeSettings MatchSettings
    {
      get { return settings.MatchModeSettings; }
    }

    protected ControllerDisconnectWatcher ControllerDisconnectWatcher
    {
      get { return controllerDisconnectWatcher; }
    }

    protected virtual bool CheckForAwayFromKeyboard
    {
      // A subclass returning false skips the away-from-keyboard check in OnUpdate.
      get { return true; }
    }

    public override void Enter(IGameState previousGameState)
    {
      base.Enter(previousGameState);

      if (IsOverlay)
      {
        this.SoundPlayer.TogglePause(true);
      }

      if (versus.Match != null)
      {
        this.versus.Match.TogglePaused(true);
      }

      var session = this.versus.SessionManager.CurrentSession;
    
      if (session != null)
        session.InMenu = true;
    }

    public override void Exit(IGameState nextGameState)
    {
      base.Exit(nextGameState);
      // Resumes sound whether or not Enter paused it.
      SoundPlayer.TogglePause(false);
    
      var session = this.versus.SessionManager.CurrentSession;
      if (session != null)
        session.InMenu = false;
    }

    public override void OnUpdate(ref float elapsedTime)
    {
      // Checks run in priority order and each navigation returns early, so neither the paused
      // match nor the base menu updates in a frame that leaves this menu.
      var session = this.versus.SessionManager.CurrentSession;
      if (session != null && !session.IsSessionConnected)
      {
        // A session forced out to join an invite shows no alert here, but the frame still ends.
        if(session.SessionState != SessionState.ErrorForcedOutOfSessionToJoinInvite)
        {
          var alert = versus.CreateAlertMenuForSessionState(session.SessionState, HostController);
          NavigateTo(alert, GameStateChangeType.Alert);
        }
        return;
      }
      else if (session != null && !this.startedInGame && session.SessionState == SessionState.InGame)
      {
        // A menu opened outside a game follows the session into play, and the match is created
        // before the Playing state is built.
        versus.CreateMatch();
        var game = versus.CreateGameState(GameStateType.Playing);
        NavigateTo(game, GameStateChangeType.ReplaceNonOverlay);
        return;
      }
      else if (session != null && this.startedInGame && session.InLobby)
      {
        var config = versus.CreateGameState(GameStateType.Configuring);
        // ShowChallenges is set from the session's post-game stats flag before navigating to
        // Configuring.
        Configuring.ShowChallenges = session.ShowStatsPostGame;
        NavigateTo(config, GameStateChangeType.ReplaceNonOverlay);
        return;
      }
      else if (session != null && !this.startedInGame && CheckForAwayFromKeyboard && session.IsLocalPlayerHost && settings.MatchPlayerSettings.OnlineSession && session.SessionPrivacy == SessionPrivacy.Online)
      {
        // Reached only for the host of an online session with Online privacy in a menu opened
        // outside a game, and the alert is created for the host's local controller.
        if (Configuring.IsLocalMachineAwayFromKeyboard(session, settings))
        { 
          var afk = versus.CreateGameState(GameStateType.AwayFromKeyboardMenu, session.Host.LocalController);
          NavigateTo(afk, GameStateChangeType.Alert);
          return;
        }
      }
      
      // Controller disconnects are checked only after every session transition has been ruled out.
      var disconnectState = this.controllerDisconnectWatcher.CheckForDisconnects();
      if (disconnectState != null)
      {
        NavigateTo(disconnectState, GameStateChangeType.Alert);
        return;
      }

      if (versus.Match != null)
        versus.Match.UpdateWhenPaused(elapsedTime);
     
      base.OnUpdate(ref elapsedTime);
    }
  
    protected void SetIsOverlay(bool isOverlay)
    {
      this.isOverlay = isOverlay;
    }
  }
}
