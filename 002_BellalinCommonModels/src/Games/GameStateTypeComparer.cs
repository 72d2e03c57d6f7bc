/*
 * Compares GameStateType values by plain equality and hashes each value as its integer value, with
 * one shared static Instance.
 */
using System.Collections.Generic;

namespace Bellalin.Common.Models.Games
{
    public class GameStateTypeComparer : IEqualityComparer<GameStateType>
    {
        public static readonly GameStateTypeComparer Instance = new GameStateTypeComparer();

        public bool Equals(GameStateType x, GameStateType y)
        {
            return x == y;
        }

        public int GetHashCode(GameStateType obj)
        {
            return (int)obj;
        }
    }
}
