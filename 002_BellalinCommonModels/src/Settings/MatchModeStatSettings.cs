using Bellalin.Common.Models.Stats;

namespace Bellalin.Common.Models.Settings
{
    /// <summary>
    /// The stats that one match mode records into. A stat the mode does not record is
    /// StatType.Null.
    /// </summary>
    public sealed class MatchModeStatSettings
    {
        /// <summary>
        /// The stats of a multiplayer mode: results against each kind of opponent, then the mode's key and unique stats.
        /// </summary>
        public MatchModeStatSettings(
            StatType wins,
            StatType winStreak,
            StatType maxWinStreak,
            StatType losses,
            StatType matchWins,
            StatType matchWinStreak,
            StatType matchMaxWinStreak,
            StatType matchLosses,
            StatType winsBeginnerBot,
            StatType winsBeginnerBotStreak,
            StatType winsBeginnerBotMaxWinStreak,
            StatType lossesBeginnerBot,
            StatType matchWinsBeginnerBot,
            StatType matchWinStreakBeginnerBot,
            StatType matchMaxWinStreakBeginnerBot,
            StatType matchDrawsBeginnerBot,
            StatType matchLossesBeginnerBot,
            StatType winsEasyBot,
            StatType winsEasyBotStreak,
            StatType winsEasyBotMaxWinStreak,
            StatType lossesEasyBot,
            StatType matchWinsEasyBot,
            StatType matchWinStreakEasyBot,
            StatType matchMaxWinStreakEasyBot,
            StatType matchDrawsEasyBot,
            StatType matchLossesEasyBot,
            StatType winsMediumBot,
            StatType winsMediumBotStreak,
            StatType winsMediumBotMaxWinStreak,
            StatType lossesMediumBot,
            StatType matchWinsMediumBot,
            StatType matchWinStreakMediumBot,
            StatType matchMaxWinStreakMediumBot,
            StatType matchDrawsMediumBot,
            StatType matchLossesMediumBot,
            StatType winsHardBot,
            StatType winsHardBotStreak,
            StatType winsHardBotMaxWinStreak,
            StatType lossesHardBot,
            StatType matchWinsHardBot,
            StatType matchWinStreakHardBot,
            StatType matchMaxWinStreakHardBot,
            StatType matchDrawsHardBot,
            StatType matchLossesHardBot,
            StatType winsNightmareBot,
            StatType winsNightmareBotStreak,
            StatType winsNightmareBotMaxWinStreak,
            StatType lossesNightmareBot,
            StatType matchWinsNightmareBot,
            StatType matchWinsThreeNightmareBot,
            StatType matchWinStreakNightmareBot,
            StatType matchMaxWinStreakNightmareBot,
            StatType matchDrawsNightmareBot,
            StatType matchLossesNightmareBot,
            StatType winsHigherPlayers,
            StatType winsHigherPlayersStreak,
            StatType winsHigherPlayersMaxWinStreak,
            StatType lossesHigherPlayers,
            StatType matchWinsHigherPlayers,
            StatType matchWinStreakHigherPlayers,
            StatType matchMaxWinStreakHigherPlayers,
            StatType matchWinsOnline,
            StatType matchDrawsLowerRankedPlayers,
            StatType matchLossesLowerRankedPlayers,
            StatType winsLowerPlayers,
            StatType winsLowerPlayersStreak,
            StatType winsLowerPlayersMaxWinStreak,
            StatType lossesLowerPlayers,
            StatType matchWinsLowerPlayers,
            StatType matchWinStreakLowPlayers,
            StatType matchMaxWinStreakLowPlayers,
            StatType matchDrawsHigherRankedPlayers,
            StatType matchLossesHigherRankedPlayers,
            StatType modeKeyStat01,
            StatType modeKeyStat02,
            StatType modeKeyStat03,
            StatType modeKeyStat04,
            StatType modeKeyStat05,
            StatType modeKeyStat06,
            StatType modeKeyStat07,
            StatType modeKeyStat08,
            StatType modeKeyStat09,
            StatType modeKeyStat10,
            StatType modeKeyStat11,
            StatType modeKeyStat12,
            StatType modeKeyStat13,
            StatType modeKeyStat14,
            StatType modeKeyStat15,
            StatType modeUniqueStat00,
            StatType modeUniqueStat01,
            StatType modeUniqueStat02,
            StatType modeUniqueStat03,
            StatType modeUniqueStat04)
            : this(wins, modeKeyStat01, modeKeyStat02, modeKeyStat03, modeKeyStat04, modeKeyStat05, modeKeyStat06, modeKeyStat07, modeKeyStat08, modeKeyStat09, modeKeyStat10, modeKeyStat11, modeKeyStat12, modeKeyStat13, modeKeyStat14, modeKeyStat15, modeUniqueStat00, modeUniqueStat01, modeUniqueStat02, modeUniqueStat03, modeUniqueStat04, default(StatType))
        {
            // The chained constructor has already run by this point. The property initializers set
            // every stat to StatType.Null, and then wins and the key and unique stats were
            // assigned. That call got default(StatType) for modeUniqueStat05, so DateStarted holds
            // the enum's zero value rather than its StatType.Null initializer. This body adds only
            // the versus stats.
            this.TotalRoundVictoriesConsecutive = winStreak;
            this.TotalRoundVictoriesConsecutiveBest = maxWinStreak;
            this.TotalRoundLosses = losses;
            this.TotalMatchVictories = matchWins;
            this.TotalMatchVictoriesConsecutive = matchWinStreak;
            this.TotalMatchVictoriesConsecutiveBest = matchMaxWinStreak;
            this.TotalMatchLosses = matchLosses;
            // All 93 parameters are StatType, so a wrong count fails to compile but two swapped
            // arguments do not. The positions run: 8 overall stats, then the Beginner, Easy,
            // Medium and Hard bot blocks of 9 each, a Nightmare block of 10, 10 for higher
            // players, 9 for lower players, 15 key stats and 5 unique stats. That gives 8 + 46 +
            // 10 + 9 + 15 + 5 = 93.
            this.TotalRoundVictoriesOverBeginnerBot = winsBeginnerBot;
            this.TotalRoundVictoriesOverBeginnerBotConsecutive = winsBeginnerBotStreak;
            this.TotalRoundVictoriesOverBeginnerBotConsecutiveBest = winsBeginnerBotMaxWinStreak;
            this.TotalRoundLossesToBeginnerBot = lossesBeginnerBot;
            this.TotalMatchVictoriesOverBeginnerBot = matchWinsBeginnerBot;
            this.TotalMatchVictoriesOverBeginnerBotConsecutive = matchWinStreakBeginnerBot;
            this.TotalMatchVictoriesOverBeginnerBotConsecutiveBest = matchMaxWinStreakBeginnerBot;
            // In every bot block, match draws come just before match losses. The overall block
            // above has match losses but no match draws.
            this.TotalMatchDrawsWithBeginnerBot = matchDrawsBeginnerBot;
            this.TotalMatchLossesToBeginnerBot = matchLossesBeginnerBot;
            this.TotalRoundVictoriesOverEasyBot = winsEasyBot;
            this.TotalRoundVictoriesOverEasyBotConsecutive = winsEasyBotStreak;
            this.TotalRoundVictoriesOverEasyBotConsecutiveBest = winsEasyBotMaxWinStreak;
            this.TotalRoundLossesToEasyBot = lossesEasyBot;
            this.TotalMatchVictoriesOverEasyBot = matchWinsEasyBot;
            this.TotalMatchVictoriesOverEasyBotConsecutive = matchWinStreakEasyBot;
            this.TotalMatchVictoriesOverEasyBotConsecutiveBest = matchMaxWinStreakEasyBot;
            this.TotalMatchDrawsWithEasyBot = matchDrawsEasyBot;
            this.TotalMatchLossesToEasyBot = matchLossesEasyBot;
            this.TotalRoundVictoriesOverMediumBot = winsMediumBot;
            this.TotalRoundVictoriesOverMediumBotConsecutive = winsMediumBotStreak;
            this.TotalRoundVictoriesOverMediumBotConsecutiveBest = winsMediumBotMaxWinStreak;
            this.TotalRoundLossesToMediumBot = lossesMediumBot;
            this.TotalMatchVictoriesOverMediumBot = matchWinsMediumBot;
            this.TotalMatchVictoriesOverMediumBotConsecutive = matchWinStreakMediumBot;
            this.TotalMatchVictoriesOverMediumBotConsecutiveBest = matchMaxWinStreakMediumBot;
            this.TotalMatchDrawsWithMediumBot = matchDrawsMediumBot;
            this.TotalMatchLossesToMediumBot = matchLossesMediumBot;
            this.TotalRoundVictoriesOverHardBot = winsHardBot;
            this.TotalRoundVictoriesOverHardBotConsecutive = winsHardBotStreak;
            this.TotalRoundVictoriesOverHardBotConsecutiveBest = winsHardBotMaxWinStreak;
            this.TotalRoundLossesToHardBot = lossesHardBot;
            this.TotalMatchVictoriesOverHardBot = matchWinsHardBot;
            this.TotalMatchVictoriesOverHardBotConsecutive = matchWinStreakHardBot;
            this.TotalMatchVictoriesOverHardBotConsecutiveBest = matchMaxWinStreakHardBot;
            this.TotalMatchDrawsWithHardBot = matchDrawsHardBot;
            this.TotalMatchLossesToHardBot = matchLossesHardBot;
            this.TotalRoundVictoriesOverNightmareBot = winsNightmareBot;
            this.TotalRoundVictoriesOverNightmareBotConsecutive = winsNightmareBotStreak;
            this.TotalRoundVictoriesOverNightmareBotConsecutiveBest = winsNightmareBotMaxWinStreak;
            this.TotalRoundLossesToNightmareBot = lossesNightmareBot;
            this.TotalMatchVictoriesOverNightmareBot = matchWinsNightmareBot;
            // Only the Nightmare block carries a three-bot victory stat, which is why it has 10
            // parameters and the other bot blocks have 9.
            this.TotalMatchVictoriesOverThreeNightmareBots = matchWinsThreeNightmareBot;
            this.TotalMatchVictoriesOverNightmareBotConsecutive = matchWinStreakNightmareBot;
            this.TotalMatchVictoriesOverNightmareBotConsecutiveBest = matchMaxWinStreakNightmareBot;
            this.TotalMatchDrawsWithNightmareBot = matchDrawsNightmareBot;
            this.TotalMatchLossesToNightmareBot = matchLossesNightmareBot;
            // winsHigherPlayers and the rest of its group fill the LowerRankedHuman properties,
            // and the LowerPlayers group further down fills the HigherRankedHuman ones. The draws
            // and losses named LowerRankedPlayers sit in this group's position and fill
            // LowerRankedHuman, matching by name.
            this.TotalRoundVictoriesOverLowerRankedHuman = winsHigherPlayers;
            this.TotalRoundVictoriesOverLowerRankedHumanConsecutive = winsHigherPlayersStreak;
            this.TotalRoundVictoriesOverLowerRankedHumanConsecutiveBest = winsHigherPlayersMaxWinStreak;
            this.TotalRoundLossesToLowerRankedHuman = lossesHigherPlayers;
            this.TotalMatchVictoriesOverLowerRankedHuman = matchWinsHigherPlayers;
            this.TotalMatchVictoriesOverLowerRankedHumanConsecutive = matchWinStreakHigherPlayers;
            this.TotalMatchVictoriesOverLowerRankedHumanConsecutiveBest = matchMaxWinStreakHigherPlayers;
            // matchWinsOnline sits between the two ranked groups and is the only network stat; it
            // has no streak, draw or loss companion.
            this.TotalMatchVictoriesOverNetworkHuman = matchWinsOnline;
            this.TotalMatchDrawsWithLowerRankedHuman = matchDrawsLowerRankedPlayers;
            this.TotalMatchLossesToLowerRankedHuman = matchLossesLowerRankedPlayers;
            // matchWinStreakLowPlayers and matchMaxWinStreakLowPlayers also belong to this group.
            this.TotalRoundVictoriesOverHigherRankedHuman = winsLowerPlayers;
            this.TotalRoundVictoriesOverHigherRankedHumanConsecutive = winsLowerPlayersStreak;
            this.TotalRoundVictoriesOverHigherRankedHumanConsecutiveBest = winsLowerPlayersMaxWinStreak;
            this.TotalRoundLossesToHigherRankedHuman = lossesLowerPlayers;
            this.TotalMatchVictoriesOverHigherRankedHuman = matchWinsLowerPlayers;
            this.TotalMatchVictoriesOverHigherRankedHumanConsecutive = matchWinStreakLowPlayers;
            this.TotalMatchVictoriesOverHigherRankedHumanConsecutiveBest = matchMaxWinStreakLowPlayers;
            this.TotalMatchDrawsWithHigherRankedHuman = matchDrawsHigherRankedPlayers;
            this.TotalMatchLossesToHigherRankedHuman = matchLossesHigherRankedPlayers;
        }

