namespace Bellalin.Unity.Assets
{
    using UnityEngine;

    /// <summary>
    /// A script bound to one model: the scene sets the model with Initialize, and the view follows
    /// it every frame while it has one.
    /// </summary>
    public abstract class ViewBase<T> : MonoBehaviour where T : class
    {
        public T DataContext { get; private set; }

        public void Initialize(T dataContext)
        {
            this.DataContext = dataContext;
            this.OnInitialize();
        }

        public void Update()
        {
            if (this.DataContext != null)
            {
                this.OnUpdate();
            }
        }

        protected abstract void OnInitialize();

        protected virtual void OnUpdate()
        {
        }
    }
}
