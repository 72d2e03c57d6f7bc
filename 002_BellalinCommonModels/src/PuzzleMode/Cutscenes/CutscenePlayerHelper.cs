/*
 * Maps cutscene speakers to the sound played while their text scrolls, and gives the second member
 * of paired speakers. Speakers not listed fall back to the generic TextScroll. Mystery, young and
 * impersonation variants share their base character's sound.
 */
using Bellalin.Common.Models.Sounds;

namespace Bellalin.Common.Models.PuzzleMode.Cutscenes
{
    public static class CutscenePlayerHelper
    {
        /// <summary>
        /// Checks each case separately. For example, MysterySeaQueen and SeaQueenYoung both give
        /// SeaQueenTextScroll, and any value not listed keeps the default.
        /// </summary>
        public static SoundEffect SpeakerToSound(Speaker speaker)
        {
            // The default result, also chosen explicitly for Clam, Elevator, Dog and Dog2.
            SoundEffect soundEffect = SoundEffect.TextScroll;
            switch (speaker)
            {
                case Speaker.QueenOfTheNile: soundEffect = SoundEffect.QueenOfTheNileTextScroll; break;
                case Speaker.MysteryQueenOfTheNile: soundEffect = SoundEffect.QueenOfTheNileTextScroll; break;
                case Speaker.GoblinKing: soundEffect = SoundEffect.GoblinKingTextScroll; break;
                case Speaker.MysteryGoblinKing: soundEffect = SoundEffect.GoblinKingTextScroll; break;
                case Speaker.QueenOfTheNileImpersonation: soundEffect = SoundEffect.QueenOfTheNileTextScroll; break;
                case Speaker.GoblinKingImpersonation: soundEffect = SoundEffect.GoblinKingTextScroll; break;
                case Speaker.MysterySeaQueen: soundEffect = SoundEffect.SeaQueenTextScroll; break;
                case Speaker.SeaQueen: soundEffect = SoundEffect.SeaQueenTextScroll; break;
                case Speaker.SeaQueenYoung: soundEffect = SoundEffect.SeaQueenTextScroll; break;
                case Speaker.Clam: soundEffect = SoundEffect.TextScroll; break;
                case Speaker.SausageKing: soundEffect = SoundEffect.SausageKingTextScroll; break;
                case Speaker.Elevator: soundEffect = SoundEffect.TextScroll; break;
                case Speaker.QueenBee: soundEffect = SoundEffect.QueenBeeTextScroll; break;
                // Paired speakers get the first character's Speech effect instead of a TextScroll,
                // e.g. GoblinKingAndSeaQueen gives GoblinKingSpeech. GetSecondSpeaker supplies the
                // other member.
                case Speaker.GoblinKingAndSeaQueen: soundEffect = SoundEffect.GoblinKingSpeech; break;
                case Speaker.JungleKing: soundEffect = SoundEffect.JungleKingTextScroll; break;
                case Speaker.SnowQueen: soundEffect = SoundEffect.SnowQueenTextScroll; break;
                case Speaker.LichKing: soundEffect = SoundEffect.LichKingTextScroll; break;
                case Speaker.SausageKingAndLichKing: soundEffect = SoundEffect.SausageKingSpeech; break;
                case Speaker.Dog: soundEffect = SoundEffect.TextScroll; break;
                case Speaker.Dog2: soundEffect = SoundEffect.TextScroll; break;
                case Speaker.QueenOfHearts: soundEffect = SoundEffect.QueenOfHeartsTextScroll; break;
                case Speaker.MysteryHomecomingKingAndMysteryDancingQueen: soundEffect = SoundEffect.HomecomingKingSpeech; break;
                case Speaker.HomecomingKing: soundEffect = SoundEffect.HomecomingKingTextScroll; break;
                case Speaker.DancingQueen: soundEffect = SoundEffect.DancingQueenTextScroll; break;
                case Speaker.MysteryTheKing: soundEffect = SoundEffect.TheKingTextScroll; break;
                case Speaker.TheKing: soundEffect = SoundEffect.TheKingTextScroll; break;
                case Speaker.SnowQueenAndQueenOfHearts: soundEffect = SoundEffect.SnowQueenSpeech; break;
            }

            return soundEffect;
        }

        /// <summary>
        /// Returns the second named speaker for each of the four paired values, e.g.
        /// SausageKingAndLichKing gives LichKing. MysteryHomecomingKingAndMysteryDancingQueen gives
        /// the plain DancingQueen.
        /// </summary>
        public static Speaker GetSecondSpeaker(Speaker speaker)
        {
            // Stays Unknown for every single speaker.
            Speaker secondSpeaker = Speaker.Unknown;
            switch (speaker)
            {
                case Speaker.GoblinKingAndSeaQueen: secondSpeaker = Speaker.SeaQueen; break;
                case Speaker.SausageKingAndLichKing: secondSpeaker = Speaker.LichKing; break;
                case Speaker.MysteryHomecomingKingAndMysteryDancingQueen: secondSpeaker = Speaker.DancingQueen; break;
                case Speaker.SnowQueenAndQueenOfHearts: secondSpeaker = Speaker.QueenOfHearts; break;
            }

            return secondSpeaker;
        }
    }
}
