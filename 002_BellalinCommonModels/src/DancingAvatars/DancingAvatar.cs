/*
 * Animates a dancing avatar's skeleton pose from a default dance motion plus a queue of timed
 * motions. Callers set the default and fill the queue through the state methods such as OnReady,
 * OnVictory and Dance. Each Update advances a running clock and updates the DanceMotionMixer. When
 * the mixer has no previous motion and the scheduled switch time is reached, it starts the next
 * queued motion, or the default once the queue is empty. It then samples the active motion to
 * place the torso, head, hands and feet around a rotated origin, and derives a shadow opacity from
 * the base offset.
 */
using System;
using System.Collections.Generic;
using Bellalin.Common.Models.Lobby;
using Bellalin.Common.Models.Players;
using Bellalin.Common.Models.PlatformServices;
using Bellalin.Common.Models.Simulations;
using Bellalin.Common.Models.Utilities;

namespace Bellalin.Common.Models.DancingAvatars
{
    /// <summary>
    /// Update does nothing until both IsEnabled and IsLoaded are true, and any change to
    /// CharacterIndex clears IsLoaded again.
    /// </summary>
    public class DancingAvatar : IPlayerHost
    {
        /// <summary>
        /// Lower bound applied to every transition time handed to SetDefaultDanceMotion and
        /// AddDanceMotionToQueue, so a request of 0 still blends over 0.1.
        /// </summary>
        private const float MinimumTransitionTime = 0.1f;
        /// <summary>
        /// Static, so all avatars share one rotation and consecutive celebrations across different
        /// avatars step through the same four-way cycle.
        /// </summary>
        private static int celebrationAnimationSpinner;
        private DanceMotionType defaultDanceMotionType;
        /// <summary>
        /// Entries play in order, each holding for its duration, before the avatar falls back to
        /// the default motion.
        /// </summary>
        private Queue<DanceMotionTiming> danceQueue;
        /// <summary>
        /// Running clock summed from Update's elapsed times; every transition start, end and switch
        /// time is an absolute value on this clock.
        /// </summary>
        private float totalTime;
        /// <summary>
        /// Clock time at which the next motion switch may happen; float.MaxValue means nothing is
        /// scheduled and the current motion holds indefinitely.
        /// </summary>
        private float nextQueuedSwitchTime;
        private float defaultTransitionTime;
        private DanceMotionMixer danceMotionMixer;
        /// <summary>
        /// Starts at -1 so the first assignment in Create always counts as a change.
        /// </summary>
        private int characterIndex = -1;
        
        public DancingAvatar()
        {
            this.defaultDanceMotionType = DanceMotionType.MarchStandard;
            this.danceQueue = new Queue<DanceMotionTiming>();
            this.totalTime = 0.0f;
            // Nothing is scheduled at start because the mixer is already built on the default
            // motion.
            this.nextQueuedSwitchTime = float.MaxValue;
            this.defaultTransitionTime = 1f;
            this.danceMotionMixer = new DanceMotionMixer(this.defaultDanceMotionType);
        }

        public bool IsEnabled { get; set; }

        public bool IsLoaded { get; set; }

        public int Slot { get; set; }

        public bool BringAvatarToForeground { get; set; }

        public bool CanChangeAvatar { get; set; }

        public Vector2 TorsoPosition { get; private set; }

        public float TorsoRotation { get; private set; }

        public Vector2 HeadPosition { get; private set; }

        public float HeadRotation { get; private set; }

        public Vector2 LeftFootPosition { get; private set; }

        public float LeftFootRotation { get; private set; }

        public Vector2 RightFootPosition { get; private set; }

        public float RightFootRotation { get; private set; }

        public Vector2 LeftHandPosition { get; private set; }

        public float LeftHandRotation { get; private set; }

        public float LeftHandScale { get; private set; }

        public Vector2 RightHandPosition { get; private set; }

        public float RightHandRotation { get; private set; }

        public float RightHandScale { get; private set; }

        public HandType LeftHandType { get; private set; }

        public HandType RightHandType { get; private set; }

        public float ShadowOpacity { get; private set; }

        public int CharacterIndex
        {
            get
            {
                return this.characterIndex;
            }

            set
            {
                // Only a real change marks the avatar unloaded; Update then returns early until
                // something sets IsLoaded back to true.
                if (this.characterIndex != value)
                {
                    this.characterIndex = value;
                    this.IsLoaded = false;
                }
            }
        }

        public EmotionType EmotionType { get; set; }

