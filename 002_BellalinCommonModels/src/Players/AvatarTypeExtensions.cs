/*
 * Extension methods translating an AvatarType into its background, localized name, locked message,
 * speech sound and stinger sound. Each is a plain switch: GetBackgroundForAvatar falls back to
 * BackgroundType.Default for any avatar without its own background, while the other four throw
 * ArgumentException for an avatar they do not list, so a new AvatarType value has to be added to
 * every switch that should accept it.
 */
using Bellalin.Common.Models.Games;
using Bellalin.Common.Models.Resources;
using Bellalin.Common.Models.Sounds;
using System;

namespace Bellalin.Common.Models.Players
{
	public static class AvatarTypeExtensions
	{
		/// <summary>
		/// GrayBlob has no case here and, like any unlisted value, gets BackgroundType.Default.
		/// </summary>
		public static BackgroundType GetBackgroundForAvatar(this AvatarType avatar)
		{
			BackgroundType bg = BackgroundType.Default;
			switch (avatar)
			{
				case AvatarType.GoblinKing:
					bg = BackgroundType.GoblinKing;
					break;
				case AvatarType.JungleKing:
					bg = BackgroundType.JungleKing;
					break;
				case AvatarType.LichKing:
					bg = BackgroundType.LichKing;
					break;
				case AvatarType.SausageKing:
					bg = BackgroundType.SausageKing;
					break;
				case AvatarType.DancingQueen:
					bg = BackgroundType.DancingQueen;
					break;
				case AvatarType.HomecomingKing:
					bg = BackgroundType.HomecomingKing;
					break;
				case AvatarType.QueenBee:
					bg = BackgroundType.QueenBee;
					break;
				case AvatarType.QueenOfHearts:
					bg = BackgroundType.QueenOfHearts;
					break;
				case AvatarType.QueenOfTheNile:
					bg = BackgroundType.QueenOfTheNile;
					break;
				case AvatarType.SeaQueen:
					bg = BackgroundType.SeaQueen;
					break;
				case AvatarType.SnowQueen:
					bg = BackgroundType.SnowQueen;
					break;
				case AvatarType.TheKing:
					bg = BackgroundType.TheKing;
					break;
				default:
					bg = BackgroundType.Default;
					break;
			}
			return bg;
		}

		/// <summary>
		/// Null maps to Default; otherwise the value is unwrapped and handed to the non-nullable
		/// overload above.
		/// </summary>
		public static BackgroundType GetBackgroundForAvatar(this AvatarType? avatar)
		{
			if (avatar == null)
			{
				return BackgroundType.Default;
			}
			return ((AvatarType)avatar).GetBackgroundForAvatar();
		}

		/// <summary>
		/// Covers thirteen avatars including GrayBlob; anything else throws.
		/// </summary>
		public static StringId ToStringId(this AvatarType avatar)
		{
			switch (avatar)
			{
				case AvatarType.GoblinKing:
					return StringId.GoblinKing;
				case AvatarType.LichKing:
					return StringId.LichKing;
				case AvatarType.JungleKing:
					return StringId.JungleKing;
				case AvatarType.SausageKing:
					return StringId.SausageKing;
				case AvatarType.QueenBee:
					return StringId.QueenBee;
				case AvatarType.QueenOfTheNile:
					return StringId.QueenOfTheNile;
				case AvatarType.SeaQueen:
					return StringId.SeaQueen;
				case AvatarType.SnowQueen:
					return StringId.SnowQueen;
				case AvatarType.DancingQueen:
					return StringId.DancingQueen;
				case AvatarType.HomecomingKing:
					return StringId.HomecomingKing;
				case AvatarType.QueenOfHearts:
					return StringId.QueenOfHearts;
				case AvatarType.TheKing:
					return StringId.TheKing;
				case AvatarType.GrayBlob:
					return StringId.GrayBlob;
				default:
					throw new ArgumentException("No StringId for AvatarType: " + avatar);
			}
		}

