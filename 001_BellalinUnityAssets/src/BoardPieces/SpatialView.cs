namespace Bellalin.Unity.Assets.BoardPieces
{
    using Bellalin.Common.Models.Boards;
    using UnityEngine;

    /// <summary>
    /// A view placed each frame where its model is on the board, turned and faded as the model is.
    /// </summary>
    public abstract class SpatialView<T> : ViewBase<T> where T : class, ISpatial
    {
        private GameObjectPlus gameObjectPlus;

        protected override void OnInitialize()
        {
            this.gameObjectPlus = new GameObjectPlus(this.gameObject);
            this.gameObject.SetActive(true);
        }

        protected override void OnUpdate()
        {
            this.transform.localPosition = new Vector3(this.DataContext.X, this.DataContext.Y + this.DataContext.YOffset, this.DataContext.Z + this.DataContext.ZOffset);
            this.transform.localEulerAngles = new Vector3(this.DataContext.XRotation, this.DataContext.YRotation, this.DataContext.ZRotation);
            this.OnSetOpacity(this.gameObjectPlus);
        }

        protected virtual void OnSetOpacity(GameObjectPlus gameObjectPlus)
        {
        }

        /// <summary>
        /// Hides the view and keeps its object for the next model of its kind.
        /// </summary>
        protected void SoftDestroy()
        {
            this.gameObject.SetActive(false);
        }
    }
}
