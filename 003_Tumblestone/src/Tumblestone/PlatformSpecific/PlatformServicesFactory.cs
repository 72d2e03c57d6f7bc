using System;

using Bellalin.Common.Models.PlatformServices;
using Tumblestone.PlatformSpecific;

using Bellalin.Common.Models.Network;

namespace Tumblestone.PlatformSpecific
{
    /// <summary>
    /// The factory returns itself as the services object.
    /// </summary>
    public class PlatformServicesFactory : PlatformServices, IPlatformServicesFactory
    {
        static public IPlatformServicesFactory CreateFactory()
        {
            var platformServicesFactory = new PlatformServicesFactory();

            return platformServicesFactory;
        }

        protected PlatformServicesFactory()
        {
        }

        /// <summary>
        /// Backstop for native cleanup if Dispose never ran; Dispose suppresses it after cleaning
        /// up.
        /// </summary>
        ~PlatformServicesFactory()
        {
            this.CleanUpNativeResources();
        }

        public bool HasPreLoadError
        {
            get
            {
                return HasFatalPreLoadError;
            }
        }

        /// <summary>
        /// Must be called only once, since InitializePaths throws on a second call with a non-empty
        /// path.
        /// </summary>
        public IPlatformServices CreatePlatformServices( String persistentDataPath, String temporaryDataPath )
        {
            this.InitializePaths( persistentDataPath, temporaryDataPath );

            return this;
        }

        public override void Dispose()
        {
            base.Dispose();
            GC.SuppressFinalize( this );
        }
    }
}