        public bool ShouldHide { get; set; }

        public PedestalType? PedestalType { get; set; }

        public float Delay { get; set; }

        public IPlayer Player { get; private set; }

        public float HelpXOffset { get; private set; }

        /// <summary>
        /// Builds an avatar for a player and picks its opening animation. Robots take victory or
        /// defeat only on the first run, using the ready pose, and otherwise go ready. Humans check
        /// achievements first, then first-run win, defeat and solo win, then their ready state.
        /// Example: a human with no achievement on a later run in the Ready state gets OnReady.
        /// </summary>
        public static DancingAvatar Create(IPlayer player, bool isFirstRun)
        {
            var dancingAvatar = new DancingAvatar();
            dancingAvatar.CanChangeAvatar = true;
            dancingAvatar.CharacterIndex = (int)player.CharacterIndex;
            dancingAvatar.IsEnabled = true;
            dancingAvatar.Slot = player.Slot;
            dancingAvatar.PedestalType = player.GamePerformance.PedestalType;
            dancingAvatar.Player = player;

            if (player.IsRobot)
            {
                // GetValueOrDefault lets a null pedestal type be tested as the enum's default
                // value instead of throwing.
                if (isFirstRun && player.GamePerformance.PedestalType.GetValueOrDefault().IsWinner())
                {
                    dancingAvatar.OnVictory(isReady: true);
                }
                else if (isFirstRun && player.GamePerformance.PedestalType.GetValueOrDefault().IsDefeated())
                {
                    dancingAvatar.OnDefeated(isReady: true, lastPlace: player.GamePerformance.IsInLastPlace);
                }
                else
                {
                    dancingAvatar.OnReady();
                }
            }
            else
            {
                // An achievement takes precedence over any pedestal result, even on the first run.
                if (player.GamePerformance.IsAchievement)
                {
                    if (player.GamePerformance.IsClappingAchievement)
                    {
                        dancingAvatar.Clap();
                    }
                    else
                    {
                        dancingAvatar.Dance();
                    }
                }
                else if (isFirstRun && player.GamePerformance.PedestalType.GetValueOrDefault().IsWinner())
                {
                    dancingAvatar.OnVictory(isReady: false);
                }
                else if (isFirstRun && player.GamePerformance.PedestalType.GetValueOrDefault().IsDefeated())
                {
                    dancingAvatar.OnDefeated(isReady: false, lastPlace: player.GamePerformance.IsInLastPlace);
                }
                else if (isFirstRun && player.GamePerformance.IsSoloWinner)
                {
                    dancingAvatar.OnVictory(isReady: false);
                }
                else if (player.PlayerState == Players.PlayerState.Ready)
                {
                    dancingAvatar.OnReady();
                }
                else
                {
                    dancingAvatar.OnUnready();
                }
            }

            return dancingAvatar;
        }

        /// <summary>
        /// Clamps the transition to at least 0.1 and always stores it. A switch is scheduled only
        /// when the motion type actually changes and nothing is already scheduled. While a queue is
        /// running, the new default is picked up after the queue empties.
        /// </summary>
        public void SetDefaultDanceMotion(DanceMotionType danceMotionType, float transitionTime)
        {
            if (transitionTime < MinimumTransitionTime)
            {
                transitionTime = MinimumTransitionTime;
            }

            this.defaultTransitionTime = transitionTime;

            if (this.defaultDanceMotionType != danceMotionType)
            {
                this.defaultDanceMotionType = danceMotionType;

                // A finite switch time is left alone so queued motions still play before the new
                // default.
                if (this.nextQueuedSwitchTime == float.MaxValue)
                {
                    this.nextQueuedSwitchTime = 0f;
                }
            }
        }

        /// <summary>
        /// Appends a timed motion. When Update dequeues it, the following switch is scheduled at
        /// its transition time plus its duration.
        /// </summary>
        public void AddDanceMotionToQueue(DanceMotionType danceMotionType, float duration, float transitionInTime)
        {
            if (transitionInTime < MinimumTransitionTime)
            {
                transitionInTime = MinimumTransitionTime;
            }

            this.danceQueue.Enqueue(new DanceMotionTiming(danceMotionType, duration, transitionInTime));

            // A finite value means the queue is already being worked through, and this entry will
            // be reached in turn.
            if (this.nextQueuedSwitchTime == float.MaxValue)
            {
                this.nextQueuedSwitchTime = 0f;
            }
        }

