/*
 * Runs the pre-match countdown as a set of keyframed animations that are built once in the
 * constructor and then played by advancing each animation's elapsed time in Update. The
 * constructor takes one of two paths: when the mode settings ask for a challenge countdown, it
 * builds a single challenge card; otherwise it collects enabled modifiers and the mode name and
 * builds modifier, mode, avatar and (unless joining in progress) 3-2-1 block animations, all
 * delayed by the time the modifiers take to show. Enter resets timers and elapsed times, so it
 * must run before playback to give the intended 0.1 second lead. Update calls the match's
 * OnCountDownStarted once after that lead, and OnCountDownFinished once every animation reports
 * finished. GCFlush drops the references to the match, settings and sound player.
 */
namespace Bellalin.Common.Models.Matches.States
{
    using System.Collections.Generic;
    using Challenges;
    using Bellalin.Common.Models.States;
    using DancingAvatars;
    using Games;
    using Players;
    using Resources;
    using Settings;
    using Sounds;

    /// <summary>
    /// A match state in which the match is counting down.
    /// </summary>
    public class CountingDown : IState
    {
        /// <summary>
        /// Shared by every instance and pre-incremented in the constructor, so the first countdown
        /// gets Id 2, the next 3, and so on.
        /// </summary>
        private static uint lastCountdownId = 1;

        // Animations that have not yet completed.
        private readonly List<AnimationDescription> animations;
        /// <summary>
        /// Filled only by CreateAvatarAnimations; entry i is the Argument of the i-th avatar
        /// animation and is advanced every Update.
        /// </summary>
        private List<DancingAvatar> avatars;
        /// <summary>
        /// These three references are set to null by GCFlush.
        /// </summary>
        private IMatch match;
        private ISettings settings;
        private ISoundPlayer soundPlayer;

        // The amount of elapsed time that must pass before the countdown actually starts. Until then,
        // we show the animations, but no counting.
        private float timeUntilNextCountdownTick;

        // This gets flipped to true when the match innards are setup and the countdown has actually
        // started. Prior to that, we show the animations, but don't count.
        private bool countDownActuallyStarted;

