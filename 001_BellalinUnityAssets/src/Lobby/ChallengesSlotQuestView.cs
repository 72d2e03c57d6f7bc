/*
 * Shows one challenge quest in a lobby slot: a localized description and XP text, plus three
 * layered images whose sprites are looked up in shared atlases by a path built from the quest's
 * texture fields.
 */
namespace Bellalin.Unity.Assets.Lobby
{
    using Bellalin.Common.Models.Challenges;
    using Bellalin.Common.Models.Resources;
    using Bellalin.Unity.Assets.Resources;
    using TMPro;
    using UnityEngine;
    using UnityEngine.UI;

    public class ChallengesSlotQuestView : MonoBehaviour
    {
        public TMP_Text descriptionText;
        public TMP_Text experienceText;
        public Image questBackgroundImage;
        public Image questForegroundImage;
        public Image questIconImage;

        public void SetQuestInformation(Challenge quest)
        {
            this.descriptionText.text = Strings.Localize(quest);
            // Quest_XP gets the quest's Xp as its only format argument.
            this.experienceText.text = Strings.Localize(StringId.Quest_XP, new object[] { quest.Xp });
            this.questBackgroundImage.sprite = Atlases.Instance.ChallengeBackgroundSprites[ChallengeFactory.GetImageThumbnailFilePath(quest.IconBackgroundBigTexture)];
            // This runs after the sprite is set, so the image takes the new sprite's size, not the
            // old one's.
            this.questBackgroundImage.SetNativeSize();
            this.questForegroundImage.sprite = Atlases.Instance.ChallengeBaseSprites[ChallengeFactory.GetImageThumbnailFilePath(quest.IconForegroudSmallTexture)];
            this.questForegroundImage.SetNativeSize();
            // The icon, background and base images each use their own atlas collection.
            this.questIconImage.sprite = Atlases.Instance.ChallengeIconSprites[ChallengeFactory.GetImageThumbnailFilePath(quest.IconForegroundTexture)];
            this.questIconImage.SetNativeSize();
        }
    }
}
