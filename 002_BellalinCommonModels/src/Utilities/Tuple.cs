namespace Bellalin.Common.Models.Utilities
{
    /// <summary>
    /// A pair of values.
    /// </summary>
    public class Tuple<T1, T2>
    {
        /// <summary>
        /// One and Two are set only here; the three-value Tuple has public setters.
        /// </summary>
        public Tuple(T1 one, T2 two)
        {
            One = one;
            Two = two;
        }

        public T1 One { get; private set; }

        public T2 Two { get; private set; }
    }
}
