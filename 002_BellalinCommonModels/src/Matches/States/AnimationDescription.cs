namespace Bellalin.Common.Models.Matches.States
{
    using System.Collections.Generic;
    using Players;
    using Resources;

    /// <summary>
    /// One animation of the count down: a text or an avatar moved through its key frames.
    /// </summary>
    public class AnimationDescription
    {
        private readonly List<KeyFrame> frames = new List<KeyFrame>();

        public AnimationDescription(StringId text)
        {
            this.Text = text;
            this.Scale = 1f;
        }

        public AnimationDescription(AvatarType avatarType)
        {
            this.AvatarType = avatarType;
            this.Scale = 1f;
        }

        public StringId Text { get; private set; }

        public AvatarType? AvatarType { get; private set; }

        public object Argument { get; set; }

        public float Scale { get; set; }

        public float ElapsedTime { get; set; }

        public List<KeyFrame> Frames
        {
            get { return this.frames; }
        }

        public void AddKeyFrame(KeyFrame keyFrame)
        {
            this.frames.Add(keyFrame);
        }

        /// <summary>
        /// Finished once the elapsed time has passed the last key frame.
        /// </summary>
        public bool IsFinished()
        {
            return this.frames.Count == 0 || this.ElapsedTime >= this.frames[this.frames.Count - 1].Time;
        }
    }
}