        /// <summary>
        /// The stats of a single-player mode: wins, then the mode's key and unique stats.
        /// </summary>
        public MatchModeStatSettings(
            StatType wins,
            StatType modeKeyStat01,
            StatType modeKeyStat02,
            StatType modeKeyStat03,
            StatType modeKeyStat04,
            StatType modeKeyStat05,
            StatType modeKeyStat06,
            StatType modeKeyStat07,
            StatType modeKeyStat08,
            StatType modeKeyStat09,
            StatType modeKeyStat10,
            StatType modeKeyStat11,
            StatType modeKeyStat12,
            StatType modeKeyStat13,
            StatType modeKeyStat14,
            StatType modeKeyStat15,
            StatType modeUniqueStat00,
            StatType modeUniqueStat01,
            StatType modeUniqueStat02,
            StatType modeUniqueStat03,
            StatType modeUniqueStat04,
            StatType modeUniqueStat05)
        {
            // Each slot lands in one fixed property whatever the mode tracks there: modeKeyStat05
            // always becomes ScoreInRound, and modeUniqueStat00 always becomes TotalPlaytime. A
            // mode that uses a slot for something else is still read through the property name
            // here.
            this.TotalRoundVictories = wins;
            // Key slots are numbered from 01 and unique slots from 00. So key slot n is the n-th
            // assignment from here, and unique slot 05, the last of the 22 parameters, becomes
            // DateStarted.
            this.ResetsInRound = modeKeyStat01;
            this.ResetsInSession = modeKeyStat02;
            this.TotalResets = modeKeyStat03;
            this.TotalResetseBeforeSolving = modeKeyStat04;
            this.ScoreInRound = modeKeyStat05;
            this.ScoreBeforeMismatch = modeKeyStat06;
            this.TripletStreak = modeKeyStat07;
            this.TripletStreakBeforeMismatch = modeKeyStat08;
            this.AllBlocksCleared = modeKeyStat09;
            this.AllBlocksClearedBeforeMismatch = modeKeyStat10;
            this.TotalAllBlocksCleared = modeKeyStat11;
            this.WildcardTriplets = modeKeyStat12;
            this.WildcardTripletsBeforeMismatch = modeKeyStat13;
            this.SegmentsClearedInRound = modeKeyStat14;
            this.TotalSegmentsCleared = modeKeyStat15;
            // Unique slots 00 to 05 are six stats, so this overload takes 1 + 15 + 6 = 22
            // arguments.
            this.TotalPlaytime = modeUniqueStat00;
            this.TripletMade = modeUniqueStat01;
            this.TripletMissed = modeUniqueStat02;
            this.BlockSmashed = modeUniqueStat03;
            this.WildcardSmashed = modeUniqueStat04;
            this.DateStarted = modeUniqueStat05;
        }

