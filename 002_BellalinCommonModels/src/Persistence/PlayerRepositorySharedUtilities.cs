/*
 * Packs a player's settings, stats and challenge progress into one versioned, bit-packed byte
 * array and rebuilds them from it. It also wraps that in per-player file save and load, and can
 * read an older layout of three separate XML-based files. CreateSaveBinary writes a header of a
 * 4-bit version, the stats id and the last-sync date, then the sections in a fixed order.
 * LoadFromSaveBinary reads them back in the same order and reads the two trailing sections only
 * when the stored version is high enough. Each Write helper has a Read twin that must consume
 * exactly the same bits in the same order. Any change to a field width or to the field order must
 * be made in both, or every later field is misread.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using Bellalin.Common.Models.Challenges;
using Bellalin.Common.Models.Players;
using Bellalin.Common.Models.Players.Profiles;
using Bellalin.Common.Models.PuzzleMode;
using Bellalin.Common.Models.Settings;
using Bellalin.Common.Models.Stats;
using Bellalin.Common.Models.Tracing;

namespace Bellalin.Common.Models.Persistence
{
	/// <summary>
	/// Shared by all platforms
	/// </summary>
	public static class PlayerRepositorySharedUtilities
	{
		/// <summary>
		/// Data with a stored version of at least 3 carries the WriteSettings3 block. For lower
		/// versions ReadSettings3 is skipped, so VoiceVolume keeps the 7 that ReadSettings assigns
		/// and ShouldMute stays false.
		/// </summary>
		public const int VoiceVolumeMinVersion = 3;
		/// <summary>
		/// Every new save is stamped with this version, and it is also the minimum stored version
		/// whose data carries the WriteStats2 block. It is written in 4 bits, so it cannot exceed
		/// 15.
		/// </summary>
		public const int NewStatsVersion = 4;

		/// <summary>
		/// Its length, four, sets how many 3-bit player-type slots WriteSettings and ReadSettings
		/// handle. It is also the exact length a legacy array must have to be accepted.
		/// WriteSettings indexes settings.DefaultPlayerTypes by this length, so that array needs at
		/// least four entries.
		/// </summary>
		public static readonly PlayerType[] DefaultPlayerTypes =
		{
			PlayerType.RobotBeginner,
			PlayerType.RobotBeginner,
			PlayerType.RobotBeginner,
			PlayerType.RobotBeginner,
		};

		public const int DefaultUnlockedAvatars = 105;
		public const uint DefaultUnlockedModifiers = (uint)0;

		/// <summary>
		/// Width used for ids, dates, version stamps, the modifier packet and stat values of 1024
		/// or more.
		/// </summary>
		private const int MaxBitsPerField = 32;
		/// <summary>
		/// A level number within a world is stored in 5 bits (0 to 31), so 99 cannot fit. It is
		/// written as 30 and mapped back on read, which means a stored 30 always decodes to 99.
		/// </summary>
		private const int AdjustedPracticeLevelId = 30;
		private const int RealPracticeLevelId = 99;
        
		#region Create Methods

		/// <summary>
		/// Builds the complete save record in memory. The header is 4 bits of version, then 32 bits
		/// each of stats.Id and stats.DateLastSynced. After that come the settings, stats and
		/// challenge sections, and finally the later-added settings and stats blocks. The result is
		/// padded to a whole number of bytes.
		/// </summary>
		public static byte[] CreateSaveBinary(PlayerId playerId, IPlayerSettings settings, IStatTracker stats, IChallengeMaker challenges)
		{
			byte[] serializedData;
            MemoryStream ms = new MemoryStream();
			using (CSharpUtils.SaveFileBitWriter bitWriter = new CSharpUtils.SaveFileBitWriter(ms))
			{
				bitWriter.WriteLSB(NewStatsVersion, 4);
				bitWriter.WriteUInt(stats.Id, MaxBitsPerField);
				bitWriter.WriteUInt(stats.DateLastSynced, MaxBitsPerField);

				// the order of operations here matters
				WriteSettings(settings, bitWriter);
				WriteStats(stats, bitWriter);
				WriteChallenges(challenges, bitWriter);
				WriteSettings3(settings, bitWriter);
				WriteStats2(stats, bitWriter);
				
				// Align to the nearest byte boundary
				bitWriter.Align();

				// MemoryStream.ToArray copies the whole stream contents regardless of the current
				// position, including the byte completed by Align.
				serializedData = ms.ToArray();
			}

			return serializedData;
		}
		#endregion
        #region Load Methods

		/// <summary>
		/// Fills all three out parameters in every case. When data is null, they are fresh
		/// defaults: a new PlayerSettings, a StatTracker bound to profile, and an empty
		/// ChallengeData. Otherwise the header and sections are read in CreateSaveBinary's order.
		/// For example, data with stored version 3 reads settings, stats, challenges and the
		/// voice-volume block, but not the second stats block.
		/// </summary>
		public static void LoadFromSaveBinary(byte[] data, IPlayerProfile profile, PlayerId playerId, out IPlayerSettings playerSettings, out IStatTracker stats, out ChallengeData challenges)
		{
			PlayerSettings binaryPlayerSettings = new PlayerSettings();
			StatTracker binaryStats = new StatTracker(profile);
			ChallengeData binaryChallengeData = new ChallengeData();

			int settingsRead = 0;
			int levelsRead = 0;
			int statsRead = 0;
			int challengesRead = 0;

			int savedBinaryVersion = NewStatsVersion;
			if(data != null)
			{
				using(CSharpUtils.SaveFileBitReader reader = new CSharpUtils.SaveFileBitReader(new MemoryStream(data)))
				{
					// The first 4 bits are the version that gates the optional blocks below. It is
					// stored only in a local and is not copied onto any output.
					savedBinaryVersion = reader.ReadLSB(4);

					uint id = reader.ReadUInt(MaxBitsPerField);
					uint dateLastSynced = reader.ReadUInt(MaxBitsPerField);

					// the order of operations here matters
					ReadSettings(binaryPlayerSettings, reader, out settingsRead, out levelsRead);
					ReadStats(binaryStats, reader, out statsRead);

					// The header's id and sync date are kept in locals and applied to the tracker
					// only after ReadStats has filled it.
					binaryStats.DateLastSynced = dateLastSynced;
					binaryStats.Id = id;
				
					ReadChallenges(reader, out binaryChallengeData, out challengesRead);
					
					// The version checks run in ascending order, matching the order in which
					// WriteSettings3 and WriteStats2 were appended.
					if(savedBinaryVersion >= VoiceVolumeMinVersion)
						ReadSettings3(binaryPlayerSettings, reader, ref settingsRead);
					
					if(savedBinaryVersion >= NewStatsVersion)
						ReadStats2(binaryStats, reader, out statsRead);
				}
			}

			playerSettings = binaryPlayerSettings;
			stats = binaryStats;
			challenges = binaryChallengeData;
		}
		#endregion

		#region SerializeToFile
		/// <summary>
		/// Uses the extension "sav", so a player's file is "&lt;NetworkId&gt;.sav" inside
		/// directory.
		/// </summary>
		public static void SaveToFile(PlayerId playerId, IPlayerSettings settings, IStatTracker stats, IChallengeMaker challenges, string directory)
		{
			SaveToFile(playerId, settings, stats, challenges, directory, "sav");
		}

		/// <summary>
		/// The path is built from playerId.NetworkId and extension.
		/// </summary>
		public static void SaveToFile(PlayerId playerId, IPlayerSettings settings, IStatTracker stats, IChallengeMaker challenges, string directory, string extension)
		{
			string fullPath = Path.Combine(directory, string.Format("{0}.{1}", playerId.NetworkId, extension));

			// File.OpenWrite does not truncate an existing file, so without this delete a shorter
			// new record would leave trailing bytes from the old one.
			if (File.Exists(fullPath))
				File.Delete(fullPath);

			using (FileStream fs = File.OpenWrite(fullPath))
			{
				byte[] buffer = CreateSaveBinary(playerId, settings, stats, challenges);
				fs.Write(buffer, 0, buffer.Length);
			}
		}
		#endregion

		#region LoadFromFile
		/// <summary>
		/// Uses the extension "sav", matching the two-argument SaveToFile.
		/// </summary>
		public static void LoadFromFile(IPlayerProfile profile, PlayerId playerId, string directory, out IPlayerSettings playerSettings, out IStatTracker stats, out ChallengeData challenges)
		{
			LoadFromFile(profile, playerId, directory, "sav", out playerSettings, out stats, out challenges);
		}

		/// <summary>
		/// If the per-player binary file exists, it is decoded with LoadFromSaveBinary. Otherwise
		/// the three legacy files, whose names do not depend on the player, are read from
		/// directory. Each legacy loader catches its own exceptions and returns defaults.
		/// </summary>
		public static void LoadFromFile(IPlayerProfile profile, PlayerId playerId, string directory, string extension, out IPlayerSettings playerSettings, out IStatTracker stats, out ChallengeData challenges)
		{
			string fullPath = Path.Combine(directory, string.Format("{0}.{1}", playerId.NetworkId, extension));
			if (File.Exists(fullPath))
			{
				using (FileStream fs = File.OpenRead(fullPath))
				{
					// The buffer is sized to the file length, so the entire record is handed to
					// LoadFromSaveBinary.
					byte[] bytes = new byte[fs.Length];
					fs.Read(bytes, 0, bytes.Length);

					LoadFromSaveBinary(bytes, profile, playerId, out playerSettings, out stats, out challenges);
				}
			}
			else
			{
				// Loading from old format.
				playerSettings = LoadSettings(directory);
				stats = LoadStats(directory, profile);
				challenges = LoadChallenges(profile, directory, playerId.ToString());
			}
		}

		/// <summary>
		/// Returns true when the file was deleted and also when it did not exist. It returns false
		/// only when checking or deleting threw, and that exception is swallowed.
		/// </summary>
		public static bool DeleteFile(PlayerId playerId, string directory, string extension)
		{
			string fullPath = Path.Combine(directory, string.Format("{0}.{1}", playerId.NetworkId, extension));
			bool retVal = true;

			try
			{
				if (File.Exists(fullPath))
				{
					File.Delete(fullPath);
				}
			}
			catch
			{
				retVal = false;
			}

			return retVal;
		}

		#endregion

        #region Save Methods

		/// <summary>
		/// Writes settings in the legacy single-file format. Building and serializing SettingsData
		/// happen outside the try, so their exceptions reach the caller. Only a failure to write
		/// the file is logged and swallowed.
		/// </summary>
		public static void SaveSettings(IPlayerSettings settings, string directory)
		{
			BinaryXmlWriter<SettingsData> writer = new BinaryXmlWriter<SettingsData>();
			SettingsData serializer = SettingsData.Create(settings);
			byte[] serializedData = writer.Write(serializer);
			
			Trace.Log(TraceLevel.Info, TraceComponent.Persistence, "Saving settings");
			try
			{
				WriteAllBytes(GetSettingsFileName(directory), serializedData);
			}
			catch (Exception)
			{
				Trace.Log(TraceLevel.Error, TraceComponent.Persistence, "Failed to persist settings");
			}
		}

		/// <summary>
		/// Same pattern as SaveSettings, for stats in Stats6.sav: serialization errors propagate
		/// and file-write errors are only logged.
		/// </summary>
		public static void SaveStats(IStatTracker stats, string directory)
		{
			BinaryXmlWriter<StatsData> writer = new BinaryXmlWriter<StatsData>();
			StatsData serializer = StatsData.Create(stats);
			byte[] serializedData = writer.Write(serializer);

			Trace.Log(TraceLevel.Info, TraceComponent.Persistence, "Saving stats");
			try
			{
				WriteAllBytes(GetStatsFileName(directory), serializedData);
			}
			catch (Exception)
			{
				Trace.Log(TraceLevel.Error, TraceComponent.Persistence, "Failed to persist stats");
			}
		}

		/// <summary>
		/// Same pattern as SaveSettings, for challenges in Challenges6.sav.
		/// </summary>
		public static void SaveChallenges(IChallengeMaker challenges, string directory)
		{
			BinaryXmlWriter<ChallengeData> writer = new BinaryXmlWriter<ChallengeData>();
		    ChallengeData serializer = ChallengeData.Create(challenges);
		    byte[] serializedData = writer.Write(serializer);

			Trace.Log(TraceLevel.Info, TraceComponent.Persistence, "Saving challenges");
			try
			{
				WriteAllBytes(GetChallengesFileName(directory), serializedData);
			}
			catch (Exception)
			{
				Trace.Log(TraceLevel.Error, TraceComponent.Persistence, "Failed to persist challenges");
			}
		}
		#endregion

		#region Load Methods

		/// <summary>
		/// Always returns a PlayerSettings. A missing file leaves its constructor defaults. On an
		/// exception the detail is logged at Info and a generic line at Error, and the object is
		/// returned with whatever fields were assigned before the failure.
		/// </summary>
		public static IPlayerSettings LoadSettings(string directory)
		{
			Trace.Log(TraceLevel.Info, TraceComponent.Persistence, "Loading settings");
			PlayerSettings settings = new PlayerSettings();
			try
			{
				string path = GetSettingsFileName(directory);
				LoadSettingsFromFile(settings, path);
			}
			catch (Exception e)
			{
				Trace.Log(TraceLevel.Info, TraceComponent.Persistence, "Failed to load settings: {0}", e.Message);
				Trace.Log(TraceLevel.Error, TraceComponent.Persistence, "Failed to load settings");
			}
			return settings;
		}
	
		/// <summary>
		/// Does nothing if the file is absent. Otherwise it copies each legacy field and stamps the
		/// matching version with Constants.Now(). Missing nullable volumes become 7, and missing
		/// animate and vibrate flags become true. ShouldMute is forced false. The culture is set to
		/// en-US while UseSystemCulture is true. Finally the settings are flagged as a legacy save.
		/// </summary>
		public static void LoadSettingsFromFile(PlayerSettings settings, string filePath)
		{
			if(File.Exists(filePath))
			{
				BinaryXmlReader<SettingsData> formatter = new BinaryXmlReader<SettingsData>();
				
				byte[] bytes = ReadAllBytes(filePath);
				SettingsData data = formatter.Read(bytes);

				settings.CharacterIndex = data.CharacterIndex;
				settings.CharacterIndexVersion = Constants.Now();
				settings.CurrentHandicap = data.CurrentHandicap;
				settings.CurrentHandicapVersion = Constants.Now();
				settings.FreeplaySettings = data.FreeplaySettings;
				settings.FreeplaySettingsVersion = Constants.Now();
				settings.EliminationSettings = data.EliminationSettings;
				settings.EliminationSettingsVersion = Constants.Now();
				settings.TugOfWarSettings = data.TugOfWarSettings;
				settings.TugOfWarSettingsVersion = Constants.Now();
				settings.PuzzleRaceSettings = data.PuzzleRaceSettings;
				settings.PuzzleRaceSettingsVersion = Constants.Now();
				settings.InfinipuzzleSettings = data.InfinipuzzleSettings;
				settings.InfinipuzzleSettingsVersion = Constants.Now();
				settings.PracticePuzzleSettings = data.PracticePuzzleSettings;
				settings.PracticePuzzleSettingsVersion = Constants.Now();
				settings.HasMoved = data.HasMoved;
				settings.HasFired = data.HasFired;
				settings.HasSnapped = data.HasSnapped;
				settings.HasRaisedMarathonGlass = data.HasRaisedMarathonGlass;
				settings.HasShownMatchExactlyThreeNote = data.HasShownMatchExactlyThreeNote;
				settings.MultiplayerSettings = data.MultiplayerSettings;
				settings.MultiplayerSettingsVersion = Constants.Now();
				settings.SoundVolume = data.SoundVolume == null ? 7 : data.SoundVolume.Value;
				settings.MusicVolume = data.MusicVolume == null ? 7 : data.MusicVolume.Value;
				settings.VoiceVolume = data.VoiceVolume == null ? 7 : data.VoiceVolume.Value;
				settings.ShouldMute = false;
				settings.ShouldAnimateBlocks = data.ShouldAnimateBlocks == null ? true : data.ShouldAnimateBlocks.Value;
				settings.ShouldAnimateBlocksVersion = Constants.Now();
				settings.ShouldVibrate = data.ShouldVibrate == null ? true : data.ShouldVibrate.Value;
				settings.ShouldVibrateVersion = Constants.Now();
				settings.ShouldHoldToPause = data.ShouldHoldToPause;
				settings.ShouldHoldToPauseVersion = Constants.Now();
				settings.ShowSimulationsOnLeft = data.ShowSimulationsOnLeft;
				settings.ShowSimulationsOnLeftVersion = Constants.Now();
				settings.CultureInfo = System.Globalization.CultureInfo.GetCultureInfo("en-US");
				settings.UseSystemCulture = true;
				settings.ColorMode = data.ColorMode;
				// An array of any other length than four is ignored, leaving the constructor's
				// DefaultPlayerTypes and their version untouched.
				if (data.DefaultPlayerTypes != null && data.DefaultPlayerTypes.Length == DefaultPlayerTypes.Length)
				{
					settings.DefaultPlayerTypes = data.DefaultPlayerTypes;
					settings.DefaultPlayerTypesVersion = Constants.Now();
				}
				settings.CurrentSelectedWorld = data.SelectedWorld;
				settings.CurrentSelectedWorldVersion = Constants.Now();
				settings.CurrentSelectedLevelId = data.SelectedLevel;
				settings.CurrentSelectedLevelIdVersion = Constants.Now();
				settings.UnlockableSettings.UnlockedAvatars = data.UnlockedAvatars;
				settings.UnlockableSettings.UnlockedModifiersForPersistance = data.UnlockedModifiers;
				settings.UnlockableSettings.MaxNumberOfConcurrentModifiersForPersistence = data.MaxConcurrentModifiers;

				// Each level replaces any entry with the same id, so a later duplicate in the list
				// wins. Replayed levels (Type above Win) take their full attempts and time as
				// deltas and get a replay start of now. Attempted levels below Win get the deltas
				// only. A level exactly at Win gets neither.
				if (data.Levels != null)
				{
					for (int i = 0; i < data.Levels.Count; i++)
					{
						settings.Levels[data.Levels[i].Id] = data.Levels[i];

						LevelStatus level = settings.Levels[data.Levels[i].Id];
						if (level.Type > LevelStatusType.Win)
						{
							level.DeltaAttempts = level.NumberOfAttempts();
							level.DeltaTimeSpent = level.TimeSpent;
							level.ReplayStartDate = Constants.Now();
						}
						else if (level.IsAttempted() && level.Type < LevelStatusType.Win)
						{
							level.DeltaAttempts = level.NumberOfAttempts();
							level.DeltaTimeSpent = level.TimeSpent;
						}
					}
				}

				settings.IsLegacySave = true;
			}
		}

		/// <summary>
		/// Same error handling as LoadSettings: always returns a tracker bound to profile, holding
		/// whatever stats were set before any failure.
		/// </summary>
		public static IStatTracker LoadStats(string directory, IPlayerProfile profile)
		{
			Trace.Log(TraceLevel.Info, TraceComponent.Persistence, "Loading stats");
			StatTracker stats = new StatTracker(profile);
			try
			{
				string path = GetStatsFileName(directory);
				LoadStatsFromFile(stats, path);
			}
			catch (Exception e)
			{
				Trace.Log(TraceLevel.Info, TraceComponent.Persistence, "Failed to load stats: {0}", e.Message);
				Trace.Log(TraceLevel.Error, TraceComponent.Persistence, "Failed to load stats");
			}
			return stats;
		}

		/// <summary>
		/// Reads the legacy stats XML without a serializer, matching entries by enum name. The
		/// name-to-value map assigns each name its position in Enum.GetNames. That position equals
		/// the enum value only when StatType values are consecutive from 0.
		/// </summary>
		public static void LoadStatsFromFile(StatTracker statsTracker, string filePath)
		{
			if(File.Exists(filePath))
			{
				Dictionary<string, StatType> statLookup = new Dictionary<string, StatType>();
				string[] names = Enum.GetNames(typeof(StatType));
				for (int i = 0; i < names.Length; i++)
				{
					statLookup[names[i]] = (StatType)i;
				}

				StatsData binaryStats = new StatsData();
				using (FileStream fs = File.OpenRead(filePath))
				{
					XmlDocument doc = new XmlDocument();
					// A null XmlResolver stops XmlDocument from fetching external DTDs or entities
					// while loading.
					doc.XmlResolver = null;
					doc.Load(fs);

					// Elements are matched by the literal qualified name including the d2p1
					// prefix, so a file that uses another prefix yields no stats. In each element,
					// the first child holds the stat name and the second holds its value.
					XmlNodeList nodes = doc.GetElementsByTagName("d2p1:KeyValueOfStatTypeint");
					foreach(object obj in nodes)
					{
						XmlElement ele = (XmlElement)obj;
						string key = ele.ChildNodes[0].InnerText;
						string value = ele.ChildNodes[1].InnerText;

						if (statLookup.ContainsKey(key))
						{
							StatType statType = statLookup[key];
							// The first occurrence of a stat is kept; later duplicates, unparsable
							// values and unknown names are logged and skipped.
							if (!binaryStats.Stats.ContainsKey(statType))
							{
								int intValue;
								if(int.TryParse(value, out intValue))
									binaryStats.Stats.Add(statType, intValue);
								else
								{
									Trace.Log(TraceLevel.Info, TraceComponent.Persistence, "Could not convert stat value to int: {0}, {1}", key, value);
									Trace.Log(TraceLevel.Error, TraceComponent.Persistence, "Could not convert stat value to int");
								}
							}
							else
							{
								Trace.Log(TraceLevel.Info, TraceComponent.Persistence, "Stat defined twice in XML: {0}", key);
								Trace.Log(TraceLevel.Error, TraceComponent.Persistence, "Stat defined twice in XML");
							}
						}
						else
						{
							Trace.Log(TraceLevel.Info, TraceComponent.Persistence, "StatType defined in XML save file but not in code: {0}", key);
							Trace.Log(TraceLevel.Error, TraceComponent.Persistence, "StatType defined in XML save file but not in code");
						}
					}
				}

				// Each loaded value is set both as the stat and as its delta. A legacy total of
				// 40, for example, becomes value 40 with delta 40.
				foreach(KeyValuePair<StatType,int> pair in binaryStats.Stats)
				{
					statsTracker.Set(pair.Key, pair.Value);
					statsTracker.SetDelta(pair.Key, pair.Value);
				}
			}

		}

		/// <summary>
		/// Returns an empty ChallengeData when the file is missing or reading throws. The exception
		/// message is logged first.
		/// </summary>
		public static ChallengeData LoadChallenges(IPlayerProfile profile, string directory, string playerId)
		{
			Trace.Log(TraceLevel.Info, TraceComponent.Persistence, "Loading challenges");
			ChallengeData data = null;
			try
			{
				string path = GetChallengesFileName(directory);
				data = LoadChallengesFromFile(path);
			}
			catch (Exception e)
			{
				Trace.Log(TraceLevel.Info, TraceComponent.Persistence, "Failed to load challenges: {0}", e.Message);
				Trace.Log(TraceLevel.Error, TraceComponent.Persistence, "Failed to load challenges");
				data = new ChallengeData();
			}
			return data;
		}

		/// <summary>
		/// Returns an empty ChallengeData when no file exists; otherwise it returns whatever
		/// BinaryXmlReader produces from the bytes.
		/// </summary>
		public static ChallengeData LoadChallengesFromFile(string filePath)
		{
			ChallengeData raw = new ChallengeData();

			if (File.Exists(filePath))
			{
				BinaryXmlReader<ChallengeData> formatter = new BinaryXmlReader<ChallengeData>();
				
				byte[] bytes = ReadAllBytes(filePath);
				raw = formatter.Read(bytes);
			}
			return raw;
		}


		#endregion
        
		#region Sub Routines

		/// <summary>
		/// The existing file is deleted first because File.OpenWrite leaves any bytes past the new
		/// length in place.
		/// </summary>
		private static void WriteAllBytes(string path, byte[] serializedData)
		{
			if (File.Exists(path))
				File.Delete(path);

			using (BinaryWriter bw = new BinaryWriter(File.OpenWrite(path)))
			{
				bw.Write(serializedData);
			}
		}

		/// <summary>
		/// Reads the whole file; the length is cast to int for ReadBytes.
		/// </summary>
		private static byte[] ReadAllBytes(string path)
		{
			byte[] bytes = null;
			using (BinaryReader br = new BinaryReader(File.OpenRead(path)))
			{
				bytes = br.ReadBytes((int)br.BaseStream.Length);
			}
			return bytes;
		}

		/// <summary>
		/// The legacy file names are fixed, so every player sharing a directory shares these three
		/// files.
		/// </summary>
		private static string GetSettingsFileName(string directory)
		{
			return Path.Combine(directory, "Settings6.sav");
		}

		private static string GetStatsFileName(string directory)
		{
			return Path.Combine(directory, "Stats6.sav");
		}

		private static string GetChallengesFileName(string directory)
		{
			return Path.Combine(directory, "Challenges6.sav");
		}

		/// <summary>
		/// Writes the first settings section. Every width here must match ReadSettings. A null
		/// CharacterIndex, CurrentSelectedWorld or CurrentSelectedLevelId is written as 0, and
		/// ReadSettings restores it as 0, not null.
		/// </summary>
		private static void WriteSettings(IPlayerSettings settings, CSharpUtils.SaveFileBitWriter writer)
		{
			writer.WriteLSB(settings.CharacterIndex != null ? settings.CharacterIndex.Value : 0, 4);
			writer.WriteUInt(settings.CharacterIndexVersion, MaxBitsPerField);
			// 2 bits, so the range is 0 to 3; the handicap below has the same range.
			writer.WriteLSB(settings.NumberOfFailedNetworkReads, 2);
			
			writer.WriteLSB(settings.CurrentHandicap, 2);
			writer.WriteUInt(settings.CurrentHandicapVersion, MaxBitsPerField);
			
			// Each of the four slots is written as a 3-bit code: Beginner 1, Easy 2, Medium 3,
			// Hard 4, Nightmare 5. None and any other type become 0, which ReadSettings turns back
			// into None.
			for (int i = 0; i < DefaultPlayerTypes.Length; i++)
			{
				int value = 0;
				switch (settings.DefaultPlayerTypes[i])
				{
					case PlayerType.RobotBeginner: value = 1; break;
					case PlayerType.RobotEasy: value = 2; break;
					case PlayerType.RobotMedium: value = 3; break;
					case PlayerType.RobotHard: value = 4; break;
					case PlayerType.RobotNightmare: value = 5; break;
						
					case PlayerType.None:
					default:
						value = 0;
						break;
				}
				
				writer.WriteLSB(value, 3);
			}

			writer.WriteUInt(settings.DefaultPlayerTypesVersion, MaxBitsPerField);
			
			// The world uses 4 bits (0 to 15) and the selected level id uses 11 bits (0 to 2047).
			writer.WriteLSB(settings.CurrentSelectedWorld != null ? settings.CurrentSelectedWorld.Value : 0, 4);
			writer.WriteUInt(settings.CurrentSelectedWorldVersion, MaxBitsPerField);
			writer.WriteLSB(settings.CurrentSelectedLevelId != null ? settings.CurrentSelectedLevelId.Value : 0, 11);
			writer.WriteUInt(settings.CurrentSelectedLevelIdVersion, MaxBitsPerField);
			writer.WriteBit(settings.HasMoved);
			writer.WriteBit(settings.HasFired);
			writer.WriteBit(settings.HasSnapped);
			writer.WriteBit(settings.HasRaisedMarathonGlass);
			writer.WriteBit(settings.HasShownMatchExactlyThreeNote);
			writer.WriteBit(settings.ShouldAnimateBlocks);
			writer.WriteUInt(settings.ShouldAnimateBlocksVersion, MaxBitsPerField);
			writer.WriteBit(settings.ShouldVibrate);
			writer.WriteUInt(settings.ShouldVibrateVersion, MaxBitsPerField);
			writer.WriteBit(settings.ShouldHoldToPause);
			writer.WriteUInt(settings.ShouldHoldToPauseVersion, MaxBitsPerField);
			writer.WriteBit(settings.ShowSimulationsOnLeft);
			writer.WriteUInt(settings.ShowSimulationsOnLeftVersion, MaxBitsPerField);

			// Volumes use 4 bits each (0 to 15), avatars 12 bits, modifiers 11 bits, the
			// concurrent-modifier maximum 2 bits and the color mode 2 bits.
			writer.WriteLSB(settings.SoundVolume, 4);
			writer.WriteLSB(settings.MusicVolume, 4);
			writer.WriteLSB(settings.UnlockableSettings.UnlockedAvatars, 12);
			writer.WriteLSB((int)settings.UnlockableSettings.UnlockedModifiersForPersistance, 11);
			writer.WriteLSB(settings.UnlockableSettings.MaxNumberOfConcurrentModifiersForPersistence, 2);
			writer.WriteLSB((int)settings.ColorMode, 2);
			writer.WriteUInt(settings.ColorModeVersion, MaxBitsPerField);
			
			// Six optional blocks in a fixed order, which ReadSettings reads back in the same
			// order.
			WriteLimitSettings(settings.FreeplaySettings, settings.FreeplaySettingsVersion, writer);
			WriteLimitSettings(settings.EliminationSettings, settings.EliminationSettingsVersion, writer);
			WriteLimitSettings(settings.TugOfWarSettings, settings.TugOfWarSettingsVersion, writer);
			WriteLimitSettings(settings.PuzzleRaceSettings, settings.PuzzleRaceSettingsVersion, writer);
			WriteLimitSettings(settings.InfinipuzzleSettings, settings.InfinipuzzleSettingsVersion, writer);
			WriteLimitSettings(settings.PracticePuzzleSettings, settings.PracticePuzzleSettingsVersion, writer);

			// lastGameTags;
			int value2 = 0;
			// When MultiplayerSettings is null this bit is still written, as true, so the layout
			// does not change; ReadSettings reads it and discards it.
			bool streakIsElimination = true;
			if (settings.MultiplayerSettings != null)
			{
				switch (settings.MultiplayerSettings.DefaultModeType)
				{
					case Games.Modes.ModeType.Freeplay: value2 = 1; break;
					case Games.Modes.ModeType.Elimination: value2 = 2; break;
					case Games.Modes.ModeType.TugOfWar: value2 = 3; break;
					default: value2 = 0; break;
				}

				streakIsElimination = settings.MultiplayerSettings.BattleModeLastPlayed == Games.Modes.ModeType.Elimination;
			}
	
			writer.WriteLSB(value2, 2);
			writer.WriteBool(streakIsElimination);
			writer.WriteUInt(settings.MultiplayerSettingsVersion, MaxBitsPerField);

			// culture
			int value3 = 0;
			if (!settings.UseSystemCulture)
			{
				for (int i = 0; i < Constants.SupportedCultures.Length; i++)
				{
					if (Constants.SupportedCultures[i].Equals(settings.CultureInfo))
					{
						value3 = i + 1;
						break;
					}
				}
			}
	
			writer.WriteLSB(value3, 5);

			// Level data is variable-length and closes the settings section.
			WriteLevelData(settings.Levels, writer);
		}

		/// <summary>
		/// The block used for stored version 3 and above. DateLastPlayed is written as a 32-bit LSB
		/// field and read back the same way.
		/// </summary>
		private static void WriteSettings3(IPlayerSettings settings, CSharpUtils.SaveFileBitWriter writer)
		{
			writer.WriteLSB(settings.VoiceVolume, 4);
			writer.WriteBool(settings.ShouldMute);
			writer.WriteLSB(settings.MultiplayerGamesRemaining, 4);
			writer.WriteUInt(settings.MultiplayerGamesRemainingVersion, MaxBitsPerField);
			writer.WriteLSB(settings.DateLastPlayed, MaxBitsPerField);
			writer.WriteUInt(settings.DateLastPlayedVersion, MaxBitsPerField);
		}

		/// <summary>
		/// Writes one entry per StatTracker.PersistedStats element, in array order. A missing stat
		/// is a single 0 bit. A present stat is a 1 bit, a 2-bit size class, the value and a
		/// delta-present bit. Below 8 uses 3 bits, below 32 uses 5, below 1024 uses 10, otherwise
		/// 32. For example, 20 is written as class 1 plus 5 bits.
		/// </summary>
		private static void WriteStats(IStatTracker stats, CSharpUtils.SaveFileBitWriter writer)
		{
			int statsUsing5BitsCounter = 0;
			int statsPersisted = 0;
			for (int i = 0; i < StatTracker.PersistedStats.Length; i++)
			{
				StatType type = StatTracker.PersistedStats[i];
				int value;
				int delta;
				if (stats.TryGet(type, out value, out delta))
				{
					statsPersisted++;
					writer.WriteBit(true);

					int sizeType;
					int stateBits;
					if (value < 8)
					{
						sizeType = 0;
						stateBits = 3;
					}
					else if (value < 32)
					{
						sizeType = 1;
						stateBits = 5;
					}
					else if (value < 1024)
					{
						sizeType = 2;
						stateBits = 10;
					}
					else
					{
						sizeType = 3;
						stateBits = MaxBitsPerField;
						statsUsing5BitsCounter++;
					}
			
					writer.WriteLSB(sizeType, 2);
					writer.WriteLSB(value, stateBits);

					// A delta is stored only when it is positive and the tracker asks for it. It
					// uses the value's width, and the reader reuses that width.
					bool includeDelta = delta > 0 && stats.ShouldIncludeDelta(type);
					writer.WriteBit(includeDelta);
					if (includeDelta)
					{
						writer.WriteLSB(delta, stateBits);
					}
				}
				else
				{
					writer.WriteBit(false);
				}
			}
		}

		/// <summary>
		/// The same encoding as WriteStats over StatTracker.PersistedStats2. Array elements equal
		/// to 0 are written as a 0 bit, so every later entry keeps its position for ReadStats2.
		/// </summary>
		private static void WriteStats2(IStatTracker stats, CSharpUtils.SaveFileBitWriter writer)
		{
			int statsUsing5BitsCounter = 0;
			int statsPersisted = 0;
			for (int i = 0; i < StatTracker.PersistedStats2.Length; i++)
			{
				StatType type = StatTracker.PersistedStats2[i];

				int value;
				int delta;
				// StatType.Invalid is written as an empty entry
				if (type != 0 && stats.TryGet(type, out value, out delta))
				{
					statsPersisted++;
					writer.WriteBit(true);

					int sizeType;
					int stateBits;
					if (value < 8)
					{
						sizeType = 0;
						stateBits = 3;
					}
					else if (value < 32)
					{
						sizeType = 1;
						stateBits = 5;
					}
					else if (value < 1024)
					{
						sizeType = 2;
						stateBits = 10;
					}
					else
					{
						sizeType = 3;
						stateBits = MaxBitsPerField;
						statsUsing5BitsCounter++;
					}
			
					writer.WriteLSB(sizeType, 2);
					writer.WriteLSB(value, stateBits);

					bool includeDelta = delta > 0 && stats.ShouldIncludeDelta(type);
					writer.WriteBit(includeDelta);
					if (includeDelta)
					{
						writer.WriteLSB(delta, stateBits);
					}
				}
				else
				{
					writer.WriteBit(false);
				}
			}
		}

		/// <summary>
		/// A null block is a single 0 bit. Otherwise it is a 1 bit followed by a 2-bit option
		/// index, four flag bits, the 32-bit modifier packet and the 32-bit version.
		/// </summary>
		private static void WriteLimitSettings(LimitSettings settings, uint version, CSharpUtils.SaveFileBitWriter writer)
		{
			if(settings == null)
			{
				writer.WriteBit(false);
				return;
			}

			writer.WriteBit(true);

			writer.WriteLSB(settings.SelectedOptionIndex, 2);
			writer.WriteBit(settings.IsRubberBandingEnabled);
			writer.WriteBit(settings.UseSameBoards);
			writer.WriteBit(settings.BlockBadMoves);
			writer.WriteBit(settings.SlowDownFinalShot);
			writer.WriteLSB(settings.ConfigurationModifierSettingsPacket, MaxBitsPerField);
			writer.WriteUInt(version, MaxBitsPerField);
		}

		/// <summary>
		/// Writes the levels as runs grouped by world (Id / 100). Each run starts with a 1 bit, the
		/// 4-bit world and a 5-bit count, and the list ends with a 0 bit. For example, ids 101, 102
		/// and 205 give header (1,2), 101, 102, header (2,1), 205 and the end bit. ReadLevelData
		/// reads the next header only after the count reaches zero, so each count must equal the
		/// number of records that follow it.
		/// </summary>
		private static void WriteLevelData(Dictionary<int, LevelStatus> levels, CSharpUtils.SaveFileBitWriter writer)
		{
			int curWorld = -1;
			List<LevelStatus> levelValues = new List<LevelStatus>(levels.Values);
			levelValues.Sort();
			int totalTimeSpentSent = 0;
			for (int i = 0; i < levelValues.Count; i++)
			{
				LevelStatus level = levelValues[i];

				if (curWorld != level.Id / 100)
				{
					curWorld = level.Id / 100;
					int thisWorldLevelCount = 1;
					// Counts how many of the following sorted entries share this world, stopping
					// at the first different one.
					for (int j = i + 1; j < levelValues.Count; j++)
					{
						if (curWorld != levelValues[j].Id / 100)
							break;

						thisWorldLevelCount++;
					}

					writer.WriteBool(true);
					writer.WriteLSB(curWorld, 4);
					writer.WriteLSB(thisWorldLevelCount, 5);
				}

				WriteLevelId(level.Id, writer);
				
				writer.WriteBit(level.IsSkipped);
				writer.WriteBit(level.HasSeenCutscene);

				// A type at or above Win is stored as a replay bit plus the remainder. Win + 3,
				// for instance, is written as bit 1 and then 3 in 10 bits, and ReadLevelData adds
				// Win back.
				writer.WriteBit(level.Type >= LevelStatusType.Win);

				int type = level.Type;
				if (level.Type >= LevelStatusType.Win)
					type -= LevelStatusType.Win;

				writer.WriteLSB(type, 10);

				// A null or zero DeltaAttempts is written as absent, and ReadLevelData then leaves
				// the field unset. The value uses 10 bits.
				if (level.DeltaAttempts != null && level.DeltaAttempts.Value > 0)
				{
					writer.WriteBool(true);
					writer.WriteLSB(level.DeltaAttempts.Value, 10);
				}
				else
				{
					writer.WriteBool(false);
				}

				// Time data is written only for a positive TimeSpent on levels whose Type is none
				// of the two tutorial values, the manual value or exactly Win. When present, it is
				// the 32-bit time followed by the 32-bit replay start date.
				bool hasTimeSpentdata = level.Type != (int) LevelType.Tutorial1 && 
					level.Type != (int) LevelType.Tutorial2 && 
					level.Type != (int) LevelType.Manual &&
					level.Type != LevelStatusType.Win &&
					level.TimeSpent > 0;

				writer.WriteBit(hasTimeSpentdata);
				if (hasTimeSpentdata)
				{
					totalTimeSpentSent++;
					writer.WriteLSB(level.TimeSpent, 32);
					writer.WriteUInt(level.ReplayStartDate, 32);
				}
			}

			writer.WriteBool(false);
		}

		/// <summary>
		/// Only the level number within the world (Id % 100) is written, in 5 bits; the world comes
		/// from the run header. 99 is stored as 30.
		/// </summary>
		private static void WriteLevelId(int levelId, CSharpUtils.SaveFileBitWriter writer)
		{
			int lvl = levelId % 100;
			int world = levelId / 100;

			// this is a bit hack-like, but writes levelId 99 as 30 so that it fits in 5 bits!!!
			if (lvl == RealPracticeLevelId)
				lvl = AdjustedPracticeLevelId;

			writer.WriteLSB(lvl, 5);
		}

		/// <summary>
		/// Writes a completion bitmap with one bit for each id from 1 through 1953, in ascending
		/// order, so the read loop must use the same bounds. Completed ids outside that range are
		/// not stored. Four active slots follow, each a presence bit and then, when present, an
		/// 11-bit id and a 32-bit starting value.
		/// </summary>
		private static void WriteChallenges(IChallengeMaker challenges, CSharpUtils.SaveFileBitWriter writer)
		{
			HashSet<ChallengeAndMedalId> completedChallenges = new HashSet<ChallengeAndMedalId>(ChallengeAndMedalIdComparer.Instance);
			for (int i = 0; i < challenges.CompletedChallengeIds.Count; ++i)
			{
				completedChallenges.Add(challenges.CompletedChallengeIds[i]);
			}

			const int INVALID_ID = 1954;
			int first = 1;
			for (int i = (int)first, id = (int)INVALID_ID; i < id; ++i)
			{
				ChallengeAndMedalId challengeId = (ChallengeAndMedalId)i;
				writer.WriteBit(completedChallenges.Contains(challengeId));
			}

			for (int i = 0; i < 4; ++i)
			{
				// Slots past the end of ActiveChallenges are written as empty, just like null
				// slots, so there are always exactly four.
				Challenge activeChallenge = challenges.ActiveChallenges.Length > i ? challenges.ActiveChallenges[i] : null;
				
				if (activeChallenge == null)
				{
					writer.WriteBit(false);
				}
				else
				{
					writer.WriteBit(true);
					writer.WriteLSB((int)activeChallenge.Id, 11);
					writer.WriteLSB(activeChallenge.StartingValue, 32);
				}
			}
		}

		/// <summary>
		/// Mirrors WriteSettings field by field. VoiceVolume 7 and ShouldMute false are
		/// placeholders that ReadSettings3 overwrites when the stored version includes that block.
		/// The settingsRead and levelsRead counts are returned through the out parameters.
		/// </summary>
		private static void ReadSettings(PlayerSettings binaryPlayerSettings, CSharpUtils.SaveFileBitReader reader, out int settingsRead, out int levelsRead)
		{
			settingsRead = 0;
			binaryPlayerSettings.CharacterIndex = reader.ReadLSB(4);
			binaryPlayerSettings.CharacterIndexVersion = reader.ReadUInt(MaxBitsPerField);
			settingsRead++;
			binaryPlayerSettings.NumberOfFailedNetworkReads = reader.ReadLSB(2);
			settingsRead++;
			binaryPlayerSettings.CurrentHandicap = reader.ReadLSB(2);
			binaryPlayerSettings.CurrentHandicapVersion = reader.ReadUInt(MaxBitsPerField);
			settingsRead++;

			binaryPlayerSettings.DefaultPlayerTypes = new PlayerType[DefaultPlayerTypes.Length];
			for (int i = 0; i < DefaultPlayerTypes.Length; i++)
			{
				settingsRead++;
				int value = reader.ReadLSB(3);
				switch (value)
				{
					case 1: binaryPlayerSettings.DefaultPlayerTypes[i] = PlayerType.RobotBeginner; break;
					case 2: binaryPlayerSettings.DefaultPlayerTypes[i] = PlayerType.RobotEasy; break;
					case 3: binaryPlayerSettings.DefaultPlayerTypes[i] = PlayerType.RobotMedium; break;
					case 4: binaryPlayerSettings.DefaultPlayerTypes[i] = PlayerType.RobotHard; break;
					case 5: binaryPlayerSettings.DefaultPlayerTypes[i] = PlayerType.RobotNightmare; break;
					default: binaryPlayerSettings.DefaultPlayerTypes[i] = PlayerType.None; break;
				}
			}

			binaryPlayerSettings.DefaultPlayerTypesVersion = reader.ReadUInt(MaxBitsPerField);

			binaryPlayerSettings.CurrentSelectedWorld = reader.ReadLSB(4);
			binaryPlayerSettings.CurrentSelectedWorldVersion = reader.ReadUInt(MaxBitsPerField);
			settingsRead++;
			binaryPlayerSettings.CurrentSelectedLevelId = reader.ReadLSB(11);
			binaryPlayerSettings.CurrentSelectedLevelIdVersion = reader.ReadUInt(MaxBitsPerField);
			settingsRead++;
			binaryPlayerSettings.HasMoved = reader.ReadBit();
			binaryPlayerSettings.HasFired = reader.ReadBit();
			binaryPlayerSettings.HasSnapped = reader.ReadBit();
			binaryPlayerSettings.HasRaisedMarathonGlass = reader.ReadBit();
			binaryPlayerSettings.HasShownMatchExactlyThreeNote = reader.ReadBit();
			settingsRead+=5;
			binaryPlayerSettings.ShouldAnimateBlocks = reader.ReadBit();
			binaryPlayerSettings.ShouldAnimateBlocksVersion = reader.ReadUInt(MaxBitsPerField);
			binaryPlayerSettings.ShouldVibrate = reader.ReadBit();
			binaryPlayerSettings.ShouldVibrateVersion = reader.ReadUInt(MaxBitsPerField);
			binaryPlayerSettings.ShouldHoldToPause = reader.ReadBit();
			binaryPlayerSettings.ShouldHoldToPauseVersion = reader.ReadUInt(MaxBitsPerField);
			binaryPlayerSettings.ShowSimulationsOnLeft = reader.ReadBit();
			binaryPlayerSettings.ShowSimulationsOnLeftVersion = reader.ReadUInt(MaxBitsPerField);
			settingsRead+=4;
			binaryPlayerSettings.SoundVolume = reader.ReadLSB(4);
			binaryPlayerSettings.MusicVolume = reader.ReadLSB(4);
			binaryPlayerSettings.VoiceVolume = 7;
			binaryPlayerSettings.ShouldMute = false;
			settingsRead+=2;
			binaryPlayerSettings.UnlockableSettings.UnlockedAvatars = reader.ReadLSB(12);
			settingsRead++;
			binaryPlayerSettings.UnlockableSettings.UnlockedModifiersForPersistance = (uint)reader.ReadLSB(11);
			settingsRead++;
			binaryPlayerSettings.UnlockableSettings.MaxNumberOfConcurrentModifiersForPersistence = reader.ReadLSB(2);
			settingsRead++;
			binaryPlayerSettings.ColorMode = (ColorMode)reader.ReadLSB(2);
			binaryPlayerSettings.ColorModeVersion = reader.ReadUInt(MaxBitsPerField);
			settingsRead++;
			
			// The shared version variable is copied into a mode's version field only when that
			// block is present. An absent block leaves the field at its PlayerSettings default.
			uint version;
			binaryPlayerSettings.FreeplaySettings = ReadLimitSettings(reader, out version);
			if(binaryPlayerSettings.FreeplaySettings != null)
			{
				binaryPlayerSettings.FreeplaySettingsVersion = version;
				settingsRead+=6;
			}
			binaryPlayerSettings.EliminationSettings = ReadLimitSettings(reader, out version);
			if(binaryPlayerSettings.EliminationSettings != null)
			{
				binaryPlayerSettings.EliminationSettingsVersion = version;
				settingsRead+=6;
			}
			binaryPlayerSettings.TugOfWarSettings = ReadLimitSettings(reader, out version);
			if (binaryPlayerSettings.TugOfWarSettings != null)
			{
				binaryPlayerSettings.TugOfWarSettingsVersion = version;
				settingsRead += 6;
			}
			binaryPlayerSettings.PuzzleRaceSettings = ReadLimitSettings(reader, out version);
			if(binaryPlayerSettings.PuzzleRaceSettings != null)
			{
				binaryPlayerSettings.PuzzleRaceSettingsVersion = version;
				settingsRead+=6;
			}
			binaryPlayerSettings.InfinipuzzleSettings = ReadLimitSettings(reader, out version);
			if(binaryPlayerSettings.InfinipuzzleSettings != null)
			{
				binaryPlayerSettings.InfinipuzzleSettingsVersion = version;
				settingsRead+=6;
			}
			binaryPlayerSettings.PracticePuzzleSettings = ReadLimitSettings(reader, out version);
			if(binaryPlayerSettings.PracticePuzzleSettings != null)
			{
				binaryPlayerSettings.PracticePuzzleSettingsVersion = version;
				settingsRead+=6;
			}
			
			int lastGameTags = reader.ReadLSB(2);
			switch(lastGameTags)
			{
				case 1:
					settingsRead++;
					binaryPlayerSettings.MultiplayerSettings = new MultiplayerSettings { DefaultModeType = Games.Modes.ModeType.Freeplay };
					break;
				case 2:
					settingsRead++;
					binaryPlayerSettings.MultiplayerSettings = new MultiplayerSettings { DefaultModeType = Games.Modes.ModeType.Elimination };
					break;
				case 3:
					settingsRead++;
					binaryPlayerSettings.MultiplayerSettings = new MultiplayerSettings { DefaultModeType = Games.Modes.ModeType.TugOfWar };
					break;
				default:
					binaryPlayerSettings.MultiplayerSettings = null;
					break;
			}

			// This bit is consumed even when MultiplayerSettings is null, so the fields after it
			// stay aligned. It can only restore Elimination or None, not any other last-played
			// mode.
			bool streakIsElimination = reader.ReadBool();
			if (binaryPlayerSettings.MultiplayerSettings != null)
			{
				settingsRead++;
				binaryPlayerSettings.MultiplayerSettings.BattleModeLastPlayed = streakIsElimination 
					? Games.Modes.ModeType.Elimination 
					: Games.Modes.ModeType.None;
			}
			binaryPlayerSettings.MultiplayerSettingsVersion = reader.ReadUInt(MaxBitsPerField);

			// 0 selects the system culture, and a value above the number of supported cultures
			// falls back to it as well. Otherwise one is subtracted, so a stored 3 selects
			// SupportedCultures[2].
			int selectedCulture = reader.ReadLSB(5);
			settingsRead++;
			if (selectedCulture == 0)
			{
				binaryPlayerSettings.UseSystemCulture = true;
			}
			else if (selectedCulture > Constants.SupportedCultures.Length)
			{
				selectedCulture = 0;
				binaryPlayerSettings.UseSystemCulture = true;
			}
			else
			{
				selectedCulture--;
				binaryPlayerSettings.UseSystemCulture = false;
			}

			if (binaryPlayerSettings.UseSystemCulture)
			{
				// The system-culture case uses Constants.DefaultCulture when it is set and the
				// thread's current culture otherwise.
				binaryPlayerSettings.CultureInfo = Constants.DefaultCulture ?? System.Globalization.CultureInfo.CurrentCulture;
			}
			else
			{
				binaryPlayerSettings.CultureInfo = Constants.SupportedCultures[selectedCulture];
			}

			binaryPlayerSettings.Levels = ReadLevelData(reader, out levelsRead);
		}

		/// <summary>
		/// Reads the version-3 block in WriteSettings3's order and adds its four entries to the
		/// caller's settingsRead count.
		/// </summary>
		private static void ReadSettings3(PlayerSettings binaryPlayerSettings, CSharpUtils.SaveFileBitReader reader, ref int settingsRead)
		{
			binaryPlayerSettings.VoiceVolume = reader.ReadLSB(4);
			settingsRead++;
			binaryPlayerSettings.ShouldMute = reader.ReadBool();
			settingsRead++;
			// Four bits give 0 to 15, which always fits the byte cast.
			binaryPlayerSettings.MultiplayerGamesRemaining = (byte)reader.ReadLSB(4);
			binaryPlayerSettings.MultiplayerGamesRemainingVersion = reader.ReadUInt(MaxBitsPerField);
			settingsRead++;
			binaryPlayerSettings.DateLastPlayed = reader.ReadLSB(MaxBitsPerField);
			binaryPlayerSettings.DateLastPlayedVersion = reader.ReadUInt(MaxBitsPerField);
			settingsRead++;
		}

		/// <summary>
		/// Mirrors WriteStats, assigning each present entry to the stat at the same array position.
		/// That is why PersistedStats must hold the same elements in the same order as when the
		/// data was written. IsMerging is set to true for the Set and SetDelta calls and cleared
		/// after the loop.
		/// </summary>
		private static void ReadStats(StatTracker binaryStats, CSharpUtils.SaveFileBitReader reader, out int statsRead)
		{
			binaryStats.IsMerging = true;
			statsRead = 0;
			for (int i = 0; i < StatTracker.PersistedStats.Length; i++)
			{
				StatType type = StatTracker.PersistedStats[i];
				bool hasEntry = reader.ReadBit();
				if (hasEntry)
				{
					int stateBits;
					int sizeType = reader.ReadLSB(2);
					// A 2-bit class can only be 0 to 3, so the default branch is never taken for
					// data read here.
					switch (sizeType)
					{
						case 0: stateBits = 3; break;
						case 1: stateBits = 5; break;
						case 2: stateBits = 10; break;
						case 3: stateBits = 32; break;
						default: stateBits = 0; break;
					}

					int value = reader.ReadLSB(stateBits);
					binaryStats.Set(type, value);
					statsRead++;
					bool hasDelta = reader.ReadBit();
					if (hasDelta)
					{
						int delta = reader.ReadLSB(stateBits);
						binaryStats.SetDelta(type, delta);
					}
				}
			}
			binaryStats.IsMerging = false;
		}
		
		/// <summary>
		/// Same decoding as ReadStats over PersistedStats2. Positions written as empty because
		/// their element was 0 are read as a single 0 bit and skipped.
		/// </summary>
		private static void ReadStats2(StatTracker binaryStats, CSharpUtils.SaveFileBitReader reader, out int statsRead)
		{
			binaryStats.IsMerging = true;
			statsRead = 0;
			for (int i = 0; i < StatTracker.PersistedStats2.Length; i++)
			{
				StatType type = StatTracker.PersistedStats2[i];
				bool hasEntry = reader.ReadBit();
				if (hasEntry)
				{
					int stateBits;
					int sizeType = reader.ReadLSB(2);
					switch (sizeType)
					{
						case 0: stateBits = 3; break;
						case 1: stateBits = 5; break;
						case 2: stateBits = 10; break;
						case 3: stateBits = 32; break;
						default: stateBits = 0; break;
					}

					int value = reader.ReadLSB(stateBits);
					binaryStats.Set(type, value);
					statsRead++;
					bool hasDelta = reader.ReadBit();
					if (hasDelta)
					{
						int delta = reader.ReadLSB(stateBits);
						binaryStats.SetDelta(type, delta);
					}
				}
			}
			binaryStats.IsMerging = false;
		}

		/// <summary>
		/// Rebuilds ChallengeData from WriteChallenges' layout. The active id and starting-value
		/// arrays always have four entries: ChallengeAndMedalId.Null and 0 fill the empty slots.
		/// challengesRead counts only the non-empty slots.
		/// </summary>
		private static void ReadChallenges(CSharpUtils.SaveFileBitReader reader, out ChallengeData challengeData, out int challengesRead)
		{
			challengesRead = 0;
			List<ChallengeAndMedalId> completedChallengeIds = new List<ChallengeAndMedalId>();

			const int INVALID_ID = 1954;
			int first = 1;
			for (int i = (int)first, id = (int)INVALID_ID; i < id; ++i)
			{
				if (reader.ReadBit())
				{
					completedChallengeIds.Add((ChallengeAndMedalId)i);
				}
 			}

			const int MAX_CHALLENGES = 4;
			List<ChallengeAndMedalId> activeChallengeIds = new List<ChallengeAndMedalId>();
			List<int> activeChallengeStartingValues = new List<int>();
			for (int i = 0; i < MAX_CHALLENGES; ++i)
			{
				if (reader.ReadBit())
				{
					ChallengeAndMedalId id = (ChallengeAndMedalId)reader.ReadLSB(11);
					int startingValue = reader.ReadLSB(32);

					activeChallengeIds.Add(id);
					activeChallengeStartingValues.Add(startingValue);
					++challengesRead;
				}
				else
				{
					activeChallengeIds.Add(ChallengeAndMedalId.Null);
					activeChallengeStartingValues.Add(0);
				}
			}

			challengeData = new ChallengeData();
			challengeData.CompletedChallengeIds = completedChallengeIds.ToArray();
			challengeData.ActiveChallengeIds = activeChallengeIds.ToArray();
			challengeData.ActiveChallengeStartingValues = activeChallengeStartingValues.ToArray();
		}

		/// <summary>
		/// Reads world runs until a 0 header bit. safetyCatch is decremented before every pass, so
		/// at most 719 level records are read before the loop gives up and keeps what it has. A
		/// repeated level id makes Dictionary.Add throw, and that exception leaves
		/// LoadFromSaveBinary.
		/// </summary>
		private static Dictionary<int, LevelStatus> ReadLevelData(CSharpUtils.SaveFileBitReader reader, out int levelsRead)
		{
			levelsRead = 0;
			Dictionary<int, LevelStatus> levels = new Dictionary<int, LevelStatus>();
			int safetyCatch = 720;
			int curWorld = -1;
			int worldLevels = 0;
			while(true)
			{
				safetyCatch--;
				if(safetyCatch <= 0)
				{
					Trace.Log(TraceLevel.Error, TraceComponent.Persistence, "Corrupt save file. Entered infinite loop reading levels.");
					break;
				}

				// A new header is read only once the previous run's count is used up, matching the
				// counts written by WriteLevelData.
				if (worldLevels == 0)
				{
					if(!reader.ReadBit())
						break;
					
					curWorld = reader.ReadLSB(4);
					worldLevels = reader.ReadLSB(5);
				}
				
				LevelStatus levelState = new LevelStatus();
				levelState.Id = ReadLevelId(curWorld, reader);
				levelState.IsSkipped = reader.ReadBit();
				levelState.HasSeenCutscene = reader.ReadBit();

				bool isReplay = reader.ReadBit();
				int type = reader.ReadLSB(10);
				if (isReplay)
					type += LevelStatusType.Win;

				levelState.Type = type;

				if (reader.ReadBit())
				{
					levelState.DeltaAttempts = reader.ReadLSB(10);
				}

				if (reader.ReadBit())
				{
					levelState.TimeSpent = reader.ReadLSB(32);
					levelState.ReplayStartDate = reader.ReadUInt(32);
				}

				levels.Add(levelState.Id, levelState);
				worldLevels--;
				levelsRead++;
			}
			
			return levels;
		}

		/// <summary>
		/// Rebuilds the full id as world * 100 + number; a stored 30 in world 2, for example,
		/// becomes 299.
		/// </summary>
		private static int ReadLevelId(int world, CSharpUtils.SaveFileBitReader reader)
		{
			int lvl = reader.ReadLSB(5);

			// this is a bit hack-like, but reads levelId 
			// 30 back as 99 so that it fits in 5 bits!!!
			if (lvl == AdjustedPracticeLevelId)
				lvl = RealPracticeLevelId;

			int levelId = world * 100 + lvl;
			return levelId;
		}

		/// <summary>
		/// Returns null with version 0 when the presence bit is 0. Otherwise it reads the fields in
		/// WriteLimitSettings' order and returns the version through the out parameter.
		/// </summary>
		private static LimitSettings ReadLimitSettings(CSharpUtils.SaveFileBitReader reader, out uint version)
		{
			version = 0;
			bool hasLimitSettings = reader.ReadBit();
			if(!hasLimitSettings)
				return null;
			
			LimitSettings settings = new LimitSettings();
			settings.SelectedOptionIndex = reader.ReadLSB(2);
			settings.IsRubberBandingEnabled = reader.ReadBit();
			settings.UseSameBoards = reader.ReadBit();
			settings.BlockBadMoves = reader.ReadBit();
			settings.SlowDownFinalShot = reader.ReadBit();
			settings.ConfigurationModifierSettingsPacket = reader.ReadLSB(MaxBitsPerField);
			version = reader.ReadUInt(MaxBitsPerField);
			return settings;
		}
		#endregion
	}
}
