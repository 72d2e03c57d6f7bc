/*
 * Tracks which avatars, puzzle modifiers and modifier-count upgrades a player has unlocked, and
 * grants new ones when a level in a fixed schedule is completed. Entries in the static
 * UnlockSchedule tie a level id to a single reward. UnlockSettingsForLevelCompletion looks up the
 * completed level, sets bits in the avatar or modifier mask, marks the player settings as changed
 * and queues a popup for the menus. The *ForPersistance members hold the stored state, while the
 * public queries also report everything unlocked when Overworld.UnlockEverythingHack or
 * EntitlementManager.PartyModeEnabled is set. AvailableAvatars is a cache built on first read and
 * cleared whenever UnlockedAvatars is assigned.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using Bellalin.Common.Models.Entitlements;
using Bellalin.Common.Models.Games;
using Bellalin.Common.Models.Games.States;
using Bellalin.Common.Models.Players;
using Bellalin.Common.Models.Resources;
using Bellalin.Common.Models.Settings;
using Bellalin.Common.Models.Utilities;

namespace Bellalin.Common.Models.Persistence
{
	/// <summary>
	/// One reward in the unlock schedule: each constructor sets LevelId and exactly one of the four
	/// nullable fields and leaves the rest null, so callers test which field has a value to learn
	/// the reward kind.
	/// </summary>
	public struct UnlockableInfo
	{
		/// <summary>
		/// Level the reward is tied to; dividing by 100 gives the world number, so 409 belongs to
		/// world 4.
		/// </summary>
		public readonly int LevelId;
		public readonly AvatarType? AvatarType;
		public readonly ConfigurationModifier? ConfigurationModifier;
		public readonly int? SkipTokens;
		public readonly bool? ConcurrentModifiers;

		public UnlockableInfo(int levelId, AvatarType avatarType)
		{
			this.LevelId = levelId;
			this.AvatarType = avatarType;
			this.ConfigurationModifier = null;
			this.SkipTokens = null;
			this.ConcurrentModifiers = null;
		}

		public UnlockableInfo(int levelId, ConfigurationModifier configurationModifier)
		{
			this.LevelId = levelId;
			this.AvatarType = null;
			this.ConfigurationModifier = configurationModifier;
			this.SkipTokens = null;
			this.ConcurrentModifiers = null;
		}

		/// <summary>
		/// Overload resolution sends an int literal here, so new UnlockableInfo(114, 1) grants one
		/// skip token rather than setting ConcurrentModifiers.
		/// </summary>
		public UnlockableInfo(int levelId, int skipTokens)
		{
			this.LevelId = levelId;
			this.AvatarType = null;
			this.ConfigurationModifier = null;
			this.SkipTokens = skipTokens;
			this.ConcurrentModifiers = null;
		}

		public UnlockableInfo(int levelId, bool concurrentModifiers)
		{
			this.LevelId = levelId;
			this.AvatarType = null;
			this.ConfigurationModifier = null;
			this.SkipTokens = null;
			this.ConcurrentModifiers = concurrentModifiers;
		}
	}

	public class UnlockableSettings
	{
		/// <summary>
		/// Value reported by MaxNumberOfConcurrentModifiers under a global unlock flag, and the
		/// value stored once the concurrent-modifier reward is earned.
		/// </summary>
		public const int MaxConcurrentModifiersPossible = 3;
		
		/// <summary>
		/// PopulateUnlockedList checks avatar values 0 through 11 only, so an avatar with a higher
		/// enum value never appears in AvailableAvatars.
		/// </summary>
		private static readonly int NumberOfAvatars = 12; // total number of avatars
		/// <summary>
		/// Every lookup below scans from the start and stops at the first entry whose level id or
		/// modifier matches, so the order of entries decides which one is used.
		/// </summary>
		private static readonly UnlockableInfo[] UnlockSchedule =
		{
			new UnlockableInfo(114, 1),
			new UnlockableInfo(129, ConfigurationModifier.ShotBlockers),
			new UnlockableInfo(209, ConfigurationModifier.FloatingBlockers),
			new UnlockableInfo(214, 1),
			new UnlockableInfo(309, ConfigurationModifier.Wildcards),
			new UnlockableInfo(314, 1),
			new UnlockableInfo(409, ConfigurationModifier.RepeatedColorLock),
			new UnlockableInfo(414, 1),
			new UnlockableInfo(429, AvatarType.QueenBee),
			new UnlockableInfo(509, ConfigurationModifier.Sprouts),
			new UnlockableInfo(514, 1),
			new UnlockableInfo(529, AvatarType.JungleKing),
			new UnlockableInfo(609, ConfigurationModifier.StaggeredBlockLock),
			new UnlockableInfo(614, 1),
			new UnlockableInfo(629, AvatarType.SnowQueen),
			new UnlockableInfo(709, ConfigurationModifier.RowShift),
			new UnlockableInfo(714, 1),
			new UnlockableInfo(729, AvatarType.LichKing), 
			new UnlockableInfo(809, ConfigurationModifier.DoubleShot),
			new UnlockableInfo(814, 1),
			new UnlockableInfo(829, AvatarType.QueenOfHearts),
			new UnlockableInfo(909, ConfigurationModifier.ColumnFlip),
			new UnlockableInfo(914, 1),
			new UnlockableInfo(929, AvatarType.HomecomingKing),
			new UnlockableInfo(1009, ConfigurationModifier.SecondShotPassThrough),
			new UnlockableInfo(1014, 1),
			new UnlockableInfo(1029, AvatarType.DancingQueen),
			new UnlockableInfo(1109, ConfigurationModifier.NoRepeatedColumns3),
			new UnlockableInfo(1114, 1),
			new UnlockableInfo(1129, AvatarType.TheKing),
			new UnlockableInfo(1214, 1),
			new UnlockableInfo(1209, true),
		};

		/// <summary>
		/// Cached result of PopulateUnlockedList; null means it is rebuilt on the next read of
		/// AvailableAvatars.
		/// </summary>
		private int[] availableAvatars;
		/// <summary>
		/// Bit mask of stored avatar unlocks, with bit n set for the avatar whose enum value is n.
		/// </summary>
		private int unlockedAvatars;
		/// <summary>
		/// Used only by UnlockSettingsForLevelCompletion, which sets HasChanges on it when a reward
		/// is applied.
		/// </summary>
		private IPlayerSettings playerSettings;

        public UnlockableSettings(int unlockedAvatars, uint unlockedModifiers, IPlayerSettings playerSettings)
        {
            this.UnlockedAvatars = unlockedAvatars;
            this.UnlockedModifiersForPersistance = unlockedModifiers;
            // Starts at 1 whatever was passed in; UnlockMaxConcurrentModifiers or an outside
            // assignment raises it.
            this.MaxNumberOfConcurrentModifiersForPersistence = 1;

            this.playerSettings = playerSettings;
        }

        public int UnlockedAvatars
        {
            get { return this.unlockedAvatars; }
            set
            {
                if (this.unlockedAvatars != value)
                {
                    this.unlockedAvatars = value;
                }
                // Cleared on every assignment, even one that leaves the mask unchanged, so
                // AvailableAvatars is rebuilt next time it is read.
                this.availableAvatars = null;
            }
        }

		public uint UnlockedModifiers
		{
            get 
            { 
                bool unlockAllAvatarsAndPuzzles = Overworld.UnlockEverythingHack || EntitlementManager.PartyModeEnabled;

                // Under either global flag the low 16 bits are forced on: a stored 0x5 reads back
                // as 0xFFFF and 0x10005 as 0x1FFFF. The stored value is not altered.
                return this.UnlockedModifiersForPersistance | (unlockAllAvatarsAndPuzzles ? 0xffff : (uint)0); 
            }
		}

        public uint UnlockedModifiersForPersistance { get;  set;} 

        public int[] AvailableAvatars
        {
            get
            {
                if (availableAvatars == null)
                {
                    PopulateUnlockedList();
                }

                return availableAvatars;
            }
        }

		// How many modifiers can a player have at one time?
		public int MaxNumberOfConcurrentModifiers
		{
			get
			{
				// Either global flag reports the full cap of 3 without touching the stored value.
				if (Overworld.UnlockEverythingHack || EntitlementManager.PartyModeEnabled)
				{
					return MaxConcurrentModifiersPossible;
				}

				return this.MaxNumberOfConcurrentModifiersForPersistence;
			}
		}

        public int MaxNumberOfConcurrentModifiersForPersistence { get; set; }

		// return the world that the modifier should unlock at, based on UnlockSchedule
		public static int WorldIdToUnlockModifier(ConfigurationModifier modifier)
		{
			foreach (UnlockableInfo u in UnlockSchedule)
			{
				if (u.ConfigurationModifier == modifier)
				{
					// Integer division drops the level within the world: ShotBlockers at 129 gives
					// world 1. A modifier absent from the schedule throws ArgumentException.
					return u.LevelId / 100;
				}
			}

			throw new ArgumentException("Modifier is not unlockable: " + modifier);
		}

        public static ConfigurationModifier LevelIdToConfigurationModifier(int levelId)
        {
            for (int i = 0; i < UnlockSchedule.Length; ++i)
            {
                UnlockableInfo unlockableInfo = UnlockSchedule[i];
                if (unlockableInfo.LevelId == levelId)
                {
                    // An entry that grants something else, such as the skip token at 114, yields
                    // the enum's default value from GetValueOrDefault; a level id absent from the
                    // schedule returns ConfigurationModifier.None.
                    return unlockableInfo.ConfigurationModifier.GetValueOrDefault();
                }
            }
            return ConfigurationModifier.None;
        }

        public bool IsAvatarUnlocked(AvatarType avatar)
        {
			// Checked first so the global flags unlock every avatar without changing the stored
			// mask.
			bool unlockAllAvatarsAndPuzzles = Overworld.UnlockEverythingHack || EntitlementManager.PartyModeEnabled;

            if (unlockAllAvatarsAndPuzzles)
            {
                return true;
            }

			// default avatar is always unlocked
			if (avatar == AvatarType.GrayBlob)
			{
				return true;
			}

            return IsAvatarUnlockedForPersistance(avatar);
        }

		public bool IsModifierUnlocked(ConfigurationModifier modifier)
		{
            bool unlockAllAvatarsAndPuzzles = Overworld.UnlockEverythingHack || EntitlementManager.PartyModeEnabled;

			if (unlockAllAvatarsAndPuzzles)
			{
				return true;
			}

            return IsModifierUnlockedForPersistance(modifier);
		}

        public List<int> GetFilteredAvailableAvatarList(List<int> filterAvatars)
        {
            List<int> list = new List<int>();
            // Keeps the input order and any duplicates; each int is cast to AvatarType before the
            // check.
            foreach (int filterAvatar in filterAvatars)
            {
                if (this.IsAvatarUnlocked((AvatarType)filterAvatar))
                {
                    list.Add(filterAvatar);
                }
            }
            return list;
        }

        // Return a random available avatar
        public int GetRandomUnlockedAvatar()
        {
            // Random.Next(n) yields 0 to n-1, so any entry of the cached array can be chosen;
            // reading AvailableAvatars builds the cache if needed.
            int index = RandomHelper.SharedRandom.Next(AvailableAvatars.Length);

            return AvailableAvatars[index];
        }

        public void UnlockSettingsForLevelCompletion(int levelId)
        {
            for (int i = 0; i < UnlockSchedule.Length; ++i)
            {
                UnlockableInfo unlockableInfo = UnlockSchedule[i];

                // Only the first entry with this level id is applied because of the break below; a
                // level without an entry changes nothing.
                if (unlockableInfo.LevelId == levelId)
                {
                    if (unlockableInfo.AvatarType != null)
                    {
                        // HasChanges is set whenever the entry carries this kind of reward, even
                        // if UnlockAvatar then finds the avatar already unlocked and returns
                        // early.
                        playerSettings.HasChanges = true;
                        UnlockAvatar(unlockableInfo.AvatarType.Value);
                    }

                    if (unlockableInfo.ConfigurationModifier != null)
                    {
                        playerSettings.HasChanges = true;
                        UnlockModifier(unlockableInfo.ConfigurationModifier.Value);
                    }

                    if (unlockableInfo.SkipTokens != null)
                    {
                        playerSettings.HasChanges = true;
                        UnlockSkipToken(unlockableInfo.SkipTokens.Value);
                    }

                    if (unlockableInfo.ConcurrentModifiers != null)
                    {
                        playerSettings.HasChanges = true;
                        UnlockMaxConcurrentModifiers();
                    }

                    break; // level id is found, break
                }
            }
        }

		public void UnlockAvatar(AvatarType avatarType)
		{
            // Returning early keeps an already-owned avatar from being queued for the unlock popup
            // again.
            if (IsAvatarUnlockedForPersistance(avatarType))
            {
                return;
            }

			availableAvatars = null;

			// Avatar value 3 gives mask 0b1000; OR-ing it in keeps the other bits, and assigning
			// through the property also clears the avatar cache.
			int newAvatarMask = (1 << (int)avatarType);

			UnlockedAvatars = newAvatarMask | UnlockedAvatars;

			AvatarUnlockedMenu.PendingUnlockedAvatars.Enqueue(avatarType);
		}

		public void UnlockModifier(ConfigurationModifier modifier)
		{
            if (IsModifierUnlockedForPersistance(modifier))
            {
                return;
            }

			// The modifier's own value is used as its bit, so ConfigurationModifier values act as
			// flags combined with OR here and tested with AND in IsModifierUnlockedForPersistance.
			uint newModifier = (uint)modifier;

			UnlockedModifiersForPersistance = newModifier | UnlockedModifiersForPersistance;

			ModifierUnlockedMenu.PendingUnlockedModifiers.Enqueue(modifier);

            // Game.PreloadUnlockPending is set for modifier and concurrent-modifier rewards, not
            // for avatars or skip tokens.
            Game.PreloadUnlockPending = true;
		}

		public void UnlockSkipToken(int skipTokens)
		{
            // Skip tokens are only queued for the popup here; no count is kept in this class.
            SkipTokenUnlockedMenu.PendingSkipTokens.Enqueue(skipTokens);
		}

		public void UnlockMaxConcurrentModifiers()
        {
            // Sets the stored cap straight to 3 rather than adding one.
            MaxNumberOfConcurrentModifiersForPersistence = MaxConcurrentModifiersPossible;

            MaxModifiersUnlockedMenu.PendingPopups.Enqueue(true);

            Game.PreloadUnlockPending = true;
		}
       
        private bool IsAvatarUnlockedForPersistance(AvatarType avatar)
        {
			int mask = 1 << (int)avatar;
			// Tests the stored mask only, ignoring the global flags and the GrayBlob rule applied
			// in IsAvatarUnlocked.
			return (mask & this.UnlockedAvatars) > 0;
        }

		private bool IsModifierUnlockedForPersistance(ConfigurationModifier modifier)
		{
			uint modifierMask = (uint)modifier;
			return (modifierMask & UnlockedModifiersForPersistance) != 0;
		}

        private void PopulateUnlockedList()
        {
			// unlocked avatars
			List<int> unlockedList = new List<int>();
            for (int i = 0; i < NumberOfAvatars; ++i)
			{
				AvatarType avatar = (AvatarType)i;
				// Goes through the public check, so the cache includes GrayBlob and, under a
				// global flag, every value below 12; the cache is only rebuilt after
				// UnlockedAvatars is assigned.
				if (this.IsAvatarUnlocked(avatar))
				{
					unlockedList.Add(i);
				}
			}

			this.availableAvatars = unlockedList.ToArray();
        }
	}
}