        /// <summary>
        /// The stats of a story puzzle level.
        /// </summary>
        public MatchModeStatSettings(
            StatType totalPlaytime,
            StatType totalResetsBeforeSolving,
            StatType dateStarted,
            StatType easiestWorld,
            StatType easiestWorldAttempts,
            StatType hardestWorld,
            StatType hardestWorldAttempts)
        {
            // Only these seven are set here; TotalRoundVictories, every versus stat and every key
            // stat stay StatType.Null. Every parameter is a StatType, so the overloads are told
            // apart only by argument count: 7, 22 or 93. Here totalPlaytime comes first, where the
            // other two start with wins.
            this.TotalPlaytime = totalPlaytime;
            // This shares TotalResetseBeforeSolving with single-player key slot 04, so a story
            // level and a single-player mode record resets before solving under the same property.
            this.TotalResetseBeforeSolving = totalResetsBeforeSolving;
            this.DateStarted = dateStarted;
            // The Easiest and Hardest stats exist only on this overload; single-player and
            // multiplayer modes always leave them Null.
            this.EasiestWorld = easiestWorld;
            this.EasiestWorldAttempts = easiestWorldAttempts;
            this.HardestWorld = hardestWorld;
            this.HardestWorldAttempts = hardestWorldAttempts;
        }

