namespace Bellalin.Common.Models.Matches.States
{
    using Sounds;

    /// <summary>
    /// Where a count down animation stands at a time, and the sound it plays when it gets there.
    /// </summary>
    public class KeyFrame
    {
        public KeyFrame()
        {
            this.Opacity = 1f;
        }

        public float Time { get; set; }

        public float X { get; set; }

        public float Y { get; set; }

        public float Rotation { get; set; }

        public float Opacity { get; set; }

        public SoundEffect? SoundEffect { get; set; }

        public bool FlushGarbage { get; set; }
    }
}
