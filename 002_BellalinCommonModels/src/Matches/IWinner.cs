using Bellalin.Common.Models.DancingAvatars;
using Bellalin.Common.Models.Games;
using Bellalin.Common.Models.Players;
using Bellalin.Common.Models.Resources;
using Bellalin.Common.Models.Sounds;
using Bellalin.Common.Models.States;

namespace Bellalin.Common.Models.Matches
{
    /// <summary>
    /// The avatar shown as the winner of a match.
    /// </summary>
    public interface IWinner
    {
        AvatarType? AvatarType { get; set; }

        HandType HandType { get; set; }

        bool IsVisible { get; set; }

        bool IsLeftAligned { get; set; }

        float XOffset { get; set; }

        float YOffset { get; set; }

        SoundEffect TauntSound { get; }

        DancingAvatar DancingAvatar { get; }

        bool IsLoaded { get; set; }

        void Update(float elapsedTime);

        void MarkLastWinner(AvatarType? lastWinner);

        void MarkNewWinner(AvatarType newWinner, bool shouldLaugh);

        void Celebrate(AvatarType newWinner, HandType handType, bool isOnLeftSide);

        void Clear();
    }
}
