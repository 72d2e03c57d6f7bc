using System;
using System.Collections.Generic;
using System.IO;
using CSharpUtils;
using Bellalin.Common.Models.Settings;
using Bellalin.Common.Models.Simulations;
using Bellalin.Common.Models.Utilities;

namespace Bellalin.Common.Models.Games.Modes.Puzzle
{
    /// <summary>
    /// Reads puzzles from the embedded file Puzzles.bytes: the number of puzzles (16 bits), each
    /// puzzle's bit offset from the start of the file (32 bits each), what each puzzle was made
    /// for (16 bits each: the ConfigurationModifier bits, and the PuzzleFormat from bit 11 on),
    /// little-endian, then the puzzles in the bit layout PuzzleData reads; two ids may share one
    /// puzzle. A puzzle id is the rank of a puzzle in the file: the story levels' puzzles come
    /// first (world * 30 + path index), then the puzzles of each format and modifier set, easiest
    /// first. Tug of War stacks its puzzles on one board whole, and Arcade Infinipuzzle starts
    /// its board with as many rows as fit the mode's starting rows and adds the next puzzles
    /// whole above them: both draw the same small puzzles, which carry no rubber banding.
    /// </summary>
    public sealed class PuzzleModeFactory : IPuzzleModeFactory
    {
        private const string ResourceName = "Bellalin.Common.Models.data.Puzzles.bytes";
        private const int FileIndex = 0;
        private const ulong ModifierSetMask = 2047;
        private const int PuzzleFormatShift = 11;

        private readonly byte[] data;
        private readonly int[] bitOffsets;
        private readonly Dictionary<int, List<int>> puzzleIdsByFormatAndModifierSet = new Dictionary<int, List<int>>();
        private PuzzleDataCache cache = new PuzzleDataCache();

        public PuzzleModeFactory()
            : this(LoadData())
        {
        }

        public PuzzleModeFactory(byte[] data)
        {
            this.data = data;
            this.bitOffsets = new int[BitConverter.ToUInt16(data, 0)];
            for (int i = 0; i < this.bitOffsets.Length; i++)
            {
                this.bitOffsets[i] = (int)BitConverter.ToUInt32(data, 2 + 4 * i);
                int madeFor = BitConverter.ToUInt16(data, 2 + 4 * this.bitOffsets.Length + 2 * i);
                List<int> puzzleIds;
                if (!this.puzzleIdsByFormatAndModifierSet.TryGetValue(madeFor, out puzzleIds))
                {
                    puzzleIds = new List<int>();
                    this.puzzleIdsByFormatAndModifierSet.Add(madeFor, puzzleIds);
                }

                puzzleIds.Add(i);
            }
        }

        /// <summary>
        /// A random puzzle made for the format and the modifiers in play, within the difficulty
        /// range of the settings, where 0 is the easiest of those puzzles and 1 the hardest.
        /// </summary>
        public int GetNextPuzzleID(IRandomHelper random, PuzzleSettings puzzleSettings, ConfigurationModifierSettings configurationModifierSettings)
        {
            int modifierSet = (int)(configurationModifierSettings.GetPacket() & ModifierSetMask);
            int format = (int)puzzleSettings.PuzzleFormat << PuzzleFormatShift;
            List<int> puzzleIds;
            if (!this.puzzleIdsByFormatAndModifierSet.TryGetValue(modifierSet | format, out puzzleIds))
            {
                // A few sets have no puzzle made for them (README names them): they are given
                // one made for no modifiers.
                puzzleIds = this.puzzleIdsByFormatAndModifierSet[format];
            }

            int lastIndex = puzzleIds.Count - 1;
            int easiest = (int)(puzzleSettings.MinimumPuzzleDifficulty * lastIndex);
            int hardest = (int)(puzzleSettings.MaximumPuzzleDifficulty * lastIndex);
            return puzzleIds[random.RandomBetweenInt(easiest, Math.Max(easiest, hardest) + 1)];
        }

        public PuzzleData GetPuzzle(PuzzleSettings puzzleSettings, ConfigurationModifierSettings configurationModifierSettings)
        {
            int bitOffset = this.GetBitOffset(puzzleSettings.PuzzleId);
            bool usesRubberBanding = puzzleSettings.PuzzleFormat != PuzzleFormat.TugOfWar && puzzleSettings.PuzzleFormat != PuzzleFormat.ArcadeInfinipuzzle;
            int? rubberBandingRemovals = PuzzleData.GetRubberBandingRemovals(usesRubberBanding, configurationModifierSettings);

            PuzzleData puzzleData;
            if (!this.cache.GetFromCache(FileIndex, bitOffset, rubberBandingRemovals, out puzzleData))
            {
                puzzleData = new PuzzleData(new BitReader(this.data, bitOffset), rubberBandingRemovals);
                this.cache.AddToCache(FileIndex, bitOffset, rubberBandingRemovals, ref puzzleData);
            }

            return puzzleData;
        }

        public void PreloadPuzzle(PuzzleSettings puzzleSettings, ConfigurationModifierSettings configurationModifierSettings)
        {
            this.GetPuzzle(puzzleSettings, configurationModifierSettings);
        }

        public void CleanCache()
        {
            this.cache = new PuzzleDataCache();
        }

        private int GetBitOffset(int puzzleId)
        {
            int index = puzzleId % this.bitOffsets.Length;
            if (index < 0)
            {
                index += this.bitOffsets.Length;
            }

            return this.bitOffsets[index];
        }

        private static byte[] LoadData()
        {
            using (Stream stream = typeof(PuzzleModeFactory).Assembly.GetManifestResourceStream(ResourceName))
            using (MemoryStream memoryStream = new MemoryStream())
            {
                stream.CopyTo(memoryStream);
                return memoryStream.ToArray();
            }
        }
    }
}
