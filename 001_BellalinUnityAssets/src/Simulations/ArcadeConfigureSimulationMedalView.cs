using Bellalin.Common.Models.Challenges;
using Bellalin.Common.Models.Medals;
using Bellalin.Common.Models.Resources;
using Bellalin.Common.Models.Tracing;
using Bellalin.Unity.Assets.Resources;
using Bellalin.Unity.Assets.Simulations;
using System;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

namespace Bellalin.Unity.Assets.Simulations {
    /// <summary>
    /// Shows one medal as an icon plus text: the localized name in orange, then the XP it awards on
    /// the next line. The same player and multiplier feed both lines.
    /// </summary>
    public class ArcadeConfigureSimulationMedalView : MonoBehaviour {

        /*****************************************
	 *                       Constants               *
	 *****************************************/

        private const string MEDAL_TEXT_FORMAT = "<color=#FFAE5FFF>{0}</color>\n{1}";

        /*****************************************
		*               Editor properties              *
		*****************************************/
        
        // medal sprite visual
        public Image MedalPicture;
        // medal description string
        public TMP_Text MedalText;
        // whole container
        public GameObject ActiveContainer;


        /*****************************************
		*                     Awake                 *
		*****************************************/

        private void Awake() {
            // Stays hidden until SetMedal is called.
            ActiveContainer.SetActive(false);
        }

        /*****************************************
		*               Public methods              *
		*****************************************/

        public void Deactivate() {
            ActiveContainer.SetActive(false);
        }

        /*
		 * Sets new medal data ( Icon and description )
		 */
        public void SetMedal(IMedal medal, Common.Models.Players.IPlayer player, float multiplier) {

            // medal container turn on
            ActiveContainer.SetActive(true);

            // getting medal sprite index
            var medalIndex = (int)medal.Id - (int)ChallengeAndMedalId.Medal_Winner;
            // Sprites are assumed to follow ChallengeAndMedalId order starting at Medal_Winner, so
            // Medal_Winner maps to 0 and the next id to 1. An id outside the array's range is
            // logged, not thrown.
            if (medalIndex < 0 || medalIndex >= Atlases.Instance.MedalSprites.Length) {
                Trace.Log(TraceLevel.Error, TraceComponent.Simulator, "Unexpected sprite id for medal. Index: {0}. Medal: {1}. Medal Sprites Length: {2}", medalIndex, medal.Id, Atlases.Instance.MedalSprites.Length);
                // Falls back to the first sprite so the medal still shows an icon.
                medalIndex = 0;
            }
            MedalPicture.sprite = Atlases.Instance.MedalSprites[medalIndex];

            // getting medal text
            MedalText.text = string.Format(MEDAL_TEXT_FORMAT, Strings.Localize(medal.Name, medal.GetArgsFor(player, multiplier)), Strings.Localize(StringId.MetaPlusXpTwoDecimals, medal.GetXpFor(player, multiplier)));
        }
    }
}