        /// <summary>
        /// This overload makes the celebration the default motion instead of queuing a timed entry,
        /// so it keeps playing until the default changes.
        /// </summary>
        public void AddCelebrationToQueue()
        {
            this.SetDefaultDanceMotion(this.GetRandomCelebration(), MinimumTransitionTime);
        }

        public void AddCelebrationToQueue(float duration, float transitionInTime)
        {
            this.AddDanceMotionToQueue(this.GetRandomCelebration(), duration, transitionInTime);
        }

        /// <summary>
        /// Drops pending entries and sets the switch time to 0. The next Update that sees no
        /// previous motion then moves to whatever is at the queue front by then, or to the default
        /// if the queue is still empty.
        /// </summary>
        public void ClearAndStopDanceQueue()
        {
            this.danceQueue.Clear();
            this.nextQueuedSwitchTime = 0f;
        }

        /// <summary>
        /// EmotionType is set first because GetDefaultMotion reads it. A 5-second lose motion is
        /// then queued on an emptied queue, after which the avatar settles on the default march.
        /// </summary>
        public void OnDefeated(bool isReady, bool lastPlace)
        {
            this.EmotionType = lastPlace ? EmotionType.Upset : EmotionType.Neutral;
            this.SetDefaultDanceMotion(this.GetDefaultMotion(isReady), 0.5f);
            this.ClearAndStopDanceQueue();
            this.AddDanceMotionToQueue(lastPlace ? DanceMotionType.LoseLose : DanceMotionType.LoseSad, 5f, MinimumTransitionTime);
        }

        /// <summary>
        /// Same order as OnDefeated: happy emotion, a 0.5 default blend, an emptied queue, then a
        /// 5-second celebration before the default resumes.
        /// </summary>
        public void OnVictory(bool isReady)
        {
            this.EmotionType = EmotionType.Happy;
            this.SetDefaultDanceMotion(this.GetDefaultMotion(isReady), 0.5f);
            this.ClearAndStopDanceQueue();
            this.AddCelebrationToQueue(5f, MinimumTransitionTime);
        }

        /// <summary>
        /// The celebration becomes the default, and emptying the queue forces a switch to it, so
        /// the avatar keeps dancing until another state method changes the default.
        /// </summary>
        public void Dance()
        {
            AddCelebrationToQueue();
            ClearAndStopDanceQueue();
        }

        /// <summary>
        /// Same pattern as Dance, with Clap as the lasting default.
        /// </summary>
        public void Clap()
        {
            SetDefaultDanceMotion(DanceMotionType.Clap, MinimumTransitionTime);
            ClearAndStopDanceQueue();
        }

        public void StopDancing(bool isReady)
        {
            this.SetDefaultDanceMotion(this.GetDefaultMotion(isReady), 0.5f);
            this.ClearAndStopDanceQueue();
        }

        /// <summary>
        /// Does not clear the queue, so the short clap and march play after any entries already
        /// pending.
        /// </summary>
        public void OnHumanOverrideRobot()
        {
            this.AddDanceMotionToQueue(DanceMotionType.Clap, 0.45f, MinimumTransitionTime);
            this.AddDanceMotionToQueue(DanceMotionType.MarchStandard, 0.25f, MinimumTransitionTime);
        }

        /// <summary>
        /// Trace from a switch at clock T: Hop blends in over 0.2 and the next switch is at T+0.65.
        /// MarchStandard then blends over 0.4 and holds until T+1.3. After that the avatar blends
        /// to MarchWithBobble over 0.5.
        /// </summary>
        public void OnReady()
        {
            this.SetDefaultDanceMotion(DanceMotionType.MarchWithBobble, 0.5f);
            this.ClearAndStopDanceQueue();
            this.AddDanceMotionToQueue(DanceMotionType.Hop, 0.45f, 0.2f);
            this.AddDanceMotionToQueue(DanceMotionType.MarchStandard, 0.25f, 0.4f);
        }

        /// <summary>
        /// Leaves the queue intact, so pending motions finish before the standard march takes over.
        /// </summary>
        public void OnUnready()
        {
            this.SetDefaultDanceMotion(DanceMotionType.MarchStandard, 1f);
        }

        /// <summary>
        /// The 0 transition is clamped to 0.1, so the switch to the march still blends briefly.
        /// </summary>
        public void WalkImmediately()
        {
            this.ClearAndStopDanceQueue();
            this.SetDefaultDanceMotion(DanceMotionType.MarchStandard, 0f);
        }