        /// <summary>
        /// Creates a new CountingDown of the specified match.
        /// </summary>
        /// <param name="match">Match to run the state on.</param>
        /// <param name="isJoinInProgress">Specifies whether we're join a game in progress.</param>
        /// <param name="settings">The Settings</param>
        /// <param name="soundPlayer">The SoundPlayer</param>
        public CountingDown(IMatch match, bool isJoinInProgress, ISettings settings, ISoundPlayer soundPlayer)
        {
            this.Id = ++lastCountdownId;
            this.match = match;
            this.settings = settings;
            this.soundPlayer = soundPlayer;

            this.animations = new List<AnimationDescription>();
            this.avatars = new List<DancingAvatar>();

            // Filled only in the non-challenge branch; in the challenge branch Modifiers and
            // ModeName are never assigned.
            var modifers = new List<ConfigurationModifier>();
            if (this.settings.MatchModeSettings.ShowCountdownForChallenges)
            {
                Challenge challenge = null;
                // Only the first player's active challenges are searched.
                var challenges = match.Players[0].Challenges.ActiveChallenges;
                // Picks the first active challenge whose bucket matches the current mode; modes
                // not listed in the switch never match, leaving challenge null.
                for (var i = 0; i < challenges.Length; ++i)
                {
                    switch (this.settings.MatchModeSettings.ModeType)
                    {
                        case Games.Modes.ModeType.Heartbeat:
                            if (challenges[i].ChallengeBucketId == ChallengeBucketId.HeartbeatBucket)
                            {
                                challenge = challenges[i];
                            }

                            break;
                        case Games.Modes.ModeType.InfinitePuzzle:
                            if (challenges[i].ChallengeBucketId == ChallengeBucketId.InfinipuzzleBucket)
                            {
                                challenge = challenges[i];
                            }

                            break;
                        case Games.Modes.ModeType.Marathon:
                            if (challenges[i].ChallengeBucketId == ChallengeBucketId.MarathonBucket)
                            {
                                challenge = challenges[i];
                            }

                            break;
                        case Games.Modes.ModeType.StandardStoryPuzzle:
                            if (challenges[i].ChallengeBucketId == ChallengeBucketId.MinimumMovementsBucket)
                            {
                                challenge = challenges[i];
                            }

                            break;
                        case Games.Modes.ModeType.PracticePuzzle:
                            if (challenges[i].ChallengeBucketId == ChallengeBucketId.PracticePuzzlesBucket)
                            {
                                challenge = challenges[i];
                            }

                            break;
                    }

                    // The break inside the switch only leaves the switch, so this one is what
                    // stops the scan at the first match.
                    if (challenge != null)
                    {
                        break;
                    }
                }

                // Called even when no challenge matched, in which case the card's Argument is
                // null.
                this.CreateChallengeAnimation(challenge);
            }
            else
            {
                // Keeps the order of ModifiersToUse, skipping None and any modifier the match has
                // not enabled.
                foreach (ConfigurationModifier modifier in Commands.ConfigurationModifierDescription.ModifiersToUse)
                {
                    if ((modifier != ConfigurationModifier.None)
                        && this.match.ConfigurationModifierSettings.HasModifierEnabled(modifier))
                    {
                        modifers.Add(modifier);
                    }
                }

                // Must be set before CreateAnimations, whose global delay and modifier layout are
                // computed from this array's length.
                this.Modifiers = modifers.ToArray();

                this.ModeName = this.match.ModeName;

                // When joining a game in progress the 3-2-1 blocks are left out; avatar, mode and
                // modifier animations are still built.
                this.CreateAnimations(!isJoinInProgress);
            }
        }

        /// <summary>
        /// Gets the list of modifiers that are in play for this countdown
        /// </summary>
        public ConfigurationModifier[] Modifiers { get; private set; }

        /// <summary>
        /// Gets the ID for this state.
        /// </summary>
        public uint Id { get; private set; }

        /// <summary>
        /// Gets whether the countdown has completed.
        /// </summary>
        public bool IsComplete { get; private set; }

        /// <summary>
        /// Gets the mode name for this countdown.
        /// </summary>
        public StringId ModeName { get; private set; }

        /// <summary>
        /// Gets the sound player.
        /// </summary>
        public ISoundPlayer SoundPlayer
        {
            get
            {
                return this.soundPlayer;
            }
        }

        /// <summary>
        /// Indicates whether the state manager should skip flushing unused state during GC.
        /// </summary>
        public bool SkipFlush { get; set; }

        /// <summary>
        /// Returns the same list that Update advances, not a copy, so changes made through it
        /// affect completion.
        /// </summary>
        public List<AnimationDescription> Animations
        {
            get
            {
                return this.animations;
            }
        }

        /// <summary>
        /// Only the three injected references are released; the animation and avatar lists are
        /// kept.
        /// </summary>
        public void GCFlush()
        {
            this.match = null;
            this.settings = null;
            this.soundPlayer = null;
        }

        /// <summary>
        /// Marks the state complete without calling OnCountDownFinished; every later Update then
        /// returns at once.
        /// </summary>
        public void CancelCountdown()
        {
            this.IsComplete = true;
        }

        public void Enter()
        {
            this.IsComplete = false;
            // Gives a 0.1 second lead before OnCountDownStarted fires; without Enter the field is
            // zero and the first Update fires it.
            this.timeUntilNextCountdownTick = 0.1f;
            this.countDownActuallyStarted = false;

            // Rewinding every animation lets the same state be entered again and replay from the
            // start.
            for (int i = 0; i < this.animations.Count; i++)
            {
                this.animations[i].ElapsedTime = 0;
            }
        }

