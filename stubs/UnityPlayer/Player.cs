// Stand-in for the Unity player's running instance: the scene with the start script, the typed
// buttons set on the Rewired stand-in, the screen printed as text, and the game's trace written to
// Player.log in the data folder, as the engine's player log.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using Bellalin.Common.Models.BoardPieces;
using Bellalin.Common.Models.Commands;
using Bellalin.Common.Models.Games;
using Bellalin.Common.Models.Games.Modes;
using Bellalin.Common.Models.Games.States;
using Bellalin.Common.Models.Lobby;
using Bellalin.Common.Models.Resources;
using Bellalin.Common.Models.Stats;
using Bellalin.Unity.Assets.Resources;
using Rewired;
using Tumblestone;
using UnityEngine;

namespace UnityPlayer
{
    /// <summary>
    /// The running player: the scene with the start script, the keyboard and pads, the screen.
    /// </summary>
    public sealed class Player : IDisposable
    {
        /// <summary>Time the screen gets to follow a press before it is printed.</summary>
        private const float SettleTime = 0.25f;

        private readonly Scene scene = new Scene();
        private readonly Animations animations = new Animations();
        private readonly Action onQuitting;
        private readonly Application.LogCallback onLog;
        private readonly TraceListener playerLog;
        private bool quitRun;

        public Player()
        {
            this.onQuitting = () => this.HasQuit = true;
            Application.quitting += this.onQuitting;
            this.Exceptions = new List<string>();
            this.onLog = ( condition, stackTrace, type ) =>
            {
                if( type == LogType.Exception )
                {
                    this.Exceptions.Add( condition + Environment.NewLine + stackTrace );
                }
            };
            Application.logMessageReceived += this.onLog;
            // Unity itself writes Player.log under the user's LocalLow application data folder on
            // Windows, not under Documents.
            var dataFolder = Path.Combine( Environment.GetFolderPath( Environment.SpecialFolder.MyDocuments ), "Tumblestone" );
            Directory.CreateDirectory( dataFolder );
            this.playerLog = new TextWriterTraceListener( new StreamWriter( new FileStream( Path.Combine( dataFolder, "Player.log" ), FileMode.Create, FileAccess.Write, FileShare.ReadWrite ) ) { AutoFlush = true } );
            System.Diagnostics.Trace.Listeners.Add( this.playerLog );
            ReInput.players.GetPlayer( 0 ).controllers.hasKeyboard = true;
            this.Start = this.scene.Load<GameStart>( "Start" );
            this.Views = new ViewBinder( this.scene, this.Start );
            this.Run( SettleTime );
        }

        public GameStart Start { get; private set; }

        public ViewBinder Views { get; private set; }

        /// <summary>The exceptions the scripts threw, as the engine logged them, with their stack traces.</summary>
        public List<string> Exceptions { get; private set; }

        /// <summary>Set once the game asked the application to quit.</summary>
        public bool HasQuit { get; private set; }

        /// <summary>Runs one typed line: a button pressed for a frame, then time to settle; or "wait N" seconds.</summary>
        public bool Enter( string line )
        {
            var words = line.Trim().ToLowerInvariant().Split( new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries );
            if( words.Length > 1 && words[0] == "wait" )
            {
                this.Run( float.Parse( words[1], CultureInfo.InvariantCulture ) );
                return true;
            }

            if( words.Length == 0 || !Press( words ) )
            {
                return false;
            }

            this.Run( Program.FrameTime );
            ClearInput();
            this.Run( SettleTime );
            return true;
        }

        /// <summary>Closes the player: every script hears OnApplicationQuit once.</summary>
        public void Dispose()
        {
            if( !this.quitRun )
            {
                this.quitRun = true;
                this.scene.Quit();
                Application.quitting -= this.onQuitting;
                Application.logMessageReceived -= this.onLog;
                System.Diagnostics.Trace.Listeners.Remove( this.playerLog );
                this.playerLog.Close();
                ClearInput();
            }
        }

        private void AfterFrame()
        {
            this.animations.Follow( this.Start.Game );
            this.animations.Hold( this.Start.Versus.Match );
            this.Views.Bind();
        }

        private void Run( float seconds )
        {
            this.scene.Run( seconds, this.AfterFrame, () => this.HasQuit );
        }

        /// <summary>
        /// Sets the typed button on the keyboard's Rewired player, or on pad N's with a "pN" prefix
        /// (which plugs that pad in).
        /// </summary>
        private static bool Press( string[] words )
        {
            var player = ReInput.players.GetPlayer( 0 );
            var button = words[0];
            if( button.Length == 2 && button[0] == 'p' && button[1] >= '1' && button[1] <= '4' && words.Length > 1 )
            {
                player = ReInput.players.GetPlayer( button[1] - '0' );
                player.controllers.joystickCount = 1;
                button = words[1];
            }

            switch( button )
            {
                case "left": player.SetAxis( "Horizontal", -1f ); return true;
                case "right": player.SetAxis( "Horizontal", 1f ); return true;
                case "up": player.SetAxis( "Vertical", 1f ); return true;
                case "down": player.SetAxis( "Vertical", -1f ); return true;
                case "a": player.SetButton( "A", true ); return true;
                case "b": player.SetButton( "B", true ); return true;
                case "x": player.SetButton( "X", true ); return true;
                case "y": player.SetButton( "Y", true ); return true;
                case "start": player.SetButton( "Start", true ); return true;
                case "back": player.SetButton( "Back", true ); return true;
                default: return false;
            }
        }

