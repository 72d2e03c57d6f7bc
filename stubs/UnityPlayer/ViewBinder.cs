// Stand-in for the scene content the engine loads with each model on screen: it builds each view
// of 001 as its prefab would be (children by the names the scripts look up, Inspector fields set;
// the art is not shipped, so a sprite field gets a blank sprite of its name),
// binds it to its model, and drops it when the model leaves the screen. The scene loop runs them.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using Bellalin.Common.Models.Boards;
using Bellalin.Common.Models.Games;
using Bellalin.Common.Models.Games.States;
using Bellalin.Common.Models.Lobby;
using Bellalin.Unity.Assets;
using Bellalin.Unity.Assets.Challenges;
using Bellalin.Unity.Assets.Lobby;
using Bellalin.Unity.Assets.Simulations;
using TMPro;
using Tumblestone;
using UnityEngine;
using UnityEngine.UI;

namespace UnityPlayer
{
    public sealed class ViewBinder
    {
        private static readonly Assembly Views = typeof( ResourceScope ).Assembly;

        /// <summary>The children that each script finds by name.</summary>
        private static readonly Dictionary<string, string[]> Children = new Dictionary<string, string[]>
        {
            { "RowMarkerView", new[] { "Label", "Line5", "Line7" } },
            { "ShockWaveDustView", new[] { "ShockWaveDustPlaneFront", "ShockWaveDustPlaneBack" } },
            { "StretchToFill", new[] { "Frame" } },
            { "AnimateBlock", new[] { "Icon", "Label" } },
        };

        private readonly Scene scene;
        private readonly GameStart start;
        private readonly Dictionary<object, GameObject> bound = new Dictionary<object, GameObject>();
        private readonly List<ResourceScope> scopes = new List<ResourceScope>();

        public ViewBinder( Scene scene, GameStart start )
        {
            this.scene = scene;
            this.start = start;
        }

        public int Count
        {
            get { return this.bound.Count; }
        }

        /// <summary>The views on screen, by script, with how many of each.</summary>
        public string Describe()
        {
            return string.Join( ", ", this.bound.Values
                .SelectMany( gameObject => gameObject.Components.OfType<MonoBehaviour>() )
                .GroupBy( view => view.GetType().Name )
                .Select( group => group.Count() > 1 ? group.Key + " x" + group.Count() : group.Key ) );
        }

        /// <summary>The texts the views show, one a line.</summary>
        public IEnumerable<string> Texts()
        {
            return this.bound.Values
                .Where( gameObject => gameObject.activeSelf )
                .SelectMany( gameObject => Enumerable.Range( 0, gameObject.transform.childCount ).Select( gameObject.transform.GetChild ) )
                .Select( child => child.GetComponent<TMP_Text>() )
                .Where( text => text != null && !string.IsNullOrEmpty( text.text ) && text.gameObject.activeSelf )
                .Select( text => Regex.Replace( text.text, "<[^>]*>", string.Empty ).Replace( "\n", " / " ) );
        }

        /// <summary>The assets loaded under a resource scope.</summary>
        public IEnumerable<string> Resources()
        {
            return this.scopes.Select( scope => scope.Request.Path );
        }

        public IEnumerable<T> Find<T>() where T : Component
        {
            return this.bound.Values.Select( gameObject => gameObject.GetComponent<T>() ).Where( view => view != null );
        }

        public void Bind()
        {
            var onScreen = new HashSet<object>();
            var game = this.start.Game;
            var state = game.CurrentState;
            var match = this.start.Versus.Match;
            if( match != null && state.GameStateType != GameStateType.Challenges )
            {
                for( var s = 0; s < match.Simulations.Count; s++ )
                {
                    var board = match.Simulations[s].Board;
                    this.Attach( onScreen, board, board, s % 2 == 0 ? "Boards.LeftAligned" : "Boards.RightAligned", "Boards.StretchToFill" );
                    foreach( var marker in board.Markers )
                    {
                        this.Attach( onScreen, marker, marker, "Boards.RowMarkerView" );
                    }
                }
            }

            var overworld = state as Overworld;
            if( overworld != null )
            {
                foreach( var dust in overworld.Particles.GetNewParticlesAdded().OfType<IShockWaveDust>() )
                {
                    this.Attach( onScreen, dust, dust, "Boards.ShockWaveDustView" );
                }
            }

            foreach( var pair in this.bound.Where( pair => pair.Key is IShockWaveDust && pair.Value.activeSelf ) )
            {
                onScreen.Add( pair.Key );
            }

            var challenges = state as Challenges;
            if( challenges != null && challenges.CurrentLobbyState == LobbyState.Quests )
            {
                foreach( var challenge in game.ProfileManager.PrimaryProfile.Challenges.ActiveChallenges )
                {
                    if( !this.bound.ContainsKey( challenge ) )
                    {
                        this.Attach( onScreen, challenge, null, "Lobby.ChallengesSlotQuestView", "Challenges.AnimateBlock" );
                        this.bound[challenge].GetComponent<ChallengesSlotQuestView>().SetQuestInformation( challenge );
                        var block = this.bound[challenge].GetComponent<AnimateBlock>();
                        block.IsUnityUI = true;
                        block.Animate();
                    }

                    onScreen.Add( challenge );
                }
            }

            var configuring = state as Configuring;
            if( configuring != null )
            {
                foreach( var slot in configuring.Simulations.OfType<SimulationToConfigure>() )
                {
                    foreach( var medal in slot.Medals )
                    {
                        if( !this.bound.ContainsKey( medal ) )
                        {
                            this.Attach( onScreen, medal, null, "Simulations.ArcadeConfigureSimulationMedalView" );
                            this.bound[medal].GetComponent<ArcadeConfigureSimulationMedalView>().SetMedal( medal, slot.Player, slot.MedalMultiplier );
                        }

                        onScreen.Add( medal );
                    }
                }
            }

            this.FollowResourceScopes( game );

            foreach( var model in this.bound.Keys.Where( model => !onScreen.Contains( model ) ).ToList() )
            {
                this.scene.Remove( this.bound[model] );
                this.bound.Remove( model );
            }
        }