        public void Update(ref float elapsedTime)
        {
            if (this.IsComplete)
            {
                return;
            }

            // With no animations at all this stays true, so the first Update completes the
            // countdown.
            var allComplete = true;

            for (var i = 0; i < this.avatars.Count; i++)
            {
                this.avatars[i].Update(elapsedTime);
            }

            for (int i = 0; i < this.animations.Count; i++)
            {
                if (this.animations[i].ElapsedTime == 0)
                {
                    allComplete = true;
                }

                this.animations[i].ElapsedTime += elapsedTime;
                // Completion needs every animation finished after this frame's time is added; one
                // unfinished animation keeps the state running.
                allComplete &= this.animations[i].IsFinished();
            }

            // The flag makes OnCountDownStarted fire once per Enter, on the first frame where the
            // lead time has run out.
            if (!this.countDownActuallyStarted)
            {
                this.timeUntilNextCountdownTick -= elapsedTime;
                if (this.timeUntilNextCountdownTick <= 0)
                {
                    this.countDownActuallyStarted = true;
                    this.match.OnCountDownStarted();
                }
            }

            // IsComplete is set before notifying, and the early return at the top stops
            // OnCountDownFinished from firing twice.
            if (allComplete)
            {
                this.IsComplete = true;
                this.match.OnCountDownFinished();
            }

            // The time is consumed by reference, so the caller sees no time left over after this
            // state.
            elapsedTime = 0;
        }

        private void CreateChallengeAnimation(Challenge challenge)
        {
            // The card is invisible for 0.5 s, fades in by 0.7 s with the reveal sound, holds
            // until 3.9 s and is gone at 4.1 s. It never goes through the position scaling in
            // CreateAnimations and keeps scale 1 even in portrait.
            var globalDelay = 0.5f;
            var locationX = 0f;
            var locationY = 0f;
            var scale = 1.0f;
            var challengeAnimation = new AnimationDescription(StringId.QuestMagic);
            challengeAnimation.Argument = challenge;
            challengeAnimation.Scale = scale;

            challengeAnimation.AddKeyFrame(new KeyFrame { Time = 0f, X = locationX, Y = locationY, Opacity = 0f });
            challengeAnimation.AddKeyFrame(new KeyFrame { Time = globalDelay, X = locationX, Y = locationY, Opacity = 0f });
            challengeAnimation.AddKeyFrame(new KeyFrame { Time = globalDelay + 0.2f, X = locationX, Y = locationY, Opacity = 1f, SoundEffect = SoundEffect.ModifierReveal });
            challengeAnimation.AddKeyFrame(new KeyFrame { Time = globalDelay + 3.4f, X = locationX, Y = locationY, Opacity = 1f });
            challengeAnimation.AddKeyFrame(new KeyFrame { Time = globalDelay + 3.6f, X = locationX, Y = locationY, Opacity = 0f });

            this.animations.Add(challengeAnimation);
        }

        private void CreateAnimations(bool showBlockAnimations)
        {
            var scale = 1f;

            // Portrait halves both the sprite scale and, below, the horizontal spread of
            // positions.
            if (this.settings.GameServiceSettings.IsInPortraitMode)
            {
                scale = 0.5f;
            }

            var globalDelay = 0f;

            // Each modifier adds a second after a 1.5 s base: two modifiers give 1.5 + 2 × 1.0 =
            // 3.5 s, and with none the delay is 0.
            if (this.Modifiers.Length > 0)
            {
                globalDelay = 1.5f + (this.Modifiers.Length * 1.0f);
            }

            if (showBlockAnimations)
            {
                this.CreateBlockAnimations(scale, globalDelay);
            }

            // Avatar, mode and modifier animations are added after the blocks, so list order
            // follows these calls.
            this.CreateAvatarAnimations(scale, globalDelay);
            this.CreateModeAnimations(scale, globalDelay);
            this.CreateModifierAnimations(scale, globalDelay);

            // Fix the positions for all key frames. We animate everything top to bottom,
            // then the game should define where everything is.
            for (var animationIndex = 0; animationIndex < this.animations.Count; ++animationIndex)
            {
                var animation = this.animations[animationIndex];
                for (int i = 0; i < animation.Frames.Count; i++)
                {
                    // Frames are authored in small unit values and mapped here: a block starting
                    // at X = 1 ends at 20 in landscape and 10 in portrait, and a Y of -1.4 becomes
                    // -14. This runs once, so calling it again would scale twice.
                    animation.Frames[i].X *= 20f * scale;
                    animation.Frames[i].Y *= 10f;
                }
            }
        }

