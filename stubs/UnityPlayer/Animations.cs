// Stand-in for the engine's animations that the models wait on: when the state on screen changes,
// or the overworld changes world, a screen transition plays, telling the state when it starts and
// when it has finished and counting it in Game.ActiveTransitionCount; the overworld's silhouette
// intro plays, then gives the map back; the avatar's shot animation plays, then the avatar is
// Active again; the avatar walks to the next level, then tells its level change; a cutscene
// caption is typed out, then the cutscene can advance; a block's view holds its block while it is
// on a board, so that a board cleared at a round's end lets its blocks fly off and remove
// themselves, rather than handing them back while they are still listed.
using Bellalin.Common.Models.BoardPieces;
using Bellalin.Common.Models.Games;
using Bellalin.Common.Models.Games.States;
using Bellalin.Common.Models.Matches;
using Bellalin.Common.Models.Players;
using Bellalin.Common.Models.PuzzleMode;
using Bellalin.Common.Models.PuzzleMode.Cutscenes;
using Bellalin.Unity.Assets.Resources;
using System.Linq;
using UnityEngine;

namespace UnityPlayer
{
    public sealed class Animations
    {
        private const float TransitionSeconds = 0.5f;
        private const float SilhouetteSeconds = 1f;
        private const float ShotSeconds = 0.5f;
        private const float WalkSeconds = 0.5f;

        private IGameState state;
        private int world = -1;
        private IGameState playing;
        private float transitionLeft;
        private float silhouetteLeft = SilhouetteSeconds;
        private float shotLeft = ShotSeconds;
        private float walkLeft = WalkSeconds;
        private Caption caption;
        private float typingLeft;

        public void Follow( Game game )
        {
            var current = game.CurrentState;
            var overworld = current as Overworld;
            var currentWorld = overworld != null ? overworld.SelectedWorldIndex : -1;
            if( current != this.state || currentWorld != this.world )
            {
                this.Finish( game );
                this.state = current;
                this.world = currentWorld;
                this.playing = current;
                this.transitionLeft = TransitionSeconds;
                game.ActiveTransitionCount++;
                current.TransitionStarted();
            }
            else if( this.playing != null && ( this.transitionLeft -= Time.deltaTime ) <= 0f )
            {
                this.Finish( game );
            }

            if( overworld != null && overworld.ShowSilhouette && this.playing == null && ( this.silhouetteLeft -= Time.deltaTime ) <= 0f )
            {
                overworld.SilhouetteStarting = false;
                overworld.ShowSilhouette = false;
                this.silhouetteLeft = SilhouetteSeconds;
            }

            if( overworld != null && overworld.PlayerAvatar.AnimationState == CharacterAnimationState.JustShot && ( this.shotLeft -= Time.deltaTime ) <= 0f )
            {
                overworld.PlayerAvatar.AnimationState = CharacterAnimationState.Active;
                this.shotLeft = ShotSeconds;
            }

            var walk = overworld != null ? overworld.PlayerAvatar.CurrentState as ChangingLevel : null;
            if( walk != null && !walk.IsComplete && ( this.walkLeft -= Time.deltaTime ) <= 0f )
            {
                walk.Refresh();
                this.walkLeft = WalkSeconds;
            }

            var cutscene = current as CutscenePlayer;
            if( cutscene != null && cutscene.CurrentCaption != null && cutscene.CurrentCaption != this.caption )
            {
                this.caption = cutscene.CurrentCaption;
                this.typingLeft = this.caption.TimeBetweenLetters * Strings.Localize( this.caption.Text ).Length;
                cutscene.CanAdvance = false;
            }
            else if( cutscene != null && !cutscene.CanAdvance && ( this.typingLeft -= Time.deltaTime ) <= 0f )
            {
                cutscene.CanAdvance = true;
            }
        }

        /// <summary>Each live block on a board on screen is held by its view; a handed-back one is not.</summary>
        public void Hold( IMatch match )
        {
            if( match == null )
            {
                return;
            }

            foreach( var simulation in match.Simulations )
            {
                foreach( var block in simulation.Board.Pieces.OfType<IBlock>() )
                {
                    block.IsHeldByView = block.IsAlive;
                }
            }
        }

        private void Finish( Game game )
        {
            if( this.playing != null )
            {
                this.playing.TransitionFinished();
                game.ActiveTransitionCount--;
                this.playing = null;
            }
        }
    }
}
