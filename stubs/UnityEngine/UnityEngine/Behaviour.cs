// Stand-in for UnityEngine.Behaviour (Unity engine).
namespace UnityEngine
{
    public class Behaviour : Component
    {
        public Behaviour()
        {
            this.enabled = true;
        }

        public bool enabled { get; set; }
    }
}