        // Create the animations for the blocks (3,2,1, go!).
        private void CreateBlockAnimations(float scale, float delay)
        {
            // Each block waits off to the right at X = 1, slides in at a staggered time with its
            // own count sound (0.1, 0.9 and 1.7 s after the delay), wobbles, and at 3 s after the
            // delay drops to Y = -1.4 while spinning.
            var countDownBlock = new AnimationDescription(StringId.CountDown3);

            countDownBlock.Scale = scale;

            countDownBlock.AddKeyFrame(new KeyFrame { Time = 0f, X = 1f, Rotation = -5 });
            countDownBlock.AddKeyFrame(new KeyFrame { Time = 0.1f + delay, X = 1f, Rotation = -5, SoundEffect = SoundEffect.CountdownOne });
            countDownBlock.AddKeyFrame(new KeyFrame { Time = 0.3f + delay, X = 0.12f, Rotation = 0 });
            countDownBlock.AddKeyFrame(new KeyFrame { Time = 0.4f + delay, X = -.1f, Rotation = 15 });
            countDownBlock.AddKeyFrame(new KeyFrame { Time = 0.6f + delay, X = 0, Rotation = 0 });

            countDownBlock.AddKeyFrame(new KeyFrame { Time = 1.135f + delay, X = 0, Rotation = 0 });
            countDownBlock.AddKeyFrame(new KeyFrame { Time = 1.18f + delay, X = -.15f, Y = -.01f, Rotation = 15 });
            countDownBlock.AddKeyFrame(new KeyFrame { Time = 1.4f + delay, X = -.1f, Rotation = 5 });
            countDownBlock.AddKeyFrame(new KeyFrame { Time = 1.93f + delay, X = -.1f, Rotation = 5 });
            countDownBlock.AddKeyFrame(new KeyFrame { Time = 1.98f + delay, X = -.225f, Rotation = -5 });
            countDownBlock.AddKeyFrame(new KeyFrame { Time = 2.03f + delay, X = -.225f, Rotation = -5 });
            countDownBlock.AddKeyFrame(new KeyFrame { Time = 2.23f + delay, X = -.225f, Rotation = 5 });
            countDownBlock.AddKeyFrame(new KeyFrame { Time = 2.33f + delay, X = -.225f, Rotation = 5 });
            // The go sound plays here at 2.5 s after the delay, as the blocks settle before
            // dropping.
            countDownBlock.AddKeyFrame(new KeyFrame { Time = 2.5f + delay, X = -.225f, Y = .05f, Rotation = 0, SoundEffect = SoundEffect.CountdownGo });
            countDownBlock.AddKeyFrame(new KeyFrame { Time = 2.8f + delay, X = -.225f, Y = .05f, Rotation = 0 });
            // This last frame sets the block's end time, 3 s after the delay; with two modifiers
            // that is 6.5 s.
            countDownBlock.AddKeyFrame(new KeyFrame { Time = 3f + delay, X = -.4f, Y = -1.4f, Rotation = 180 });

            var countDownBlock2 = new AnimationDescription(StringId.CountDown2);

            countDownBlock2.Scale = scale;

            countDownBlock2.AddKeyFrame(new KeyFrame { Time = 0f, X = 1f, Rotation = -15 });
            countDownBlock2.AddKeyFrame(new KeyFrame { Time = 0.1f + delay, X = 1f, Rotation = -15 });
            countDownBlock2.AddKeyFrame(new KeyFrame { Time = 0.9f + delay, X = 1f, Rotation = -15, SoundEffect = SoundEffect.CountdownTwo });
            countDownBlock2.AddKeyFrame(new KeyFrame { Time = 1.2f + delay, X = 0f, Rotation = 10 });
            countDownBlock2.AddKeyFrame(new KeyFrame { Time = 1.4f + delay, X = 0.1f, Rotation = -5 });
            countDownBlock2.AddKeyFrame(new KeyFrame { Time = 1.92f + delay, X = 0.1f, Rotation = -5 });
            countDownBlock2.AddKeyFrame(new KeyFrame { Time = 2f + delay, X = -0.05f, Rotation = 10 });
            countDownBlock2.AddKeyFrame(new KeyFrame { Time = 2.3f + delay, X = 0f, Rotation = 0 });
            countDownBlock2.AddKeyFrame(new KeyFrame { Time = 2.5f + delay, X = 0f, Y = .05f, Rotation = 5 });
            countDownBlock2.AddKeyFrame(new KeyFrame { Time = 2.8f + delay, X = 0f, Y = .05f, Rotation = 5 });
            countDownBlock2.AddKeyFrame(new KeyFrame { Time = 3f + delay, X = 0f, Y = -1.4f, Rotation = -180 });

            var readyBlock = new AnimationDescription(StringId.CountDown1);
            readyBlock.Scale = scale;

            readyBlock.AddKeyFrame(new KeyFrame { Time = 0f, X = 1f, Rotation = -15 });
            readyBlock.AddKeyFrame(new KeyFrame { Time = 0.1f + delay, X = 1f, Rotation = -15 });
            readyBlock.AddKeyFrame(new KeyFrame { Time = 1.7f + delay, X = 1f, Rotation = -15, SoundEffect = SoundEffect.CountdownThree });
            readyBlock.AddKeyFrame(new KeyFrame { Time = 2.0f + delay, X = .1f, Rotation = 15 });
            readyBlock.AddKeyFrame(new KeyFrame { Time = 2.2f + delay, X = .225f, Rotation = -5 });
            readyBlock.AddKeyFrame(new KeyFrame { Time = 2.4f + delay, X = .225f, Rotation = -5 });
            readyBlock.AddKeyFrame(new KeyFrame { Time = 2.5f + delay, X = .225f, Y = .05f, Rotation = 0 });
            // Only this block carries the round-start stinger, 0.2 s before the three blocks fall
            // away.
            readyBlock.AddKeyFrame(new KeyFrame { Time = 2.8f + delay, X = .225f, Y = .05f, Rotation = 0, SoundEffect = SoundEffect.StartRoundStinger });
            readyBlock.AddKeyFrame(new KeyFrame { Time = 3f + delay, X = .4f, Y = -1.4f, Rotation = -180 });

            this.animations.Add(countDownBlock);
            this.animations.Add(countDownBlock2);
            this.animations.Add(readyBlock);
        }

