namespace Bellalin.Unity.Assets
{
    /// <summary>
    /// An asset asked for by path; it stays loaded until its scope unloads it.
    /// </summary>
    public class AsyncResource
    {
        public AsyncResource(string path)
        {
            this.Path = path;
            this.IsLoaded = true;
        }

        public string Path { get; private set; }

        public bool IsLoaded { get; private set; }

        public void Unload()
        {
            this.IsLoaded = false;
        }
    }
}
