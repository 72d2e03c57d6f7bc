/*
 * Displays a dust effect as one of two child planes, front or back, chosen from the model. Start
 * hides both planes and copies the parent's layer onto them; OnUpdate shows the matching plane and
 * soft-destroys the view once the model goes inactive.
 */
namespace Bellalin.Unity.Assets.Boards {
    using Common.Models.Boards;
    using Bellalin.Unity.Assets.BoardPieces;
    using Bellalin.Unity.Assets.Boards;
    using UnityEngine;

    public class ShockWaveDustView : SpatialView<IShockWaveDust> {
        private GameObject front;
        private GameObject back;
        private bool? frontPreviouslyActive;

        public ShockWaveDustView() {
        }

        public void Start() {
            this.front = this.gameObject.transform.FindChild("ShockWaveDustPlaneFront").gameObject;
            this.front.layer = this.gameObject.layer;
            this.front.SetActive(false);
            this.back = this.gameObject.transform.FindChild("ShockWaveDustPlaneBack").gameObject;
            this.back.layer = this.gameObject.layer;
            this.back.SetActive(false);
            // Null differs from both true and false, so the first OnUpdate after Start always sets
            // the planes.
            this.frontPreviouslyActive = null;
        }
        protected override void OnInitialize() {
            base.OnInitialize();
            // BigLaydownDust is drawn at 0.4 scale in x and y; every other type at full size.
            if(this.DataContext.ParticleType == ParticleType.BigLaydownDust) {
                this.transform.localScale = new Vector3(0.4f, 0.4f, 1f);
            }else   {
                this.transform.localScale = new Vector3(1.0f, 1.0f, 1f);
            }
       }

        protected override void OnUpdate() {
            base.OnUpdate();
			if(!this.DataContext.IsActive) {
				this.SoftDestroy();
				return;
			}
			// Planes are only toggled when IsFront changes, not every frame.
			if(this.DataContext.IsFront != this.frontPreviouslyActive) {
				this.frontPreviouslyActive = this.DataContext.IsFront;
				if(this.DataContext.IsFront) {
                    this.front.SetActive(true);
                    this.back.SetActive(false);
				}else	{
                    this.front.SetActive(false);
                    this.back.SetActive(true);
				}
			}
        }
    }
}