        private void CreateAvatarAnimations(float scale, float globalDelay)
        {
            var avatarTypes = new List<StringId>();

            // Only simulations that have almost won get an avatar; their character index is cast
            // straight to an avatar type.
            foreach (var simulation in this.match.Simulations)
            {
                if (simulation.HasAlmostWonGame)
                {
                    var avatarType = (AvatarType)(simulation.CharacterIndex);

                    avatarTypes.Add(avatarType.ToStringId());

                    var dancingAvatar = new DancingAvatar();

                    dancingAvatar.CharacterIndex = (int)avatarType;
                    dancingAvatar.EmotionType = EmotionType.Happy;
                    dancingAvatar.AddDanceMotionToQueue(DanceMotionType.MarchStandard, 0.5f, 0.5f);
                    // SausageKing falls back to HappyDance3 after the march; every other avatar
                    // uses HappyDance2.
                    dancingAvatar.SetDefaultDanceMotion(avatarType == AvatarType.SausageKing ? DanceMotionType.HappyDance3 : DanceMotionType.HappyDance2, 0.5f);

                    dancingAvatar.IsEnabled = true;

                    this.avatars.Add(dancingAvatar);
                }
            }

            for (var i = 0; i < avatarTypes.Count; ++i)
            {
                var locationX = 0f;

                // Horizontal slots by avatar count: 2 gives -0.33 and 0.33, 3 gives -0.5, 0 and
                // 0.5, 4 gives -0.6, -0.2, 0.2 and 0.6; 1 or more than 4 all sit at 0. After
                // scaling in landscape, three avatars land at -10, 0 and 10.
                switch (avatarTypes.Count)
                {
                    case 3:
                        locationX = (i - 1) * 0.5f;
                        break;

                    case 2:
                        locationX = i == 0 ? -0.33f : 0.33f;
                        break;

                    case 4:
                        if (i < 2)
                        {
                            locationX = -0.6f + (0.4f * i);
                        }
                        else
                        {
                            locationX = 0.2f + (0.4f * (i - 2));
                        }
                        break;

                    default:
                        locationX = 0;
                        break;
                }

                // Each avatar starts 0.1 s after the previous one, so with three avatars and no
                // modifiers the last one ends at 3.2 s.
                var avatarDelay = globalDelay + (i * 0.1f);

                var match = new AnimationDescription(avatarTypes[i]);
                match.Scale = scale;
                // Both lists were appended in the same loop, so index i pairs each type with its
                // own dancing avatar.
                match.Argument = this.avatars[i];

                // Y = 1.6 holds the avatar off its shown position; it peeks in to 0.95 and back,
                // then settles at 0.8 and bobs, with its speech sound at 1.5 s, and leaves at 3 s.
                match.AddKeyFrame(new KeyFrame { Time = 0f, X = locationX, Y = 1.6f });
                match.AddKeyFrame(new KeyFrame { Time = avatarDelay + 0.1f, X = locationX, Y = 1.6f });
                match.AddKeyFrame(new KeyFrame { Time = avatarDelay + 0.2f, X = locationX, Y = 0.95f });
                match.AddKeyFrame(new KeyFrame { Time = avatarDelay + 0.5f, X = locationX, Y = 0.95f });
                match.AddKeyFrame(new KeyFrame { Time = avatarDelay + 0.6f, X = locationX, Y = 1.6f });

                match.AddKeyFrame(new KeyFrame { Time = avatarDelay + 1.3f, X = locationX, Y = 1.6f });
                match.AddKeyFrame(new KeyFrame { Time = avatarDelay + 1.4f, X = locationX, Y = 0.8f });
                match.AddKeyFrame(new KeyFrame { Time = avatarDelay + 1.5f, X = locationX, Y = 0.85f, SoundEffect = ((AvatarType)this.avatars[i].CharacterIndex).ToSpeechSound() });
                match.AddKeyFrame(new KeyFrame { Time = avatarDelay + 1.7f, X = locationX, Y = 0.8f });
                match.AddKeyFrame(new KeyFrame { Time = avatarDelay + 1.8f, X = locationX, Y = 0.85f });
                match.AddKeyFrame(new KeyFrame { Time = avatarDelay + 1.9f, X = locationX, Y = 0.8f });
                match.AddKeyFrame(new KeyFrame { Time = avatarDelay + 2.9f, X = locationX, Y = 0.8f });
                match.AddKeyFrame(new KeyFrame { Time = avatarDelay + 3f, X = locationX, Y = 1.6f });

                this.animations.Add(match);
            }
        }

