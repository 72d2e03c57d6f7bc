/*
 * Builds one complete, hard-coded game configuration in its constructor and exposes it through
 * mostly read-only properties: five AI difficulty profiles, avatar lists, timing values for ship,
 * blocks, board, shock waves, audio and simulation, and a table of per-mode match settings indexed
 * by ModeType cast to int. Construction order matters: GameServiceSettings is resolved before
 * AudioSettings reads from it, and CreateMatchModeSettings fills MatchModesAvailable before the
 * starting mode is taken from it. The MatchModeSettings property turns the stored mode into the
 * active one, swapping in a level entry or the story-race entry when a puzzle world is selected.
 * DisableLockedModifiers and the two expo methods then adjust this built state.
 */
using System;
using System.Globalization;

using Bellalin.Common.Models.BoardPieces;
using Bellalin.Common.Models.Games.Modes;
using Bellalin.Common.Models.Games.Modes.Puzzle;
using Bellalin.Common.Models.Matches;
using Bellalin.Common.Models.Matches.Targeters;
using Bellalin.Common.Models.Persistence;
using Bellalin.Common.Models.Players;
using Bellalin.Common.Models.PuzzleMode;
using Bellalin.Common.Models.PuzzleMode.Worlds;
using Bellalin.Common.Models.Reports;
using Bellalin.Common.Models.Resources;
using Bellalin.Common.Models.Simulations;
using Bellalin.Common.Models.Stats;

namespace Bellalin.Common.Models.Settings
{
    /// <summary>
    /// Implements ISettings by holding references to settings objects created in its own
    /// constructor. Most properties have private setters, so only code in this class can replace
    /// them. The objects they point to remain mutable, though: SetToExpoMode writes
    /// AttractSettings.StartTime and a PuzzleRace option index in place. PuzzleSettings,
    /// RoundSettings and DefaultMultiPlayerMode have public setters, so outside code can swap them
    /// at any time, and the MatchModeSettings getter reads PuzzleSettings on every call.
    /// </summary>
    public class Settings : ISettings
    {
        #region Properties
        /// <summary>
        /// Created once in the constructor from three positional floats. SetToExpoMode later
        /// changes StartTime on this same instance rather than building a new one, so any code
        /// holding this reference sees that change.
        /// </summary>
        public AttractSettings AttractSettings { get; private set; }
        /// <summary>
        /// Created after GameServiceSettings because one of its arguments is read from that object.
        /// If the two constructor steps were swapped, AudioSettings would dereference a property
        /// that is still null.
        /// </summary>
        public AudioSettings AudioSettings { get; private set; }

        /// <summary>
        /// Holds two unlock values passed by name in the constructor. The second is a float sum and
        /// the first an integer; the constructor comment shows the worked value.
        /// </summary>
        public LocalPlayerSettings LocalPlayerSettings { get; private set; }
        /// <summary>
        /// Indexed by casting AIDifficultyLevel to int. The array has seven slots, but the
        /// constructor fills only the slots for the five named levels. Any other index returns the
        /// array default, null, so code that reads by index must use one of those five levels.
        /// </summary>
        public AISettings[] AISettings { get; private set; }

        /// <summary>
        /// The avatar values in a fixed order. Code that enumerates or indexes this array sees
        /// exactly this order, so moving an entry changes the position of every avatar after it.
        /// </summary>
        public AvatarType[] AvatarsAvailable { get; private set; }

		/// <summary>
		/// Twelve integers, each of 0 through 11 exactly once, matching the twelve entries of
		/// AvatarsAvailable in length. Nothing in this class derives either array from the other,
		/// so a change to one is not carried over to the other.
		/// </summary>
		public int[] AvatarsAvailableInts { get; private set; }

		/// <summary>
		/// Scroll, slide and settle timings, passed by name in the constructor. minScrollSpeed 0.4
		/// stays below maxScrollSpeed 0.5 there; a change that reversed them would break that
		/// ordering.
		/// </summary>
		public ShipSettings ShipSettings { get; private set; }

        /// <summary>
        /// Turn and blast timings built once in the constructor. No method in this class replaces
        /// this object later.
        /// </summary>
        public BlockSettings BlockSettings { get; private set; }

        /// <summary>
        /// Built from a single positional float. The meaning of that value depends only on the
        /// first parameter of MissileSettings.
        /// </summary>
        public MissileSettings MissileSettings { get; private set; }
        
        /// <summary>
        /// Built from six unnamed floats, so each value's meaning comes only from the order of the
        /// BoardSettings parameters.
        /// </summary>
        public BoardSettings BoardSettings { get; private set; }

        /// <summary>
        /// Grid and speed parameters for shock waves. The constructor builds this after
        /// GameServiceSettings, although none of its arguments are read from that object.
        /// </summary>
        public ShockWaveSettings ShockWaveSettings { get; private set; }

        /// <summary>
        /// Only the number of block sets is configured here, through a single named argument.
        /// </summary>
        public BoardPieceFactorySettings BoardPieceFactorySettings { get; private set; }

        /// <summary>
        /// Never null once the constructor has run. A null argument is replaced with the object
        /// from GetNullGameServiceSettings, so AudioSettings, SetToExpoMode and
        /// SetToSinglePlayerExpoMode dereference it without checking.
        /// </summary>
        public GameServiceSettings GameServiceSettings { get; private set; }

        /// <summary>
        /// Three durations passed by name. The round duration is written as a product that the
        /// compiler folds to a single constant.
        /// </summary>
        public ConfiguringSettings ConfiguringSettings { get; private set; }

        /// <summary>
        /// Referee and dynamic-tension values that sit outside every MatchModeSettings entry. They
        /// are therefore shared by all modes rather than tuned per mode.
        /// </summary>
        public MatchSettings MatchSettings { get; private set; }

        /// <summary>
        /// Modes offered for single play. DisableLockedModifiers never visits this list, so
        /// single-player entries keep whatever modifier state CreateMatchModeSettings gave them.
        /// </summary>
        public ModeType[] SinglePlayerModes { get; private set; }

        /// <summary>
        /// The list DisableLockedModifiers walks. Every value here must index a non-null entry of
        /// MatchModesAvailable, or that loop throws when it reads MatchLimitSetting.
        /// </summary>
        public ModeType[] MultiPlayerModes { get; private set; }

        /// <summary>
        /// Holds the same four modes as MultiPlayerModes but as its own array instance, so editing
        /// either list leaves the other as it was.
        /// </summary>
        public ModeType[] OnlineMultiPlayerModes { get; private set; }

        /// <summary>
        /// The constructor never assigns this, so it holds ModeType's zero value until a caller
        /// sets it through the public setter.
        /// </summary>
        public ModeType DefaultMultiPlayerMode { get; set; }

        /// <summary>
        /// Eleven slots indexed by casting ModeType to int. CreateMatchModeSettings replaces the
        /// whole array each time it runs. A reference taken from the old array then still points at
        /// the old entries, not the new ones.
        /// </summary>
        public MatchModeSettings[] MatchModesAvailable { get; private set; }

        /// <summary>
        /// Reads through the MatchModeSettings property rather than the backing field. For a story
        /// mode with a selected puzzle world, it therefore returns the player settings of the level
        /// entry or story-race entry, not those of the stored mode.
        /// </summary>
        public MatchPlayerSettings MatchPlayerSettings
        {
            // Each read runs the full MatchModeSettings getter, including its step that assigns
            // CurrentWorld on a puzzle avatar selector.
            get { return MatchModeSettings.MatchPlayerSettings; }
        }

        /// <summary>
        /// Built from the single positional float 3.
        /// </summary>
        public NotificationSettings NotificationSettings { get; private set; }

        /// <summary>
        /// Replaced by every call to CreateMatchModeSettings, which drops any world or level
        /// selected on the previous instance. The MatchModeSettings getter reads SelectedWorld and
        /// SelectedLevelIndex from whichever instance is held here at the moment of the call.
        /// </summary>
        public PuzzleSettings PuzzleSettings { get; set; }

        /// <summary>
        /// Starts as a default-constructed RoundSettings. The public setter lets callers swap it
        /// later.
        /// </summary>
        public RoundSettings RoundSettings { get; set; }

        /// <summary>
        /// Simulation timings. The constructor shows one value derived by division and a final
        /// argument passed by position after the named ones.
        /// </summary>
        public SimulationSettings SimulationSettings { get; private set; }

        /// <summary>
        /// Twenty-seven positional flags. The constructor sets the default set, and each expo
        /// method replaces the whole object with a new set rather than editing single flags.
        /// </summary>
        public ExpoSettings ExpoSettings { get; private set; }

        /// <summary>
        /// Copied from Constants.SupportedCultures as the last step of the constructor.
        /// </summary>
        public CultureInfo[] SupportedCultures { get; private set; }

        /// <summary>
        /// The mode chosen by the last call to the setter, or the Elimination entry right after
        /// construction. CreateMatchModeSettings does not reassign it. After a rebuild it still
        /// refers to an entry of the previous MatchModesAvailable array until the setter runs
        /// again.
        /// </summary>
        private MatchModeSettings matchModeSettings;
        /// <summary>
        /// The active match mode. The setter stores its value unchanged. The getter returns that
        /// stored entry except in the story-mode case, where it returns a different object. So
        /// reading this property straight after a set need not give back the object that was set.
        /// </summary>
        public MatchModeSettings MatchModeSettings
        {
            get
            {
                // The conditions short-circuit from left to right. The mode check runs first and
                // dereferences the backing field, so a null stored mode throws here. The two null
                // checks then guard the PuzzleSettings and SelectedWorld reads below; if either is
                // null, the stored entry is returned unchanged.
                if (matchModeSettings.ModeType.IsStoryMode()
                    && PuzzleSettings != null
                    && PuzzleSettings.SelectedWorld != null)
                {
	                // SelectedLevelIndex 99 is handled apart from the others: instead of indexing
	                // the world's level list, the getter returns the shared StoryModePuzzleRace
	                // entry from MatchModesAvailable. For example, index 3 gives
	                // SelectedWorld.LevelSpecificMatchModeSettings[3], while 99 gives
	                // MatchModesAvailable[(int)ModeType.StoryModePuzzleRace], whatever the world's
	                // list holds.
	                MatchModeSettings selectedMatchModeSettings = PuzzleSettings.SelectedLevelIndex != 99 ? 
		                PuzzleSettings.SelectedWorld.LevelSpecificMatchModeSettings[PuzzleSettings.SelectedLevelIndex] : 
		                MatchModesAvailable[(int)ModeType.StoryModePuzzleRace];

                    // Only a selector that is a PuzzleAvatarSelector is updated. Among the
                    // MatchModeSettings built in CreateMatchModeSettings, StoryModePuzzleRace is
                    // the only one given such a selector. The update runs on every read, so the
                    // selector reflects the world selected at the latest get, not at the time the
                    // mode was set.
                    if (selectedMatchModeSettings.AvatarSelector is PuzzleAvatarSelector puzzleAvatarSelector)
                        puzzleAvatarSelector.CurrentWorld = PuzzleSettings.SelectedWorld;

                    // The resolved entry is returned without being stored. The backing field keeps
                    // the story-mode entry, so the next read resolves again against whatever level
                    // or world is selected then.
                    return selectedMatchModeSettings;
                }
                else
                {
                    // Modes for which IsStoryMode is false, and story modes with no PuzzleSettings
                    // or no selected world, return the stored entry as it is.
                    return matchModeSettings;
                }
            }
            // Stores any value, including null, with no check. The story-mode resolution happens
            // later, on each read.
            set
            {
                // A null stored here makes the next get throw at the ModeType check, because that
                // check dereferences the field before anything else.
                matchModeSettings = value;
            }
        }
        #endregion