        /// <summary>
        /// A cutscene's panels are loaded as it reaches them, each under a scope that unloads it
        /// once the scope says so.
        /// </summary>
        private void FollowResourceScopes( Game game )
        {
            var cutscene = game.CurrentState as CutscenePlayer;
            if( cutscene != null && !this.scopes.OfType<PanelResourceScope>().Any( scope => scope.Request.Path == "Panel" + cutscene.CurrentPanelId ) )
            {
                if( this.scopes.Count == 0 )
                {
                    this.scopes.Add( new CutsceneResourceScope { Request = new AsyncResource( "Cutscene" ) } );
                }

                this.scopes.Add( new PanelResourceScope( cutscene.CurrentPanelId ) { Request = new AsyncResource( "Panel" + cutscene.CurrentPanelId ) } );
            }

            foreach( var scope in this.scopes.Where( scope => scope.ShouldUnloadAsset( game ) ).ToList() )
            {
                scope.Request.Unload();
                this.scopes.Remove( scope );
            }
        }

        /// <summary>Builds the object with the given scripts of 001 and binds their views to the model.</summary>
        private void Attach( HashSet<object> onScreen, object key, object model, params string[] scripts )
        {
            onScreen.Add( key );
            if( this.bound.ContainsKey( key ) )
            {
                return;
            }

            var gameObject = new GameObject( scripts[0] );
            gameObject.SetActive( false );
            gameObject.AddComponent<SpriteRenderer>();
            foreach( var script in scripts )
            {
                var type = Views.GetType( "Bellalin.Unity.Assets." + script, true );
                string[] children;
                if( Children.TryGetValue( type.Name, out children ) )
                {
                    foreach( var child in children )
                    {
                        AddChild( gameObject, child, child == "Label" ? typeof( TextMeshPro ) : child == "Icon" ? typeof( Image ) : typeof( SpriteRenderer ) );
                    }
                }

                var view = gameObject.AddComponent( type );
                foreach( var field in type.GetFields( BindingFlags.Instance | BindingFlags.Public ) )
                {
                    if( field.FieldType == typeof( GameObject ) )
                    {
                        field.SetValue( view, AddChild( gameObject, field.Name, null ) );
                    }
                    else if( field.FieldType == typeof( Sprite ) )
                    {
                        field.SetValue( view, new Sprite( field.Name, 0f, 0f ) );
                    }
                    else if( typeof( Component ).IsAssignableFrom( field.FieldType ) )
                    {
                        field.SetValue( view, AddChild( gameObject, field.Name, field.FieldType == typeof( TMP_Text ) ? typeof( TextMeshPro ) : field.FieldType ).Components.Last() );
                    }
                }
            }

            gameObject.SetActive( true );
            if( model != null )
            {
                foreach( var view in gameObject.Components.OfType<MonoBehaviour>() )
                {
                    var initialize = view.GetType().GetMethod( "Initialize" );
                    if( initialize != null )
                    {
                        initialize.Invoke( view, new[] { model } );
                    }
                }
            }

            this.bound.Add( key, gameObject );
            this.scene.Add( gameObject );
        }

        private static GameObject AddChild( GameObject parent, string name, System.Type componentType )
        {
            var child = new GameObject( name );
            child.transform.SetParent( parent.transform );
            if( componentType != null )
            {
                child.AddComponent( componentType );
            }

            return child;
        }
    }
}