        // Shows "First to 3" icon.
        private void CreateModeAnimations(float scale, float delay)
        {
            // The entry frames ignore the delay, so the mode name comes in during the first 0.6 s
            // even while modifiers are showing, then leaves at 3 s after the delay.
            var modeAnimation = new AnimationDescription(StringId.ModeName);
            modeAnimation.Scale = scale;

            modeAnimation.AddKeyFrame(new KeyFrame { Time = 0f, Y = -1.6f, Rotation = 30 });
            modeAnimation.AddKeyFrame(new KeyFrame { Time = 0.2f, Y = -0.6f, Rotation = 15 });
            modeAnimation.AddKeyFrame(new KeyFrame { Time = 0.25f, Y = -0.6f, Rotation = -10 });
            modeAnimation.AddKeyFrame(new KeyFrame { Time = 0.4f, Y = -0.7f, Rotation = 0 });
            modeAnimation.AddKeyFrame(new KeyFrame { Time = 0.6f, Y = -0.6f, Rotation = 0 });

            modeAnimation.AddKeyFrame(new KeyFrame { Time = 2.4f + delay, Y = -0.6f, Rotation = 0 });
            // The only frame in this state that sets FlushGarbage, at the same moment the go sound
            // plays.
            modeAnimation.AddKeyFrame(new KeyFrame { Time = 2.5f + delay, Y = -0.55f, Rotation = 0, FlushGarbage = true });
            modeAnimation.AddKeyFrame(new KeyFrame { Time = 2.8f + delay, Y = -0.55f, Rotation = 0 });
            modeAnimation.AddKeyFrame(new KeyFrame { Time = 3f + delay, Y = -1.8f, Rotation = 0 });

            this.animations.Add(modeAnimation);
        }