        private static void ClearInput()
        {
            for( var id = 0; id <= 4; id++ )
            {
                ReInput.players.GetPlayer( id ).ClearInput();
            }
        }

        /// <summary>The screen as text: the state, its menu with the selected entry, the boards in play.</summary>
        public string Screen()
        {
            var start = this.Start;
            var views = this.Views;
            var game = start.Game;
            var text = new StringBuilder();
            var state = game.CurrentAlertState ?? game.CurrentState;
            text.AppendFormat( "== {0} ==", state.GameStateType ).AppendLine();

            var menu = state as MenuGameStateBase;
            if( menu != null && menu.Options != null )
            {
                if( menu.Title != StringId.Null && menu.Title != StringId.Empty )
                {
                    text.AppendLine( Strings.Localize( menu.Title, menu.AdditionalTitleInfo ) );
                }

                for( var i = 0; i < menu.Options.Length; i++ )
                {
                    var option = menu.Options[i];
                    var commandState = option.GetCommandState();
                    if( commandState != CommandState.Hidden )
                    {
                        text.AppendFormat( "{0} {1}{2}", i == menu.SelectedOptionsIndex ? ">" : " ", Label( option ), commandState == CommandState.Disabled ? " (disabled)" : string.Empty ).AppendLine();
                    }
                }
            }

            var overworld = state as Overworld;
            if( overworld != null )
            {
                text.AppendFormat( "world {0}, level {1}", overworld.SelectedWorldIndex + 1, overworld.SelectedLevelId ).AppendLine();
            }

            var cutscene = state as CutscenePlayer;
            if( cutscene != null && cutscene.CurrentCaption != null )
            {
                text.AppendFormat( "panel {0}: {1}", cutscene.CurrentPanelId, Strings.Localize( cutscene.CurrentCaption.Text ) ).AppendLine();
            }

            var challenges = state as Challenges;
            if( challenges != null )
            {
                foreach( var slot in challenges.Slots.OfType<StatsSlot>() )
                {
                    text.AppendLine( Strings.Localize( slot.Title ) );
                    foreach( var pair in slot.Stats )
                    {
                        text.AppendFormat( "  {0}: {1}", Strings.Localize( pair.Label ), game.ProfileManager.PrimaryProfile.Stats.Get( pair.Stat ) ).AppendLine();
                    }
                }

                foreach( var slot in challenges.Slots.OfType<ChallengesSlot>().Where( slot => slot.ShowProgress ) )
                {
                    var progress = slot.ChallengeMaker.Progress;
                    text.AppendFormat( "{0} {1}: {2}/{3}", Strings.Localize( StringId.RankStat ), progress.Level, progress.LevelRelativeExperience, Strings.Localize( StringId.Quest_XP, progress.ExperienceNeededForNextLevel ) ).AppendLine();
                }

                foreach( var slot in challenges.Slots.OfType<Scoreboard>() )
                {
                    AppendScoreboard( text, slot );
                }
            }

            var arcadeLeaderboard = state as ArcadeLeaderboard;
            if( arcadeLeaderboard != null && arcadeLeaderboard.Scoreboard != null )
            {
                AppendScoreboard( text, (Scoreboard)arcadeLeaderboard.Scoreboard );
            }

            var unlocked = state as UnlockedMenuBase;
            if( unlocked != null && unlocked.Header != null && unlocked.Subheader != null )
            {
                text.AppendLine( Strings.Localize( unlocked.Header.StringId, unlocked.Header.Arguments ) );
                text.AppendLine( Strings.Localize( unlocked.Subheader.StringId, unlocked.Subheader.Arguments ) );
            }

            var challengeUnlocked = state as ChallengeUnlockedMenu;
            if( challengeUnlocked != null && challengeUnlocked.Challenge != null )
            {
                text.AppendLine( Strings.Localize( StringId.Quest_XP, challengeUnlocked.Challenge.Xp ) );
            }

            var configuring = state as Configuring;
            if( configuring != null )
            {
                foreach( var slot in configuring.Simulations.OfType<SimulationToConfigure>() )
                {
                    text.AppendFormat( "slot: {0} ({1}) {2}", Strings.Localize( slot.PlayerName, slot.PlayerNameArgs ), slot.PlayerTypeForDisplay, slot.CurrentConfiguringState ).AppendLine();
                }
            }

            var match = start.Versus.Match;
            if( match != null )
            {
                text.AppendFormat( "match: {0}", match.MatchState ).AppendLine();
                for( var s = 0; s < match.Simulations.Count; s++ )
                {
                    var simulation = match.Simulations[s];
                    text.AppendFormat( "board {0}: {1}", s + 1, simulation.SimulationState ).AppendLine();
                    AppendBoard( text, simulation.Board, simulation.Ship );
                }
            }

            foreach( var shown in views.Texts() )
            {
                text.AppendLine( "  " + shown );
            }

            if( views.Count > 0 )
            {
                text.AppendLine( "views: " + views.Describe() );
            }

            if( views.Resources().Any() )
            {
                text.AppendLine( "loaded: " + string.Join( ", ", views.Resources() ) );
            }

            start.ReplayBuffer.AddFrame( text.ToString() );
            return text.ToString();
        }

