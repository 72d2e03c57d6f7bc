using System;
using System.IO;
using Bellalin.Common.Models.Persistence;
using Bellalin.Common.Models.Players;
using Bellalin.Common.Models.Players.Profiles;
using Bellalin.Common.Models.Settings;
using Bellalin.Common.Models.Stats;
using Bellalin.Common.Models.Tracing;

namespace Tumblestone.PlatformSpecific.Persistence
{
    /// <summary>
    /// Keeps each profile's save in the data folder. A DRM-free install has no cloud copy, so every
    /// network read fails and a save ends with its local write.
    /// </summary>
    public class DRMFreePlayerRepository : PlayerRepositoryBase
    {
        private readonly string directory;

        public DRMFreePlayerRepository( string persistentDataPath, GameServiceSettings gameServiceSettings )
            : base( gameServiceSettings )
        {
            // Saves go directly into this folder; no subfolder is added here.
            directory = persistentDataPath;
        }

        protected override void LoadLocalData( LoadGame loadGame )
        {
            // Any exception, of any kind, becomes a traced error and a call to OnLocalReadFailed;
            // nothing is rethrown.
            try
            {
                IPlayerSettings playerSettings;
                IStatTracker stats;
                ChallengeData challenges;
                PlayerRepositorySharedUtilities.LoadFromFile( loadGame.Profile, loadGame.PlayerId, directory, out playerSettings, out stats, out challenges );
                loadGame.OnLocalReadSucceeded( playerSettings, stats, challenges );
            }
            catch( Exception e )
            {
                Trace.Log( TraceLevel.Error, TraceComponent.Persistence, "Failed to read save of {0}: {1}", loadGame.PlayerId, e.Message );
                loadGame.OnLocalReadFailed();
            }
        }

        protected override void LoadNetworkData( INetworkGameLoader loadGame )
        {
            loadGame.OnNetworkReadFailed( false );
        }

        protected override void SaveDataToNetwork( SaveGame saveGame )
        {
        }

        protected override void SaveDataToMachine( SaveGame saveGame )
        {
            try
            {
                // The folder may not exist on a first save; CreateDirectory does nothing when it
                // already exists.
                Directory.CreateDirectory( directory );
                PlayerRepositorySharedUtilities.SaveToFile( saveGame.PlayerId, saveGame.Settings, saveGame.Stats, saveGame.Challenges, directory );
                saveGame.OnLocalSaveSucceeded( true );
            }
            catch( Exception e )
            {
                // Every exception ends here and in OnLocalSaveFailed; none is thrown on.
                Trace.Log( TraceLevel.Error, TraceComponent.Persistence, "Failed to write save of {0}: {1}", saveGame.PlayerId, e.Message );
                saveGame.OnLocalSaveFailed();
            }
        }

        protected override bool DeleteLocalData( IPlayerProfile profile, PlayerId playerId )
        {
            return PlayerRepositorySharedUtilities.DeleteFile( playerId, directory, "sav" );
        }

        protected override bool DeleteNetworkData( IPlayerProfile profile, PlayerId playerId )
        {
            // Nothing is kept on the network, so there is nothing to delete and the call always
            // succeeds.
            return true;
        }
    }
}