        public void Update(float elapsedTime)
        {
            if (!this.IsEnabled)
            {
                return;
            }

            if (!this.IsLoaded)
            {
                return;
            }

            this.totalTime += elapsedTime;
            this.danceMotionMixer.Update(this.totalTime);

            // Switches are taken only while the mixer reports no previous motion, so TransitionTo
            // is never called while a previous motion is still set.
            if (this.danceMotionMixer.PreviousDanceMotion == null && this.totalTime >= this.nextQueuedSwitchTime)
            {
                if (this.danceQueue.Count > 0)
                {
                    var d = this.danceQueue.Dequeue();
                    this.TransitionTo(d.DanceMotionType, d.TransitionDuration);
                    // Example: at clock 10, an entry with duration 5 and transition 0.1 starts,
                    // and the next switch is at 15.1.
                    this.nextQueuedSwitchTime = this.totalTime + d.DanceDuration + d.TransitionDuration;
                }
                else
                {
                    this.TransitionTo(this.defaultDanceMotionType, this.defaultTransitionTime);
                    // With the default playing and nothing scheduled, only a state method can
                    // trigger the next switch.
                    this.nextQueuedSwitchTime = float.MaxValue;
                }
            }

            // With no previous motion, the current motion is sampled directly; otherwise the
            // mixer, which exposes the same getters, is sampled in its place.
            var m = (this.danceMotionMixer.PreviousDanceMotion == null) ? this.danceMotionMixer.CurrentDanceMotion : this.danceMotionMixer;
            // SetLocals runs before any getter, and every getter then receives the same clock
            // time.
            m.SetLocals(this.totalTime);
            var baseRotationOffset = m.GetBaseRotationOffset(this.totalTime);
            var basePositionOffset = m.GetBasePositionOffset(this.totalTime);
            // The hip origin is the fixed point (0, 0.25) plus the base offset, rotated about the
            // world origin by the base rotation; the feet hang from it.
            var origin = Trigonometry.RotateAroundPosition(baseRotationOffset, new Vector2(0.0f, 0.25f) + basePositionOffset, Vector2.Zero);
            this.TorsoRotation = baseRotationOffset + m.GetTorsoRotationOffset(this.totalTime);
            // The torso sits 0.39 above the origin and turns by the base rotation plus its own
            // offset.
            this.TorsoPosition = Trigonometry.RotateAroundPosition(this.TorsoRotation, origin + new Vector2(0.0f, 0.39f) + m.GetTorsoPositionOffset(this.totalTime), Vector2.Zero);
            this.HeadRotation = this.TorsoRotation + m.GetHeadRotationOffset(this.totalTime);
            // Head and hands are rotated about the torso position, so they follow the torso's turn
            // as well as their own offsets.
            this.HeadPosition = Trigonometry.RotateAroundPosition(this.TorsoRotation, this.TorsoPosition + m.GetHeadPositionOffset(this.totalTime), this.TorsoPosition);
            this.LeftHandRotation = this.TorsoRotation + m.GetLeftHandRotationOffset(this.totalTime);
            // The left hand sits at +0.93 on X and the right hand at -0.93, both 0.83 below the
            // torso.
            this.LeftHandPosition = Trigonometry.RotateAroundPosition(this.TorsoRotation, this.TorsoPosition + new Vector2(0.93f, -0.83f) + m.GetLeftHandPositionOffset(this.totalTime), this.TorsoPosition);
            this.LeftHandScale = m.GetLeftHandScaleMultiplier(this.totalTime);
            this.RightHandRotation = this.TorsoRotation + m.GetRightHandRotationOffset(this.totalTime);
            this.RightHandPosition = Trigonometry.RotateAroundPosition(this.TorsoRotation, this.TorsoPosition + new Vector2(-0.93f, -0.83f) + m.GetRightHandPositionOffset(this.totalTime), this.TorsoPosition);
            this.RightHandScale = m.GetRightHandScaleMultiplier(this.totalTime);
            this.LeftHandType = m.GetLeftHandType(this.totalTime);
            this.RightHandType = m.GetRightHandType(this.totalTime);

            // For character index 6, both feet are placed at (10000, 10000), and the foot
            // rotations keep their previous values.
            if (this.CharacterIndex == 6)
            {
                this.LeftFootPosition = Vector2.One * 10000f;
                this.RightFootPosition = Vector2.One * 10000f;
            }
            else
            {
                this.LeftFootRotation = baseRotationOffset + m.GetLeftFootRotationOffset(this.totalTime);
                // The feet turn only by the base rotation about the origin, not by the torso
                // rotation, and sit at ±0.45 on X and 0.71 below it.
                this.LeftFootPosition = Trigonometry.RotateAroundPosition(baseRotationOffset, origin + new Vector2(0.45f, -0.71f) + m.GetLeftFootPositionOffset(this.totalTime), origin);
                this.RightFootRotation = baseRotationOffset + m.GetRightFootRotationOffset(this.totalTime);
                this.RightFootPosition = Trigonometry.RotateAroundPosition(baseRotationOffset, origin + new Vector2(-0.45f, -0.71f) + m.GetRightFootPositionOffset(this.totalTime), origin);
            }

            // Opacity is 1 minus twice an ellipse distance in which X counts half as much as Y,
            // clamped to [0, 1]. Example: an offset of (0, 0.1) gives 0.8, an offset of (0.4, 0)
            // gives 0.6, and any Y of 0.5 or more gives 0.
            this.ShadowOpacity = Math.Max(0f, Math.Min(1f, 1f - (float)Math.Sqrt(0.25f * basePositionOffset.X * basePositionOffset.X + basePositionOffset.Y * basePositionOffset.Y) * 2f));
        }

