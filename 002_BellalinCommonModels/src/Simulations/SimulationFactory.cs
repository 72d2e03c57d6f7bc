/*
 * Builds the simulation for one player slot by wiring a sound player, a board piece factory, a
 * board and a collider around the given player. In multiplayer, sounds from the pieces and the
 * simulation go through a per-slot source, which limits slots to 0 to 3. Creating a simulation
 * also writes the slot and avatar selector onto the player.
 */
namespace Bellalin.Common.Models.Simulations
{
    using System;

    using Boards;
    using BoardPieces;
    using Collisions;
    using Games.Modes.Puzzle;
    using Players;
    using Settings;
    using Sounds;

    public sealed class SimulationFactory : ISimulationFactory
    {
        private readonly ISoundPlayer soundPlayer;
        private readonly ISettings settings;
        private readonly IPuzzleModeFactory puzzleModeFactory;

        public SimulationFactory(ISoundPlayer soundPlayer, ISettings settings, IPuzzleModeFactory puzzleModeFactory)
        {
            this.soundPlayer = soundPlayer;
            this.settings = settings;
            this.puzzleModeFactory = puzzleModeFactory;
        }

        /// <summary>
        /// In multiplayer, a slot outside 0 to 3 throws ArgumentException from SlotToSource before
        /// anything is built; in single player SlotToSource is never reached. The board's own
        /// SoundPlayer is set to the shared player, while its pieces and the simulation use the
        /// possibly per-slot one.
        /// </summary>
        public ISimulation Create(
            IPlayer player,
            float x,
            float? animateEnter,
            bool delayedEnter,
            int slot,
            bool isThumbnail,
            int thumbnailSlot)
        {
            // All the blocks from the player are going to get the sound player
            ISoundPlayer newSoundPlayer = soundPlayer;
            if (settings.MatchModeSettings.MatchPlayerSettings.IsMultiplayer)
            {
                newSoundPlayer = new SourcedSoundPlayer(soundPlayer, this.SlotToSource(slot));
            }

            // The block factory for the created board
            var blockFactory = new BoardPieceFactory(player, player.RandomHelperFactory, newSoundPlayer, this.settings, new BlockTypeGenerator());
            // The slot and avatar selector are stored on the player before the board and
            // simulation are built from it.
            player.Slot = slot;
            player.AvatarSelector = settings.MatchModeSettings.AvatarSelector;
            
            var board = new Board(
                this.settings,
                player,
                blockFactory,
                this.puzzleModeFactory,
                settings.MatchModeSettings.AvatarSelector.GetCharacterIndex(player.CharacterIndex, slot),
                settings.MatchModeSettings.ShakeWhenAlmostFull,
                delayedEnter)
                {
                    SoundPlayer = soundPlayer
                };

            var simulation = new Simulation(newSoundPlayer, settings, board, new Collider(), player, animateEnter, delayedEnter, slot, isThumbnail, thumbnailSlot);

            return simulation;
        }

        /// <summary>
        /// Maps slots 0 to 3 onto Board1 to Board4, so slot 2 plays from Board3; any other slot
        /// throws.
        /// </summary>
        private SoundSource SlotToSource(int slot)
        {
            switch (slot)
            {
                case 0:
                    return SoundSource.Board1;
                case 1:
                    return SoundSource.Board2;
                case 2:
                    return SoundSource.Board3;
                case 3:
                    return SoundSource.Board4;
                default:
                    throw new ArgumentException();
            }
        }
    }
}
