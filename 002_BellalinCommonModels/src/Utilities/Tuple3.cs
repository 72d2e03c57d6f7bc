namespace Bellalin.Common.Models.Utilities
{
    /// <summary>
    /// Three values.
    /// </summary>
    public class Tuple<T1, T2, T3>
    {
        public Tuple(T1 one, T2 two, T3 three)
        {
            One = one;
            Two = two;
            Three = three;
        }

        /// <summary>
        /// Unlike the pair, all three values can be changed after construction.
        /// </summary>
        public T1 One { get; set; }

        public T2 Two { get; set; }

        public T3 Three { get; set; }
    }
}