        #region Constructors
        /// <summary>
        /// Chains to the main constructor with null. GameServiceSettings therefore falls back to
        /// the object returned by GetNullGameServiceSettings.
        /// </summary>
        public Settings() : this(null) { }
        /// <summary>
        /// Builds every setting in one fixed sequence. GameServiceSettings must be assigned before
        /// AudioSettings reads AllowRemotePlayerVoice. CreateMatchModeSettings must run before
        /// matchModeSettings is taken from MatchModesAvailable. The two multiplayer lists must hold
        /// only modes that CreateMatchModeSettings filled, because DisableLockedModifiers relies on
        /// that.
        /// </summary>
        public Settings(GameServiceSettings gameServiceSettings)
        {
            // Three positional floats. SetToExpoMode later overwrites StartTime on this object
            // with 15.
            AttractSettings = new AttractSettings(30f, 20f, 5f);

            // Seven slots are allocated, but only five are filled below: Beginner, Easy, Medium,
            // Hard and Nightmare, each stored at the index of its AIDifficultyLevel value.
            AISettings = new AISettings[7];
	        // Beginner profile. Each scalar is the largest of the five levels or tied for it, and
	        // all three booleans are false. All nineteen tables, each three rows of twelve floats,
	        // hold only 1. The tables and the last two arguments follow named arguments by
	        // position. C# accepts that only while every named argument sits in its declared
	        // position, so reordering the named ones stops the call compiling.
	        AISettings[(int) AIDifficultyLevel.Beginner] = new AISettings(
		        scoringBoundaryMultiplier: 1.5F,
		        generalAbilityMultiplierMax: 0.8f,
		        generalAbilityMultiplierMin: 0.65f,
		        patternAttentionMultiplier: 0.95f,
		        columnPatienceMultiplier: 0.75f,
		        twoRowThreshold: 0.5f,
		        threeRowThreshold: 0.2f,
		        rowPatience: 0.5f,
		        dynamicTickGrowth: 0.25f,
		        twoRowDynamicPatienceGrowth: 0.5f,
		        threeRowDynamicPatienceGrowth: 0.35f,
		        patternCountBackoff: 0.2f,
				cascadingPuzzleThemeIsCovered: false,
		        rampAIAbilityInSession: false,
		        limitEarlyPicsToFloatAmountOfValidMatches: false,
		        new[]
		        {
			        new[] {1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f},
			        new[] {1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f},
			        new[] {1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f}
		        },
		        new[]
		        {
			        new[] {1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f},
			        new[] {1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f},
			        new[] {1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f}
		        },
		        new[]
		        {
			        new[] {1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f},
			        new[] {1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f},
			        new[] {1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f}
		        },
		        new[]
		        {
			        new[] {1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f},
			        new[] {1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f},
			        new[] {1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f}
		        },
		        new[]
		        {
			        new[] {1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f},
			        new[] {1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f},
			        new[] {1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f}
		        },
		        new[]
		        {
			        new[] {1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f},
			        new[] {1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f},
			        new[] {1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f}
		        },
		        new[]
		        {
			        new[] {1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f},
			        new[] {1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f},
			        new[] {1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f}
		        },
		        new[]
		        {
			        new[] {1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f},
			        new[] {1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f},
			        new[] {1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f}
		        },
		        new[]
		        {
			        new[] {1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f},
			        new[] {1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f},
			        new[] {1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f}
		        },
		        new[]
		        {
			        new[] {1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f},
			        new[] {1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f},
			        new[] {1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f}
		        },
		        new[]
		        {
			        new[] {1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f},
			        new[] {1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f},
			        new[] {1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f}
		        },
		        new[]
		        {
			        new[] {1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f},
			        new[] {1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f},
			        new[] {1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f}
		        },
		        new[]
		        {
			        new[] {1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f},
			        new[] {1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f},
			        new[] {1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f}
		        },
		        new[]
		        {
			        new[] {1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f},
			        new[] {1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f},
			        new[] {1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f}
		        },
		        new[]
		        {
			        new[] {1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f},
			        new[] {1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f},
			        new[] {1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f}
		        },
		        new[]
		        {
			        new[] {1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f},
			        new[] {1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f},
			        new[] {1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f}
		        },
		        new[]
		        {
			        new[] {1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f},
			        new[] {1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f},
			        new[] {1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f}
		        },
		        new[]
		        {
			        new[] {1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f},
			        new[] {1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f},
			        new[] {1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f}
		        },
		        new[]
		        {
			        new[] {1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f},
			        new[] {1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f},
			        new[] {1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f}
		        },
				0,
				"RobotBeginner");
	        // Easy profile. The scalars shrink from Beginner's, for example
	        // generalAbilityMultiplierMax 0.8 to 0.6 and rowPatience 0.5 to 0.425, and
	        // limitEarlyPicsToFloatAmountOfValidMatches becomes true. The tables now leave 1: the
	        // first table's first value is 1.991652 and the second table's second value is
	        // 0.5390067. The trailing float goes from Beginner's 0 to 0.05, and each harder level
	        // adds another 0.05.
	        AISettings[(int) AIDifficultyLevel.Easy] = new AISettings(
		        scoringBoundaryMultiplier: 1f,
		        generalAbilityMultiplierMax: 0.6f,
		        generalAbilityMultiplierMin: 0.35f,
		        patternAttentionMultiplier: 0.65f,
		        columnPatienceMultiplier: 0.45f,
		        twoRowThreshold: 0.333f,
		        threeRowThreshold: 0.125f,
		        rowPatience: 0.425f,
		        dynamicTickGrowth: 0.15f,
		        twoRowDynamicPatienceGrowth: 0.35f,
		        threeRowDynamicPatienceGrowth: 0.3f,
		        patternCountBackoff: 0.2f,
				cascadingPuzzleThemeIsCovered: false,
				rampAIAbilityInSession: false,
		        limitEarlyPicsToFloatAmountOfValidMatches: true,
		        new[]
		        {
			        new[] {1.991652f, 4.032356f, 1.942174f, 1f, 1f, 1.983783f, 0.6391197f, 1f, 2.098799f, 1f, 0.8837216f, 1.576987f},
			        new[] {2.02341f, 1.990658f, 2.004185f, 1f, 1f, 1.958593f, 1.759792f, 1f, 2.062352f, 1f, 1f, 1.995367f},
			        new[] {2.218226f, 1.979571f, 2.105634f, 1f, 1f, 2.189805f, 2.036029f, 1.919741f, 2.259848f, 1f, 1f, 2.121317f}
		        },
		        new[]
		        {
			        new[] {1f, 0.5390067f, 0.9276062f, 1f, 1f, 0.6319305f, 1f, 0.7549098f, 0.5660138f, 0.552429f, 2.249192f, 0.6791579f},
			        new[] {1f, 1f, 1f, 1f, 1f, 1f, 0.8132128f, 2.147235f, 0.9511489f, 1f, 1f, 0.775669f},
			        new[] {1f, 0.5830495f, 0.7603953f, 1f, 0.5373937f, 0.6639828f, 0.871281f, 1f, 1f, 0.6468572f, 1.739803f, 0.9379796f}
		        },
		        new[]
		        {
			        new[] {1f, 2.965212f, 0.892239f, 1f, 1f, 0.7451433f, 1f, 1f, 1f, 1f, 0.4584599f, 0.984027f},
			        new[] {1f, 1f, 1.810298f, 1.519658f, 1f, 0.5842968f, 1f, 1f, 1f, 1f, 2.250379f, 1f},
			        new[] {1f, 1f, 1f, 1f, 1f, 1.398614f, 1f, 1f, 1f, 1f, 1f, 1f}
		        },
		        new[]
		        {
			        new[] {2.040973f, 1.935463f, 1.974296f, 1f, 1f, 2.027065f, 4.368456f, 1.945278f, 2.053676f, 0.9443061f, 2.266718f, 1.890334f},
			        new[] {1.960629f, 2.074327f, 2.031962f, 1f, 1.912423f, 1.973592f, 1.807756f, 2.23963f, 1.736465f, 1.820295f, 2.187815f, 2.033107f},
			        new[] {1.944895f, 1.949714f, 1.945965f, 1f, 2.067199f, 1.931037f, 2.083769f, 1.84819f, 1.654475f, 2.103776f, 1f, 1.888577f}
		        },
		        new[]
		        {
			        new[] {1f, 2.103034f, 2.14281f, 1f, 1.690064f, 2.044104f, 2.274325f, 1f, 2.37285f, 1f, 1f, 1f},
			        new[] {1f, 1f, 1f, 1.082682f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f},
			        new[] {1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f}
		        },
		        new[]
		        {
			        new[] {1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f},
			        new[] {1f, 2.909528f, 1.761394f, 1f, 2.224982f, 2.275685f, 2.210693f, 2.735085f, 1f, 1.626192f, 1f, 1f},
			        new[] {1f, 2.641355f, 1.5245f, 1f, 3.948003f, 2.264882f, 2.049309f, 1f, 1.609427f, 2.337871f, 1f, 1f}
		        },
		        new[]
		        {
			        new[] {1f, 0.5767928f, 0.7514592f, 1f, 1f, 1f, 0.9679981f, 0.6461479f, 0.4633004f, 1f, 1f, 3.072754f},
			        new[] {1f, 0.7933343f, 0.9938818f, 1f, 1f, 0.9822913f, 1.090993f, 0.8917572f, 1f, 1f, 1f, 1f},
			        new[] {1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f}
		        },
		        new[]
		        {
			        new[] {1f, 2.23294f, 2.22791f, 1f, 2.402286f, 2.121248f, 0.7035866f, 1f, 2.15979f, 2.313529f, 1.737429f, 2.145851f},
			        new[] {1f, 1.966246f, 2.180349f, 1f, 2.944517f, 2.217608f, 2.120298f, 1f, 1.829359f, 2.323904f, 1f, 2.04326f},
			        new[] {1f, 1.978418f, 2.092905f, 1f, 2.002736f, 2.130658f, 1.976039f, 1f, 1.948035f, 2.218829f, 2.155752f, 2.262707f}
		        },
		        new[]
		        {
			        new[] {0.5811445f, 0.6456276f, 0.6197014f, 1f, 1f, 1f, 1f, 0.7478799f, 1f, 1f, 0.9803847f, 0.9893332f},
			        new[] {0.6603449f, 0.6375893f, 0.6506703f, 1f, 1f, 1f, 1f, 0.9097546f, 1f, 1f, 0.5602536f, 1f},
			        new[] {0.6160814f, 0.683114f, 0.6139463f, 1f, 0.5059742f, 1f, 1f, 0.8544286f, 1f, 1f, 1f, 1f}
		        },
		        new[]
		        {
			        new[] {1f, 1.882766f, 2.042362f, 1f, 2.555584f, 1.866297f, 1.977619f, 0.6372198f, 2.008018f, 1.965083f, 1f, 2.046566f},
			        new[] {1f, 1f, 1f, 1f, 0.7891188f, 1f, 1f, 1.261264f, 1f, 1f, 1f, 1f},
			        new[] {1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1.302372f}
		        },
		        new[]
		        {
			        new[] {0.6051136f, 1f, 1f, 1f, 1f, 1f, 4.014191f, 2.010635f, 1f, 1f, 1f, 2.231743f},
			        new[] {1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f},
			        new[] {1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f}
		        },
		        new[]
		        {
			        new[] {1f, 1f, 1f, 0.4427228f, 1f, 0.8101218f, 1f, 1f, 1f, 1f, 1f, 1f},
			        new[] {1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f},
			        new[] {1f, 0.8523011f, 0.9733506f, 1f, 1f, 0.9858472f, 0.9278132f, 0.8968667f, 1f, 1f, 1f, 0.9535435f}
		        },
		        new[]
		        {
			        new[] {1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f},
			        new[] {1f, 1f, 0.4102569f, 1f, 1f, 1f, 1f, 1f, 1f, 0.9735528f, 1f, 0.4935494f},
			        new[] {1f, 0.7680449f, 0.952922f, 1f, 1f, 1f, 1f, 1f, 1f, 0.99427f, 1f, 0.735403f}
		        },
		        new[]
		        {
			        new[] {1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 0.9942741f},
			        new[] {1f, 0.5767679f, 1f, 1f, 3.005855f, 1f, 1f, 1f, 1f, 0.9813101f, 1f, 1f},
			        new[] {1f, 0.6502088f, 0.9366736f, 1f, 1f, 1f, 1f, 1f, 1f, 0.898439f, 1f, 0.5362614f}
		        },
		        new[]
		        {
			        new[] {1f, 0.4830212f, 0.9813064f, 1f, 3.595447f, 0.5927522f, 1f, 2.121096f, 1f, 1f, 1f, 0.7538369f},
			        new[] {1f, 0.5890065f, 0.5819086f, 1f, 1f, 0.9765285f, 1f, 1f, 1f, 1f, 1f, 0.5115257f},
			        new[] {1f, 0.8271389f, 0.7123308f, 1f, 1f, 0.7224174f, 1f, 1f, 1f, 0.9714266f, 1f, 0.581514f}
		        },
		        new[]
		        {
			        new[] {1f, 2.402646f, 1.688107f, 1f, 1f, 1.71741f, 1f, 2.109604f, 1.810921f, 0.9773431f, 1f, 1.460213f},
			        new[] {1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f},
			        new[] {1f, 1f, 1f, 1f, 1f, 2.56607f, 1f, 1f, 1f, 1f, 1f, 1f}
		        },
		        new[]
		        {
			        new[] {1.919137f, 1.898152f, 1.697252f, 1f, 1.990172f, 1.880099f, 0.7802098f, 1.801848f, 1.865388f, 1.631609f, 2.966886f, 2.004248f},
			        new[] {1.835861f, 1.938784f, 1.765577f, 1f, 2.606633f, 1.591485f, 1.85191f, 1.903079f, 1.840324f, 1.637237f, 1.966376f, 1.832121f},
			        new[] {1.851374f, 1.809438f, 1.745575f, 1f, 2.129024f, 1.716478f, 1.721282f, 1.90793f, 1.760363f, 1.678882f, 2.768033f, 1.950606f}
		        },
		        new[]
		        {
			        new[] {1.611913f, 1.635702f, 1.511817f, 1f, 1.565381f, 1.569932f, 0.7787766f, 1.503525f, 1.611906f, 1.337474f, 1.668917f, 1.360806f},
			        new[] {1.430143f, 1.576283f, 1.581374f, 1f, 1.722725f, 1.561892f, 1.591289f, 1.388393f, 1.408724f, 1.49142f, 1.558294f, 1.375741f},
			        new[] {1.733847f, 1.588498f, 1.502205f, 1f, 1.614078f, 1.59148f, 1.616651f, 1.383378f, 1.448801f, 1.347404f, 1.714767f, 1.334392f}
		        },
		        new[]
		        {
			        new[] {1f, 1f, 0.6946558f, 1f, 2.112413f, 1.587316f, 1f, 1.711967f, 1f, 0.7740393f, 1f, 1f},
			        new[] {1f, 0.7023314f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 0.9838802f, 0.4087112f, 1f},
			        new[] {1f, 1f, 0.9683902f, 1f, 1f, 0.9734834f, 1f, 1f, 1f, 1f, 1f, 1f}
		        },
		        0.05f,
		        "RobotEasy");
	        // Medium profile. generalAbilityMultiplierMax falls to 0.265, twoRowThreshold to
	        // 0.125, and cascadingPuzzleThemeIsCovered becomes true. Table entries that differ
	        // from 1 move further from it than Easy's: the first table's first value goes from
	        // 1.991652 to 3.416942, and the second table's 0.5390067 drops to 0.276262. Entries
	        // that equal 1 at Easy mostly stay 1 here. The trailing float is 0.1.
	        AISettings[(int) AIDifficultyLevel.Medium] = new AISettings(
		        scoringBoundaryMultiplier: 0.9f,
		        generalAbilityMultiplierMax: 0.265f,
		        generalAbilityMultiplierMin: 0.135f,
		        patternAttentionMultiplier: 0.4f,
		        columnPatienceMultiplier: 0.333f,
		        twoRowThreshold: 0.125f,
		        threeRowThreshold: 0.075f,
		        rowPatience: 0.25f,
		        dynamicTickGrowth: 0.05f,
		        twoRowDynamicPatienceGrowth: 0.2f,
		        threeRowDynamicPatienceGrowth: 0.25f,
		        patternCountBackoff: 0.2f,
				cascadingPuzzleThemeIsCovered: true,
				rampAIAbilityInSession: false,
		        limitEarlyPicsToFloatAmountOfValidMatches: true,
		        new[]
		        {
			        new[] {3.416942f, 4.197112f, 2.981906f, 1f, 1f, 3.761786f, 0.3760079f, 1f, 3.163044f, 1f, 0.7843559f, 2.089328f},
			        new[] {3.086483f, 3.306933f, 3.627723f, 1f, 1f, 3.089929f, 3.584994f, 1f, 3.285012f, 1f, 1f, 4.039813f},
			        new[] {4.035053f, 3.689206f, 3.959176f, 1f, 1f, 4.003372f, 3.966435f, 3.405601f, 3.363847f, 1f, 1f, 3.4937f}
		        },
		        new[]
		        {
			        new[] {1f, 0.276262f, 0.8959697f, 1f, 1f, 0.3115136f, 1f, 0.3177838f, 0.2692953f, 0.2900544f, 2.940283f, 0.3052998f},
			        new[] {1f, 1f, 1f, 1f, 1f, 1f, 0.6656132f, 3.552561f, 0.9241133f, 1f, 1f, 0.7363724f},
			        new[] {1f, 0.3545693f, 0.5827148f, 1f, 0.2336278f, 0.4426586f, 0.8672137f, 1f, 1f, 0.3173828f, 2.360014f, 0.9160716f}
		        },
		        new[]
		        {
			        new[] {1f, 3.622367f, 0.7545657f, 1f, 1f, 0.7336114f, 1f, 1f, 1f, 1f, 0.1840689f, 0.9670335f},
			        new[] {1f, 1f, 3.555502f, 1.749762f, 1f, 0.2964424f, 1f, 1f, 1f, 1f, 3.565413f, 1f},
			        new[] {1f, 1f, 1f, 1f, 1f, 3.149368f, 1f, 1f, 1f, 1f, 1f, 1f}
		        },
		        new[]
		        {
			        new[] {3.517344f, 3.273741f, 3.307052f, 1f, 1f, 3.630511f, 4.437299f, 3.479908f, 3.31563f, 0.8079287f, 5.380009f, 3.304132f},
			        new[] {3.426851f, 3.657197f, 3.428213f, 1f, 2.994069f, 3.305424f, 2.539363f, 3.872724f, 3.451848f, 3.799235f, 4.000961f, 3.694746f},
			        new[] {3.311871f, 3.448438f, 3.287307f, 1f, 3.91137f, 3.163939f, 3.67162f, 4.100173f, 4.162616f, 3.657334f, 1f, 3.258967f}
		        },
		        new[]
		        {
			        new[] {1f, 3.69428f, 3.354258f, 1f, 3.492369f, 4.002719f, 4.128661f, 1f, 4.71948f, 1f, 1f, 1f},
			        new[] {1f, 1f, 1f, 1.165364f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f},
			        new[] {1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f}
		        },
		        new[]
		        {
			        new[] {1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f},
			        new[] {1f, 4.781265f, 3.427297f, 1f, 4.378091f, 3.173816f, 3.155315f, 3.125686f, 1f, 2.010343f, 1f, 1f},
			        new[] {1f, 4.050898f, 2.204955f, 1f, 6.085781f, 3.855658f, 4.081236f, 1f, 3.119295f, 3.332987f, 1f, 1f}
		        },
		        new[]
		        {
			        new[] {1f, 0.2721863f, 0.3541525f, 1f, 1f, 1f, 0.9435486f, 0.3524918f, 0.2824311f, 1f, 1f, 3.294854f},
			        new[] {1f, 0.5308232f, 0.9877637f, 1f, 1f, 0.965191f, 1.181983f, 0.7298068f, 1f, 1f, 1f, 1f},
			        new[] {1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f}
		        },
		        new[]
		        {
			        new[] {1f, 4.006339f, 3.874459f, 1f, 4.325013f, 4.022342f, 0.1847337f, 1f, 3.46323f, 4.071023f, 3.132615f, 3.847504f},
			        new[] {1f, 3.655288f, 3.922768f, 1f, 4.750787f, 4.172502f, 3.110009f, 1f, 4.433143f, 3.842581f, 1f, 3.626831f},
			        new[] {1f, 3.502513f, 3.742331f, 1f, 3.804495f, 4.275656f, 3.654277f, 1f, 4.184475f, 4.024096f, 2.616736f, 4.636997f}
		        },
		        new[]
		        {
			        new[] {0.2856608f, 0.3364053f, 0.3593328f, 1f, 1f, 1f, 1f, 0.3461276f, 1f, 1f, 0.7824623f, 0.9786732f},
			        new[] {0.3424921f, 0.3357853f, 0.3889419f, 1f, 1f, 1f, 1f, 0.661552f, 1f, 1f, 0.3413597f, 1f},
			        new[] {0.3207842f, 0.3641323f, 0.3596435f, 1f, 0.4075524f, 1f, 1f, 0.8386384f, 1f, 1f, 1f, 1f}
		        },
		        new[]
		        {
			        new[] {1f, 3.808319f, 3.516165f, 1f, 3.552685f, 2.591657f, 3.607095f, 0.2997213f, 2.952975f, 3.494352f, 1f, 3.630732f},
			        new[] {1f, 1f, 1f, 1f, 0.7674805f, 1f, 1f, 1.42951f, 1f, 1f, 1f, 1f},
			        new[] {1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1.567931f}
		        },
		        new[]
		        {
			        new[] {0.2654842f, 1f, 1f, 1f, 1f, 1f, 4.326327f, 3.506352f, 1f, 1f, 1f, 2.724559f},
			        new[] {1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f},
			        new[] {1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f}
		        },
		        new[]
		        {
			        new[] {1f, 1f, 1f, 0.4202809f, 1f, 0.7999862f, 1f, 1f, 1f, 1f, 1f, 1f},
			        new[] {1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f},
			        new[] {1f, 0.6909176f, 0.9210656f, 1f, 1f, 0.9718894f, 0.9175788f, 0.8781456f, 1f, 1f, 1f, 0.9327767f}
		        },
		        new[]
		        {
			        new[] {1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f},
			        new[] {1f, 1f, 0.2309858f, 1f, 1f, 1f, 1f, 1f, 1f, 0.8289494f, 1f, 0.186703f},
			        new[] {1f, 0.3917399f, 0.9220775f, 1f, 1f, 1f, 1f, 1f, 1f, 0.98854f, 1f, 0.3251754f}
		        },
		        new[]
		        {
			        new[] {1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 0.9885418f},
			        new[] {1f, 0.3186442f, 1f, 1f, 3.219199f, 1f, 1f, 1f, 1f, 0.9612615f, 1f, 1f},
			        new[] {1f, 0.3004138f, 0.9066738f, 1f, 1f, 1f, 1f, 1f, 1f, 0.8903264f, 1f, 0.4946885f}
		        },
		        new[]
		        {
			        new[] {1f, 0.2445726f, 0.8155612f, 1f, 3.996979f, 0.2171072f, 1f, 3.195225f, 1f, 1f, 1f, 0.7422159f},
			        new[] {1f, 0.2523451f, 0.3218983f, 1f, 1f, 0.9590816f, 1f, 1f, 1f, 1f, 1f, 0.3370203f},
			        new[] {1f, 0.8076001f, 0.560002f, 1f, 1f, 0.3063402f, 1f, 1f, 1f, 0.948643f, 1f, 0.3508219f}
		        },
		        new[]
		        {
			        new[] {1f, 4.318362f, 3.715058f, 1f, 1f, 2.790416f, 1f, 3.159535f, 3.240978f, 0.9581085f, 1f, 1.882516f},
			        new[] {1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f},
			        new[] {1f, 1f, 1f, 1f, 1f, 2.779081f, 1f, 1f, 1f, 1f, 1f, 1f}
		        },
		        new[]
		        {
			        new[] {3.096233f, 3.119811f, 2.45397f, 1f, 3.347462f, 2.809237f, 0.5252892f, 2.848865f, 2.831206f, 2.30881f, 4.092258f, 3.468682f},
			        new[] {3.028565f, 3.454183f, 2.763666f, 1f, 2.996782f, 2.165505f, 2.771688f, 2.964956f, 3.288273f, 2.406009f, 2.993407f, 2.966147f},
			        new[] {2.960714f, 2.858508f, 2.606807f, 1f, 3.631214f, 2.584848f, 2.631015f, 3.085294f, 2.82035f, 2.303043f, 4.154752f, 3.620543f}
		        },
		        new[]
		        {
			        new[] {2.285963f, 2.318436f, 2.002509f, 1f, 2.117241f, 2.11862f, 0.53505f, 1.944553f, 2.203728f, 1.649272f, 2.202865f, 1.691924f},
			        new[] {1.835064f, 2.179297f, 2.225204f, 1f, 2.385605f, 2.155361f, 2.222425f, 1.77167f, 1.793983f, 1.979798f, 2.162859f, 1.723604f},
			        new[] {2.563399f, 2.207159f, 2.005005f, 1f, 2.252874f, 2.155912f, 2.205303f, 1.745785f, 1.886134f, 1.661041f, 4.270658f, 1.648637f}
		        },
		        new[]
		        {
			        new[] {1f, 1f, 0.3963414f, 1f, 2.603634f, 2.021649f, 1f, 3.925589f, 1f, 0.3714777f, 1f, 1f},
			        new[] {1f, 0.3708457f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 0.9693205f, 0.1276697f, 1f},
			        new[] {1f, 1f, 0.9288844f, 1f, 1f, 0.9549813f, 1f, 1f, 1f, 1f, 1f, 1f}
		        },
				0.1f,
				"RobotMedium");
	        // Hard profile, the first with rampAIAbilityInSession true. scoringBoundaryMultiplier
	        // drops to 0.45 and patternCountBackoff to 0.1. The two table entries traced above
	        // continue away from 1, reaching 5.913307 and 0.1342055, and some cells pass 11, such
	        // as 11.29503 in the sixth table and 11.22266 in the eighteenth. The trailing float is
	        // 0.15.
	        AISettings[(int) AIDifficultyLevel.Hard] = new AISettings(
		        scoringBoundaryMultiplier: 0.45f,
		        generalAbilityMultiplierMax: 0.2f,
		        generalAbilityMultiplierMin: 0.1f,
		        patternAttentionMultiplier: 0.3f,
		        columnPatienceMultiplier: 0.235f,
		        twoRowThreshold: 0.07f,
		        threeRowThreshold: 0.04f,
		        rowPatience: 0.15f,
		        dynamicTickGrowth: 0.045f,
		        twoRowDynamicPatienceGrowth: 0.175f,
		        threeRowDynamicPatienceGrowth: 0.105f,
		        patternCountBackoff: 0.1f,
				cascadingPuzzleThemeIsCovered: true,
				rampAIAbilityInSession: true,
		        limitEarlyPicsToFloatAmountOfValidMatches: true,
                new[]
                {
	                new[] {5.913307f, 4.394035f, 4.858579f, 1f, 1f, 5.342844f, 0.1824231f, 1f, 5.660354f, 1f, 0.7102469f, 5.817282f},
	                new[] {5.20295f, 6.086159f, 5.825949f, 1f, 1f, 5.809909f, 4.571676f, 1f, 6.683349f, 1f, 1f, 6.66775f},
	                new[] {7.753758f, 7.157575f, 7.24773f, 1f, 1f, 7.023761f, 7.829518f, 5.826564f, 6.22478f, 1f, 1f, 6.603746f}
                },
                new[]
                {
	                new[] {1f, 0.1342055f, 0.8639525f, 1f, 1f, 0.1913826f, 1f, 0.2050028f, 0.1464806f, 0.1691449f, 4.571927f, 0.1412068f},
	                new[] {1f, 1f, 1f, 1f, 1f, 1f, 0.6337084f, 5.973249f, 0.8956628f, 1f, 1f, 0.6491316f},
	                new[] {1f, 0.2019085f, 0.5559028f, 1f, 0.1291028f, 0.3280209f, 0.8631464f, 1f, 1f, 0.1596409f, 5.477402f, 0.8925874f}
                },
                new[]
                {
	                new[] {1f, 4.743599f, 0.736385f, 1f, 1f, 0.720369f, 1f, 1f, 1f, 1f, 0.1402114f, 0.9483677f},
	                new[] {1f, 1f, 6.513902f, 1.983893f, 1f, 0.1904481f, 1f, 1f, 1f, 1f, 7.467005f, 1f},
	                new[] {1f, 1f, 1f, 1f, 1f, 3.505962f, 1f, 1f, 1f, 1f, 1f, 1f}
                },
                new[]
                {
	                new[] {6.123315f, 5.886802f, 6.008526f, 1f, 1f, 6.658139f, 4.506157f, 5.69981f, 6.090683f, 0.6419526f, 7.061104f, 5.982581f},
	                new[] {6.088237f, 6.762635f, 5.929237f, 1f, 6.02403f, 6.818119f, 5.930104f, 7.93189f, 5.176486f, 6.503507f, 7.732901f, 6.288508f},
	                new[] {5.54812f, 6.104654f, 5.623557f, 1f, 6.131489f, 5.67441f, 8.075013f, 6.073756f, 6.04289f, 6.873918f, 1f, 8.592681f}
                },
                new[]
                {
	                new[] {1f, 6.22236f, 5.922749f, 1f, 5.890196f, 6.022256f, 7.157008f, 1f, 8.657963f, 1f, 1f, 1f},
	                new[] {1f, 1f, 1f, 1.248047f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f},
	                new[] {1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f}
                },
                new[]
                {
	                new[] {1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f},
	                new[] {1f, 11.29503f, 6.943761f, 1f, 7.396091f, 4.156204f, 5.961006f, 5.117814f, 1f, 2.747814f, 1f, 1f},
	                new[] {1f, 9.214705f, 7.285936f, 1f, 6.976851f, 6.567559f, 5.929677f, 1f, 4.913115f, 6.962835f, 1f, 1f}
                },
                new[]
                {
	                new[] {1f, 0.1544656f, 0.1583993f, 1f, 1f, 1f, 0.686424f, 0.1881287f, 0.1482003f, 1f, 1f, 3.513271f},
	                new[] {1f, 0.245498f, 0.9816455f, 1f, 1f, 0.9460148f, 1.272972f, 0.475337f, 1f, 1f, 1f, 1f},
	                new[] {1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f}
                },
                new[]
                {
	                new[] {1f, 7.032022f, 6.697721f, 1f, 7.600664f, 7.555569f, 0.1264765f, 1f, 5.612329f, 7.237124f, 5.716683f, 6.575663f},
	                new[] {1f, 6.665556f, 7.045115f, 1f, 5.927075f, 6.225211f, 6.590575f, 1f, 5.785311f, 8.051078f, 1f, 6.450544f},
	                new[] {1f, 6.081509f, 6.237272f, 1f, 6.82022f, 7.341228f, 6.212184f, 1f, 5.557135f, 6.420213f, 8.360417f, 7.711282f}
                },
                new[]
                {
	                new[] {0.1460424f, 0.1754791f, 0.1900869f, 1f, 1f, 1f, 1f, 0.1619794f, 1f, 1f, 0.7454709f, 0.966552f},
	                new[] {0.161722f, 0.1935719f, 0.1682606f, 1f, 1f, 1f, 1f, 0.6327705f, 1f, 1f, 0.2007238f, 1f},
	                new[] {0.1879531f, 0.1702508f, 0.1967744f, 1f, 0.1903729f, 1f, 1f, 0.8222528f, 1f, 1f, 1f, 1f}
                },
                new[]
                {
	                new[] {1f, 6.320954f, 7.827612f, 1f, 6.365005f, 4.654782f, 6.268204f, 0.2173862f, 5.916951f, 6.511612f, 1f, 6.720274f},
	                new[] {1f, 1f, 1f, 1f, 0.747157f, 1f, 1f, 1.606949f, 1f, 1f, 1f, 1f},
	                new[] {1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1.852118f}
                },
                new[]
                {
	                new[] {0.1470702f, 1f, 1f, 1f, 1f, 1f, 4.596069f, 6.078222f, 1f, 1f, 1f, 3.117872f},
	                new[] {1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f},
	                new[] {1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f}
                },
                new[]
                {
	                new[] {1f, 1f, 1f, 0.3787529f, 1f, 0.7873847f, 1f, 1f, 1f, 1f, 1f, 1f},
	                new[] {1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f},
	                new[] {1f, 0.515937f, 0.886861f, 1f, 1f, 0.9582527f, 0.9063135f, 0.8586426f, 1f, 1f, 1f, 0.9133627f}
                },
                new[]
                {
	                new[] {1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f},
	                new[] {1f, 1f, 0.1298778f, 1f, 1f, 1f, 1f, 1f, 1f, 0.8049119f, 1f, 0.1484541f},
	                new[] {1f, 0.138427f, 0.8957357f, 1f, 1f, 1f, 1f, 1f, 1f, 0.9828136f, 1f, 0.2939932f}
                },
                new[]
                {
	                new[] {1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 0.9828095f},
	                new[] {1f, 0.1888579f, 1f, 1f, 3.450417f, 1f, 1f, 1f, 1f, 0.9313551f, 1f, 1f},
	                new[] {1f, 0.1456807f, 0.8559886f, 1f, 1f, 1f, 1f, 1f, 1f, 0.8789312f, 1f, 0.1806501f}
                },
                new[]
                {
	                new[] {1f, 0.137444f, 0.7957796f, 1f, 4.426616f, 0.1259759f, 1f, 7.357674f, 1f, 1f, 1f, 0.7293535f},
	                new[] {1f, 0.1342371f, 0.1665558f, 1f, 1f, 0.9403291f, 1f, 1f, 1f, 1f, 1f, 0.2770496f},
	                new[] {1f, 0.7880744f, 0.16449f, 1f, 1f, 0.1921192f, 1f, 1f, 1f, 0.9267737f, 1f, 0.1490746f}
                },
                new[]
                {
	                new[] {1f, 7.74761f, 7.784209f, 1f, 1f, 7.398977f, 1f, 5.667049f, 5.624824f, 0.9370558f, 1f, 2.481687f},
	                new[] {1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f},
	                new[] {1f, 1f, 1f, 1f, 1f, 4.87756f, 1f, 1f, 1f, 1f, 1f, 1f}
                },
                new[]
                {
	                new[] {5.206096f, 5.401694f, 3.793466f, 1f, 5.875033f, 4.291515f, 0.2799149f, 4.74787f, 4.827853f, 3.412421f, 6.014476f, 5.686618f},
	                new[] {5.48126f, 6.061242f, 4.660416f, 1f, 6.202079f, 3.214234f, 4.726629f, 4.421247f, 6.311718f, 3.682138f, 5.114542f, 5.164841f},
	                new[] {5.174657f, 4.57313f, 4.08607f, 1f, 6.852123f, 3.984021f, 4.850976f, 5.005996f, 5.412371f, 3.434722f, 5.690661f, 5.826647f}
                },
                new[]
                {
	                new[] {3.268177f, 3.395675f, 2.6093f, 1f, 2.867883f, 3.013989f, 0.3250405f, 2.487503f, 3.151232f, 2.004445f, 2.865311f, 2.064269f},
	                new[] {2.41817f, 3.353071f, 3.197826f, 1f, 3.623533f, 3.185562f, 3.435935f, 2.288422f, 2.61286f, 2.696673f, 2.982278f, 2.144635f},
	                new[] {4.017712f, 3.282357f, 2.84377f, 1f, 3.294237f, 3.066646f, 3.1439f, 2.192559f, 2.516813f, 2.021934f, 11.22266f, 2.017029f}
                },
                new[]
                {
	                new[] {1f, 1f, 0.2253783f, 1f, 4.30545f, 4.852175f, 1f, 6.338351f, 1f, 0.3118175f, 1f, 1f},
	                new[] {1f, 0.1406104f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 0.9558982f, 0.1015158f, 1f},
	                new[] {1f, 1f, 0.8862368f, 1f, 1f, 0.9368103f, 1f, 1f, 1f, 1f, 1f, 1f}
                },
                0.15f,
                "RobotHard");
	        // Nightmare profile. scoringBoundaryMultiplier, threeRowDynamicPatienceGrowth and
	        // patternCountBackoff are given as the integer literal 0 where the other levels pass
	        // float literals; C# converts it implicitly. Both row thresholds are 0.006. The tables
	        // reuse a small set of values, from 0.08333334 up to 11.725, and the traced entries
	        // become 11.175 and 0.08333334. The trailing float is 0.2.
	        AISettings[(int) AIDifficultyLevel.Nightmare] = new AISettings(
		        scoringBoundaryMultiplier: 0,
		        generalAbilityMultiplierMax: 0.125f,
		        generalAbilityMultiplierMin: 0.05f,
		        patternAttentionMultiplier: 0.2f,
		        columnPatienceMultiplier: 0.15f,
		        twoRowThreshold: 0.006f,
		        threeRowThreshold: 0.006f,
		        rowPatience: 0.06f,
		        dynamicTickGrowth: 0.03f,
		        twoRowDynamicPatienceGrowth: 0.125f,
		        threeRowDynamicPatienceGrowth: 0,
		        patternCountBackoff: 0,
				cascadingPuzzleThemeIsCovered: true,
				rampAIAbilityInSession: true,
		        limitEarlyPicsToFloatAmountOfValidMatches: true,
                new[]
                {
	                new[] {11.175f, 4.850001f, 10.625f, 1f, 1f, 10.35f, 0.08333334f, 1f, 11.725f, 1f, 0.5416668f, 7.600002f},
	                new[] {10.075f, 9.525f, 11.725f, 1f, 1f, 11.45f, 5.950001f, 1f, 10.9f, 1f, 1f, 11.725f},
	                new[] {11.725f, 11.725f, 11.725f, 1f, 1f, 11.725f, 11.725f, 10.075f, 11.175f, 1f, 1f, 11.725f}
                },
                new[]
                {
	                new[] {1f, 0.08333334f, 0.8166669f, 1f, 1f, 0.08333334f, 1f, 0.08333334f, 0.08333334f, 0.08333334f, 7.325002f, 0.08333334f},
	                new[] {1f, 1f, 1f, 1f, 1f, 1f, 0.4500001f, 10.075f, 0.8395836f, 1f, 1f, 0.6104168f},
	                new[] {1f, 0.1291667f, 0.5187501f, 1f, 0.08333334f, 0.1520833f, 0.8395836f, 1f, 1f, 0.08333334f, 8.425001f, 0.8395836f}
                },
                new[]
                {
	                new[] {1f, 5.400001f, 0.7020835f, 1f, 1f, 0.7020835f, 1f, 1f, 1f, 1f, 0.08333334f, 0.9083336f},
	                new[] {1f, 1f, 7.600002f, 2.375f, 1f, 0.08333334f, 1f, 1f, 1f, 1f, 11.725f, 1f},
	                new[] {1f, 1f, 1f, 1f, 1f, 4.025001f, 1f, 1f, 1f, 1f, 1f, 1f}
                },
                new[]
                {
	                new[] {10.625f, 11.725f, 11.725f, 1f, 1f, 11.725f, 4.575001f, 11.45f, 10.9f, 0.5875002f, 11.725f, 11.45f},
	                new[] {10.625f, 11.725f, 10.9f, 1f, 10.9f, 11.725f, 11.725f, 11.725f, 10.625f, 10.35f, 11.725f, 11.45f},
	                new[] {11.175f, 11.45f, 10.625f, 1f, 11.45f, 11.175f, 11.725f, 11.725f, 11.45f, 11.725f, 1f, 11.725f}
                },
                new[]
                {
	                new[] {1f, 9.525f, 11.45f, 1f, 9.25f, 10.625f, 11.45f, 1f, 11.45f, 1f, 1f, 1f},
	                new[] {1f, 1f, 1f, 1.55f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f},
	                new[] {1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f}
                },
                new[]
                {
	                new[] {1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f},
	                new[] {1f, 11.725f, 8.150002f, 1f, 10.075f, 8.150002f, 9.799999f, 7.600002f, 1f, 3.75f, 1f, 1f},
	                new[] {1f, 11.725f, 10.35f, 1f, 11.175f, 11.725f, 11.45f, 1f, 8.150002f, 11.725f, 1f, 1f}
                },
                new[]
                {
	                new[] {1f, 0.08333334f, 0.08333334f, 1f, 1f, 1f, 0.6333335f, 0.08333334f, 0.08333334f, 1f, 1f, 4.025001f},
	                new[] {1f, 0.1520833f, 0.9541669f, 1f, 1f, 0.9083336f, 1.55f, 0.4270834f, 1f, 1f, 1f, 1f},
	                new[] {1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f}
                },
                new[]
                {
	                new[] {1f, 11.725f, 11.45f, 1f, 11.725f, 11.725f, 0.08333334f, 1f, 10.35f, 11.45f, 11.45f, 11.45f},
	                new[] {1f, 11.45f, 11.725f, 1f, 10.35f, 10.625f, 10.075f, 1f, 11.175f, 11.725f, 1f, 10.9f},
	                new[] {1f, 11.175f, 11.725f, 1f, 11.725f, 11.725f, 11.725f, 1f, 6.500001f, 10.35f, 11.175f, 11.725f}
                },
                new[]
                {
	                new[] {0.08333334f, 0.08333334f, 0.08333334f, 1f, 1f, 1f, 1f, 0.08333334f, 1f, 1f, 0.6791669f, 0.9541669f},
	                new[] {0.08333334f, 0.08333334f, 0.08333334f, 1f, 1f, 1f, 1f, 0.5875002f, 1f, 1f, 0.08333334f, 1f},
	                new[] {0.08333334f, 0.08333334f, 0.08333334f, 1f, 0.10625f, 1f, 1f, 0.7937502f, 1f, 1f, 1f, 1f}
                },
                new[]
                {
	                new[] {1f, 11.725f, 11.45f, 1f, 10.075f, 6.775002f, 9.525f, 0.08333334f, 10.35f, 11.725f, 1f, 11.725f},
	                new[] {1f, 1f, 1f, 1f, 0.7020835f, 1f, 1f, 1.825f, 1f, 1f, 1f, 1f},
	                new[] {1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 2.375f}
                },
                new[]
                {
	                new[] {0.08333334f, 1f, 1f, 1f, 1f, 1f, 5.125001f, 10.9f, 1f, 1f, 1f, 6.500001f},
	                new[] {1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f},
	                new[] {1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f}
                },
                new[]
                {
	                new[] {1f, 1f, 1f, 0.3125001f, 1f, 0.7708336f, 1f, 1f, 1f, 1f, 1f, 1f},
	                new[] {1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f},
	                new[] {1f, 0.4500001f, 0.8395836f, 1f, 1f, 0.9312503f, 0.8854169f, 0.8166669f, 1f, 1f, 1f, 0.8854169f}
                },
                new[]
                {
	                new[] {1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f},
	                new[] {1f, 1f, 0.08333334f, 1f, 1f, 1f, 1f, 1f, 1f, 0.7708336f, 1f, 0.08333334f},
	                new[] {1f, 0.08333334f, 0.8395836f, 1f, 1f, 1f, 1f, 1f, 1f, 0.9770836f, 1f, 0.24375f}
                },
                new[]
                {
	                new[] {1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 0.9770836f},
	                new[] {1f, 0.10625f, 1f, 1f, 4.025001f, 1f, 1f, 1f, 1f, 0.8395836f, 1f, 1f},
	                new[] {1f, 0.08333334f, 0.7937502f, 1f, 1f, 1f, 1f, 1f, 1f, 0.8625003f, 1f, 0.10625f}
                },
                new[]
                {
	                new[] {1f, 0.08333334f, 0.7479169f, 1f, 5.125001f, 0.08333334f, 1f, 8.975f, 1f, 1f, 1f, 0.7020835f},
	                new[] {1f, 0.08333334f, 0.08333334f, 1f, 1f, 0.9083336f, 1f, 1f, 1f, 1f, 1f, 0.175f},
	                new[] {1f, 0.7479169f, 0.08333334f, 1f, 1f, 0.10625f, 1f, 1f, 1f, 0.8854169f, 1f, 0.08333334f}
                },
                new[]
                {
	                new[] {1f, 11.45f, 11.725f, 1f, 1f, 10.075f, 1f, 8.975f, 8.425001f, 0.9083336f, 1f, 3.2f},
	                new[] {1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f},
	                new[] {1f, 1f, 1f, 1f, 1f, 5.125001f, 1f, 1f, 1f, 1f, 1f, 1f}
                },
                new[]
                {
	                new[] {11.725f, 11.725f, 7.600002f, 1f, 11.175f, 7.325002f, 0.08333334f, 11.45f, 10.9f, 7.325002f, 7.600002f, 10.9f},
	                new[] {11.175f, 11.725f, 10.9f, 1f, 10.075f, 7.050002f, 10.9f, 11.45f, 11.725f, 7.050002f, 11.725f, 11.45f},
	                new[] {11.725f, 10.9f, 7.050002f, 1f, 11.725f, 7.050002f, 11.725f, 11.725f, 10.9f, 6.500001f, 7.050002f, 11.725f}
                },
                new[]
                {
	                new[] {6.775002f, 7.050002f, 4.025001f, 1f, 4.025001f, 7.050002f, 0.10625f, 4.025001f, 7.050002f, 2.65f, 7.050002f, 2.925f},
	                new[] {6.775002f, 7.325002f, 7.050002f, 1f, 6.500001f, 7.050002f, 7.050002f, 4.025001f, 7.325002f, 7.050002f, 4.025001f, 3.75f},
	                new[] {7.050002f, 7.050002f, 7.050002f, 1f, 7.050002f, 7.050002f, 7.325002f, 3.75f, 6.775002f, 2.925f, 11.725f, 2.925f}
                },
                new[]
                {
	                new[] {1f, 1f, 0.08333334f, 1f, 7.325002f, 8.150002f, 1f, 7.325002f, 1f, 0.08333334f, 1f, 1f},
	                new[] {1f, 0.08333334f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 0.9312503f, 0.08333334f, 1f},
	                new[] {1f, 1f, 0.7250002f, 1f, 1f, 0.9083336f, 1f, 1f, 1f, 1f, 1f, 1f}
                },
                0.2f,
                "RobotNightmare");

	        // Twelve avatar values. Inserting, removing or moving one changes the index of every
	        // avatar after it for any code that reads the array by position.
	        AvatarsAvailable = new[]
	        {
		        AvatarType.QueenOfTheNile,
		        AvatarType.SeaKing,
		        AvatarType.SeaQueen,
		        AvatarType.SausageKing,
		        AvatarType.QueenBee,
		        AvatarType.JungleKing,
		        AvatarType.SnowQueen,
		        AvatarType.LichKing,
		        AvatarType.QueenOfHearts,
		        AvatarType.HomecomingKing,
		        AvatarType.DancingQueen,
		        AvatarType.TheKing
	        };

			// A separate array holding 0 through 11, each exactly once, in an order other than
			// counting upward. It has the same length as AvatarsAvailable, but neither array is
			// built from the other here.
			AvatarsAvailableInts = new[] {5, 0, 6, 3, 4, 2, 7, 1, 10, 9, 8, 11};

			// Named arguments bind each value to its parameter, so their order here is free.
			// shockWaveSettleRow is given as the integer literal 5, the rest as floats.
			// minScrollSpeed 0.4 stays below maxScrollSpeed 0.5.
			ShipSettings = new ShipSettings
	        (
				delayTimeBeforeScrolling: 0.02F,
				delayTimeBeforeMovingDown: 0.02F,
				delayTimeWhileSlidingDown: 0.01F,
				minScrollSpeed: 0.4f,
				maxScrollSpeed: 0.5f,
				maxScrollRate: 2.0f,
				shockWaveSettleRow: 5,
				shockWaveSettleWaitSeconds: 2.0F
	        );

	        // All four values are floats, including the one whose name ends in Milliseconds, which
	        // receives 0.2F.
	        BlockSettings = new BlockSettings(
		        minTurnTime: 0.1F,
		        additionalRandomTurnTime: 0.5F,
		        durationInBlastedState: 0.2F,
		        shockWaveCooldownMilliseconds: 0.2F
	        );

			// A single unnamed float, bound to MissileSettings' first parameter.
			MissileSettings = new MissileSettings(0.045F);

			// Six unnamed floats whose meaning depends only on the order of the BoardSettings
			// parameters. Swapping two of them still compiles but passes each value to the other's
			// parameter.
			BoardSettings = new BoardSettings(0.1F, 0.125F, 0.5F, 1.825F, 5F, 2.0f);

	        // Nine block sets, passed by name.
	        BoardPieceFactorySettings = new BoardPieceFactorySettings(numberOfBlockSets: 9);

	        // The null-coalescing fallback means GameServiceSettings is never null after this
	        // line. AudioSettings below and both expo methods rely on that.
	        GameServiceSettings = gameServiceSettings ?? GameServiceSettings.GetNullGameServiceSettings();
        
            // lowerBoundScale is negative, -3F, while upperBoundScale is 0.98F. grid is the
            // integer 18 and speedChangeIntervalMillis the float 10F.
            ShockWaveSettings = new ShockWaveSettings(
		        grid: 18,
		        minimumSpeed: 0.25F,
		        speedHeadway: 5F,
		        speedChangeScale: 0.98F,
		        driftSpeed: 50F,
		        upperBoundScale: 0.98F,
		        lowerBoundScale: -3F,
		        speedChangeIntervalMillis: 10F
	        );

	        // Must come after the GameServiceSettings assignment, because allowRemotePlayerVoice
	        // is read from that object. Both numeric arguments are int constant expressions folded
	        // with integer division, so a divisor that does not divide evenly truncates. For
	        // example, 44100 / 8 would give 5512, not 5512.5.
	        AudioSettings = new AudioSettings(
		        forceDebug: false, 
		        allowRemotePlayerVoice: GameServiceSettings.AllowRemotePlayerVoice, 
		        audioReadBufferLength: 65536 / 128, // 512
		        defaultPlaybackRate: 44100 / 4 // 11025
	        );
	        // roundDuration is the compile-time product 60 * 3 = 180. configureDuration and
	        // marathonGlassDuration are both 15.
	        ConfiguringSettings = new ConfiguringSettings(
		        configureDuration: 15,
		        roundDuration: 60 * 3,
		        marathonGlassDuration: 15
	        );

            // Seven named values: five integers, including matchesPerRoundVs 10 and
            // numberOfRowsInWarningZone 4, and two floats, refereeInitialInterval 5F and
            // dynamicTensionTimeDilationRateBase 0.5f.
            MatchSettings = new MatchSettings(
                matchesPerRoundVs: 10,
                refereeInitialInterval: 5F,
                numberOfBoardsAllowedInDynamicTension: 4,
                maxTickTimeBeforeBoardDoubleRaise: 12,
                dynamicTensionTimeDilationRateBase: 0.5f,
                numberOfMatchesTriggeredToStartBoardRaise: 3,
                numberOfRowsInWarningZone: 4
            );
            // Builds MatchModesAvailable and a new PuzzleSettings. It must run before
            // matchModeSettings is assigned a few lines below, because that step indexes the array
            // and would hit a null reference if the array did not yet exist.
            CreateMatchModeSettings();

	        // Three modes, none of which DisableLockedModifiers visits.
	        SinglePlayerModes = new[] {ModeType.Marathon, ModeType.Heartbeat, ModeType.InfinitePuzzle};
	        // Four modes. Each needs a non-null MatchModesAvailable entry with a
	        // MatchLimitSetting, because DisableLockedModifiers dereferences both for every value
	        // listed here.
	        MultiPlayerModes = new[] {ModeType.PuzzleRace, ModeType.Freeplay, ModeType.Elimination, ModeType.TugOfWar};
	        // The same four values as the line above, in a separate array instance.
	        OnlineMultiPlayerModes = new[] {ModeType.PuzzleRace, ModeType.Freeplay, ModeType.Elimination, ModeType.TugOfWar};
	        // Writes the backing field directly instead of going through the setter, which would
	        // store the same value. The starting active mode is the Elimination entry that
	        // CreateMatchModeSettings just created.
	        matchModeSettings = MatchModesAvailable[(int)ModeType.Elimination];

            // Built from the single float 3F.
            NotificationSettings = new NotificationSettings(3F);
            // Default-constructed here; the public setter lets callers replace it later.
            RoundSettings = new RoundSettings();

            // delayTimeBeforeMatchScoreCheck is written as 0.5F / 5.0F, which folds to 0.1F. The
            // last argument, 6.5F, is passed by position after named arguments. C# allows that
            // only while every named argument sits in its declared position, so reordering the
            // named ones stops this call compiling.
            SimulationSettings = new SimulationSettings(
                windowDisabledDuration: 0.4f, 
                delayTimeWhileSwappingBlocks: 2.0F, 
                delayTimeBeforeMatchScoreCheck: 0.5F / 5.0F, 
                delayTimeBeforeMatchPopping: 0.1F, 
                maximumComboSequenceFlashesCount: 10, 
                initialNumberOfOverrideDamageMatches: 3, 
                initialOverrideDamageMultiplier: 1F, 
                delayTimeBeforeHighlightedColorPicStarts: 2F, 
                delayTimeBetweenColorHighlightingDuration: 1.0F, 
                accelPopupMatchHighlightDuration: 0.75F, 
                common_tutorialIndicatorDuration: 3.0F,
                6.5F
            );

	        // freeplayUnlockOtherKings is the float sum 3.125F + 1.15F, folded at compile time to
	        // about 4.275. Float rounding can leave a tiny error, so exact comparisons with 4.275
	        // may fail. freeplayUnlockQueen is the integer 25.
	        LocalPlayerSettings = new LocalPlayerSettings(
		        freeplayUnlockQueen: 25,
		        freeplayUnlockOtherKings: 3.125F + 1.15F
	        );

            // Default flags: twenty-seven positional booleans in three rows of nine. SetToExpoMode
            // passes the opposite of every one of these except the fourth, which is false in both.
            // SetToSinglePlayerExpoMode differs from these in ten positions.
            ExpoSettings = new ExpoSettings(
                false, false, false, false, true, false, true, true, false,
                false, false, true, true, false, false, false, true, false,
                true, true, false, true, false, false, false, false, false
            );
        
            // Assigned last; nothing earlier in the constructor reads it.
            SupportedCultures = Constants.SupportedCultures;
        }

