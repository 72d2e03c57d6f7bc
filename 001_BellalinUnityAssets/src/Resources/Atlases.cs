namespace Bellalin.Unity.Assets.Resources
{
    using System;
    using System.Collections.Generic;
    using Bellalin.Common.Models.Challenges;
    using UnityEngine;

    /// <summary>
    /// The sprite tables the views read: challenge art by thumbnail index, medal art in ChallengeAndMedalId order
    /// from Medal_Winner. The art is not shipped, so each entry is a blank sprite of its name.
    /// </summary>
    public class Atlases
    {
        private static readonly Atlases instance = new Atlases();

        /// <summary>
        /// The thumbnail arrays are sized to the highest thumbnail index of any ChallengeImage plus
        /// one, so every index it returns is in range. For example, a highest index of 11 gives 12
        /// sprites.
        /// </summary>
        private Atlases()
        {
            var thumbnailCount = 0;
            foreach (ChallengeImage image in Enum.GetValues(typeof(ChallengeImage)))
            {
                thumbnailCount = Math.Max(thumbnailCount, ChallengeFactory.GetImageThumbnailFilePath(image) + 1);
            }

            this.ChallengeBackgroundSprites = BlankSprites("ChallengeBackground", thumbnailCount);
            this.ChallengeBaseSprites = BlankSprites("ChallengeBase", thumbnailCount);
            this.ChallengeIconSprites = BlankSprites("ChallengeIcon", thumbnailCount);

            var medalSprites = new List<Sprite>();
            foreach (ChallengeAndMedalId medalId in Enum.GetValues(typeof(ChallengeAndMedalId)))
            {
                // Medal art depends on enum order. Every value from Medal_Winner onward gets one
                // sprite, and a medal's array index is its position after Medal_Winner in the
                // order Enum.GetValues returns.
                if (medalId >= ChallengeAndMedalId.Medal_Winner)
                {
                    medalSprites.Add(new Sprite(medalId.ToString(), 0f, 0f));
                }
            }

            this.MedalSprites = medalSprites.ToArray();
        }

        public static Atlases Instance
        {
            get { return instance; }
        }

        public Sprite[] ChallengeBackgroundSprites { get; private set; }

        public Sprite[] ChallengeBaseSprites { get; private set; }

        public Sprite[] ChallengeIconSprites { get; private set; }

        public Sprite[] MedalSprites { get; private set; }

        private static Sprite[] BlankSprites(string atlasName, int count)
        {
            var sprites = new Sprite[count];
            for (int i = 0; i < count; i++)
            {
                sprites[i] = new Sprite(atlasName + i, 0f, 0f);
            }

            return sprites;
        }
    }
}