        /// <summary>
        /// A menu entry's label; for an argument command (or a compound's active one) with its chosen
        /// option beside it, in the command's OptionId format, or as it is where that is StringId.Null;
        /// for a row of modifiers, the row.
        /// </summary>
        private static string Label( AnimatedCommand option )
        {
            var compound = option.InnerCommand as CompoundCommand;
            var command = compound != null ? compound.ActiveCommand : option.InnerCommand;
            var row = command as ConfigurationModifierCommand;
            if( row != null )
            {
                // As the engine's view draws the row: each modifier by name with its state, the one
                // under the cursor in brackets, and why it can't change, where the menu says so.
                var names = row.Modifiers.Select( ( modifier, i ) => string.Format( i == row.SelectedIndex ? "[{0}: {1}]" : "{0}: {1}", Strings.Localize( modifier.ToStringId() ), row.GetAvailability( modifier ) ) );
                var why = row.GetAvailabilityDescription( row.SelectedModifier );
                return string.Join( ", ", names ) + ( why != null ? " (" + Strings.Localize( why.StringId, why.Arguments ) + ")" : string.Empty );
            }

            var label = Strings.Localize( command.Id, command.GetStringArg );
            var argument = command as IArgumentCommand;
            if( argument == null )
            {
                return label;
            }

            // SelectedOption is Options[SelectedIndex]; OptionId is read by name, as IArgumentCommand
            // does not declare it and ArgumentCommand<T> is internal to the models.
            var value = argument.Options[argument.SelectedIndex];
            var format = (StringId)argument.GetType().GetProperty( "OptionId" ).GetValue( argument );
            if( value is MultiplayerModeType )
            {
                // As LobbyMenu.UpdateMode maps it; Battle's variants, Freeplay and Elimination, share one label.
                var mode = (MultiplayerModeType)value;
                value = mode == MultiplayerModeType.PuzzleRace ? ModeType.PuzzleRace : mode == MultiplayerModeType.TugOfWar ? ModeType.TugOfWar : ModeType.Elimination;
            }

            StringId id;
            if( StringIdHelper.TryGetStringId( value, out id ) )
            {
                value = id;
            }

            if( format != StringId.Null )
            {
                return label + ": " + Strings.Localize( format, value );
            }

            return label + ": " + ( value is StringId ? Strings.Localize( (StringId)value ) : Convert.ToString( value, CultureInfo.CurrentCulture ) );
        }

        /// <summary>A leaderboard: its title and scope, then its rows with the selected one marked.</summary>
        private static void AppendScoreboard( StringBuilder text, Scoreboard scoreboard )
        {
            text.AppendFormat( "{0} {1} ({2}): {3}", scoreboard.IsSelected ? ">" : " ", Strings.Localize( scoreboard.Title ), Strings.Localize( scoreboard.Subtitle ), scoreboard.State ).AppendLine();
            for( var i = 0; i < scoreboard.Scores.Count; i++ )
            {
                var score = scoreboard.Scores[i];
                text.AppendFormat( "  {0} {1}. {2} {3}", i == scoreboard.SelectedScoreIndex ? ">" : " ", score.Rank, score.PlayerName, score.Value ).AppendLine();
            }
        }

        private static void AppendBoard( StringBuilder text, Bellalin.Common.Models.Boards.IBoard board, IShip ship )
        {
            var rows = 0;
            foreach( var column in board.Columns )
            {
                rows = Math.Max( rows, column.Count );
            }

            for( var row = 0; row < rows; row++ )
            {
                text.Append( " |" );
                foreach( var column in board.Columns )
                {
                    text.Append( row < column.Count && column[row] != null ? Letter( column[row].BlockType ) : '.' );
                }

                text.AppendLine( "|" );
            }

            if( ship != null )
            {
                text.Append( ' ', 2 + ship.Column ).AppendLine( "^" );
            }
        }

        private static char Letter( BlockType blockType )
        {
            switch( blockType )
            {
                case BlockType.Red: return 'R';
                case BlockType.Yellow: return 'Y';
                case BlockType.Blue: return 'B';
                case BlockType.Green: return 'G';
                case BlockType.Purple: return 'P';
                default: return char.ToLowerInvariant( blockType.ToString()[0] );
            }
        }
    }
}
