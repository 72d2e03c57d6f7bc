using System;
using System.IO;
using Bellalin.Common.Models.Settings;
using Bellalin.Common.Models.PlatformServices;

namespace Tumblestone.PlatformSpecific
{
    /// <summary>
    /// Only concrete services class; the DRM-free install type is fixed here.
    /// </summary>
    public class PlatformServices : BaseDRMFreePlatformServices
    {
        protected PlatformServices()
            : base(PlatformServicesType.DrmFreeInstall)
        {
            // The forwarder registers itself as the global instance and with TouchManager, so the
            // object need not be kept.
            new SharedTouchController.TouchScriptEventForwarder(); // required to forward native events to Tumblestone.
        }

        public static void LoadModules()
        {
        }

        /// <summary>
        /// The given persistent path is ignored; data always goes to MyDocuments\Tumblestone.
        /// </summary>
        protected override void InitializePaths(string persistentDataPath, string temporaryDataPath)
        {
            base.InitializePaths(PlatformServices.BaseDirectory, temporaryDataPath);
        }

        private static readonly string BaseDirectory = Path.Combine( Environment.GetFolderPath( Environment.SpecialFolder.MyDocuments ), "Tumblestone" );
	}
}
