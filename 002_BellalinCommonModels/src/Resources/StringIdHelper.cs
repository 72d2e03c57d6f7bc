/*
 * Maps game enum values and a CultureInfo to StringId keys for localized text. Each ToStringId
 * overload is a switch over one enum. The ModeType, SessionPrivacy and HelpState overloads return
 * StringId.Null for unmapped values, while the ConfigurationModifier and ScoreboardType overloads
 * throw ArgumentOutOfRangeException. TryGetStringId takes an untyped object, dispatches to the
 * ModeType or SessionPrivacy overload by runtime type, and treats StringId.Null as failure. The
 * culture overload never returns Null, because unknown languages fall back to English.
 */
using System;
using System.Globalization;
using Bellalin.Common.Models.Games.Modes;
using Bellalin.Common.Models.Sessions;
using Bellalin.Common.Models.Settings;
using Bellalin.Common.Models.Stats;
using Bellalin.Common.Models.Simulations;

namespace Bellalin.Common.Models.Resources
{
    public static class StringIdHelper
    {
        /// <summary>
        /// Returns false for null or for any type other than ModeType and SessionPrivacy. It also
        /// returns false when a value of those types has no mapping, because both overloads then
        /// return StringId.Null.
        /// </summary>
        public static bool TryGetStringId(object o, out StringId stringId)
        {
            stringId = StringId.Null;

            if (o is ModeType)
            {
                stringId = StringIdHelper.ToStringId((ModeType)o);
            }
            else if (o is SessionPrivacy)
            {
                stringId = StringIdHelper.ToStringId((SessionPrivacy)o);
            }

            return (StringId.Null != stringId);
        }

        /// <summary>
        /// Values outside the three listed privacies, such as an undefined integer cast to the
        /// enum, give StringId.Null.
        /// </summary>
        public static StringId ToStringId(SessionPrivacy privacy)
        {
            switch (privacy)
            {
                case SessionPrivacy.Public:
                    return StringId.SessionPrivacyPublic;

                case SessionPrivacy.FriendsOnly:
                    return StringId.SessionPrivacyFriendsOnly;

                case SessionPrivacy.Private:
                    return StringId.SessionPrivacyPrivate;
            }

            return StringId.Null;
        }

        public static StringId ToStringId(this ModeType modeType)
        {
            switch (modeType)
            {
                case ModeType.Freeplay:
                    // Freeplay and Elimination share one label, so the returned StringId cannot
                    // tell them apart.
                    return StringId.Battle;

                case ModeType.Elimination:
                    return StringId.Battle;

                case ModeType.PuzzleRace:
                    return StringId.PuzzleRace;

				case ModeType.TugOfWar:
					return StringId.TugOfWar;
			}

            // Other modes have no label and yield Null, which TryGetStringId reports as failure.
            return StringId.Null;
        }

        public static StringId ToStringId(this HelpState helpState)
        {
            switch (helpState)
            {
                case HelpState.HowToMove:
                    return StringId.HowToMove;

                case HelpState.HowToFire:
                    return StringId.HowToFire;

                case HelpState.HowToSnap:
                    return StringId.HowToSnap;

                case HelpState.HowToRaiseMarathonGlass:
                    return StringId.HowToRaiseMarathonGlass;

                case HelpState.MatchExactlyThree:
                    return StringId.MatchExactlyThreeBlocks;
            }

            // Help states without a text return Null instead of throwing, unlike the two overloads
            // below.
            return StringId.Null;
        }

        /// <summary>
        /// Unlike the ModeType and HelpState overloads, an unmapped modifier throws, so every new
        /// ConfigurationModifier member needs a case here before it can be displayed.
        /// </summary>
        public static StringId ToStringId(this ConfigurationModifier modifier)
        {
            switch (modifier)
            {
                case ConfigurationModifier.Wildcards:
                    return StringId.ConfigurationModifierWildcards;

                case ConfigurationModifier.ShotBlockers:
                    return StringId.ConfigurationModifierShotBlockers;

                case ConfigurationModifier.FloatingBlockers:
                    return StringId.ConfigurationModifierTogglingBlockers;

                case ConfigurationModifier.DoubleShot:
                    return StringId.ConfigurationModifierDoubleShot;

                case ConfigurationModifier.RepeatedColorLock:
                    return StringId.ConfigurationModifierRepeatedColorLock;

				case ConfigurationModifier.Sprouts:
					return StringId.ConfigurationModifierSprouts;

				case ConfigurationModifier.StaggeredBlockLock:
					return StringId.ConfigurationModifierStaggeredBlockLock;

				case ConfigurationModifier.ColumnFlip:
					return StringId.ConfigurationModifierColumnFlip;

				case ConfigurationModifier.SecondShotPassThrough:
					return StringId.ConfigurationModifierSecondShotPassThrough;

				case ConfigurationModifier.NoRepeatedColumns3:
					return StringId.ConfigurationModifierNoRepeatedColumns3;

				case ConfigurationModifier.RowShift:
					return StringId.ConfigurationModifierRowShift;

				default:
                    throw new ArgumentOutOfRangeException("No StringId for: " + modifier);
            }
        }