        /// <summary>
        /// Every property starts at StatType.Null, and only the constructors assign one. The
        /// private setters are used nowhere else, so an instance does not change after
        /// construction.
        /// </summary>
        public StatType TotalRoundVictories { get; private set; } = StatType.Null;

        public StatType TotalRoundVictoriesConsecutive { get; private set; } = StatType.Null;

        public StatType TotalRoundVictoriesConsecutiveBest { get; private set; } = StatType.Null;

        public StatType TotalRoundLosses { get; private set; } = StatType.Null;

        public StatType TotalMatchVictories { get; private set; } = StatType.Null;

        public StatType TotalMatchVictoriesConsecutive { get; private set; } = StatType.Null;

        public StatType TotalMatchVictoriesConsecutiveBest { get; private set; } = StatType.Null;

        public StatType TotalMatchLosses { get; private set; } = StatType.Null;

        public StatType TotalRoundVictoriesOverBeginnerBot { get; private set; } = StatType.Null;

        public StatType TotalRoundVictoriesOverBeginnerBotConsecutive { get; private set; } = StatType.Null;

        public StatType TotalRoundVictoriesOverBeginnerBotConsecutiveBest { get; private set; } = StatType.Null;

        public StatType TotalRoundLossesToBeginnerBot { get; private set; } = StatType.Null;

