// Stand-in for UnityEngine.Time (Unity engine): the host sets the frame time before each frame.
namespace UnityEngine
{
    public static class Time
    {
        public static float deltaTime { get; set; }
    }
}
