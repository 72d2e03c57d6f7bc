namespace Bellalin.Common.Models.Tweens
{
    /// <summary>
    /// How many times a tween plays again after its first run.
    /// </summary>
    public class Repeat
    {
        public Repeat(int count)
        {
            Count = count;
        }

        public int Count { get; private set; }
    }
}