		/// <summary>
		/// Lists only the eight avatars granted by UnlockableSettings' schedule; GoblinKing,
		/// SausageKing, QueenOfTheNile, SeaQueen and GrayBlob throw here.
		/// </summary>
		public static StringId ToLockMessage(this AvatarType avatar)
		{
			switch (avatar)
			{
				case AvatarType.LichKing:
					return StringId.LichKingLocked;
				case AvatarType.JungleKing:
					return StringId.JungleKingLocked;
				case AvatarType.QueenBee:
					return StringId.QueenBeeLocked;
				case AvatarType.SnowQueen:
					return StringId.SnowQueenLocked;
				case AvatarType.DancingQueen:
					return StringId.DancingQueenLocked;
				case AvatarType.HomecomingKing:
					return StringId.HomecomingKingLocked;
				case AvatarType.QueenOfHearts:
					return StringId.QueenOfHeartsLocked;
				case AvatarType.TheKing:
					return StringId.TheKingLocked;
				default:
					throw new ArgumentException("No StringId for AvatarType: " + avatar);
			}
		}

		/// <summary>
		/// Covers the same thirteen avatars as ToStringId.
		/// </summary>
		public static SoundEffect ToSpeechSound(this AvatarType avatar)
		{
			switch (avatar)
			{
				case AvatarType.GoblinKing: return SoundEffect.GoblinKingSpeech;
				case AvatarType.LichKing: return SoundEffect.LichKingSpeech;
				case AvatarType.JungleKing: return SoundEffect.JungleKingSpeech;
				case AvatarType.SausageKing: return SoundEffect.SausageKingSpeech;
				case AvatarType.QueenBee: return SoundEffect.QueenBeeSpeech;
				case AvatarType.QueenOfTheNile: return SoundEffect.QueenOfTheNileSpeech;
				case AvatarType.SeaQueen: return SoundEffect.SeaQueenSpeech;
				case AvatarType.SnowQueen: return SoundEffect.SnowQueenSpeech;
				case AvatarType.DancingQueen: return SoundEffect.DancingQueenSpeech;
				case AvatarType.HomecomingKing: return SoundEffect.HomecomingKingSpeech;
				case AvatarType.QueenOfHearts: return SoundEffect.QueenOfHeartsSpeech;
				case AvatarType.TheKing: return SoundEffect.TheKingSpeech;
				case AvatarType.GrayBlob: return SoundEffect.GrayBlobSpeech;
				default: throw new ArgumentException("Cannot convert avatar type to speech");
			}
		}

		/// <summary>
		/// Some sound names differ from the avatar names: QueenOfTheNile uses NileQueenStinger,
		/// SnowQueen uses IceQueenStinger, and GrayBlob shares GoblinKingStinger.
		/// </summary>
		public static SoundEffect ToStinger(this AvatarType avatar)
		{
			switch (avatar)
			{
				case AvatarType.GoblinKing: return SoundEffect.GoblinKingStinger;
				case AvatarType.LichKing: return SoundEffect.LichKingStinger;
				case AvatarType.JungleKing: return SoundEffect.JungleKingStinger;
				case AvatarType.SausageKing: return SoundEffect.SausageKingStinger;
				case AvatarType.QueenBee: return SoundEffect.QueenBeeStinger;
				case AvatarType.QueenOfTheNile: return SoundEffect.NileQueenStinger;
				case AvatarType.SeaQueen: return SoundEffect.SeaQueenStinger;
				case AvatarType.SnowQueen: return SoundEffect.IceQueenStinger;
				case AvatarType.DancingQueen: return SoundEffect.DancingQueenStinger;
				case AvatarType.HomecomingKing: return SoundEffect.HomecomingKingStinger;
				case AvatarType.QueenOfHearts: return SoundEffect.QueenOfHeartsStinger;
				case AvatarType.TheKing: return SoundEffect.TheKingStinger;
				case AvatarType.GrayBlob: return SoundEffect.GoblinKingStinger;
				default: throw new ArgumentException("Cannot convert avatar type to speech");
			}
		}
	}
}
