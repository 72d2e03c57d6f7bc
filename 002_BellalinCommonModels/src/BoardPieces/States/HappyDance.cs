/*
 * A tween state that makes a ship hop between random columns and then settle in the centre. The
 * constructor fixes the waypoints: the first is the ship's current column, the next numberOfJumps
 * - 1 are random columns that each differ from the one before, and the last is maxColumns / 2.
 * CreateTween schedules each hop back to back, movementTime apart. A normal hop tweens X over
 * movementTime and Y up and then down over half that time each. The final hop moves X in half the
 * time and ends Y at maxRows / 4 without coming back down.
 */
using System;
using System.Collections.Generic;
using Bellalin.Common.Models.States;
using Bellalin.Common.Models.Tweens;
using Bellalin.Common.Models.Utilities;

namespace Bellalin.Common.Models.BoardPieces.States
{
    class HappyDance : TweenBasedState
    {
        private IShip ship;
        private float[] jumps;
        private float maxRows;
        private float movementTime;

        public HappyDance(IShip ship, int maxColumns, int maxRows, int numberOfJumps, float movementTime)
        {
            this.ship = ship;

            // For example, numberOfJumps 3 gives [start, random1, random2, centre].
            this.jumps = new float[numberOfJumps+1];
            this.jumps[0] = this.ship.Column;
            for(int i = 0; i < numberOfJumps-1; i++)
            {
                this.jumps[i+1] = this.jumps[i];
                while (this.jumps[i + 1] == this.jumps[i])
                {
                    this.jumps[i + 1] = RandomHelper.SharedRandom.Next(maxColumns); //between 0 and maxColumns
                }
            }
            // Integer division: 7 columns give column 3.
            this.jumps[numberOfJumps] = maxColumns/2;

            this.maxRows = maxRows;
            this.movementTime = movementTime;
        }

        public override void GCFlush()
        {
            base.GCFlush();
            this.ship = null;
            this.jumps = null;
        }

        protected override Tween[] CreateTween()
        {
            List<Tween> tweens = new List<Tween>();
            float xMovementTime = movementTime / 2f;

            // Each index i is the hop from waypoint i-1 to waypoint i.
            for(int i = 1; i < jumps.Length; i++)
            {
                if(i+1 == jumps.Length)
                {
                    //do one final x movement and don't come back up
                    Tween xJump = TweenFactory.Tween(jumps[i-1], jumps[i], xMovementTime);
                    // Hop i starts at movementTime × (i-1), so hops run back to back.
                    xJump.PreDelay = movementTime*(i-1);
                    xJump.UpdateHandler = value => ship.X = value;
                    tweens.Add(xJump);

                    // ship.Y is read once, when CreateTween runs at Enter, so every Y tween uses
                    // the height the ship had at that moment.
                    Tween yJump = TweenFactory.Tween(ship.Y, maxRows/4f, xMovementTime);
                    yJump.PreDelay = movementTime*(i-1);
                    yJump.UpdateHandler = value => ship.Y = value;
                    tweens.Add(yJump);

                    Tween xMove = TweenFactory.Tween(jumps[1], jumps[i], xMovementTime);
                    xMove.PreDelay = movementTime*(i-1 + xMovementTime);
                    tweens.Add(xMove);
                }
                else
                {
                    Tween xJump = TweenFactory.Tween(jumps[i-1], jumps[i], movementTime);
                    xJump.PreDelay = movementTime*(i-1);
                    xJump.UpdateHandler = value => ship.X = value;
                    tweens.Add(xJump);

                    // Longer hops rise less. For example, maxRows 12 and a hop from column 1 to
                    // column 4 give 8 - 3 = 5.
                    float jumpRows = ((maxRows*2.0f)/3.0f) - Math.Abs(jumps[i-1]-jumps[i]);
                    Tween yJumpUp = TweenFactory.Tween(ship.Y, jumpRows, xMovementTime);
                    yJumpUp.PreDelay = movementTime*(i-1);
                    yJumpUp.UpdateHandler = value => ship.Y = value;
                    tweens.Add(yJumpUp);

                    Tween yJumpDown = TweenFactory.Tween(jumpRows, ship.Y, xMovementTime);
                    // The descent starts as soon as the rise ends, returning to the Y captured at
                    // Enter.
                    yJumpDown.PreDelay = movementTime*(i-1) + xMovementTime;
                    yJumpDown.UpdateHandler = value => ship.Y = value;
                    tweens.Add(yJumpDown);
                }
            }

            return tweens.ToArray();
        }
    }
}
