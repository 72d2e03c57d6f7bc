using System;
using Bellalin.Common.Models.PlatformServices;

namespace Tumblestone.PlatformSpecific
{
    /// <summary>
    /// Makes the platform's services once the engine knows its data folders.
    /// </summary>
    public interface IPlatformServicesFactory
    {
        bool HasPreLoadError { get; }

        IPlatformServices CreatePlatformServices( String persistentDataPath, String temporaryDataPath );
    }
}
