/*
 * Plays a story cutscene as a sequence of panels, each holding captions, using a panel index and a
 * caption index as the cursor. Input or direct calls move the cursor forward or back, play a
 * panel-change sound at panel boundaries, and navigate to the stored next state once the last
 * caption is passed. OnUpdate counts down a timer that limits how often PlayCharacterSound can
 * fire. Enter hides versus visuals and sets the transition for the following state, and Exit marks
 * the profile's current level as seen.
 */
using Bellalin.Common.Models.Input;
using Bellalin.Common.Models.Players;
using Bellalin.Common.Models.Players.Profiles;
using Bellalin.Common.Models.PlatformServices;
using Bellalin.Common.Models.Resources;
using Bellalin.Common.Models.Settings;
using Bellalin.Common.Models.Sounds;
using Bellalin.Common.Models.Stats;
using Bellalin.Common.Models.PuzzleMode.Cutscenes;

namespace Bellalin.Common.Models.Games.States
{
    public class CutscenePlayer : GameStateBase
    {
        private readonly Cutscene cutscene;
        private readonly IPlayerProfile profile;
        private readonly ISoundPlayer soundPlayer;
        private readonly GameStateChangeRequest nextState;
        private readonly IVersus versus;

        /// <summary>
        /// The cursor pair must always address an existing caption, because CurrentCaption and
        /// CurrentPanel index into the arrays without bounds checks.
        /// </summary>
        private int panelIndex;
        private int captionIndex;
        /// <summary>
        /// Seconds left before PlayCharacterSound may play again; OnUpdate lowers it and it can
        /// drop below zero.
        /// </summary>
        private float speechTimer;
        IController hostController;
        /// <summary>
        /// Reset to true whenever the caption changes and cleared when a speaker sound plays.
        /// </summary>
        private bool isFirstWord;

        public CutscenePlayer(IController hostController, IVersus versus, ISoundPlayer soundPlayer, IPlayerProfile profile, Cutscene cutscene, GameStateChangeRequest nextState) 
            : base(GameStateType.CutscenePlayer)
        {
            this.hostController = hostController;
            this.cutscene = cutscene;
            this.versus = versus;
            this.profile = profile;
            this.nextState = nextState;
            this.soundPlayer = soundPlayer;
        }

        public static bool IsEditorEnabled { get; set; }

        public override Music? Music
        {
            get { return cutscene.Music; }
        }

        public override BackgroundType? BackgroundType
        {
            get { return Games.BackgroundType.Cutscene; }
        }

        public override TransitionType TransitionType { get { return Games.TransitionType.CrossFade; } }

        public override bool IsStory
        {
            get { return true; }
        }

        public PlatformServicesType PlatformServiceType
        {
            get { return profile.PlatformServicesType; }
        }

        public PlatformType PlatformType
        {
            get { return hostController.PlatformInputType; }
        }

        public IStatTracker Stats
        {
            get { return profile.Stats; }
        }

        /// <summary>
        /// Set from outside; while false, OnInput ignores advance actions but still handles
        /// CloseMenu.
        /// </summary>
        public bool CanAdvance { get; set; }

        public bool ShouldUnload { get; set; }

        public PanelId CurrentPanelId
        {
            get { return cutscene.Panels[panelIndex].PanelId; }
        }

        /// <summary>
        /// Null when the cursor is on the last panel.
        /// </summary>
        public PanelId? NextPanelId
        {
            get
            {
                if (this.panelIndex < this.cutscene.Panels.Length - 1)
                {
                    return this.cutscene.Panels[this.panelIndex + 1].PanelId;
                }
                return null;
            }
        }

        public Panel CurrentPanel
        {
            get { return cutscene.Panels[panelIndex]; }
        }

        public Caption CurrentCaption
        {
            get { return cutscene.Panels[panelIndex].Captions[captionIndex]; }
        }

        public Cutscene Cutscene
        {
            get { return cutscene; }
        }

        /// <summary>
        /// Total captions across all panels, for example 5 for panels holding 2 and 3 captions.
        /// </summary>
        public int NumberOfCaptions
        {
            get
            {
                var sum = 0;
                for (var i = 0; i < this.cutscene.Panels.Length; i++)
                {
                    sum += this.cutscene.Panels[i].Captions.Length;
                }
                return sum;
            }
        }

