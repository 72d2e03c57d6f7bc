/*
 * Tracks a marker row on the board and moves its drawn position Y toward that row with a delayed
 * elastic tween, playing the divider sound as each tween starts. Block rows below the marker are
 * reported as needing to be added. PushDown and PushUp move the marker one row within bounds, and
 * Update advances the tween only while the marker is visible.
 */
using Bellalin.Common.Models.Boards;
using Bellalin.Common.Models.Resources;
using Bellalin.Common.Models.Sounds;
using Bellalin.Common.Models.Tweens;
using Bellalin.Common.Models.Tweens.Easings;
using Bellalin.Common.Models.Utilities;

namespace Bellalin.Common.Models.Simulations
{
    class RequiredRowGuide : IRequiredRowGuide
    {
        private readonly ISimulation simulation;
        private readonly ISoundPlayer soundPlayer;
        private Tween dropTween;
        /// <summary>
        /// The target row; Y lags behind it while the tween runs.
        /// </summary>
        private int row;

        public RequiredRowGuide(int requiredNumberOfRows, int width, int height, ISimulation simulation, ISoundPlayer soundPlayer)
        {
            this.simulation = simulation;
            this.soundPlayer = soundPlayer;
            // simulation must be assigned first because Reset reads its timings.
            Reset(requiredNumberOfRows);
            Width = width;
            Height = height;
        }

        public bool IsVisible { get { return row > 0; } }

        public float Y { get; private set; }

        public int Width { get; private set; }

        public int Height { get; private set; }

        public bool ShouldAddRow(int blockRow)
        {
            return blockRow < row;
        }

        public void PushDown()
        {
            // Keeps the row at most Height - 1, for example 11 on a board 12 rows high.
            if (row >= Height - 1) return;
            Move(1);
        }     

        public void PushUp()
        {
            // Never moves above row 1, so pushing cannot hide a visible guide.
            if (row <= 1) return;
            Move(-1);
        }

        private void Move(int yOffset)
        {
            row += yOffset;
            // Starts from the current Y and replaces any tween still running.
            dropTween = TweenFactory.Tween(Y, row, simulation.TimeToPushMarathonLine, new ElasticEasing().EaseOut);
            dropTween.PreDelay = simulation.TimeBeforePushMarathonLine;
            dropTween.UpdateHandler = value => Y = value;
            dropTween.StartededHandler = () => soundPlayer.Play(SoundEffect.MarathonDividerPushed);
        }

        public void Reset(int requiredNumberOfRows)
        {
            Y = 0;
            row = requiredNumberOfRows;
            dropTween = TweenFactory.Tween(Y, row, simulation.TimeToDropMarathonLine, new ElasticEasing().EaseOut);
            dropTween.PreDelay = simulation.TimeBeforeDropMarathonLine;
            dropTween.UpdateHandler = value => Y = value;
            dropTween.StartededHandler = () => soundPlayer.Play(SoundEffect.MarathonDividerPushed);
        }

        public void Update(float elapsedTime)
        {
            // With row 0 the guide is hidden and its tween is held, so Y stays at 0.
            if ((dropTween != null) && IsVisible)
            {
                dropTween.Update(elapsedTime);
                if (dropTween.IsFinished)
                    dropTween = null;
            }
        }
    }
}