        /// <summary>
        /// Starts a blend that runs from the current clock to the clock plus transitionTime. The
        /// old current motion becomes the previous motion, and a motion from DanceMotionPool
        /// becomes current.
        /// </summary>
        private void TransitionTo(DanceMotionType danceMotionType, float transitionTime)
        {
            this.danceMotionMixer.TransitionStartTime = this.totalTime;
            this.danceMotionMixer.TransitionEndTime = this.totalTime + transitionTime;
            this.danceMotionMixer.PreviousDanceMotion = this.danceMotionMixer.CurrentDanceMotion;
            this.danceMotionMixer.CurrentDanceMotion = DanceMotionPool.GetDanceMotion(danceMotionType);
        }

        /// <summary>
        /// The SeaQueen type always swims and does not advance the shared spinner. Otherwise the
        /// spinner is advanced before it is read, so starting from 0 the order is Hop, RaiseDaRoof,
        /// BigHop, ButterchurnDance, and then it repeats.
        /// </summary>
        private DanceMotionType GetRandomCelebration()
        {
            var avatarType = (AvatarType)this.CharacterIndex;

            if (avatarType == AvatarType.SeaQueen)
            {
                return DanceMotionType.SeaQueenSwim;
            }

            celebrationAnimationSpinner = (celebrationAnimationSpinner + 1) % 4;

            switch (celebrationAnimationSpinner)
            {
                case 0:
                    return DanceMotionType.ButterchurnDance;
                case 1:
                    return DanceMotionType.Hop;
                case 2:
                    return DanceMotionType.RaiseDaRoof;
                case 3:
                    return DanceMotionType.BigHop;
            }

            return DanceMotionType.Hop;
        }

        private DanceMotionType GetDefaultMotion(bool isReady)
        {
            // Character index 3 with a Happy or Upset emotion gets the Sausage variants. Every
            // other case, including other non-Neutral emotions, falls through to the plain march.
            if (this.CharacterIndex == 3 && this.EmotionType != EmotionType.Neutral)
            {
                switch (this.EmotionType)
                {
                    case EmotionType.Happy:
                        return isReady
                            ? DanceMotionType.SausageMarchWithBobbleHappy
                            : DanceMotionType.SausageMarchStandardHappy;
                    case EmotionType.Upset:
                        return isReady
                            ? DanceMotionType.SausageMarchWithBobbleUpset
                            : DanceMotionType.SausageMarchStandardUpset;
                }
            }

            return isReady
                ? DanceMotionType.MarchWithBobble
                : DanceMotionType.MarchStandard;
        }
    }

    /// <summary>
    /// Immutable queue entry: DanceDuration is how long the motion holds after TransitionDuration
    /// has blended it in.
    /// </summary>
    internal struct DanceMotionTiming
    {
        /// <summary>
        /// Chaining to this() assigns the struct's backing fields before the private setters run,
        /// as older C# versions require for structs with auto-properties.
        /// </summary>
        public DanceMotionTiming(DanceMotionType danceMotionType, float danceDuration, float transitionDuration)
            : this()
        {
            this.DanceMotionType = danceMotionType;
            this.DanceDuration = danceDuration;
            this.TransitionDuration = transitionDuration;
        }

        public DanceMotionType DanceMotionType { get; private set; }

        public float DanceDuration { get; private set; }

        public float TransitionDuration { get; private set; }
    }
}
