/*
 * Loops an idle animation on a block icon and its label: the icon fades in with a small hop, then
 * repeatedly rolls 90 degrees while hopping or, without ShouldRoll, just hops, while the label
 * types itself out. Animate finds the Icon and Label children, resets the icon's pose and restarts
 * both coroutines, so it must run first and can be called again to restart. IsUnityUI selects a UI
 * Image or a SpriteRenderer and scales hop heights to UI units.
 */
namespace Bellalin.Unity.Assets.Challenges {

    using System.Collections;
    using UnityEngine;
    using UnityEngine.UI;

    /// <summary>
    /// This script animates block graphics by making them perform roll and hop forever.
    /// </summary>
    public class AnimateBlock : MonoBehaviour {

        /// <summary>
        /// Turns world-unit hop heights into UI units: a 0.2 hop becomes 37.5 and a 0.5 hop 93.75.
        /// </summary>
        private const float UNITY_UI_MULTIPLIER = 187.5f;

        public bool IsUnityUI;
        public bool ShouldRoll = true;

        private SpriteRenderer sprite;
        private Image image;

        private Transform imgTransform;
        private TMPro.TMP_Text statusText;

        private Vector3 originalImgPos;

        private float delayTimer;

        public void Animate() {
            if (this.IsUnityUI) {
                // The UI image and its rest position are looked up only once; the sprite path
                // below looks them up again on every call and resets to a fixed position.
                if (this.imgTransform == null) {
                    this.image = this.transform.FindChild("Icon").GetComponent<Image>();
                    this.imgTransform = this.image.transform;
                    this.originalImgPos = this.imgTransform.localPosition;
                }
                this.imgTransform.localEulerAngles = Vector3.zero;
                this.imgTransform.localPosition = this.originalImgPos;
            } else {
                this.sprite = this.transform.FindChild("Icon").GetComponent<SpriteRenderer>();
                this.imgTransform = this.sprite.transform;

                this.imgTransform.localEulerAngles = Vector3.zero;
                this.imgTransform.localPosition = new Vector3(0.0f, 2.2f, 0.0f);
            }

            this.statusText = this.transform.FindChild("Label").GetComponent<TMPro.TMP_Text>();

            // Stopping first keeps a repeated Animate from running two copies of each coroutine on
            // the same transforms.
            this.StopAllCoroutines();
            this.StartCoroutine(this.AnimateSprite());
            this.StartCoroutine(this.AnimateText());
        }

        private IEnumerator AnimateSprite() {
            this.imgTransform.gameObject.SetActive(false);

            // If the block should roll. Let the player see the block fade in at the right angle the first run.
            var initialDelay = this.ShouldRoll ? 0.5f : 0.25f;

            yield return new WaitForSeconds(initialDelay);

            this.imgTransform.gameObject.SetActive(true);

            var isFirstRun = true;
            this.SetImgAlpha(0.0f);

            // Each pass is one hop; the loop ends only if the icon object has been deactivated by
            // the time a pass begins.
            while (this.imgTransform.gameObject.activeSelf) {
                var startRotation = this.imgTransform.transform.localEulerAngles;
                var rotation = startRotation;

                var startPosition = this.imgTransform.transform.localPosition;
                var position = startPosition;

                if (this.ShouldRoll || isFirstRun) {
                    var t = 0.0f;

                    // t grows by twice the frame time, so each hop lasts about half a second.
                    while (t < 1.0f) {

                        if (isFirstRun) {
                            this.SetImgAlpha(t);
                        } else {
                            var theta = Mathf.Lerp(0.0f, 90.0f, t);
                            rotation.z = startRotation.z - theta;
                            this.imgTransform.transform.localEulerAngles = rotation;
                        }

                        position.y = startPosition.y + Mathf.Sin(t * Mathf.PI) * 0.2f * (IsUnityUI ? UNITY_UI_MULTIPLIER : 1);
                        this.imgTransform.transform.localPosition = position;

                        yield return null;
                        t += Time.deltaTime * 2f;
                    }

                    if (!isFirstRun) {
                        // Snaps to exactly 90 degrees past the start, since the last frame leaves
                        // theta short of 90 when t stops below 1.
                        this.imgTransform.transform.localEulerAngles = startRotation + new Vector3(0, 0, -90);
                    }

                    isFirstRun = false;
                } else {
                    var t = 0.0f;

                    while (t < 1.0f) {
                        position.y = startPosition.y + Mathf.Sin(t * Mathf.PI) * 0.5f * (IsUnityUI ? UNITY_UI_MULTIPLIER : 1);
                        this.imgTransform.transform.localPosition = position;

                        yield return null;
                        t += Time.deltaTime * 2f;
                    }
                }

                // Restores the height, which the sine leaves slightly above the start on the last
                // frame.
                this.imgTransform.transform.localPosition = startPosition;

                var timeToWait = this.ShouldRoll ? 0.25f : 1.0f;

                yield return new WaitForSeconds(timeToWait);
            }
        }

        private void SetImgAlpha(float alpha) {
            Color imgColor;

            if (this.IsUnityUI) {
                imgColor = this.image.color;
            } else {
                imgColor = this.sprite.color;
            }

            imgColor.a = alpha;

            if (this.IsUnityUI) {
                this.image.color = imgColor;
            } else {
                this.sprite.color = imgColor;
            }
        }

        private IEnumerator AnimateText() {
            this.statusText.gameObject.SetActive(false);

            var initialDelay = this.ShouldRoll ? 0.5f : 0.25f;
            yield return new WaitForSeconds(initialDelay);
            this.statusText.gameObject.SetActive(true);

            var isFirstRun = true;
            // Forces text layout now so characterCount is current before the reveal starts with
            // zero visible characters.
            this.statusText.ForceMeshUpdate();

            var maxCharacters = this.statusText.textInfo.characterCount;
            var charactersToHide = maxCharacters;
            this.statusText.maxVisibleCharacters = maxCharacters - charactersToHide;

            while (this.statusText.gameObject.activeSelf) {
                if (this.ShouldRoll || isFirstRun) {
                    // Example with four characters: hidden counts go 3, 2, 1, 0, showing 1 to 4
                    // characters; the next step hits -1 and resets to 4, hiding all again when
                    // rolling, or leaves all four shown and stops otherwise.
                    charactersToHide--;
                    if (charactersToHide < 0) {
                        charactersToHide = maxCharacters;
                        if (!this.ShouldRoll) {
                            isFirstRun = false;
                            break;
                        }
                    }

                    this.statusText.maxVisibleCharacters = maxCharacters - charactersToHide;
                } else {
                    this.statusText.maxVisibleCharacters = this.statusText.textInfo.characterCount;
                    break;
                }

                var timeToWait = 0.025f;

                if (this.ShouldRoll) {
                    // When rolling, characters appear 0.1 s apart and the full text holds 0.5 s;
                    // otherwise characters appear every 0.025 s.
                    timeToWait = charactersToHide == 0 ? 0.5f : 0.1f;
                }

                yield return new WaitForSeconds(timeToWait);
            }
        }
    }
}