        /// <summary>
        /// One-based position of the current caption across the whole cutscene, found by matching
        /// caption text rather than the indices. With panels of 2 and 3 captions and the cursor on
        /// panel 1, caption 0, the scan counts 1, 2, 3 and returns 3. Captions with identical text
        /// resolve to the first one that matches.
        /// </summary>
        public int CurrentCaptionIndex
        {
            get
            {
                var count = 0;
                for (var p = 0; p < cutscene.Panels.Length; p++)
                {
                    for (var c = 0; c < cutscene.Panels[p].Captions.Length; c++)
                    {
                        count += 1;
                        if (this.CurrentCaption.Text == this.cutscene.Panels[p].Captions[c].Text)
                        {
                            return count;
                        }
                    }
                }
                return count;
            }
        }

        /// <summary>
        /// Preloading is turned off while the editor flag is set.
        /// </summary>
        public bool PreloadNextPanel
        {
            get { return !IsEditorEnabled; }
        }

        /// <summary>
        /// Concatenates every panel of the given cutscenes in order (3 and 2 panels become 5) and
        /// takes the id and music from the first cutscene. An empty array fails on cutscenes[0]
        /// after building an empty panel array.
        /// </summary>
        public static Cutscene Merge(Cutscene[] cutscenes)
        {
            int numberOfPanels = 0;
            for (int idx = 0; idx < cutscenes.Length; idx++)
            {
                numberOfPanels += cutscenes[idx].Panels.Length;
            }
            Panel[] panels = new Panel[numberOfPanels];
            var targetPanelIndex = 0;
            for (int cutsceneIndex = 0; cutsceneIndex < cutscenes.Length; cutsceneIndex++)
            {
                for (int panelIndex = 0; panelIndex < cutscenes[cutsceneIndex].Panels.Length; panelIndex++)
                {
                    panels[targetPanelIndex] = cutscenes[cutsceneIndex].Panels[panelIndex];
                    targetPanelIndex++;
                }
            }
            return new Cutscene(cutscenes[0].Id, cutscenes[0].Music, true, CutsceneIconPosition.Above, panels);
        }

        /// <summary>
        /// Disables fireworks and hides avatars for the cutscene. If the next state is the
        /// overworld, it gets a cross-fade; any other next state sets the Playing state's override
        /// to zoom.
        /// </summary>
        public override void Enter(IGameState previousGameState)
        {
            base.Enter(previousGameState);
            this.isFirstWord = true;
            Versus.CanShowFireworks = false;
            Versus.HideAvatars();
            if (this.nextState.NextStateType == GameStateType.Overworld)
            {
                Overworld.TransitionOverride = TransitionType.CrossFade;
            }
            else
            {
                Playing.TransitionOverride = TransitionType.Zoom;
            }
        }

        public override void Exit(IGameState nextGameState)
        {
            profile.MarkCurrentLevelAsSeen();
        }

        /// <summary>
        /// Only counts down while positive, so a timer that has run out stays at the first value at
        /// or below zero.
        /// </summary>
        public override void OnUpdate(ref float elapsedTime)
        {
            if (speechTimer > 0)
            {
                speechTimer -= elapsedTime;
            }
        }

        /// <summary>
        /// Touch input is rejected here. CloseMenu skips the rest of the cutscene. Advance actions
        /// are accepted only when CanAdvance is set and the state is not complete. Any other action
        /// is consumed without effect.
        /// </summary>
        public override bool OnInput(IController controller, ActionType inputType)
        {
            if (controller.PlatformInputType == PlatformType.Touch)
            {
                return false;
            }

            if (!this.IsComplete && inputType.Matches(ActionType.CloseMenu))
            {
                NavigateUsing(this.nextState, versus);
                return true;
            }

            if (!CanAdvance || this.IsComplete)
            {
                return false;
            }

            if (inputType.Matches(ActionType.MenuRight) || inputType.Matches(ActionType.SelectOption))
            {
                isFirstWord = true;
                captionIndex++;
                // Past the last caption of the panel, the code either finishes the cutscene or
                // moves to the first caption of the next panel.
                if (captionIndex >= CurrentPanel.Captions.Length)
                {
                    if (panelIndex >= cutscene.Panels.Length - 1)
                    {
                        // Example: on the last panel with two captions, the index goes from 1 to 2
                        // and back to 1, so CurrentCaption stays valid while navigation happens.
                        captionIndex--; // we're at the last panel, don't move the caption
                        NavigateUsing(nextState, versus);
                        return true;
                    }
                    else
                    {
                        soundPlayer.Play(SoundEffect.PanelChanged);
                        // go to next panel
                        captionIndex = 0;
                        panelIndex++;
                        return true;
                    }
                }

                return true;
            }

            return true;
        }