        /// <summary>
        /// Scoreboard types other than Friends, Me and Global throw ArgumentOutOfRangeException.
        /// </summary>
        public static StringId ToStringId(this ScoreboardType scoreboardType)
        {
            switch (scoreboardType)
            {
                case ScoreboardType.Friends:
                    return StringId.ScoreboardFriends;

                case ScoreboardType.Me:
                    return StringId.ScoreboardMe;

                case ScoreboardType.Global:
                    return StringId.ScoreboardGlobal;

                default:
                    throw new ArgumentOutOfRangeException("No StringId for: " + scoreboardType);
            }
        }

        /// <summary>
        /// Matches only the two-letter ISO language code, so regional variants share an option; for
        /// example, "pt-BR" and "pt-PT" both give Portuguese. A null culture throws
        /// NullReferenceException on the property access.
        /// </summary>
        public static StringId ToStringId(this CultureInfo culture)
        {
            switch (culture.TwoLetterISOLanguageName)
            {
                case "ar": return StringId.LanguageOptionArabic;
                case "cs": return StringId.LanguageOptionCzech;
                case "da": return StringId.LanguageOptionDanish;
                case "de": return StringId.LanguageOptionGerman;
                case "en": return StringId.LanguageOptionEnglish;
                case "es": return StringId.LanguageOptionSpanish;
                case "fi": return StringId.LanguageOptionFinnish;
                case "fr": return StringId.LanguageOptionFrench;
                case "hu": return StringId.LanguageOptionHungarian;
                case "it": return StringId.LanguageOptionItalian;
                case "ja": return StringId.LanguageOptionJapanese;
                case "ko": return StringId.LanguageOptionKorean;
                case "nl": return StringId.LanguageOptionDutch;
                // Nynorsk ("nn") falls through to the Bokmål case, so both give one Norwegian
                // option.
                case "nn":
                case "nb": return StringId.LanguageOptionNorwegian;
                case "pl": return StringId.LanguageOptionPolish;
                case "pt": return StringId.LanguageOptionPortuguese;
                case "ro": return StringId.LanguageOptionRomanian;
                case "ru": return StringId.LanguageOptionRussian;
                case "sv": return StringId.LanguageOptionSwedish;
                case "th": return StringId.LanguageOptionThai;
                case "tr": return StringId.LanguageOptionTurkish;
                case "uk": return StringId.LanguageOptionUkranian;
                // Only the full culture name decides the Chinese script. "zh-HK", "zh-TW", "zh-CHT"
                // and any "zh-Hant" culture give Traditional; every other Chinese culture, including
                // neutral "zh", falls back to Simplified.
                case "zh":
                    if (culture.Name.StartsWith("zh-Hant", StringComparison.OrdinalIgnoreCase))
                    {
                        return StringId.LanguageOptionTraditionalChinese;
                    }
                    // This switch compares names case-sensitively, unlike the ignore-case prefix
                    // test above.
                    switch (culture.Name)
                    {
                        // Gives the same result as the fallback after the switch.
                        case "zh-CH": return StringId.LanguageOptionSimplifiedChinese;
                        case "zh-HK": return StringId.LanguageOptionTraditionalChinese;
                        case "zh-TW": return StringId.LanguageOptionTraditionalChinese;
                        case "zh-CHT": return StringId.LanguageOptionTraditionalChinese;
                    }
                    return StringId.LanguageOptionSimplifiedChinese;
            }

            // Every language not listed, including the invariant culture's "iv", falls back to
            // English rather than Null.
            return StringId.LanguageOptionEnglish;
        }
    }
}