        public StatType TotalMatchVictoriesOverBeginnerBot { get; private set; } = StatType.Null;

        public StatType TotalMatchVictoriesOverBeginnerBotConsecutive { get; private set; } = StatType.Null;

        public StatType TotalMatchVictoriesOverBeginnerBotConsecutiveBest { get; private set; } = StatType.Null;

        public StatType TotalMatchDrawsWithBeginnerBot { get; private set; } = StatType.Null;

        public StatType TotalMatchLossesToBeginnerBot { get; private set; } = StatType.Null;

        public StatType TotalRoundVictoriesOverEasyBot { get; private set; } = StatType.Null;

        public StatType TotalRoundVictoriesOverEasyBotConsecutive { get; private set; } = StatType.Null;

        public StatType TotalRoundVictoriesOverEasyBotConsecutiveBest { get; private set; } = StatType.Null;

        public StatType TotalRoundLossesToEasyBot { get; private set; } = StatType.Null;

        public StatType TotalMatchVictoriesOverEasyBot { get; private set; } = StatType.Null;

        public StatType TotalMatchVictoriesOverEasyBotConsecutive { get; private set; } = StatType.Null;

        public StatType TotalMatchVictoriesOverEasyBotConsecutiveBest { get; private set; } = StatType.Null;

        public StatType TotalMatchDrawsWithEasyBot { get; private set; } = StatType.Null;