        /// <summary>
        /// Same advance logic as OnInput, but without the CanAdvance, completion and input checks,
        /// so callers must not call it after the cutscene has finished.
        /// </summary>
        public void NextCaption()
        {
            captionIndex++;
            isFirstWord = true;
            if (captionIndex >= CurrentPanel.Captions.Length)
            {
                if (panelIndex >= cutscene.Panels.Length - 1)
                {
                    captionIndex--; // we're at the last panel, don't move the caption
                    NavigateUsing(nextState, versus);
                }
                else
                {
                    soundPlayer.Play(SoundEffect.PanelChanged);
                    // go to next panel
                    captionIndex = 0;
                    panelIndex++;
                }
            }
        }

        /// <summary>
        /// Steps back one caption and stays at caption 0 of the first panel. Crossing a panel
        /// boundary lands on the previous panel's last caption and plays the panel-change sound.
        /// </summary>
        public void GoToPreviousCaption()
        {
            captionIndex--;
            if (captionIndex < 0)
            {
                if (panelIndex == 0)
                {
                    captionIndex = 0;
                }
                else
                {
                    soundPlayer.Play(SoundEffect.PanelChanged);
                    // go to previous panel
                    panelIndex--;
                    captionIndex = CurrentPanel.Captions.Length - 1;
                }
            }
        }

        /// <summary>
        /// Only the cursor is reset; the speech timer and first-word flag keep their values.
        /// </summary>
        public void Restart()
        {
            panelIndex = 0;
            captionIndex = 0;
        }

        /// <summary>
        /// Only these three effects are played when a caption begins; any other value, including
        /// BusySignal, is ignored here.
        /// </summary>
        public void PlayCurrentSoundBeginning()
        {
            switch (CurrentCaption.SoundBeginning)
            {
                case SoundEffect.RecordScratch:
                case SoundEffect.AvatarIntro:
                case SoundEffect.AvatarIntroDumb:
                    soundPlayer.Play(CurrentCaption.SoundBeginning);
                    break;
            }
        }

        /// <summary>
        /// The end-of-caption effects add HangUp to the beginning set.
        /// </summary>
        public void PlayCurrentSoundEnd()
        {
            switch (CurrentCaption.SoundEnd)
            {
                case SoundEffect.RecordScratch:
                case SoundEffect.AvatarIntro:
                case SoundEffect.HangUp:
                case SoundEffect.AvatarIntroDumb:
                    soundPlayer.Play(CurrentCaption.SoundEnd);
                    break;
            }
        }

        /// <summary>
        /// Throttled by speechTimer. A busy-signal caption repeats that sound every 0.1 s. Other
        /// captions play the speaker's sound and any second speaker's sound every 0.16 s. If
        /// OnUpdate runs with 0.05 s steps, the timer goes 0.16, 0.11, 0.06, 0.01, -0.04, so the
        /// sound plays on every fourth call.
        /// </summary>
        public void PlayCharacterSound()
        {
            if (speechTimer > 0)
            {
                return;
            }

            SoundEffect soundEffect;
            var soundEffect2 = SoundEffect.None;
            if (CurrentCaption.SoundBeginning == SoundEffect.BusySignal)
            {
                speechTimer = 0.1f;
                soundEffect = SoundEffect.BusySignal;
            }
            else
            {
                this.isFirstWord = false;
                soundEffect = CutscenePlayerHelper.SpeakerToSound(CurrentCaption.Speaker);
                Speaker secondSpeaker = CutscenePlayerHelper.GetSecondSpeaker(CurrentCaption.Speaker);
                if (secondSpeaker != Speaker.None)
                {
                    soundEffect2 = CutscenePlayerHelper.SpeakerToSound(secondSpeaker);
                }

                speechTimer = 0.16f;
            }

            soundPlayer.Play(soundEffect);
            if (soundEffect2 != SoundEffect.None)
            {
                soundPlayer.Play(soundEffect2);
            }
        }
    }
}
