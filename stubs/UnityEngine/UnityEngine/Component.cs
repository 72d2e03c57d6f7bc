// Stand-in for UnityEngine.Component (Unity engine).
namespace UnityEngine
{
    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public Transform transform
        {
            get { return this.gameObject.transform; }
        }

        public T GetComponent<T>() where T : class
        {
            return this.gameObject.GetComponent<T>();
        }
    }
}