        public StatType TotalMatchLossesToEasyBot { get; private set; } = StatType.Null;

        public StatType TotalRoundVictoriesOverMediumBot { get; private set; } = StatType.Null;

        public StatType TotalRoundVictoriesOverMediumBotConsecutive { get; private set; } = StatType.Null;

        public StatType TotalRoundVictoriesOverMediumBotConsecutiveBest { get; private set; } = StatType.Null;

        public StatType TotalRoundLossesToMediumBot { get; private set; } = StatType.Null;

        public StatType TotalMatchVictoriesOverMediumBot { get; private set; } = StatType.Null;

        public StatType TotalMatchVictoriesOverMediumBotConsecutive { get; private set; } = StatType.Null;

        public StatType TotalMatchVictoriesOverMediumBotConsecutiveBest { get; private set; } = StatType.Null;

        public StatType TotalMatchDrawsWithMediumBot { get; private set; } = StatType.Null;

        public StatType TotalMatchLossesToMediumBot { get; private set; } = StatType.Null;

        public StatType TotalRoundVictoriesOverHardBot { get; private set; } = StatType.Null;

        public StatType TotalRoundVictoriesOverHardBotConsecutive { get; private set; } = StatType.Null;

        public StatType TotalRoundVictoriesOverHardBotConsecutiveBest { get; private set; } = StatType.Null;

        public StatType TotalRoundLossesToHardBot { get; private set; } = StatType.Null;

        public StatType TotalMatchVictoriesOverHardBot { get; private set; } = StatType.Null;

        public StatType TotalMatchVictoriesOverHardBotConsecutive { get; private set; } = StatType.Null;

        public StatType TotalMatchVictoriesOverHardBotConsecutiveBest { get; private set; } = StatType.Null;

        public StatType TotalMatchDrawsWithHardBot { get; private set; } = StatType.Null;

        public StatType TotalMatchLossesToHardBot { get; private set; } = StatType.Null;

        public StatType TotalRoundVictoriesOverNightmareBot { get; private set; } = StatType.Null;

        public StatType TotalRoundVictoriesOverNightmareBotConsecutive { get; private set; } = StatType.Null;

        public StatType TotalRoundVictoriesOverNightmareBotConsecutiveBest { get; private set; } = StatType.Null;

        public StatType TotalRoundLossesToNightmareBot { get; private set; } = StatType.Null;

        public StatType TotalMatchVictoriesOverNightmareBot { get; private set; } = StatType.Null;

        public StatType TotalMatchVictoriesOverThreeNightmareBots { get; private set; } = StatType.Null;

        public StatType TotalMatchVictoriesOverNightmareBotConsecutive { get; private set; } = StatType.Null;

        public StatType TotalMatchVictoriesOverNightmareBotConsecutiveBest { get; private set; } = StatType.Null;

        public StatType TotalMatchDrawsWithNightmareBot { get; private set; } = StatType.Null;

        public StatType TotalMatchLossesToNightmareBot { get; private set; } = StatType.Null;

        /// <summary>
        /// These LowerRankedHuman properties are filled from the parameters named HigherPlayers,
        /// and the HigherRankedHuman ones below from those named LowerPlayers.
        /// </summary>
        public StatType TotalRoundVictoriesOverLowerRankedHuman { get; private set; } = StatType.Null;

        public StatType TotalRoundVictoriesOverLowerRankedHumanConsecutive { get; private set; } = StatType.Null;

        public StatType TotalRoundVictoriesOverLowerRankedHumanConsecutiveBest { get; private set; } = StatType.Null;

        public StatType TotalRoundLossesToLowerRankedHuman { get; private set; } = StatType.Null;

        public StatType TotalMatchVictoriesOverLowerRankedHuman { get; private set; } = StatType.Null;

        public StatType TotalMatchVictoriesOverLowerRankedHumanConsecutive { get; private set; } = StatType.Null;

        public StatType TotalMatchVictoriesOverLowerRankedHumanConsecutiveBest { get; private set; } = StatType.Null;