	    #endregion
		
		/// <summary>
		/// Rebuilds PuzzleSettings and the whole MatchModesAvailable table. The constructor calls
		/// it once, but it is public and can run again. Each run creates new entries, each with its
		/// own new ConfigurationModifierSettings. So the effects of an earlier
		/// DisableLockedModifiers call and the PuzzleRace option index set by SetToExpoMode are
		/// replaced by fresh defaults. The backing field behind MatchModeSettings is not
		/// reassigned.
		/// </summary>
		public void CreateMatchModeSettings()
        {
            // A new PuzzleSettings drops any world and level selected before. The
            // MatchModeSettings getter reads both on its next call.
            PuzzleSettings = new PuzzleSettings();

            // Eleven slots for the ModeType values cast to int below. A ModeType value of 11 or
            // more would throw IndexOutOfRangeException at its assignment. Slots this method does
            // not assign stay null.
            MatchModesAvailable = new MatchModeSettings[11];
            // Freeplay: ordinary blocks and match size 5. The default match limit is 100, because
            // selectedOptionIndex 1 picks the second value of {50, 100, 250}.
            // scaleDamageByNumberOfDeaths ignores its argument and returns 1 for any death count.
            // The seventeen trailing values bind by position after the named arguments, so none of
            // the named ones may move out of its declared slot.
            MatchModesAvailable[(int)ModeType.Freeplay] = new MatchModeSettings(
	            modeType: ModeType.Freeplay,
	            description: StringId.TC_Mode_Freeplay,
	            scorePhrase: StringId.TC_ModeFreeplay_Score,
	            coversSimulation: false,
	            clearEffect: ClearEffect.Pop1Space,
	            swappableType: BlockType.OrdinaryBlock,
	            matchSize: 5,
	            numberOfRowsToPrebuild: 14,
	            deathDamageIsRemovingNRows: 0,
	            numberOfMatchesLeftToOverrideDamageMultiplier: 3,
	            numberOfMatchesAllowedOnScreenBeforeOverride: 4,
	            numberOfMatchesInDanger: 4,
	            minScoreForSinglePlayPunch: -1,
	            minScoreForMultiPlayPunch: -1,
	            scoreScoreboard: StatType.MatchesInRound,
	            matchCountScoreboard: StatType.MatchesInRound,
	            diggingScoreScoreboard: null,
	            diggingMatchCountScoreboard: null,
	            playerSpecificScoreboardKeyStats: new[]
	            {
		            StatType.MatchesInSession,
		            StatType.DeathsInSession,
		            StatType.AccuracyInSession
	            },
	            timeLimitScale: 0,
	            roundLimitScale: 0,
	            scaleDamageByNumberOfDeaths: numberOfDeaths => 1,
	            tieBreakerStat: StatType.MatchesInRound,
	            scoreboardTitle: StringId.MostMatchesScoreType,
	            scoreboardTitleSingular: StringId.OneMostMatchesScoreType,
	            scoreboardTitleAbbreviated: StringId.MostMatchesScoreType,
	            scoreboardTitleAbbreviatedSingular: StringId.OneMostMatchesScoreType,
	            showFlyingMatches: true,
	            showLocalPlayerOnTop: false,
	            showSpeed: true,
	            showPowerUps: false,
	            showPuzzleRaceResetCountInStatusPanel: true,
	            simulationTargeter: SimulationTargeterType.Random,
	            dynamicTempoMultiplierScalingWithEachNewDefense: false,
	            lowerTickRateImprovesSimAbility: false,
	            scoreboardId: null,
	            scoreboardLabelPeriod: 12,
	            scoreboardMatchLimit: 0,
	            scoreboardMatchLimitMin: 100_000_000,
	            enableFullMatchGrading: true,
	            enableGoldGrading: false,
	            enableLedgerTotalScore: true,
	            matchLimitSettings: new MatchModeLimitSettings(
		            selectableOptions: new[] {50, 100, 250},
		            alwaysOnValue: null,
		            headline: StringId.MatchLimit,
		            optionHeadline: StringId.MatchLimitOption,
		            selectedOptionIndex: 1,
		            pulseLightOnSelect: true,
		            configurationModifierSettings: new ConfigurationModifierSettings(),
		            unlocked: false
	            ),
	            modeStatSettings: new MatchModeStatSettings
	            (
		            wins: StatType.TotalRoundVictoriesFreeplay,
		            winStreak: StatType.TotalRoundVictoriesConsecutiveBattle,
		            maxWinStreak: StatType.TotalRoundVictoriesConsecutiveBestBattle,
		            losses: StatType.TotalRoundLossesFreeplay,
		            matchWins: StatType.TotalMatchVictoriesFreeplay,
		            matchWinStreak: StatType.TotalMatchVictoriesConsecutiveFreeplay,
		            matchMaxWinStreak: StatType.TotalMatchVictoriesConsecutiveBestFreeplay,
		            matchLosses: StatType.TotalMatchLossesFreeplay,
		            winsBeginnerBot: StatType.TotalRoundVictoriesOverBeginnerBotFreeplay,
		            winsBeginnerBotStreak: StatType.TotalRoundVictoriesOverBeginnerBotConsecutiveFreeplay,
		            winsBeginnerBotMaxWinStreak: StatType.TotalRoundVictoriesOverBeginnerBotConsecutiveBestFreeplay,
		            lossesBeginnerBot: StatType.TotalRoundLossesToBeginnerBotFreeplay,
		            matchWinsBeginnerBot: StatType.TotalMatchVictoriesOverBeginnerBotFreeplay,
		            matchWinStreakBeginnerBot: StatType.TotalMatchVictoriesOverBeginnerBotConsecutiveFreeplay,
		            matchMaxWinStreakBeginnerBot: StatType.TotalMatchVictoriesOverBeginnerBotConsecutiveBestFreeplay,
		            matchDrawsBeginnerBot: StatType.TotalMatchDrawsWithBeginnerBotFreeplay,
		            matchLossesBeginnerBot: StatType.TotalMatchLossesToBeginnerBotFreeplay,
		            winsEasyBot: StatType.TotalRoundVictoriesOverEasyBotFreeplay,
		            winsEasyBotStreak: StatType.TotalRoundVictoriesOverEasyBotConsecutiveFreeplay,
		            winsEasyBotMaxWinStreak: StatType.TotalRoundVictoriesOverEasyBotConsecutiveBestFreeplay,
		            lossesEasyBot: StatType.TotalRoundLossesToEasyBotFreeplay,
		            matchWinsEasyBot: StatType.TotalMatchVictoriesOverEasyBotFreeplay,
		            matchWinStreakEasyBot: StatType.TotalMatchVictoriesOverEasyBotConsecutiveFreeplay,
		            matchMaxWinStreakEasyBot: StatType.TotalMatchVictoriesOverEasyBotConsecutiveBestFreeplay,
		            matchDrawsEasyBot: StatType.TotalMatchDrawsWithEasyBotFreeplay,
		            matchLossesEasyBot: StatType.TotalMatchLossesToEasyBotFreeplay,
		            winsMediumBot: StatType.TotalRoundVictoriesOverMediumBotFreeplay,
		            winsMediumBotStreak: StatType.TotalRoundVictoriesOverMediumBotConsecutiveFreeplay,
		            winsMediumBotMaxWinStreak: StatType.TotalRoundVictoriesOverMediumBotConsecutiveBestFreeplay,
		            lossesMediumBot: StatType.TotalRoundLossesToMediumBotFreeplay,
		            matchWinsMediumBot: StatType.TotalMatchVictoriesOverMediumBotFreeplay,
		            matchWinStreakMediumBot: StatType.TotalMatchVictoriesOverMediumBotConsecutiveFreeplay,
		            matchMaxWinStreakMediumBot: StatType.TotalMatchVictoriesOverMediumBotConsecutiveBestFreeplay,
		            matchDrawsMediumBot: StatType.TotalMatchDrawsWithMediumBotFreeplay,
		            matchLossesMediumBot: StatType.TotalMatchLossesToMediumBotFreeplay,
		            winsHardBot: StatType.TotalRoundVictoriesOverHardBotFreeplay,
		            winsHardBotStreak: StatType.TotalRoundVictoriesOverHardBotConsecutiveFreeplay,
		            winsHardBotMaxWinStreak: StatType.TotalRoundVictoriesOverHardBotConsecutiveBestFreeplay,
		            lossesHardBot: StatType.TotalRoundLossesToHardBotFreeplay,
		            matchWinsHardBot: StatType.TotalMatchVictoriesOverHardBotFreeplay,
		            matchWinStreakHardBot: StatType.TotalMatchVictoriesOverHardBotConsecutiveFreeplay,
		            matchMaxWinStreakHardBot: StatType.TotalMatchVictoriesOverHardBotConsecutiveBestFreeplay,
		            matchDrawsHardBot: StatType.TotalMatchDrawsWithHardBotFreeplay,
		            matchLossesHardBot: StatType.TotalMatchLossesToHardBotFreeplay,
		            winsNightmareBot: StatType.TotalRoundVictoriesOverNightmareBotFreeplay,
		            winsNightmareBotStreak: StatType.TotalRoundVictoriesOverNightmareBotConsecutiveFreeplay,
		            winsNightmareBotMaxWinStreak: StatType.TotalRoundVictoriesOverNightmareBotConsecutiveBestFreeplay,
		            lossesNightmareBot: StatType.TotalRoundLossesToNightmareBotFreeplay,
		            matchWinsNightmareBot: StatType.TotalMatchVictoriesOverNightmareBotFreeplay,
		            matchWinsThreeNightmareBot: StatType.TotalMatchVictoriesOverThreeNightmareBotsBattle,
		            matchWinStreakNightmareBot: StatType.TotalMatchVictoriesOverNightmareBotConsecutiveFreeplay,
		            matchMaxWinStreakNightmareBot: StatType.TotalMatchVictoriesOverNightmareBotConsecutiveBestFreeplay,
		            matchDrawsNightmareBot: StatType.TotalMatchDrawsWithNightmareBotFreeplay,
		            matchLossesNightmareBot: StatType.TotalMatchLossesToNightmareBotFreeplay,
		            winsHigherPlayers: StatType.TotalRoundVictoriesOverLowerRankedHumanFreeplay,
		            winsHigherPlayersStreak: StatType.TotalRoundVictoriesOverLowerRankedHumanConsecutiveFreeplay,
		            winsHigherPlayersMaxWinStreak: StatType.TotalRoundVictoriesOverLowerRankedHumanConsecutiveBestFreeplay,
		            lossesHigherPlayers: StatType.TotalRoundLossesToLowerRankedHumanFreeplay,
		            matchWinsHigherPlayers: StatType.TotalMatchVictoriesOverLowerRankedHumanFreeplay,
		            matchWinStreakHigherPlayers: StatType.TotalMatchVictoriesOverLowerRankedHumanConsecutiveFreeplay,
		            matchMaxWinStreakHigherPlayers: StatType.TotalMatchVictoriesOverLowerRankedHumanConsecutiveBestFreeplay,
		            matchWinsOnline: StatType.TotalMatchVictoriesOverNetworkHumanBattle,
		            matchDrawsLowerRankedPlayers: StatType.TotalMatchDrawsWithLowerRankedHumanFreeplay,
		            matchLossesLowerRankedPlayers: StatType.TotalMatchLossesToLowerRankedHumanFreeplay,
		            winsLowerPlayers: StatType.TotalRoundVictoriesOverHigherRankedHumanFreeplay,
		            winsLowerPlayersStreak: StatType.TotalRoundVictoriesOverHigherRankedHumanConsecutiveFreeplay,
		            winsLowerPlayersMaxWinStreak: StatType.TotalRoundVictoriesOverHigherRankedHumanConsecutiveBestFreeplay,
		            lossesLowerPlayers: StatType.TotalRoundLossesToHigherRankedHumanFreeplay,
		            matchWinsLowerPlayers: StatType.TotalMatchVictoriesOverHigherRankedHumanFreeplay,
		            matchWinStreakLowPlayers: StatType.TotalMatchVictoriesOverHigherRankedHumanConsecutiveFreeplay,
		            matchMaxWinStreakLowPlayers: StatType.TotalMatchVictoriesOverHigherRankedHumanConsecutiveBestFreeplay,
		            matchDrawsHigherRankedPlayers: StatType.TotalMatchDrawsWithHigherRankedHumanFreeplay,
		            matchLossesHigherRankedPlayers: StatType.TotalMatchLossesToHigherRankedHumanFreeplay,
		            modeKeyStat01: StatType.Null,
		            modeKeyStat02: StatType.Null,
		            modeKeyStat03: StatType.Null,
		            modeKeyStat04: StatType.Null,
		            modeKeyStat05: StatType.Null,
		            modeKeyStat06: StatType.Null,
		            modeKeyStat07: StatType.FreeplayTripletStreak,
		            modeKeyStat08: StatType.Null,
		            modeKeyStat09: StatType.Null,
		            modeKeyStat10: StatType.Null,
		            modeKeyStat11: StatType.Null,
		            modeKeyStat12: StatType.Null,
		            modeKeyStat13: StatType.Null,
		            modeKeyStat14: StatType.Null,
		            modeKeyStat15: StatType.Null,
		            modeUniqueStat00: StatType.SecondsElapsedSinceFirstBlockShotInFreeplay,
		            modeUniqueStat01: StatType.FreeplayMatchMade,
		            modeUniqueStat02: StatType.FreeplayMatchMissed,
		            modeUniqueStat03: StatType.FreeplayBlockSmashed,
		            modeUniqueStat04: StatType.FreeplayWildcardSmashed
	            ),
	            avatarSelector: new PlayerAvatarSelector(),
	            newRowAdditionStyle: NewRowAdditionStyle.Standard,
	            puzzleRaceResetLimit: -1,
	            puzzleFormat: PuzzleFormat.None,
	            puzzleIsSelectable: true,
	            matchPlayerSettings: new MatchPlayerSettings(4, 2, true),
	            true, 0, 10, false, false, 3, false, true, false, false, false, false, false, false, true, true, 1f
            );
            // Elimination: the same block, match-size and override counts as Freeplay, but it
            // scores by WinsInSession, breaks ties on DeathsInRound and shows the local player on
            // top. Index 1 of {3, 5, 10} makes the default win limit 5. Damage scaling returns 0
            // for any death count. winStreak, maxWinStreak, matchWinsThreeNightmareBot and
            // matchWinsOnline use the same Battle StatType values as Freeplay, so both modes point
            // those slots at the same stats.
            MatchModesAvailable[(int)ModeType.Elimination] = new MatchModeSettings(
	            modeType: ModeType.Elimination,
	            description: StringId.TC_Mode_Freeplay,
	            scorePhrase: StringId.TC_ModeElimination_Score,
	            coversSimulation: false,
	            clearEffect: ClearEffect.Pop1Space,
	            swappableType: BlockType.OrdinaryBlock,
	            matchSize: 5,
	            numberOfRowsToPrebuild: 14,
	            deathDamageIsRemovingNRows: 0,
	            numberOfMatchesLeftToOverrideDamageMultiplier: 3,
	            numberOfMatchesAllowedOnScreenBeforeOverride: 4,
	            numberOfMatchesInDanger: 4,
	            minScoreForSinglePlayPunch: 1,
	            minScoreForMultiPlayPunch: -1,
	            scoreScoreboard: StatType.WinsInSession,
	            matchCountScoreboard: StatType.WinsInSession,
	            diggingScoreScoreboard: null,
	            diggingMatchCountScoreboard: null,
	            playerSpecificScoreboardKeyStats: new[]
	            {
		            StatType.WinsInSession,
		            StatType.BlocksSmashedInSession,
		            StatType.AccuracyInSession
	            },
	            timeLimitScale: 0F,
	            roundLimitScale: 0F,
	            scaleDamageByNumberOfDeaths: numberOfDeaths => 0.0F,
	            tieBreakerStat: StatType.DeathsInRound,
	            scoreboardTitle: StringId.FirstToNWinsScoreType,
	            scoreboardTitleSingular: StringId.OneFirstToNWinsScoreType,
	            scoreboardTitleAbbreviated: StringId.Null,
	            scoreboardTitleAbbreviatedSingular: StringId.Null,
	            showFlyingMatches: true,
	            showLocalPlayerOnTop: true,
	            showSpeed: true,
	            showPowerUps: false,
	            showPuzzleRaceResetCountInStatusPanel: true,
	            simulationTargeter: SimulationTargeterType.Random,
	            dynamicTempoMultiplierScalingWithEachNewDefense: false,
	            lowerTickRateImprovesSimAbility: false,
	            scoreboardId: null,
	            scoreboardLabelPeriod: 12,
	            scoreboardMatchLimit: 0,
	            scoreboardMatchLimitMin: 100_000_000,
	            enableFullMatchGrading: true,
	            enableGoldGrading: false,
	            enableLedgerTotalScore: true,
	            matchLimitSettings: new MatchModeLimitSettings(
		            selectableOptions: new[] {3, 5, 10},
		            alwaysOnValue: null,
		            headline: StringId.WinLimit,
		            optionHeadline: StringId.WinLimitOption,
		            selectedOptionIndex: 1,
		            pulseLightOnSelect: true,
		            configurationModifierSettings: new ConfigurationModifierSettings(),
		            unlocked: false
	            ),
	            modeStatSettings: new MatchModeStatSettings
	            (
		            wins: StatType.TotalRoundVictoriesElimination,
		            winStreak: StatType.TotalRoundVictoriesConsecutiveBattle,
		            maxWinStreak: StatType.TotalRoundVictoriesConsecutiveBestBattle,
		            losses: StatType.TotalRoundLossesElimination,
		            matchWins: StatType.TotalMatchVictoriesElimination,
		            matchWinStreak: StatType.TotalMatchVictoriesConsecutiveElimination,
		            matchMaxWinStreak: StatType.TotalMatchVictoriesConsecutiveBestElimination,
		            matchLosses: StatType.TotalMatchLossesElimination,
		            winsBeginnerBot: StatType.TotalRoundVictoriesOverBeginnerBotElimination,
		            winsBeginnerBotStreak: StatType.TotalRoundVictoriesOverBeginnerBotConsecutiveElimination,
		            winsBeginnerBotMaxWinStreak: StatType.TotalRoundVictoriesOverBeginnerBotConsecutiveBestElimination,
		            lossesBeginnerBot: StatType.TotalRoundLossesToBeginnerBotElimination,
		            matchWinsBeginnerBot: StatType.TotalMatchVictoriesOverBeginnerBotElimination,
		            matchWinStreakBeginnerBot: StatType.TotalMatchVictoriesOverBeginnerBotConsecutiveElimination,
		            matchMaxWinStreakBeginnerBot: StatType.TotalMatchVictoriesOverBeginnerBotConsecutiveBestElimination,
		            matchDrawsBeginnerBot: StatType.TotalMatchDrawsWithBeginnerBotElimination,
		            matchLossesBeginnerBot: StatType.TotalMatchLossesToBeginnerBotElimination,
		            winsEasyBot: StatType.TotalRoundVictoriesOverEasyBotElimination,
		            winsEasyBotStreak: StatType.TotalRoundVictoriesOverEasyBotConsecutiveElimination,
		            winsEasyBotMaxWinStreak: StatType.TotalRoundVictoriesOverEasyBotConsecutiveBestElimination,
		            lossesEasyBot: StatType.TotalRoundLossesToEasyBotElimination,
		            matchWinsEasyBot: StatType.TotalMatchVictoriesOverEasyBotElimination,
		            matchWinStreakEasyBot: StatType.TotalMatchVictoriesOverEasyBotConsecutiveElimination,
		            matchMaxWinStreakEasyBot: StatType.TotalMatchVictoriesOverEasyBotConsecutiveBestElimination,
		            matchDrawsEasyBot: StatType.TotalMatchDrawsWithEasyBotElimination,
		            matchLossesEasyBot: StatType.TotalMatchLossesToEasyBotElimination,
		            winsMediumBot: StatType.TotalRoundVictoriesOverMediumBotElimination,
		            winsMediumBotStreak: StatType.TotalRoundVictoriesOverMediumBotConsecutiveElimination,
		            winsMediumBotMaxWinStreak: StatType.TotalRoundVictoriesOverMediumBotConsecutiveBestElimination,
		            lossesMediumBot: StatType.TotalRoundLossesToMediumBotElimination,
		            matchWinsMediumBot: StatType.TotalMatchVictoriesOverMediumBotElimination,
		            matchWinStreakMediumBot: StatType.TotalMatchVictoriesOverMediumBotConsecutiveElimination,
		            matchMaxWinStreakMediumBot: StatType.TotalMatchVictoriesOverMediumBotConsecutiveBestElimination,
		            matchDrawsMediumBot: StatType.TotalMatchDrawsWithMediumBotElimination,
		            matchLossesMediumBot: StatType.TotalMatchLossesToMediumBotElimination,
		            winsHardBot: StatType.TotalRoundVictoriesOverHardBotElimination,
		            winsHardBotStreak: StatType.TotalRoundVictoriesOverHardBotConsecutiveElimination,
		            winsHardBotMaxWinStreak: StatType.TotalRoundVictoriesOverHardBotConsecutiveBestElimination,
		            lossesHardBot: StatType.TotalRoundLossesToHardBotElimination,
		            matchWinsHardBot: StatType.TotalMatchVictoriesOverHardBotElimination,
		            matchWinStreakHardBot: StatType.TotalMatchVictoriesOverHardBotConsecutiveElimination,
		            matchMaxWinStreakHardBot: StatType.TotalMatchVictoriesOverHardBotConsecutiveBestElimination,
		            matchDrawsHardBot: StatType.TotalMatchDrawsWithHardBotElimination,
		            matchLossesHardBot: StatType.TotalMatchLossesToHardBotElimination,
		            winsNightmareBot: StatType.TotalRoundVictoriesOverNightmareBotElimination,
		            winsNightmareBotStreak: StatType.TotalRoundVictoriesOverNightmareBotConsecutiveElimination,
		            winsNightmareBotMaxWinStreak: StatType.TotalRoundVictoriesOverNightmareBotConsecutiveBestElimination,
		            lossesNightmareBot: StatType.TotalRoundLossesToNightmareBotElimination,
		            matchWinsNightmareBot: StatType.TotalMatchVictoriesOverNightmareBotElimination,
		            matchWinsThreeNightmareBot: StatType.TotalMatchVictoriesOverThreeNightmareBotsBattle,
		            matchWinStreakNightmareBot: StatType.TotalMatchVictoriesOverNightmareBotConsecutiveElimination,
		            matchMaxWinStreakNightmareBot: StatType.TotalMatchVictoriesOverNightmareBotConsecutiveBestElimination,
		            matchDrawsNightmareBot: StatType.TotalMatchDrawsWithNightmareBotElimination,
		            matchLossesNightmareBot: StatType.TotalMatchLossesToNightmareBotElimination,
		            winsHigherPlayers: StatType.TotalRoundVictoriesOverLowerRankedHumanElimination,
		            winsHigherPlayersStreak: StatType.TotalRoundVictoriesOverLowerRankedHumanConsecutiveElimination,
		            winsHigherPlayersMaxWinStreak: StatType.TotalRoundVictoriesOverLowerRankedHumanConsecutiveBestElimination,
		            lossesHigherPlayers: StatType.TotalRoundLossesToLowerRankedHumanElimination,
		            matchWinsHigherPlayers: StatType.TotalMatchVictoriesOverLowerRankedHumanElimination,
		            matchWinStreakHigherPlayers: StatType.TotalMatchVictoriesOverLowerRankedHumanConsecutiveElimination,
		            matchMaxWinStreakHigherPlayers: StatType.TotalMatchVictoriesOverLowerRankedHumanConsecutiveBestElimination,
		            matchWinsOnline: StatType.TotalMatchVictoriesOverNetworkHumanBattle,
		            matchDrawsLowerRankedPlayers: StatType.TotalMatchDrawsWithLowerRankedHumanElimination,
		            matchLossesLowerRankedPlayers: StatType.TotalMatchLossesToLowerRankedHumanElimination,
		            winsLowerPlayers: StatType.TotalRoundVictoriesOverHigherRankedHumanElimination,
		            winsLowerPlayersStreak: StatType.TotalRoundVictoriesOverHigherRankedHumanConsecutiveElimination,
		            winsLowerPlayersMaxWinStreak: StatType.TotalRoundVictoriesOverHigherRankedHumanConsecutiveBestElimination,
		            lossesLowerPlayers: StatType.TotalRoundLossesToHigherRankedHumanElimination,
		            matchWinsLowerPlayers: StatType.TotalMatchVictoriesOverHigherRankedHumanElimination,
		            matchWinStreakLowPlayers: StatType.TotalMatchVictoriesOverHigherRankedHumanConsecutiveElimination,
		            matchMaxWinStreakLowPlayers: StatType.TotalMatchVictoriesOverHigherRankedHumanConsecutiveBestElimination,
		            matchDrawsHigherRankedPlayers: StatType.TotalMatchDrawsWithHigherRankedHumanElimination,
		            matchLossesHigherRankedPlayers: StatType.TotalMatchLossesToHigherRankedHumanElimination,
		            modeKeyStat01: StatType.Null,
		            modeKeyStat02: StatType.Null,
		            modeKeyStat03: StatType.Null,
		            modeKeyStat04: StatType.Null,
		            modeKeyStat05: StatType.Null,
		            modeKeyStat06: StatType.Null,
		            modeKeyStat07: StatType.EliminationTripletStreak,
		            modeKeyStat08: StatType.Null,
		            modeKeyStat09: StatType.Null,
		            modeKeyStat10: StatType.Null,
		            modeKeyStat11: StatType.Null,
		            modeKeyStat12: StatType.Null,
		            modeKeyStat13: StatType.Null,
		            modeKeyStat14: StatType.Null,
		            modeKeyStat15: StatType.Null,
		            modeUniqueStat00: StatType.SecondsElapsedSinceFirstBlockShotInElimination,
		            modeUniqueStat01: StatType.EliminationMatchMade,
		            modeUniqueStat02: StatType.EliminationMatchMissed,
		            modeUniqueStat03: StatType.EliminationBlockSmashed,
		            modeUniqueStat04: StatType.EliminationWildcardSmashed
	            ),
	            avatarSelector: new PlayerAvatarSelector(),
	            newRowAdditionStyle: NewRowAdditionStyle.Standard,
	            puzzleRaceResetLimit: -1,
	            puzzleFormat: PuzzleFormat.None,
	            puzzleIsSelectable: true,
	            matchPlayerSettings: new MatchPlayerSettings(4, 2, true),
	            true, 0, 10, false, false, 3, false, true, false, false, false, false, false, false, true, true, 1f
            );
            // PuzzleRace: puzzle blocks cleared with PausePreviousAndMovingNext, and 14 matches
            // allowed on screen before the override. Index 1 of {3, 5, 10} gives a default win
            // limit of 5, and the limit starts unlocked. SetToExpoMode later moves this entry's
            // index to 0, which selects 3. matchWinsThreeNightmareBot is StatType.Null, and
            // modeKeyStat01 to 03 hold reset counters in round, in session and in total.
            MatchModesAvailable[(int)ModeType.PuzzleRace] = new MatchModeSettings(
	            modeType: ModeType.PuzzleRace,
	            description: StringId.TC_Mode_PuzzleRace,
	            scorePhrase: StringId.TC_ModeElimination_Score,
	            coversSimulation: false,
	            clearEffect: ClearEffect.PausePreviousAndMovingNext,
	            swappableType: BlockType.PuzzleBlock,
	            matchSize: 5,
	            numberOfRowsToPrebuild: 14,
	            deathDamageIsRemovingNRows: 0,
	            numberOfMatchesLeftToOverrideDamageMultiplier: 6,
	            numberOfMatchesAllowedOnScreenBeforeOverride: 14,
	            numberOfMatchesInDanger: 14,
	            minScoreForSinglePlayPunch: -1,
	            minScoreForMultiPlayPunch: 0,
	            scoreScoreboard: StatType.WinsInSession,
	            matchCountScoreboard: StatType.PointsInSession,
	            diggingScoreScoreboard: null,
	            diggingMatchCountScoreboard: null,
	            playerSpecificScoreboardKeyStats: new[]
	            {
		            StatType.WinsInSession,
		            StatType.PuzzleRaceResetsInSession,
		            StatType.FastestTimeToCompletePuzzleInSession
	            },
	            timeLimitScale: 0F,
	            roundLimitScale: 0F,
	            scaleDamageByNumberOfDeaths: numberOfDeaths => 0.0F,
	            tieBreakerStat: StatType.PuzzlesSolvedInRound,
	            scoreboardTitle: StringId.PuzzleRaceScoreType,
	            scoreboardTitleSingular: StringId.PuzzleRaceScoreType,
	            scoreboardTitleAbbreviated: StringId.Null,
	            scoreboardTitleAbbreviatedSingular: StringId.Null,
	            showFlyingMatches: false,
	            showLocalPlayerOnTop: false,
	            showSpeed: true,
	            showPowerUps: false,
	            showPuzzleRaceResetCountInStatusPanel: false,
	            simulationTargeter: SimulationTargeterType.Null,
	            dynamicTempoMultiplierScalingWithEachNewDefense: true,
	            lowerTickRateImprovesSimAbility: false,
	            scoreboardId: null,
	            scoreboardLabelPeriod: 1000,
	            scoreboardMatchLimit: 0,
	            scoreboardMatchLimitMin: 100_000_000,
	            enableFullMatchGrading: true,
	            enableGoldGrading: false,
	            enableLedgerTotalScore: false,
	            matchLimitSettings: new MatchModeLimitSettings(
		            selectableOptions: new[] {3, 5, 10},
		            alwaysOnValue: null,
		            headline: StringId.WinLimit,
		            optionHeadline: StringId.WinLimitOption,
		            selectedOptionIndex: 1,
		            pulseLightOnSelect: true,
		            configurationModifierSettings: new ConfigurationModifierSettings(),
		            unlocked: true
	            ),
	            modeStatSettings: new MatchModeStatSettings
	            (
		            wins: StatType.TotalRoundVictoriesPuzzleRace,
		            winStreak: StatType.TotalRoundVictoriesConsecutivePuzzleRace,
		            maxWinStreak: StatType.TotalRoundVictoriesConsecutiveBestPuzzleRace,
		            losses: StatType.TotalRoundLossesPuzzleRace,
		            matchWins: StatType.TotalMatchVictoriesPuzzleRace,
		            matchWinStreak: StatType.TotalMatchVictoriesConsecutivePuzzleRace,
		            matchMaxWinStreak: StatType.TotalMatchVictoriesConsecutiveBestPuzzleRace,
		            matchLosses: StatType.TotalMatchLossesPuzzleRace,
		            winsBeginnerBot: StatType.TotalRoundVictoriesOverBeginnerBotPuzzleRace,
		            winsBeginnerBotStreak: StatType.TotalRoundVictoriesOverBeginnerBotConsecutivePuzzleRace,
		            winsBeginnerBotMaxWinStreak: StatType.TotalRoundVictoriesOverBeginnerBotConsecutiveBestPuzzleRace,
		            lossesBeginnerBot: StatType.TotalRoundLossesToBeginnerBotPuzzleRace,
		            matchWinsBeginnerBot: StatType.TotalMatchVictoriesOverBeginnerBotPuzzleRace,
		            matchWinStreakBeginnerBot: StatType.TotalMatchVictoriesOverBeginnerBotConsecutivePuzzleRace,
		            matchMaxWinStreakBeginnerBot: StatType.TotalMatchVictoriesOverBeginnerBotConsecutiveBestPuzzleRace,
		            matchDrawsBeginnerBot: StatType.TotalMatchDrawsWithBeginnerBotPuzzleRace,
		            matchLossesBeginnerBot: StatType.TotalMatchLossesToBeginnerBotPuzzleRace,
		            winsEasyBot: StatType.TotalRoundVictoriesOverEasyBotPuzzleRace,
		            winsEasyBotStreak: StatType.TotalRoundVictoriesOverEasyBotConsecutivePuzzleRace,
		            winsEasyBotMaxWinStreak: StatType.TotalRoundVictoriesOverEasyBotConsecutiveBestPuzzleRace,
		            lossesEasyBot: StatType.TotalRoundLossesToEasyBotPuzzleRace,
		            matchWinsEasyBot: StatType.TotalMatchVictoriesOverEasyBotPuzzleRace,
		            matchWinStreakEasyBot: StatType.TotalMatchVictoriesOverEasyBotConsecutivePuzzleRace,
		            matchMaxWinStreakEasyBot: StatType.TotalMatchVictoriesOverEasyBotConsecutiveBestPuzzleRace,
		            matchDrawsEasyBot: StatType.TotalMatchDrawsWithEasyBotPuzzleRace,
		            matchLossesEasyBot: StatType.TotalMatchLossesToEasyBotPuzzleRace,
		            winsMediumBot: StatType.TotalRoundVictoriesOverMediumBotPuzzleRace,
		            winsMediumBotStreak: StatType.TotalRoundVictoriesOverMediumBotConsecutivePuzzleRace,
		            winsMediumBotMaxWinStreak: StatType.TotalRoundVictoriesOverMediumBotConsecutiveBestPuzzleRace,
		            lossesMediumBot: StatType.TotalRoundLossesToMediumBotPuzzleRace,
		            matchWinsMediumBot: StatType.TotalMatchVictoriesOverMediumBotPuzzleRace,
		            matchWinStreakMediumBot: StatType.TotalMatchVictoriesOverMediumBotConsecutivePuzzleRace,
		            matchMaxWinStreakMediumBot: StatType.TotalMatchVictoriesOverMediumBotConsecutiveBestPuzzleRace,
		            matchDrawsMediumBot: StatType.TotalMatchDrawsWithMediumBotPuzzleRace,
		            matchLossesMediumBot: StatType.TotalMatchLossesToMediumBotPuzzleRace,
		            winsHardBot: StatType.TotalRoundVictoriesOverHardBotPuzzleRace,
		            winsHardBotStreak: StatType.TotalRoundVictoriesOverHardBotConsecutivePuzzleRace,
		            winsHardBotMaxWinStreak: StatType.TotalRoundVictoriesOverHardBotConsecutiveBestPuzzleRace,
		            lossesHardBot: StatType.TotalRoundLossesToHardBotPuzzleRace,
		            matchWinsHardBot: StatType.TotalMatchVictoriesOverHardBotPuzzleRace,
		            matchWinStreakHardBot: StatType.TotalMatchVictoriesOverHardBotConsecutivePuzzleRace,
		            matchMaxWinStreakHardBot: StatType.TotalMatchVictoriesOverHardBotConsecutiveBestPuzzleRace,
		            matchDrawsHardBot: StatType.TotalMatchDrawsWithHardBotPuzzleRace,
		            matchLossesHardBot: StatType.TotalMatchLossesToHardBotPuzzleRace,
		            winsNightmareBot: StatType.TotalRoundVictoriesOverNightmareBotPuzzleRace,
		            winsNightmareBotStreak: StatType.TotalRoundVictoriesOverNightmareBotConsecutivePuzzleRace,
		            winsNightmareBotMaxWinStreak: StatType.TotalRoundVictoriesOverNightmareBotConsecutiveBestPuzzleRace,
		            lossesNightmareBot: StatType.TotalRoundLossesToNightmareBotPuzzleRace,
		            matchWinsNightmareBot: StatType.TotalMatchVictoriesOverNightmareBotPuzzleRace,
		            matchWinsThreeNightmareBot: StatType.Null,
		            matchWinStreakNightmareBot: StatType.TotalMatchVictoriesOverNightmareBotConsecutivePuzzleRace,
		            matchMaxWinStreakNightmareBot: StatType.TotalMatchVictoriesOverNightmareBotConsecutiveBestPuzzleRace,
		            matchDrawsNightmareBot: StatType.TotalMatchDrawsWithNightmareBotPuzzleRace,
		            matchLossesNightmareBot: StatType.TotalMatchLossesToNightmareBotPuzzleRace,
		            winsHigherPlayers: StatType.TotalRoundVictoriesOverLowerRankedHumanPuzzleRace,
		            winsHigherPlayersStreak: StatType.TotalRoundVictoriesOverLowerRankedHumanConsecutivePuzzleRace,
		            winsHigherPlayersMaxWinStreak: StatType.TotalRoundVictoriesOverLowerRankedHumanConsecutiveBestPuzzleRace,
		            lossesHigherPlayers: StatType.TotalRoundLossesToLowerRankedHumanPuzzleRace,
		            matchWinsHigherPlayers: StatType.TotalMatchVictoriesOverLowerRankedHumanPuzzleRace,
		            matchWinStreakHigherPlayers: StatType.TotalMatchVictoriesOverLowerRankedHumanConsecutivePuzzleRace,
		            matchMaxWinStreakHigherPlayers: StatType.TotalMatchVictoriesOverLowerRankedHumanConsecutiveBestPuzzleRace,
		            matchWinsOnline: StatType.TotalMatchVictoriesOverNetworkHumanPuzzleRace,
		            matchDrawsLowerRankedPlayers: StatType.TotalMatchDrawsWithLowerRankedHumanPuzzleRace,
		            matchLossesLowerRankedPlayers: StatType.TotalMatchLossesToLowerRankedHumanPuzzleRace,
		            winsLowerPlayers: StatType.TotalRoundVictoriesOverHigherRankedHumanPuzzleRace,
		            winsLowerPlayersStreak: StatType.TotalRoundVictoriesOverHigherRankedHumanConsecutivePuzzleRace,
		            winsLowerPlayersMaxWinStreak: StatType.TotalRoundVictoriesOverHigherRankedHumanConsecutiveBestPuzzleRace,
		            lossesLowerPlayers: StatType.TotalRoundLossesToHigherRankedHumanPuzzleRace,
		            matchWinsLowerPlayers: StatType.TotalMatchVictoriesOverHigherRankedHumanPuzzleRace,
		            matchWinStreakLowPlayers: StatType.TotalMatchVictoriesOverHigherRankedHumanConsecutivePuzzleRace,
		            matchMaxWinStreakLowPlayers: StatType.TotalMatchVictoriesOverHigherRankedHumanConsecutiveBestPuzzleRace,
		            matchDrawsHigherRankedPlayers: StatType.TotalMatchDrawsWithHigherRankedHumanPuzzleRace,
		            matchLossesHigherRankedPlayers: StatType.TotalMatchLossesToHigherRankedHumanPuzzleRace,
		            modeKeyStat01: StatType.PuzzleRaceResetsInRound,
		            modeKeyStat02: StatType.PuzzleRaceResetsInSession,
		            modeKeyStat03: StatType.TotalResetsPuzzleRace,
		            modeKeyStat04: StatType.Null,
		            modeKeyStat05: StatType.Null,
		            modeKeyStat06: StatType.Null,
		            modeKeyStat07: StatType.Null,
		            modeKeyStat08: StatType.Null,
		            modeKeyStat09: StatType.Null,
		            modeKeyStat10: StatType.Null,
		            modeKeyStat11: StatType.Null,
		            modeKeyStat12: StatType.Null,
		            modeKeyStat13: StatType.Null,
		            modeKeyStat14: StatType.Null,
		            modeKeyStat15: StatType.Null,
		            modeUniqueStat00: StatType.SecondsElapsedSinceFirstBlockShotInPuzzleRace,
		            modeUniqueStat01: StatType.PuzzleRaceMatchMade,
		            modeUniqueStat02: StatType.PuzzleRaceMatchMissed,
		            modeUniqueStat03: StatType.PuzzleRaceBlockSmashed,
		            modeUniqueStat04: StatType.Null
	            ),
	            avatarSelector: new PlayerAvatarSelector(),
	            newRowAdditionStyle: NewRowAdditionStyle.Standard,
	            puzzleRaceResetLimit: 100000,
	            puzzleFormat: PuzzleFormat.Multiplayer,
	            puzzleIsSelectable: true,
	            matchPlayerSettings: new MatchPlayerSettings(4, 2, true),
	            false, 100_000, 100, true, false, 3, true, false, false, false, false, false, false, false, true, false, 1f
            );
            // TugOfWar: the same block type and clear effect as PuzzleRace, but only 3 matches
            // allowed on screen, win limits {3, 5, 7} (default 5), a TugOfWar simulation targeter
            // and a TugOfWar row-addition style. Damage scaling returns 1 for any death count. Its
            // last positional value is 0.1f where every other MatchModeSettings built here passes
            // 1f. modeKeyStat14 and 15 hold segment-cleared stats.
            MatchModesAvailable[(int)ModeType.TugOfWar] = new MatchModeSettings(
	            modeType: ModeType.TugOfWar,
	            description: StringId.TC_Mode_TugOfWar,
	            scorePhrase: StringId.TC_ModeElimination_Score,
	            coversSimulation: false,
	            clearEffect: ClearEffect.PausePreviousAndMovingNext,
	            swappableType: BlockType.PuzzleBlock,
	            matchSize: 5,
	            numberOfRowsToPrebuild: 14,
	            deathDamageIsRemovingNRows: 0,
	            numberOfMatchesLeftToOverrideDamageMultiplier: 6,
	            numberOfMatchesAllowedOnScreenBeforeOverride: 3,
	            numberOfMatchesInDanger: 3,
	            minScoreForSinglePlayPunch: -1,
	            minScoreForMultiPlayPunch: 0,
	            scoreScoreboard: StatType.WinsInSession,
	            matchCountScoreboard: StatType.PointsInSession,
	            diggingScoreScoreboard: null,
	            diggingMatchCountScoreboard: null,
	            playerSpecificScoreboardKeyStats: new[]
	            {
		            StatType.WinsInSession,
		            StatType.TugOfWarResetsInSession,
		            StatType.FastestTimeToCompletePuzzleInSession
	            },
	            timeLimitScale: 0F,
	            roundLimitScale: 0F,
	            scaleDamageByNumberOfDeaths: numberOfDeaths => 1.0F,
	            tieBreakerStat: StatType.PuzzlesSolvedInRound,
	            scoreboardTitle: StringId.PuzzleRaceScoreType,
	            scoreboardTitleSingular: StringId.PuzzleRaceScoreType,
	            scoreboardTitleAbbreviated: StringId.Null,
	            scoreboardTitleAbbreviatedSingular: StringId.Null,
	            showFlyingMatches: true,
	            showLocalPlayerOnTop: false,
	            showSpeed: true,
	            showPowerUps: false,
	            showPuzzleRaceResetCountInStatusPanel: false,
	            simulationTargeter: SimulationTargeterType.TugOfWar,
	            dynamicTempoMultiplierScalingWithEachNewDefense: true,
	            lowerTickRateImprovesSimAbility: false,
	            scoreboardId: null,
	            scoreboardLabelPeriod: 1000,
	            scoreboardMatchLimit: 0,
	            scoreboardMatchLimitMin: 100_000_000,
	            enableFullMatchGrading: true,
	            enableGoldGrading: false,
	            enableLedgerTotalScore: false,
	            matchLimitSettings: new MatchModeLimitSettings(
		            selectableOptions: new[] {3, 5, 7},
		            alwaysOnValue: null,
		            headline: StringId.WinLimit,
		            optionHeadline: StringId.WinLimitOption,
		            selectedOptionIndex: 1,
		            pulseLightOnSelect: true,
		            configurationModifierSettings: new ConfigurationModifierSettings(),
		            unlocked: true
	            ),
	            modeStatSettings: new MatchModeStatSettings
	            (
		            wins: StatType.TotalRoundVictoriesTugOfWar,
		            winStreak: StatType.TotalRoundVictoriesConsecutiveTugOfWar,
		            maxWinStreak: StatType.TotalRoundVictoriesConsecutiveBestTugOfWar,
		            losses: StatType.TotalRoundLossesTugOfWar,
		            matchWins: StatType.TotalMatchVictoriesTugOfWar,
		            matchWinStreak: StatType.TotalMatchVictoriesConsecutiveTugOfWar,
		            matchMaxWinStreak: StatType.TotalMatchVictoriesConsecutiveBestTugOfWar,
		            matchLosses: StatType.TotalMatchLossesTugOfWar,
		            winsBeginnerBot: StatType.TotalRoundVictoriesOverBeginnerBotTugOfWar,
		            winsBeginnerBotStreak: StatType.TotalRoundVictoriesOverBeginnerBotConsecutiveTugOfWar,
		            winsBeginnerBotMaxWinStreak: StatType.TotalRoundVictoriesOverBeginnerBotConsecutiveBestTugOfWar,
		            lossesBeginnerBot: StatType.TotalRoundLossesToBeginnerBotTugOfWar,
		            matchWinsBeginnerBot: StatType.TotalMatchVictoriesOverBeginnerBotTugOfWar,
		            matchWinStreakBeginnerBot: StatType.TotalMatchVictoriesOverBeginnerBotConsecutiveTugOfWar,
		            matchMaxWinStreakBeginnerBot: StatType.TotalMatchVictoriesOverBeginnerBotConsecutiveBestTugOfWar,
		            matchDrawsBeginnerBot: StatType.TotalMatchDrawsWithBeginnerBotTugOfWar,
		            matchLossesBeginnerBot: StatType.TotalMatchLossesToBeginnerBotTugOfWar,
		            winsEasyBot: StatType.TotalRoundVictoriesOverEasyBotTugOfWar,
		            winsEasyBotStreak: StatType.TotalRoundVictoriesOverEasyBotConsecutiveTugOfWar,
		            winsEasyBotMaxWinStreak: StatType.TotalRoundVictoriesOverEasyBotConsecutiveBestTugOfWar,
		            lossesEasyBot: StatType.TotalRoundLossesToEasyBotTugOfWar,
		            matchWinsEasyBot: StatType.TotalMatchVictoriesOverEasyBotTugOfWar,
		            matchWinStreakEasyBot: StatType.TotalMatchVictoriesOverEasyBotConsecutiveTugOfWar,
		            matchMaxWinStreakEasyBot: StatType.TotalMatchVictoriesOverEasyBotConsecutiveBestTugOfWar,
		            matchDrawsEasyBot: StatType.TotalMatchDrawsWithEasyBotTugOfWar,
		            matchLossesEasyBot: StatType.TotalMatchLossesToEasyBotTugOfWar,
		            winsMediumBot: StatType.TotalRoundVictoriesOverMediumBotTugOfWar,
		            winsMediumBotStreak: StatType.TotalRoundVictoriesOverMediumBotConsecutiveTugOfWar,
		            winsMediumBotMaxWinStreak: StatType.TotalRoundVictoriesOverMediumBotConsecutiveBestTugOfWar,
		            lossesMediumBot: StatType.TotalRoundLossesToMediumBotTugOfWar,
		            matchWinsMediumBot: StatType.TotalMatchVictoriesOverMediumBotTugOfWar,
		            matchWinStreakMediumBot: StatType.TotalMatchVictoriesOverMediumBotConsecutiveTugOfWar,
		            matchMaxWinStreakMediumBot: StatType.TotalMatchVictoriesOverMediumBotConsecutiveBestTugOfWar,
		            matchDrawsMediumBot: StatType.TotalMatchDrawsWithMediumBotTugOfWar,
		            matchLossesMediumBot: StatType.TotalMatchLossesToMediumBotTugOfWar,
		            winsHardBot: StatType.TotalRoundVictoriesOverHardBotTugOfWar,
		            winsHardBotStreak: StatType.TotalRoundVictoriesOverHardBotConsecutiveTugOfWar,
		            winsHardBotMaxWinStreak: StatType.TotalRoundVictoriesOverHardBotConsecutiveBestTugOfWar,
		            lossesHardBot: StatType.TotalRoundLossesToHardBotTugOfWar,
		            matchWinsHardBot: StatType.TotalMatchVictoriesOverHardBotTugOfWar,
		            matchWinStreakHardBot: StatType.TotalMatchVictoriesOverHardBotConsecutiveTugOfWar,
		            matchMaxWinStreakHardBot: StatType.TotalMatchVictoriesOverHardBotConsecutiveBestTugOfWar,
		            matchDrawsHardBot: StatType.TotalMatchDrawsWithHardBotTugOfWar,
		            matchLossesHardBot: StatType.TotalMatchLossesToHardBotTugOfWar,
		            winsNightmareBot: StatType.TotalRoundVictoriesOverNightmareBotTugOfWar,
		            winsNightmareBotStreak: StatType.TotalRoundVictoriesOverNightmareBotConsecutiveTugOfWar,
		            winsNightmareBotMaxWinStreak: StatType.TotalRoundVictoriesOverNightmareBotConsecutiveBestTugOfWar,
		            lossesNightmareBot: StatType.TotalRoundLossesToNightmareBotTugOfWar,
		            matchWinsNightmareBot: StatType.TotalMatchVictoriesOverNightmareBotTugOfWar,
		            matchWinsThreeNightmareBot: StatType.TotalMatchVictoriesOverThreeNightmareBotsTugOfWar,
		            matchWinStreakNightmareBot: StatType.TotalMatchVictoriesOverNightmareBotConsecutiveTugOfWar,
		            matchMaxWinStreakNightmareBot: StatType.TotalMatchVictoriesOverNightmareBotConsecutiveBestTugOfWar,
		            matchDrawsNightmareBot: StatType.TotalMatchDrawsWithNightmareBotTugOfWar,
		            matchLossesNightmareBot: StatType.TotalMatchLossesToNightmareBotTugOfWar,
		            winsHigherPlayers: StatType.TotalRoundVictoriesOverLowerRankedHumanTugOfWar,
		            winsHigherPlayersStreak: StatType.TotalRoundVictoriesOverLowerRankedHumanConsecutiveTugOfWar,
		            winsHigherPlayersMaxWinStreak: StatType.TotalRoundVictoriesOverLowerRankedHumanConsecutiveBestTugOfWar,
		            lossesHigherPlayers: StatType.TotalRoundLossesToLowerRankedHumanTugOfWar,
		            matchWinsHigherPlayers: StatType.TotalMatchVictoriesOverLowerRankedHumanTugOfWar,
		            matchWinStreakHigherPlayers: StatType.TotalMatchVictoriesOverLowerRankedHumanConsecutiveTugOfWar,
		            matchMaxWinStreakHigherPlayers: StatType.TotalMatchVictoriesOverLowerRankedHumanConsecutiveBestTugOfWar,
		            matchWinsOnline: StatType.TotalMatchVictoriesOverNetworkHumanTugOfWar,
		            matchDrawsLowerRankedPlayers: StatType.TotalMatchDrawsWithLowerRankedHumanTugOfWar,
		            matchLossesLowerRankedPlayers: StatType.TotalMatchLossesToLowerRankedHumanTugOfWar,
		            winsLowerPlayers: StatType.TotalRoundVictoriesOverHigherRankedHumanTugOfWar,
		            winsLowerPlayersStreak: StatType.TotalRoundVictoriesOverHigherRankedHumanConsecutiveTugOfWar,
		            winsLowerPlayersMaxWinStreak: StatType.TotalRoundVictoriesOverHigherRankedHumanConsecutiveBestTugOfWar,
		            lossesLowerPlayers: StatType.TotalRoundLossesToHigherRankedHumanTugOfWar,
		            matchWinsLowerPlayers: StatType.TotalMatchVictoriesOverHigherRankedHumanTugOfWar,
		            matchWinStreakLowPlayers: StatType.TotalMatchVictoriesOverHigherRankedHumanConsecutiveTugOfWar,
		            matchMaxWinStreakLowPlayers: StatType.TotalMatchVictoriesOverHigherRankedHumanConsecutiveBestTugOfWar,
		            matchDrawsHigherRankedPlayers: StatType.TotalMatchDrawsWithHigherRankedHumanTugOfWar,
		            matchLossesHigherRankedPlayers: StatType.TotalMatchLossesToHigherRankedHumanTugOfWar,
		            modeKeyStat01: StatType.TugOfWarResetsInRound,
		            modeKeyStat02: StatType.TugOfWarResetsInSession,
		            modeKeyStat03: StatType.TotalResetsTugOfWar,
		            modeKeyStat04: StatType.Null,
		            modeKeyStat05: StatType.Null,
		            modeKeyStat06: StatType.Null,
		            modeKeyStat07: StatType.Null,
		            modeKeyStat08: StatType.Null,
		            modeKeyStat09: StatType.Null,
		            modeKeyStat10: StatType.Null,
		            modeKeyStat11: StatType.Null,
		            modeKeyStat12: StatType.Null,
		            modeKeyStat13: StatType.Null,
		            modeKeyStat14: StatType.TugOfWarSegmentsCleared,
		            modeKeyStat15: StatType.TotalTugOfWarSegmentsCleared,
		            modeUniqueStat00: StatType.SecondsElapsedSinceFirstBlockShotInTugOfWar,
		            modeUniqueStat01: StatType.TugOfWarMatchMade,
		            modeUniqueStat02: StatType.TugOfWarMatchMissed,
		            modeUniqueStat03: StatType.TugOfWarBlockSmashed,
		            modeUniqueStat04: StatType.Null
	            ),
	            avatarSelector: new PlayerAvatarSelector(),
	            newRowAdditionStyle: NewRowAdditionStyle.TugOfWar,
	            puzzleRaceResetLimit: 100000,
	            puzzleFormat: PuzzleFormat.TugOfWar,
	            puzzleIsSelectable: true,
	            matchPlayerSettings: new MatchPlayerSettings(4, 2, true),
	            false, 100_000, 100, false, false, 1, true, false, false, false, false, true, false, true, false, false, 0.1f
            );
            // Marathon: one player through MatchPlayerSettings(1, 1, false), match size 7 instead
            // of 5, deathDamageIsRemovingNRows 3, and puzzleRaceResetLimit 1. Its scoreboard limit
            // is 0.1875F with a minimum of 10, where every other mode built here passes 0 and
            // 100_000_000. MatchModeStatSettings takes twenty-two positional StatType values
            // instead of the long named form, so each stat's role is fixed only by its position.
            MatchModesAvailable[(int)ModeType.Marathon] = new MatchModeSettings(
	            modeType: ModeType.Marathon,
	            description: StringId.TC_Mode_Marathon,
	            scorePhrase: StringId.Null,
	            coversSimulation: true,
	            clearEffect: ClearEffect.Pop1Space,
	            swappableType: BlockType.OrdinaryBlock,
	            matchSize: 7,
	            numberOfRowsToPrebuild: 14,
	            deathDamageIsRemovingNRows: 3,
	            numberOfMatchesLeftToOverrideDamageMultiplier: 4,
	            numberOfMatchesAllowedOnScreenBeforeOverride: 4,
	            numberOfMatchesInDanger: 4,
	            minScoreForSinglePlayPunch: 1,
	            minScoreForMultiPlayPunch: -1,
	            scoreScoreboard: StatType.BlocksInRound,
	            matchCountScoreboard: StatType.BlocksInRound,
	            diggingScoreScoreboard: StatType.MarathonScoreInRound,
	            diggingMatchCountScoreboard: StatType.BestMarathonScoreInRound,
	            playerSpecificScoreboardKeyStats: new[]
	            {
		            StatType.MarathonScoreInRound,
		            StatType.MarathonGlassRaised,
		            StatType.AccuracyInSession
	            },
	            timeLimitScale: 0F,
	            roundLimitScale: 0F,
	            scaleDamageByNumberOfDeaths: numberOfDeaths => 0.0F,
	            tieBreakerStat: StatType.ScoreInRound,
	            scoreboardTitle: StringId.ScoreType_Score,
	            scoreboardTitleSingular: StringId.ScoreType_One_Score,
	            scoreboardTitleAbbreviated: StringId.ScoreType_Score,
	            scoreboardTitleAbbreviatedSingular: StringId.ScoreType_One_Score,
	            showFlyingMatches: false,
	            showLocalPlayerOnTop: false,
	            showSpeed: false,
	            showPowerUps: true,
	            showPuzzleRaceResetCountInStatusPanel: false,
	            simulationTargeter: SimulationTargeterType.Null,
	            dynamicTempoMultiplierScalingWithEachNewDefense: false,
	            lowerTickRateImprovesSimAbility: true,
	            scoreboardId: ScoreboardId.Marathon,
	            scoreboardLabelPeriod: 6,
	            scoreboardMatchLimit: 0.1875F,
	            scoreboardMatchLimitMin: 10,
	            enableFullMatchGrading: false,
	            enableGoldGrading: true,
	            enableLedgerTotalScore: false,
	            matchLimitSettings: new MatchModeLimitSettings(
		            selectableOptions: null,
		            alwaysOnValue: null,
		            headline: StringId.Empty,
		            optionHeadline: StringId.Empty,
		            selectedOptionIndex: 0,
		            pulseLightOnSelect: true,
		            configurationModifierSettings: new ConfigurationModifierSettings(),
		            unlocked: true
	            ),
	            modeStatSettings: new MatchModeStatSettings
	            (
		            StatType.Null,
		            StatType.MarathonResetsInRound,
		            StatType.Null,
		            StatType.Null,
		            StatType.Null,
		            StatType.MarathonScoreInRound,
		            StatType.MarathonScoreBeforeMismatch,
		            StatType.MarathonTripletStreak,
		            StatType.MarathonTripletStreakBeforeMismatch,
		            StatType.MarathonAllBlocksCleared,
		            StatType.MarathonAllBlocksClearedBeforeMismatch,
		            StatType.TotalMarathonAllBlocksCleared,
		            StatType.MarathonWildcardTriplets,
		            StatType.MarathonWildcardTripletsBeforeMismatch,
		            StatType.Null,
		            StatType.Null,
		            StatType.SecondsElapsedSinceFirstBlockShotInMarathon,
		            StatType.MarathonMatchMade,
		            StatType.MarathonMatchMissed,
		            StatType.MarathonBlockSmashed,
		            StatType.MarathonWildcardSmashed,
		            StatType.Null
	            ),
	            avatarSelector: new PlayerAvatarSelector(),
	            newRowAdditionStyle: NewRowAdditionStyle.Standard,
	            puzzleRaceResetLimit: 1,
	            puzzleFormat: PuzzleFormat.None,
	            puzzleIsSelectable: true,
	            matchPlayerSettings: new MatchPlayerSettings(1, 1, false),
	            false, 100_000, 100, false, true, 3, false, true, false, false, true, false, false, false, true, false, 1f
            );
            // Stored at the literal index 2 rather than through a ModeType cast. Because the
            // assignments run in order, this replaces any earlier entry whose ModeType value is 2,
            // and any later entry with value 2 would replace it. PuzzleLevelSettings must be
            // assignable to MatchModeSettings to be stored in this array. It takes a modifier
            // settings object and seven StatType values.
            MatchModesAvailable[2] = new PuzzleLevelSettings(
	            new ConfigurationModifierSettings(),
	            StatType.SecondsElapsedSinceFirstBlockShotInStoryModePuzzleWorld1,
	            StatType.ResetsBeforeSolvingInStoryModePuzzleWorld1,
	            StatType.Null,
	            StatType.Null,
	            StatType.Null,
	            StatType.Null,
	            StatType.Null
            );
            // The entry the MatchModeSettings getter returns when SelectedLevelIndex is 99. It is
            // the only MatchModeSettings here built with a PuzzleAvatarSelector, whose
            // CurrentWorld that getter assigns, and the only one with puzzleIsSelectable false.
            // All four scoreboard stats are null. MatchPlayerSettings uses a five-argument form
            // ending in false and null.
            MatchModesAvailable[(int)ModeType.StoryModePuzzleRace] = new MatchModeSettings(
	            modeType: ModeType.StoryModePuzzleRace,
	            description: StringId.TC_StoryModeRace_Description,
	            scorePhrase: StringId.Null,
	            coversSimulation: true,
	            clearEffect: ClearEffect.PausePreviousAndMovingNext,
	            swappableType: BlockType.PuzzleBlock,
	            matchSize: 5,
	            numberOfRowsToPrebuild: 14,
	            deathDamageIsRemovingNRows: 0,
	            numberOfMatchesLeftToOverrideDamageMultiplier: 6,
	            numberOfMatchesAllowedOnScreenBeforeOverride: 14,
	            numberOfMatchesInDanger: 14,
	            minScoreForSinglePlayPunch: 1,
	            minScoreForMultiPlayPunch: 0,
	            scoreScoreboard: null,
	            matchCountScoreboard: null,
	            diggingScoreScoreboard: null,
	            diggingMatchCountScoreboard: null,
	            playerSpecificScoreboardKeyStats: new[]
	            {
		            StatType.FastestTimeToCompletePuzzleInSession,
		            StatType.StoryPracticePuzzleResetsInSession,
		            StatType.CurrentPracticePuzzleDifficulty
	            },
	            timeLimitScale: 0F,
	            roundLimitScale: 0F,
	            scaleDamageByNumberOfDeaths: numberOfDeaths => 0.0F,
	            tieBreakerStat: StatType.TimeToCompletePuzzleInRound,
	            scoreboardTitle: StringId.BestTimeTikScoreType,
	            scoreboardTitleSingular: StringId.OneBestTimeTikScoreType,
	            scoreboardTitleAbbreviated: StringId.BestTimeTikScoreType,
	            scoreboardTitleAbbreviatedSingular: StringId.OneBestTimeTikScoreType,
	            showFlyingMatches: false,
	            showLocalPlayerOnTop: false,
	            showSpeed: false,
	            showPowerUps: true,
	            showPuzzleRaceResetCountInStatusPanel: false,
	            simulationTargeter: SimulationTargeterType.Null,
	            dynamicTempoMultiplierScalingWithEachNewDefense: true,
	            lowerTickRateImprovesSimAbility: false,
	            scoreboardId: null,
	            scoreboardLabelPeriod: 1000,
	            scoreboardMatchLimit: 0,
	            scoreboardMatchLimitMin: 100_000_000,
	            enableFullMatchGrading: true,
	            enableGoldGrading: true,
	            enableLedgerTotalScore: false,
	            matchLimitSettings: new MatchModeLimitSettings(
		            selectableOptions: null,
		            alwaysOnValue: null,
		            headline: StringId.Empty,
		            optionHeadline: StringId.Empty,
		            selectedOptionIndex: 0,
		            pulseLightOnSelect: true,
		            configurationModifierSettings: new ConfigurationModifierSettings(),
		            unlocked: true
	            ),
	            modeStatSettings: new MatchModeStatSettings
	            (
		            StatType.TotalRoundVictoriesStoryModePuzzleRace,
		            StatType.Null,
		            StatType.StoryPracticePuzzleResetsInSession,
		            StatType.TotalResetsStoryModePuzzleRace,
		            StatType.Null,
		            StatType.Null,
		            StatType.Null,
		            StatType.Null,
		            StatType.Null,
		            StatType.Null,
		            StatType.Null,
		            StatType.Null,
		            StatType.Null,
		            StatType.Null,
		            StatType.Null,
		            StatType.Null,
		            StatType.SecondsElapsedSinceFirstBlockShotInStoryModePuzzleRace,
		            StatType.StoryModePuzzleRaceMatchMade,
		            StatType.StoryModePuzzleRaceMatchMissed,
		            StatType.StoryModePuzzleRaceBlockSmashed,
		            StatType.Null,
		            StatType.Null
	            ),
	            avatarSelector: new PuzzleAvatarSelector(),
	            newRowAdditionStyle: NewRowAdditionStyle.Standard,
	            puzzleRaceResetLimit: 100000,
	            puzzleFormat: PuzzleFormat.None,
	            puzzleIsSelectable: false,
	            matchPlayerSettings: new MatchPlayerSettings(1, 1, false, false, null),
	            false, 100_000, 100, true, true, 3, true, false, false, false, false, false, false, false, true, false, 1f
            );
            // Heartbeat: one player, with FallingBlocks row addition. timeLimitScale is 1.0F /
            // 80.0F = 0.0125F, the same value InfinitePuzzle reaches through 0.05F / 4F.
            // roundLimitScale is 3.125F, against InfinitePuzzle's 9F. It allows 6 matches on
            // screen, uses scoreboard id Heartbeat and, like Freeplay and Elimination, has a reset
            // limit of -1.
            MatchModesAvailable[(int)ModeType.Heartbeat] = new MatchModeSettings(
	            modeType: ModeType.Heartbeat,
	            description: StringId.TC_Mode_Heartbeat,
	            scorePhrase: StringId.Null,
	            coversSimulation: true,
	            clearEffect: ClearEffect.Pop1Space,
	            swappableType: BlockType.OrdinaryBlock,
	            matchSize: 5,
	            numberOfRowsToPrebuild: 14,
	            deathDamageIsRemovingNRows: 0,
	            numberOfMatchesLeftToOverrideDamageMultiplier: 3,
	            numberOfMatchesAllowedOnScreenBeforeOverride: 6,
	            numberOfMatchesInDanger: 6,
	            minScoreForSinglePlayPunch: 1,
	            minScoreForMultiPlayPunch: -1,
	            scoreScoreboard: StatType.BlocksInRound,
	            matchCountScoreboard: StatType.BlocksInRound,
	            diggingScoreScoreboard: StatType.HeartbeatScoreInRound,
	            diggingMatchCountScoreboard: StatType.BestHeartbeatScoreInRound,
	            playerSpecificScoreboardKeyStats: new[]
	            {
		            StatType.HeartbeatScoreInRound,
		            StatType.DecisecondsElapsedSinceFirstBlockShotInSession,
		            StatType.AccuracyInSession
	            },
	            timeLimitScale: 1.0F / 80.0F,
	            roundLimitScale: 3.125F,
	            scaleDamageByNumberOfDeaths: numberOfDeaths => 0.0F,
	            tieBreakerStat: StatType.ScoreInRound,
	            scoreboardTitle: StringId.ScoreType_Score,
	            scoreboardTitleSingular: StringId.ScoreType_One_Score,
	            scoreboardTitleAbbreviated: StringId.ScoreType_Score,
	            scoreboardTitleAbbreviatedSingular: StringId.ScoreType_One_Score,
	            showFlyingMatches: false,
	            showLocalPlayerOnTop: false,
	            showSpeed: false,
	            showPowerUps: true,
	            showPuzzleRaceResetCountInStatusPanel: true,
	            simulationTargeter: SimulationTargeterType.Null,
	            dynamicTempoMultiplierScalingWithEachNewDefense: false,
	            lowerTickRateImprovesSimAbility: true,
	            scoreboardId: ScoreboardId.Heartbeat,
	            scoreboardLabelPeriod: 12,
	            scoreboardMatchLimit: 0,
	            scoreboardMatchLimitMin: 100_000_000,
	            enableFullMatchGrading: false,
	            enableGoldGrading: true,
	            enableLedgerTotalScore: true,
	            matchLimitSettings: new MatchModeLimitSettings(
		            selectableOptions: null,
		            alwaysOnValue: null,
		            headline: StringId.Empty,
		            optionHeadline: StringId.Empty,
		            selectedOptionIndex: 0,
		            pulseLightOnSelect: true,
		            configurationModifierSettings: new ConfigurationModifierSettings(),
		            unlocked: false
	            ),
	            modeStatSettings: new MatchModeStatSettings
	            (
		            StatType.Null,
		            StatType.HeartbeatResetsInRound,
		            StatType.Null,
		            StatType.Null,
		            StatType.Null,
		            StatType.HeartbeatScoreInRound,
		            StatType.HeartbeatScoreBeforeMismatch,
		            StatType.HeartbeatTripletStreak,
		            StatType.HeartbeatTripletStreakBeforeMismatch,
		            StatType.HeartbeatAllBlocksCleared,
		            StatType.HeartbeatAllBlocksClearedBeforeMismatch,
		            StatType.TotalHeartbeatAllBlocksCleared,
		            StatType.HeartbeatWildcardTriplets,
		            StatType.HeartbeatWildcardTripletsBeforeMismatch,
		            StatType.Null,
		            StatType.Null,
		            StatType.SecondsElapsedSinceFirstBlockShotInHeartbeat,
		            StatType.HeartbeatMatchMade,
		            StatType.HeartbeatMatchMissed,
		            StatType.HeartbeatBlockSmashed,
		            StatType.HeartbeatWildcardSmashed,
		            StatType.Null
	            ),
	            avatarSelector: new PlayerAvatarSelector(),
	            newRowAdditionStyle: NewRowAdditionStyle.FallingBlocks,
	            puzzleRaceResetLimit: -1,
	            puzzleFormat: PuzzleFormat.None,
	            puzzleIsSelectable: true,
	            matchPlayerSettings: new MatchPlayerSettings(1, 1, false),
	            true, 1, 10, false, false, 3, false, true, false, false, true, false, false, false, true, false, 1f
            );
            // InfinitePuzzle: puzzle blocks, BurstOfSmallPuzzlesInfinite rows and the
            // ArcadeInfinipuzzle format. It is the only entry here whose numberOfMatchesInDanger,
            // 4, differs from numberOfMatchesAllowedOnScreenBeforeOverride, 6. It is also the only
            // one with minScoreForMultiPlayPunch 1. Its positional stat list fills slots 15 and 16
            // with the segments-cleared stat and the total puzzles solved.
            MatchModesAvailable[(int)ModeType.InfinitePuzzle] = new MatchModeSettings(
	            modeType: ModeType.InfinitePuzzle,
	            description: StringId.TC_Mode_InfinitePuzzle,
	            scorePhrase: StringId.Null,
	            coversSimulation: true,
	            clearEffect: ClearEffect.Pop1Space,
	            swappableType: BlockType.PuzzleBlock,
	            matchSize: 5,
	            numberOfRowsToPrebuild: 14,
	            deathDamageIsRemovingNRows: 0,
	            numberOfMatchesLeftToOverrideDamageMultiplier: 5,
	            numberOfMatchesAllowedOnScreenBeforeOverride: 6,
	            numberOfMatchesInDanger: 4,
	            minScoreForSinglePlayPunch: 1,
	            minScoreForMultiPlayPunch: 1,
	            scoreScoreboard: StatType.BlocksInRound,
	            matchCountScoreboard: StatType.BlocksInRound,
	            diggingScoreScoreboard: StatType.InfinipuzzleScoreInRound,
	            diggingMatchCountScoreboard: StatType.BestInfinipuzzleScoreInRound,
	            playerSpecificScoreboardKeyStats: new[]
	            {
		            StatType.InfinipuzzleScoreInRound,
		            StatType.SegmentsClearedInRound,
		            StatType.InfinipuzzleAllBlocksCleared
	            },
	            timeLimitScale: 0.05F / 4F,
	            roundLimitScale: 9F,
	            scaleDamageByNumberOfDeaths: numberOfDeaths => 0.0F,
	            tieBreakerStat: StatType.ScoreInRound,
	            scoreboardTitle: StringId.ScoreType_Score,
	            scoreboardTitleSingular: StringId.ScoreType_One_Score,
	            scoreboardTitleAbbreviated: StringId.ScoreType_Score,
	            scoreboardTitleAbbreviatedSingular: StringId.ScoreType_One_Score,
	            showFlyingMatches: false,
	            showLocalPlayerOnTop: false,
	            showSpeed: false,
	            showPowerUps: true,
	            showPuzzleRaceResetCountInStatusPanel: false,
	            simulationTargeter: SimulationTargeterType.Null,
	            dynamicTempoMultiplierScalingWithEachNewDefense: true,
	            lowerTickRateImprovesSimAbility: true,
	            scoreboardId: ScoreboardId.Infinipuzzle,
	            scoreboardLabelPeriod: 100_000_000,
	            scoreboardMatchLimit: 0,
	            scoreboardMatchLimitMin: 100_000_000,
	            enableFullMatchGrading: false,
	            enableGoldGrading: true,
	            enableLedgerTotalScore: true,
	            matchLimitSettings: new MatchModeLimitSettings(
		            selectableOptions: null,
		            alwaysOnValue: null,
		            headline: StringId.Empty,
		            optionHeadline: StringId.Empty,
		            selectedOptionIndex: 0,
		            pulseLightOnSelect: true,
		            configurationModifierSettings: new ConfigurationModifierSettings(),
		            unlocked: true
	            ),
	            modeStatSettings: new MatchModeStatSettings
	            (
		            StatType.Null,
		            StatType.InfinipuzzleResetsInRound,
		            StatType.Null,
		            StatType.Null,
		            StatType.Null,
		            StatType.InfinipuzzleScoreInRound,
		            StatType.Null,
		            StatType.Null,
		            StatType.Null,
		            StatType.InfinipuzzleAllBlocksCleared,
		            StatType.Null,
		            StatType.TotalInfinipuzzleAllBlocksCleared,
		            StatType.Null,
		            StatType.Null,
		            StatType.InfinipuzzleSegmentsCleared,
		            StatType.TotalPuzzlesSolvedInfinipuzzle,
		            StatType.SecondsElapsedSinceFirstBlockShotInInfinipuzzle,
		            StatType.InfinipuzzleMatchMade,
		            StatType.InfinipuzzleMatchMissed,
		            StatType.InfinipuzzleBlockSmashed,
		            StatType.Null,
		            StatType.Null
	            ),
	            avatarSelector: new PlayerAvatarSelector(),
	            newRowAdditionStyle: NewRowAdditionStyle.BurstOfSmallPuzzlesInfinite,
	            puzzleRaceResetLimit: 100000,
	            puzzleFormat: PuzzleFormat.ArcadeInfinipuzzle,
	            puzzleIsSelectable: true,
	            matchPlayerSettings: new MatchPlayerSettings(1, 1, false),
	            false, 100_000, 100, true, true, 2, false, false, true, true, false, false, true, true, true, false, 1f
            );
        }