        // Adds the modifier animations
        private void CreateModifierAnimations(float scale, float globalDelay)
        {
            for (var i = 0; i < this.Modifiers.Length; ++i)
            {
                // Modifier reveals are staggered 0.3 s apart: the first at 0.1 s, the second at
                // 0.4 s, each fading in over 0.2 s with the reveal sound.
                var modifierDelay = 0.1f + (i * 0.3f);
                var locationX = 0f;
                var locationY = 0f;

                // Vertical slots: two modifiers sit at -2 and 2, three at -3, 0 and 3; a single
                // modifier, or four or more, all sit at 0.
                if (this.Modifiers.Length == 2)
                {
                    locationY = i == 0 ? -2f : 2f;
                }
                else if (this.Modifiers.Length == 3)
                {
                    if (i == 0)
                    {
                        locationY = -3f;
                    }
                    else if (i == 2)
                    {
                        locationY = 3f;
                    }
                }

                // Dividing by 12 here and multiplying by 10 in CreateAnimations maps -2 to about
                // -1.67.
                locationY = locationY / 12;

                var modifierAnimation = new AnimationDescription(this.Modifiers[i].ToStringId());
                modifierAnimation.Scale = scale;

                modifierAnimation.AddKeyFrame(new KeyFrame { Time = 0f, X = locationX, Y = locationY, Opacity = 0f });
                modifierAnimation.AddKeyFrame(new KeyFrame { Time = modifierDelay, X = locationX, Y = locationY, Opacity = 0f });
                modifierAnimation.AddKeyFrame(new KeyFrame { Time = modifierDelay + 0.2f, X = locationX, Y = locationY, Opacity = 1f, SoundEffect = SoundEffect.ModifierReveal });
                // Each modifier holds until 0.2 s before the global delay and is fully faded when
                // the delay ends; with two modifiers that is 3.3 s to 3.5 s.
                modifierAnimation.AddKeyFrame(new KeyFrame { Time = globalDelay - 0.2f, X = locationX, Y = locationY, Opacity = 1f });
                modifierAnimation.AddKeyFrame(new KeyFrame { Time = globalDelay, X = locationX, Y = locationY, Opacity = 0f });

                this.animations.Add(modifierAnimation);
            }
        }
    }
}
