/*
 * Interface only: AvatarType and the argument of MarkLastWinner are nullable, while MarkNewWinner
 * and Celebrate always need a concrete avatar.
 */
using Bellalin.Common.Models.DancingAvatars;
using Bellalin.Common.Models.Players;

namespace Bellalin.Common.Models.Matches
{
    /// <summary>
    /// The avatar shown as the winner of a match.
    /// </summary>
    public interface IWinner
    {
        AvatarType? AvatarType { get; set; }

        bool IsVisible { get; set; }

        void Update(float elapsedTime);

        void MarkLastWinner(AvatarType? lastWinner);

        void MarkNewWinner(AvatarType newWinner, bool shouldLaugh);

        /// <summary>
        /// Celebrate also takes a hand type and which side of the screen the avatar stands on.
        /// </summary>
        void Celebrate(AvatarType newWinner, HandType handType, bool isOnLeftSide);

        void Clear();
    }
}