		/// <summary>
		/// Applies one unlock value to the match-limit modifier settings of each mode in
		/// MultiPlayerModes; single-player entries are left alone. Each multiplayer entry got its
		/// own ConfigurationModifierSettings in CreateMatchModeSettings, so each is updated
		/// separately. A later CreateMatchModeSettings call replaces those objects with fresh ones,
		/// so this call has to be repeated afterwards for the restriction to hold again.
		/// </summary>
		public void DisableLockedModifiers(uint unlockedModifiers)
		{
			// Walks the array as it stands now. Any mode added to MultiPlayerModes needs a
			// non-null MatchModesAvailable entry, or this loop throws.
			foreach (var modeType in MultiPlayerModes)
			{
				// Uses the same ModeType-to-int indexing that CreateMatchModeSettings uses to
				// store the entries.
				var matchModeSetting = MatchModesAvailable[(int)modeType];
				// This is the object each entry received as configurationModifierSettings inside
				// its MatchModeLimitSettings.
				var configModifierSettings = matchModeSetting.MatchLimitSetting.ConfigurationModifierSettings;

				// Every mode gets the same unlockedModifiers value, unchanged.
				configModifierSettings.DisableLockedModifiers(unlockedModifiers);

				// Checked after the disable step, so the daily-modifier test sees the state
				// DisableLockedModifiers has just left.
				if (configModifierSettings.IsDailyModifierEnabled)
					configModifierSettings.UpdateToDailyModifier();
			}
		}

