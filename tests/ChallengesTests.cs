using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using Bellalin.Common.Models.Achievements;
using Bellalin.Common.Models.Challenges;
using Bellalin.Common.Models.Games.Modes;
using Bellalin.Common.Models.Medals;
using Bellalin.Common.Models.Network;
using Bellalin.Common.Models.Network.Messages;
using Bellalin.Common.Models.PlatformServices;
using Bellalin.Common.Models.Players;
using Bellalin.Common.Models.Players.Profiles;
using Bellalin.Common.Models.Resources;
using Bellalin.Common.Models.Stats;
using Bellalin.Unity.Assets.Lobby;
using Bellalin.Unity.Assets.Resources;
using LoopbackNetwork;
using UnityPlayer;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Challenges, medals, achievements and stats: the challenges screen, a challenge completed by
    /// its stats, medals and an achievement after a match, and the rules they rest on.
    /// </summary>
    [Collection( "Challenges" )]
    public class ChallengesTests : IDisposable
    {
        private readonly string previousHome;

        /// <summary>
        /// Each test gets a new, empty HOME with a Documents folder, so the profile starts fresh
        /// and runs cannot see each other's files there.
        /// </summary>
        public ChallengesTests()
        {
            this.previousHome = Environment.GetEnvironmentVariable( "HOME" );
            var home = Path.Combine( Path.GetTempPath(), "tumblestone-challenges-" + Guid.NewGuid().ToString( "N" ) );
            Directory.CreateDirectory( Path.Combine( home, "Documents" ) );
            // HOME is process-wide, so this also depends on the collection running apart from
            // other tests.
            Environment.SetEnvironmentVariable( "HOME", home );
        }

        public void Dispose()
        {
            // When HOME was unset, previousHome is null, and setting null removes the variable
            // again.
            Environment.SetEnvironmentVariable( "HOME", this.previousHome );
        }

        /// <summary>The Challenges screen shows the active challenges; one completes with its XP.</summary>
        [Fact]
        public void ChallengesScreenListsTheActiveChallengesAndOneCompletes()
        {
            using( var player = new Player() )
            {
                Choose( player, StringId.Challenges );
                Assert.StartsWith( "== Challenges ==", player.Screen() );

                var profile = player.Start.Game.ProfileManager.PrimaryProfile;
                var active = profile.Challenges.ActiveChallenges;
                Assert.NotEmpty( active );
                var shown = player.Views.Find<ChallengesSlotQuestView>().Select( view => view.descriptionText.text ).ToList();
                // Both sides are sorted because the views come from a dictionary and need not be
                // in the order of ActiveChallenges.
                Assert.Equal( active.Select( challenge => Strings.Localize( challenge ) ).OrderBy( s => s ), shown.OrderBy( s => s ) );

                // Exactly one active challenge must come from the story bucket, or Single throws.
                var story = active.Single( challenge => challenge.ChallengeBucketId == ChallengeBucketId.StoryBucket );
                Challenge completed = null;
                // Subscribed before the stat changes because the assertions below expect the event
                // to have fired inside TrySetMax, with no frame run in between.
                profile.Challenges.ChallengeCompleted += ( sender, e ) => completed = e.Challenge;
                var xpBefore = profile.Challenges.Progress.ExperienceImmediate;

                // Winning story level 1-10 raises the furthest level the way a match does.
                profile.Stats.TrySetMax( StatType.FurthestStoryLevelCompleted, 109 );

                Assert.Same( story, completed );
                Assert.True( story.HasBeenCompleted );
                Assert.Equal( xpBefore + story.Xp, profile.Challenges.Progress.ExperienceImmediate );
                // The count is 1 only because the profile starts empty in the new HOME.
                Assert.Equal( 1, profile.Stats.Get( StatType.ChallengesCompleted ) );
                Assert.Contains( story.Id, profile.Challenges.CompletedChallengeIds );
                Assert.DoesNotContain( story, profile.Challenges.ActiveChallenges );
            }
        }

        /// <summary>After a marathon the medal stats grow, a medal gives XP, an achievement reaches the platform and the leaderboard lists the score.</summary>
        [Fact]
        public void AfterAMarathonMedalsAndAnAchievementAreAwarded()
        {
            using( var player = new Player() )
            {
                var profile = player.Start.Game.ProfileManager.PrimaryProfile;
                var marked = new List<AchievementId>();
                var previousTracker = AchievementTracker.Instance;
                // The tracker is a process-wide singleton. It is swapped for one whose platform
                // services record what is marked complete, and the finally block puts the old one
                // back for other tests.
                AchievementTracker.Instance = new AchievementTracker( Recorder.Create( marked ) );
                AchievementTracker.SupportsStatBasedAchievements = true;
                try
                {
                    // The medals are worked out from these stats, so the stats must be set before
                    // AwardMedals.
                    profile.Stats.Add( StatType.BlocksSmashedInSession, 42 );
                    profile.Stats.TrySetMax( StatType.BestMarathonScoreInRound, 1500 );

                    var players = new[] { FakePlayer.Create( profile.Stats, PlayerType.Local ) };
                    var awarded = new MedalMaker().AwardMedals( ModeType.Marathon, 0, players );

                    var medal = awarded[0].Two.Single( m => m.Id == ChallengeAndMedalId.Medal_BlockBreaker );
                    // The 42 blocks smashed above come back as 42 XP at a multiplier of 1.
                    Assert.Equal( 42, medal.GetXpFor( players[0], 1f ) );
                    Assert.Equal( 1, profile.Stats.Get( StatType.Medal_BlockBreaker_Awarded ) );
                    Assert.Equal( 1, profile.Stats.Get( StatType.MedalsEarnedInMarathon ) );
                    Assert.Contains( AchievementId.Marathon1234, marked );

                    // The round's score goes to the leaderboard that the arcade leaderboard screen shows.
                    ( (INetworkProfile)profile ).AdditionalData = new byte[0];
                    var transport = new LoopbackTransport( new LoopbackService(), new NetworkMessageFactory(), null );
                    // ProfileLookup answers every profile request with this one profile, so the
                    // fetched score can be checked by reference against it.
                    var service = new NetworkScoreboardService( new NetworkMessageFactory(), transport, ProfileLookup.Create( (INetworkProfile)profile ), false, 5f, new[] { ScoreboardType.Global } );
                    var keeper = new ScoreKeeper( service, ScoreboardId.Marathon );
                    keeper.StartRound( new List<IPlayer>( players ), StatType.BestMarathonScoreInRound, StatType.BestMarathonScoreInRound );
                    // Stopping the round submits the 1500 set above as the round's score.
                    keeper.StopRound( 0f );

                    var scoreboard = new Scoreboard( service, StringId.Marathon, new[] { ScoreboardId.Marathon }, new[] { ScoreboardType.Global }, null, null, profile, profile.Challenges, 0, null, null );
                    scoreboard.FetchScores();
                    // FetchScores only starts the request. The loopback transport carries the
                    // request and its reply on Update, so State is read after this call.
                    transport.Update( 0f );
                    Assert.Equal( ScoreboardResultState.Success, scoreboard.State );
                    Assert.Equal( 1500, scoreboard.Scores.Single().Value );
                    Assert.Same( profile, scoreboard.Scores.Single().PlayerProfile );
                }
                finally
                {
                    AchievementTracker.Instance = previousTracker;
                    AchievementTracker.SupportsStatBasedAchievements = false;
                }
            }
        }

        /// <summary>After a Heartbeat round, Extras > Leaderboards lists its score, fetched through the scoreboard service.</summary>
        [Fact]
        public void LeaderboardListsTheRoundsScore()
        {
            using( var player = new Player() )
            {
                // Menu input that starts the Heartbeat round the assertions below read.
                foreach( var line in new[] { "down", "down", "a", "down", "a", "wait 5" } )
                {
                    player.Enter( line );
                }

                var simulation = player.Start.Versus.Match.Simulations.Single();
                foreach( var column in GameplayTests.PlanThreeOfAColour( simulation ) )
                {
                    // Each planned column must be one the ship can reach, or this loop never ends.
                    while( simulation.Ship.Column != column )
                    {
                        player.Enter( column < simulation.Ship.Column ? "left" : "right" );
                    }

                    player.Enter( "a" );
                }

                // At most 60 waits for the round to end and the game to return to Configuring. If
                // it does not, the test goes on, and the assertions below fail.
                for( var i = 0; i < 60 && player.Start.Game.CurrentState.GameStateType != Bellalin.Common.Models.Games.GameStateType.Configuring; i++ )
                {
                    player.Enter( "wait 5" );
                }

                foreach( var line in new[] { "b", "wait 2", "b", "wait 2" } )
                {
                    player.Enter( line );
                }

                Choose( player, StringId.ViewExtras );
                Choose( player, StringId.ViewLeaderboards );
                // Three steps right select the Heartbeat board, as the next assertions check.
                foreach( var line in new[] { "right", "right", "right", "wait 1" } )
                {
                    player.Enter( line );
                }

                var profile = player.Start.Game.ProfileManager.PrimaryProfile;
                // Exactly one scoreboard slot must be selected.
                var heartbeat = ( (Bellalin.Common.Models.Games.States.Challenges)player.Start.Game.CurrentState ).Slots.OfType<Scoreboard>().Single( slot => slot.IsSelected );
                Assert.Equal( ScoreboardId.Heartbeat, heartbeat.SelectedScoreboardId );
                Assert.Equal( ScoreboardResultState.Success, heartbeat.State );
                // At least 3 because the planned moves clear three blocks of one colour.
                Assert.True( profile.Stats.Get( StatType.BestHeartbeatScoreInRound ) >= 3 );
                Assert.Equal( profile.Stats.Get( StatType.BestHeartbeatScoreInRound ), heartbeat.Scores.Single().Value );
                Assert.Equal( profile.PlayerId, heartbeat.Scores.Single().PlayerProfile.PlayerId );
                Assert.Empty( player.Exceptions );
            }
        }

        /// <summary>A reset-when-queried test starts again from the current value each time it fails.</summary>
        [Fact]
        public void ChallengeTestResetsItsStartingValueWhenItFails()
        {
            var profile = new NullProfile( PlayerId.Empty );
            var challenge = ChallengeFactory.GetChallenge( ChallengeAndMedalId.G00_PuzzleRaceMatchVictoryOverBot_10, new Challenge[1954], false );
            profile.Stats.Set( StatType.TotalMatchVictoriesOverNightmareBotPuzzleRace, 5 );
            // The count is 5 here, and that becomes the starting value.
            challenge.CalculateStartingValue( challenge, profile );

            profile.Stats.Add( StatType.TotalMatchVictoriesOverNightmareBotPuzzleRace, 1 );
            // A failed test moves the starting value up to the current count, 6.
            Assert.False( challenge.TestCompleted( challenge, profile ) );
            Assert.Equal( 6, challenge.StartingValue );

            profile.Stats.Add( StatType.TotalMatchVictoriesOverNightmareBotPuzzleRace, 1 );
            Assert.False( challenge.TestCompleted( challenge, profile ) );
            // 9 is 3 above the new starting value of 6 and completes the challenge; 7, only 1
            // above it, did not.
            profile.Stats.Add( StatType.TotalMatchVictoriesOverNightmareBotPuzzleRace, 2 );
            Assert.True( challenge.TestCompleted( challenge, profile ) );
        }

        /// <summary>The Heartbeat no-mismatch clear challenges complete at the count their text shows.</summary>
        [Fact]
        public void HeartbeatNoMismatchClearsCompleteAtTheShownCount()
        {
            foreach( var id in new[] { ChallengeAndMedalId.E31_HeartbeatBlocksClearedNoMismatch_2, ChallengeAndMedalId.E31_HeartbeatBlocksClearedNoMismatch_3, ChallengeAndMedalId.E31_HeartbeatBlocksClearedNoMismatch_4 } )
            {
                // A new profile on each pass, so the stat starts at zero for every challenge.
                var profile = new NullProfile( PlayerId.Empty );
                var challenge = ChallengeFactory.GetChallenge( id, new Challenge[1954], false );
                var text = Strings.Localize( challenge );
                // All the digits of the text are joined into one number, so the count must be the
                // text's only digit.
                var shown = int.Parse( new string( text.Where( char.IsDigit ).ToArray() ) );

                profile.Stats.Add( StatType.HeartbeatAllBlocksClearedBeforeMismatch, shown - 1 );
                Assert.False( challenge.TestCompleted( challenge, profile ), text );
                profile.Stats.Add( StatType.HeartbeatAllBlocksClearedBeforeMismatch, 1 );
                Assert.True( challenge.TestCompleted( challenge, profile ), text );
            }
        }

        /// <summary>A bucket's priority follows its active and just-used conditions.</summary>
        [Fact]
        public void BucketPriorityFollowsActiveAndJustUsedBuckets()
        {
            var profile = new NullProfile( PlayerId.Empty );
            var cache = new Challenge[1954];
            var heartbeat = ChallengeFactory.CreateBucket( ChallengeBucketId.HeartbeatBucket );
            var activeHeartbeat = ChallengeFactory.GetChallenge( ChallengeAndMedalId.E0_HeartbeatTimer_4, cache, false );
            var activeMarathon = ChallengeFactory.GetChallenge( ChallengeAndMedalId.D0_MarathonTimer_1, cache, false );

            heartbeat.CalculatePriority( profile, new Challenge[0], 0, cache );
            Assert.Equal( 1, heartbeat.Priority );
            heartbeat.CalculatePriority( profile, new Challenge[0], (ushort)ChallengeBucketId.HeartbeatBucket, cache );
            Assert.Equal( 500, heartbeat.Priority );
            // Priority is worked out again on each call: the 500 from the call before does not
            // carry over, and this call gives 200.
            heartbeat.CalculatePriority( profile, new[] { activeMarathon }, 0, cache );
            Assert.Equal( 200, heartbeat.Priority );
            heartbeat.CalculatePriority( profile, new[] { activeHeartbeat }, (ushort)ChallengeBucketId.HeartbeatBucket, cache );
            Assert.Equal( 1000, heartbeat.Priority );

            var story = ChallengeFactory.CreateBucket( ChallengeBucketId.StoryBucket );
            story.CalculatePriority( profile, new Challenge[0], 0, cache );
            Assert.Equal( 0, story.Priority );
            Assert.Equal( ChallengeBucketId.StoryBucket, ChallengeFactory.ToBucketId( ChallengeAndMedalId.A_Story_0 ) );
            Assert.Equal( ChallengeBucketId.BattleBucket, ChallengeFactory.ToBucketId( ChallengeAndMedalId.I00_FreeplayMatchVictory_0 ) );
        }

        /// <summary>Derived stats are computed from stored ones, and a round's best survives its reset.</summary>
        [Fact]
        public void StatAggregatesAndRoundBests()
        {
            var stats = new NullProfile( PlayerId.Empty ).Stats;
            stats.Add( StatType.MarathonWildcardSmashed, 2 );
            stats.Add( StatType.HeartbeatWildcardSmashed, 3 );
            stats.Add( StatType.EliminationWildcardSmashed, 4 );
            Assert.Equal( 9, stats.Get( StatType.TotalWildcardsSmashed ) );

            stats.Increment( StatType.MatchesInSession, StatType.MatchesInSession, StatType.MissilesFiredInSession, StatType.MissilesFiredInSession, StatType.MissilesFiredInSession );
            Assert.Equal( 200, stats.Get( StatType.AccuracyInSession ) );

            stats.Add( StatType.MismatchesInRound, 7 );
            ( (StatTracker)stats ).ResetRoundStats();
            Assert.Equal( 0, stats.Get( StatType.MismatchesInRound ) );
            Assert.Equal( 7, stats.Get( StatType.BestMismatchesInRound ) );
        }

        /// <summary>The winner medal needs a second player; alone, the same stats earn nothing.</summary>
        [Fact]
        public void WinnerMedalNeedsTwoPlayers()
        {
            var winner = new NullProfile( PlayerId.Empty ).Stats;
            winner.Set( StatType.PlaceInSession, 1 );
            winner.Set( StatType.WinsInSession, 2 );
            var loser = new NullProfile( PlayerId.Empty ).Stats;
            loser.Set( StatType.PlaceInSession, 2 );

            var alone = new MedalMaker().AwardMedals( ModeType.PuzzleRace, 2, new[] { FakePlayer.Create( winner, PlayerType.Local ) } );
            Assert.DoesNotContain( alone[0].Two, medal => medal.Id == ChallengeAndMedalId.Medal_Winner );

            // Results come back in the order the players were passed, so index 0 is the winner and
            // index 1 the robot.
            var two = new MedalMaker().AwardMedals( ModeType.PuzzleRace, 2, new[] { FakePlayer.Create( winner, PlayerType.Local ), FakePlayer.Create( loser, PlayerType.RobotEasy ) } );
            Assert.Contains( two[0].Two, medal => medal.Id == ChallengeAndMedalId.Medal_Winner );
            Assert.DoesNotContain( two[1].Two, medal => medal.Id == ChallengeAndMedalId.Medal_Winner );
        }

        private static void Choose( Player player, StringId option )
        {
            var text = "> " + Strings.Localize( option );
            // Presses down at most 12 times until a line reads "> " and the option's text, then
            // presses a. Past 12 presses, the assertion fails instead of the loop running on.
            for( var i = 0; i < 12 && !player.Screen().Split( '\n' ).Any( line => line.TrimEnd() == text ); i++ )
            {
                player.Enter( "down" );
            }

            Assert.Contains( text, player.Screen() );
            player.Enter( "a" );
        }

        /// <summary>Platform services that record the achievements marked complete.</summary>
        public class Recorder : DispatchProxy
        {
            private List<AchievementId> marked;

            public static IPlatformServices Create( List<AchievementId> marked )
            {
                // DispatchProxy.Create builds the instance itself, so the list is set afterwards
                // through a cast to Recorder.
                var proxy = Create<IPlatformServices, Recorder>();
                ( (Recorder)(object)proxy ).marked = marked;
                return proxy;
            }

            protected override object Invoke( MethodInfo targetMethod, object[] args )
            {
                if( targetMethod.Name == "MarkAchievementAsComplete" )
                {
                    // The achievement id is the call's second argument.
                    this.marked.Add( (AchievementId)args[1] );
                }

                // Any other member returns its type's default, because returning null for a
                // value-type return would fail. A bool comes back false and a number comes back 0.
                return targetMethod.ReturnType.IsValueType && targetMethod.ReturnType != typeof( void ) ? Activator.CreateInstance( targetMethod.ReturnType ) : null;
            }
        }

        /// <summary>Profiles of the scoreboard's players, all of them the one local profile here.</summary>
        public class ProfileLookup : DispatchProxy
        {
            private INetworkProfile profile;

            public static IPlayerProfileFactory Create( INetworkProfile profile )
            {
                var proxy = Create<IPlayerProfileFactory, ProfileLookup>();
                ( (ProfileLookup)(object)proxy ).profile = profile;
                return proxy;
            }

            protected override object Invoke( MethodInfo targetMethod, object[] args )
            {
                // Every CreateNetworkProfile call gives the same profile, whatever its arguments.
                return targetMethod.Name == "CreateNetworkProfile" ? this.profile : null;
            }
        }

        /// <summary>A player in a match: its stats and its kind.</summary>
        public class FakePlayer : DispatchProxy
        {
            private IStatTracker stats;
            private PlayerType type;

            public static IPlayer Create( IStatTracker stats, PlayerType type )
            {
                var proxy = Create<IPlayer, FakePlayer>();
                ( (FakePlayer)(object)proxy ).stats = stats;
                ( (FakePlayer)(object)proxy ).type = type;
                return proxy;
            }

            protected override object Invoke( MethodInfo targetMethod, object[] args )
            {
                switch( targetMethod.Name )
                {
                    case "get_Stats": return this.stats;
                    case "get_Profile": return this.stats.Profile;
                    case "get_PlayerTypeForDisplay": return this.type;
                    // Without these two, GetHashCode would give 0 and Equals false for every call,
                    // so a player would not even equal itself in a dictionary or list lookup.
                    case "GetHashCode": return this.GetHashCode();
                    case "Equals": return ReferenceEquals( this, args[0] );
                }

                return targetMethod.ReturnType.IsValueType && targetMethod.ReturnType != typeof( void ) ? Activator.CreateInstance( targetMethod.ReturnType ) : null;
            }
        }
    }

    /// <summary>
    /// The player and the achievement tracker are shared by the whole process, so these tests run
    /// apart from the others.
    /// </summary>
    [CollectionDefinition( "Challenges", DisableParallelization = true )]
    public class ChallengesCollection
    {
    }
}
