/*
 * Picks the brain that drives a player from its PlayerType: none for empty or closed slots, a
 * LocalBrain reading the input manager for local and network players, and an AI brain for any
 * other type when the player is a robot. AI brains get their settings by casting PlayerType to an
 * index into AISettings.
 */
using Bellalin.Common.Models.Input;
using Bellalin.Common.Models.Settings;
using Bellalin.Common.Models.Utilities;

namespace Bellalin.Common.Models.Players.Brains
{
    public sealed class PlayerBrainFactory
    {
        private readonly IInputManager inputManager;

        private readonly IRandomHelperFactory randomHelperFactory;

        private readonly ISettings settings;

        public PlayerBrainFactory(IInputManager inputManager, ISettings settings)
        {
            this.inputManager = inputManager;
            // One random helper factory is created with this factory and shared by every AI brain
            // it makes.
            randomHelperFactory = new RandomHelperFactory();
            this.settings = settings;
        }

        public IPlayerBrain CreateBrain(IPlayer player, bool isPuzzleMode)
        {
            switch (player.PlayerType)
            {
                case PlayerType.None:
                case PlayerType.Closed:
                    return new NullBrain();
                case PlayerType.Local:
                case PlayerType.Network:
                    return new LocalBrain(player, inputManager, settings.LocalPlayerSettings);
                default:
                    // A type outside the listed cases whose player is not a robot reaches the
                    // exception below.
                    if (player.IsRobot)
                    {
                        if (isPuzzleMode)
                        {
                            // Puzzle mode gets the puzzler brain, which also takes the match
                            // limit's configuration modifiers and the puzzle AI weight multiplier;
                            // otherwise a pathing brain is built.
                            return new AIPuzzlerBrain(
                                settings.AISettings[(int) player.PlayerType],
                                settings.MatchModeSettings.MatchLimitSetting.ConfigurationModifierSettings,
                                settings.MatchModeSettings.PuzzleAIWeightMultiplier,
                                randomHelperFactory,
                                player);
                        }
                        return new AIPathingBrain(settings.AISettings[(int) player.PlayerType], randomHelperFactory, player);
                    }
                    break;
            }
            throw new System.ArgumentOutOfRangeException("Brain");
        }
    }
}