		/// <summary>
		/// Switches this instance to the expo setup. It installs new flags, sets the attract start
		/// time to 15 and selects PuzzleRace's first win-limit option. It also sets two
		/// process-wide switches on other types. Nothing in this class turns these back, but a
		/// later CreateMatchModeSettings call rebuilds the PuzzleRace entry with its default index
		/// of 1.
		/// </summary>
		public void SetToExpoMode()
		{
			// Every flag is the opposite of the constructor's default except the fourth, which
			// stays false.
			ExpoSettings = new ExpoSettings
			(
				true, true, true, false, false, true, false, false, true,
				true, true, false, false, true, true, true, false, true,
				false, false, true, false, true, true, true, true, true
			);

			// Changes the existing AttractSettings object in place. The constructor built it from
			// 30f, 20f and 5f.
			AttractSettings.StartTime = 15;

			// Index 0 of PuzzleRace's options {3, 5, 10} selects 3 instead of the default index 1,
			// which selects 5. The value lives on the current MatchModesAvailable entry and is
			// lost if that array is rebuilt.
			MatchModesAvailable[(int)ModeType.PuzzleRace].MatchLimitSetting.SelectedOptionIndex = 0;

			// A static member of another type, so the change affects the whole process, not just
			// this Settings instance.
			LocalCrashRepository.UseExpoOverrides = true;
			// Also static and process-wide. Both expo methods set it, and neither sets it back.
			Analytics.DisableAnalytics = true;

			// Passed on to GameServiceSettings, which the constructor guarantees is not null.
			GameServiceSettings.SetExpoSettings();
		}

		/// <summary>
		/// A narrower expo setup. It replaces the flags and sets the same two static switches, but
		/// leaves AttractSettings and the PuzzleRace option as they are. If both expo methods run,
		/// ExpoSettings ends as the later one sets it, while the attract start time and option
		/// index from SetToExpoMode remain.
		/// </summary>
		public void SetToSinglePlayerExpoMode()
		{
			// Differs from the constructor's defaults in ten of the twenty-seven positions: the
			// third and fourth of the first row, the second, third and seventh of the second row,
			// and the fourth and the sixth through ninth of the third row.
			ExpoSettings = new ExpoSettings
			(
				false, false, true, true, true, false, true, true, false,
				false, true, false, true, false, false, true, true, false,
				true, true, false, false, false, true, true, true, true
			);

			// The same process-wide switch that SetToExpoMode sets.
			LocalCrashRepository.UseExpoOverrides = true;
			// The same static analytics switch. Once set here, it stays set for the rest of the
			// process.
			Analytics.DisableAnalytics = true;

			// Calls the single-player counterpart of the GameServiceSettings method that
			// SetToExpoMode uses, on the same object that is never null.
			GameServiceSettings.SetSinglePlayerExpoSettings();
		}
	}
}