        /// <summary>
        /// Set only by the multiplayer overload; there is no round-level or streak counterpart for
        /// network wins.
        /// </summary>
        public StatType TotalMatchVictoriesOverNetworkHuman { get; private set; } = StatType.Null;

        public StatType TotalMatchDrawsWithLowerRankedHuman { get; private set; } = StatType.Null;

        public StatType TotalMatchLossesToLowerRankedHuman { get; private set; } = StatType.Null;

        public StatType TotalRoundVictoriesOverHigherRankedHuman { get; private set; } = StatType.Null;

        public StatType TotalRoundVictoriesOverHigherRankedHumanConsecutive { get; private set; } = StatType.Null;

        public StatType TotalRoundVictoriesOverHigherRankedHumanConsecutiveBest { get; private set; } = StatType.Null;

        public StatType TotalRoundLossesToHigherRankedHuman { get; private set; } = StatType.Null;

        public StatType TotalMatchVictoriesOverHigherRankedHuman { get; private set; } = StatType.Null;

        public StatType TotalMatchVictoriesOverHigherRankedHumanConsecutive { get; private set; } = StatType.Null;

        public StatType TotalMatchVictoriesOverHigherRankedHumanConsecutiveBest { get; private set; } = StatType.Null;

        public StatType TotalMatchDrawsWithHigherRankedHuman { get; private set; } = StatType.Null;

        public StatType TotalMatchLossesToHigherRankedHuman { get; private set; } = StatType.Null;

        /// <summary>
        /// From here to WildcardSmashed, the properties are filled in slot order by the
        /// single-player key and unique slots, which the multiplayer overload also reaches through
        /// its chained call. TotalResetseBeforeSolving and TotalPlaytime are set by the story
        /// overload as well.
        /// </summary>
        public StatType ResetsInRound { get; private set; } = StatType.Null;

        public StatType ResetsInSession { get; private set; } = StatType.Null;

        public StatType TotalResets { get; private set; } = StatType.Null;

        public StatType TotalResetseBeforeSolving { get; private set; } = StatType.Null;

        public StatType ScoreInRound { get; private set; } = StatType.Null;

        public StatType ScoreBeforeMismatch { get; private set; } = StatType.Null;

        public StatType TripletStreak { get; private set; } = StatType.Null;

        public StatType TripletStreakBeforeMismatch { get; private set; } = StatType.Null;

        public StatType AllBlocksCleared { get; private set; } = StatType.Null;

        public StatType AllBlocksClearedBeforeMismatch { get; private set; } = StatType.Null;

        public StatType TotalAllBlocksCleared { get; private set; } = StatType.Null;

        public StatType WildcardTriplets { get; private set; } = StatType.Null;

        public StatType WildcardTripletsBeforeMismatch { get; private set; } = StatType.Null;

        public StatType SegmentsClearedInRound { get; private set; } = StatType.Null;

        public StatType TotalSegmentsCleared { get; private set; } = StatType.Null;

        public StatType TotalPlaytime { get; private set; } = StatType.Null;

        public StatType TripletMade { get; private set; } = StatType.Null;

        public StatType TripletMissed { get; private set; } = StatType.Null;

        public StatType BlockSmashed { get; private set; } = StatType.Null;

        public StatType WildcardSmashed { get; private set; } = StatType.Null;

        /// <summary>
        /// DateStarted comes from unique slot 05 or from the story overload; the multiplayer
        /// overload sets it to default(StatType).
        /// </summary>
        public StatType DateStarted { get; private set; } = StatType.Null;

        /// <summary>
        /// These four stats belong to the story overload only; they stay Null for any mode built
        /// through the 22- or 93-argument overloads.
        /// </summary>
        public StatType EasiestWorld { get; private set; } = StatType.Null;

        public StatType EasiestWorldAttempts { get; private set; } = StatType.Null;

        public StatType HardestWorld { get; private set; } = StatType.Null;

        public StatType HardestWorldAttempts { get; private set; } = StatType.Null;
    }
}
