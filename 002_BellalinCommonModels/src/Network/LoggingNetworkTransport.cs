namespace Bellalin.Common.Models.Network {
    using Bellalin.Common.Models.Network.Messages;
    using Bellalin.Common.Models.Persistence;
    using Bellalin.Common.Models.Players;
    using Bellalin.Common.Models.Players.Profiles;
    using Bellalin.Common.Models.Sessions;
    using System;
    using System.IO;

    /// <summary>
    /// Logs network transport data to a log file.
    /// </summary>
    public class LoggingNetworkTransport : INetworkTransport, IDisposable, ILogFile {
        /// <summary>
        /// Maximum allowed file size.
        /// </summary>
        private static readonly long MaxOutputSize = 212 * 1024;

        /// <summary>
        /// Extension for the log file.
        /// </summary>
        private static readonly string Extension = ".taj";

        /// <summary>
        /// Version of the log file.
        /// </summary>
        private static readonly uint LogFileVersion = 3;

        /// <summary>
        /// Logged file type for the file being saved.
        /// </summary>
        public const byte EndOfFile = 0xFF;

        /// <summary>
        /// Logged event for the file being saved.
        /// </summary>
        public const byte RecieveMessage = 0xFE;

        /// <summary>
        /// Logged event for the file being saved.
        /// </summary>
        public const byte SendMessageReliable = 0xFD;

        /// <summary>
        /// Logged event for the file being saved.
        /// </summary>
        public const byte SendMessageUnreliable = 0xFC;

        /// <summary>
        /// Marker written after each logged message.
        /// </summary>
        public const ushort PostMessageId = 47134;

        /// <summary>
        /// The player profile manager.
        /// </summary>
        private readonly IPlayerProfileManager profileManager;

        /// <summary>
        /// The network message factory.
        /// </summary>
        private readonly INetworkMessageFactory networkMessageFactory;

        /// <summary>
        /// Base directory for the log files.
        /// </summary>
        private readonly string baseDirectory;

        /// <summary>
        /// Log File Repository.
        /// </summary>
        private readonly ILogFileRepository logFileRepository;

        /// <summary>
        /// Contains the actual transport.
        /// </summary>
        private INetworkTransport actualTransport;

        /// <summary>
        /// Writer representing the log file.
        /// </summary>
        private System.IO.BinaryWriter writer;

        /// <summary>
        /// The file stream for the log file.
        /// </summary>
        private System.IO.FileStream logFile;

        /// <summary>
        /// The current ordering postion for messages.
        /// </summary>
        private uint messageOrderId;

        /// <summary>
        /// Initializes a new instance of the LoggingNetworkTransport class.
        /// </summary>
        /// <param name="networkMessageFactory">The event factory to be used by the transport.</param>
        /// <param name="actualTransport">The actual network transport.</param>
        /// <param name="profileManager">The profile manager.</param>
        /// <param name="baseDirectory">The root directory for the log file.</param>
        /// <param name="logFileRepository">The log file repository.</param>
        public LoggingNetworkTransport(INetworkMessageFactory networkMessageFactory, INetworkTransport actualTransport, IPlayerProfileManager profileManager, string baseDirectory, ILogFileRepository logFileRepository) {
            // The transport is wrapped, not owned: it is unsubscribed on Dispose but never
            // disposed here, and a null transport throws at the subscription below.
            this.networkMessageFactory = networkMessageFactory;
            this.actualTransport = actualTransport;
            this.actualTransport.MessageReceived += this.OnMessageReceived;
            // Log files always go into a "Logs" subfolder of the given directory, created on
            // demand when the first file starts.
            this.baseDirectory = System.IO.Path.Combine(baseDirectory, "Logs");
            this.profileManager = profileManager;
            this.logFileRepository = logFileRepository;
        }

        /// <summary>
        /// Destructor for a logging network transport.
        /// </summary>
        ~LoggingNetworkTransport() {
            // Only closes the log file; the event subscription on the wrapped transport is left
            // for Dispose, since it may already be gone when the finalizer runs. The file stream may
            // have been finalized first, in which case the file cannot be closed from here.
            try {
                this.CleanUpNativeResources();
            } catch (ObjectDisposedException) {
            } catch (IOException) {
            }
        }

        /// <summary>
        /// Event for messages being received.
        /// </summary>
        public event EventHandler<NetworkMessageEventArgs> MessageReceived;

        #region Network
        /// <summary>
        /// Cleans up the transport.
        /// </summary>
        public void Dispose() {
            // Unsubscribing first means no received message can reopen a log file after the
            // current one has been closed below.
            this.CleanUpManagedResources();
            this.CleanUpNativeResources();

            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Sends a service message via the underlying transport.
        /// </summary>
        /// <param name="message">The message to be sent.</param>
        public void SendServiceMessage(NetworkMessage message) {
            // Logging happens before the send, so a send that throws still leaves the message in
            // the log.
            if (this.ShouldLogMessage(message.MessageType)) {
                // Creating or joining a session always closes the current file, so each session
                // gets its own log; the create or join message itself opens the new file.
                if (message.MessageType == NetworkMessageType.NetworkCreateSession || message.MessageType == NetworkMessageType.NetworkJoinSession) {
                    // Only log one session per match, unless we're trying to create or join a session, at which point we start a new one.
                    this.StopLogFile();
                }

                this.EnsureLogFile();

                // Service messages carry a zero event byte and no player id, unlike the receive
                // and direct-send records, which carry an event marker and a player id.
                this.writer.Write((byte)0);
                LogMessageToBinaryWriter(message, this.writer);

                // The leave message is written before the file closes, so it is the last record of
                // that session's log.
                if (message.MessageType == NetworkMessageType.NetworkLeaveSession) {
                    // End the log file.
                    this.StopLogFile();
                }
            }

            // Forwarded whether or not the message was logged.
            this.actualTransport.SendServiceMessage(message);
        }

        /// <summary>
        /// Get the current log file data.
        /// </summary>
        /// <returns>The current log file data.</returns>
        public byte[] GetCurrentLogFileData() {
            // Stays null when the file has grown past MaxOutputSize (212 * 1024 = 217088 bytes),
            // so callers must handle a missing snapshot.
            byte[] fileData = null;

            // Throws if no log file is open, since the writer is then null.
            long position = this.writer.BaseStream.Position;
            if (position <= MaxOutputSize) {
                string logFilePath = this.logFile.Name;

                // Write dummy EOF to current log file
                this.writer.Write(EndOfFile);
                // The file is closed before reading so the reader sees everything written,
                // including the trailing EndOfFile byte.
                this.writer.Close();
                this.writer = null;
                this.logFile.Close();
                this.logFile.Dispose();
                this.logFile = null;

                using (System.IO.FileStream filestreamForDumping = new System.IO.FileStream(logFilePath, FileMode.Open, FileAccess.Read)) {
                    using (System.IO.BinaryReader reader = new System.IO.BinaryReader(filestreamForDumping)) {
                        reader.BaseStream.Seek(0, SeekOrigin.Begin);
                        // Reads position + 1 bytes: the log up to now plus the temporary EndOfFile
                        // byte, so the snapshot is a complete, readable log.
                        fileData = reader.ReadBytes((int)(position + 1));
                    }
                }

                // reopen
                this.logFile = new FileStream(logFilePath, FileMode.Open, FileAccess.Write);
                // Reopening for write and seeking back to the old position overwrites the
                // temporary EndOfFile byte with the next record.
                this.writer = new BinaryWriter(this.logFile);
                this.writer.BaseStream.Seek(position, SeekOrigin.Begin);
            }

            return fileData;
        }

        /// <summary>
        /// Sends a service message via the underlying transport.
        /// </summary>
        /// <param name="message">The message to be sent.</param>
        /// <param name="playerId">The player to send the message to.</param>
        public void SendDirectMessage(NetworkMessage message, PlayerId playerId) {
            // Direct sends are always tagged reliable here, followed by the target player id.
            if (this.ShouldLogMessage(message.MessageType)) {
                this.EnsureLogFile();

                this.writer.Write(SendMessageReliable);
                playerId.Serialize(this.writer);
                LogMessageToBinaryWriter(message, this.writer);
            }

            this.actualTransport.SendDirectMessage(message, playerId);
        }
        #endregion

        #region Update Loop
        /// <summary>
        /// Update the network transport.
        /// </summary>
        /// <param name="elapsedTime">The elapsed time (in seconds) since the last update.</param>
        public void Update(float elapsedTime) {
            // Only forwarded; updates are never logged.
            this.actualTransport.Update(elapsedTime);
        }
        #endregion

        #region Event handlers
        /// <summary>
        /// Message received handler.
        /// </summary>
        /// <param name="sender">Sender of the event.</param>
        /// <param name="e">Event arguments.</param>
        protected void OnMessageReceived(object sender, NetworkMessageEventArgs e) {
            // Runs on the wrapped transport's event, before listeners of this class are notified,
            // so the log order matches the order of delivery.
            if (this.ShouldLogMessage(e.Message.MessageType)) {
                // Handle logging of this message
                this.EnsureLogFile();

                this.writer.Write(RecieveMessage);
                // Received records store the local player's id in the slot where direct sends
                // store the target.
                this.profileManager.PrimaryProfile.PlayerId.Serialize(this.writer);
                LogMessageToBinaryWriter(e.Message, this.writer);

                // The disconnect record is written first and then the file closes;
                // ShouldLogMessage logs disconnects only while a file is open, so a disconnect
                // never starts a new log.
                if (e.Message.MessageType == NetworkMessageType.NetworkSessionDisconnected) {
                    // End the log file on session disconnected.
                    this.StopLogFile();
                }
            }

            // Listeners get the original sender and arguments, not this transport.
            if (this.MessageReceived != null) {
                // Notify our listeners if we have any.
                this.MessageReceived.Invoke(sender, e);
            }
        }
        #endregion

        /// <summary>
        /// Initializes the log file and writer.
        /// </summary>
        /// <param name="currentTime">The current time.</param>
        /// <param name="file">The file stream for the log.</param>
        /// <param name="writer">The writer for the log.</param>
        private void OpenFileAndWriter(DateTime currentTime, ref FileStream @file, ref BinaryWriter writer) {
            // Every writer is associated with a stream and a file.
            // This log file is going to contain enough information to recreate any input and output from a match.
            string fileName = currentTime.ToUniversalTime().ToString("yyyymmmddTHHmmssff");
            // The name is built from the UTC time to hundredths of a second; FileMode.CreateNew
            // throws if two files start with the same name.
            string logFilePath = System.IO.Path.Combine(this.baseDirectory, fileName + Extension);
            // CreateNew never overwrites an existing log.
            @file = new System.IO.FileStream(logFilePath, FileMode.CreateNew, FileAccess.Write);
            writer = new System.IO.BinaryWriter(@file);

            // Serialize the version.
            writer.Write(LogFileVersion);

            // Serialize the matchmaking version.
            writer.Write(NetworkSession.MatchmakingVersion);

            // Serialize the player id of the person logging.
            this.profileManager.PrimaryProfile.PlayerId.Serialize(writer);

            // Serialize the current time.
            writer.Write(currentTime.ToBinary());

            // Registers this transport as the current log so the repository can fetch its data;
            // cleared again when the file closes.
            this.logFileRepository.CurrentNetworkLogFile = this;
        }

        /// <summary>
        /// Closes the file and writer for the log.
        /// </summary>
        /// <param name="file">The file stream for the log.</param>
        /// <param name="writer">The writer for the log.</param>
        private void CloseFileAndWriter(ref FileStream @file, ref BinaryWriter writer) {
            // Doing nothing without a file lets StopLogFile be called repeatedly and from the
            // finalizer.
            if (@file != null) {
                // Write out end of file.
                writer.Write(EndOfFile);
                // Every log closed here ends with EndOfFile, the marker a reader stops at.
                writer.Close();
                writer = null;
                @file.Close();
                @file.Dispose();
                @file = null;

                // Clears the repository entry even if another file was registered after this one.
                this.logFileRepository.CurrentNetworkLogFile = null;
            }
        }

        /// <summary>
        /// Cleans up unmanaged resources.
        /// </summary>
        private void CleanUpNativeResources() {
            // Close the log file if we have one.
            this.StopLogFile();
        }

        /// <summary>
        /// Cleans up managed resources.
        /// </summary>
        private void CleanUpManagedResources() {
            // Dispose may be called more than once; the null check makes later calls skip the
            // unsubscribe.
            if (this.actualTransport != null) {
                this.actualTransport.MessageReceived -= this.OnMessageReceived;
                this.actualTransport = null;
            }
        }

        /// <summary>
        /// Causes a log file to be created if we don't have one currently.
        /// </summary>
        private void EnsureLogFile() {
            // The writer, not the file, is the test for an open log; both are set and cleared
            // together.
            if (this.writer == null) {
                this.StartLogFile();
            }
        }

        /// <summary>
        /// Starts a log file.
        /// </summary>
        private void StartLogFile() {
            // Close the log file if we have one.
            this.StopLogFile();

            // Make sure log directory exists.
            System.IO.Directory.CreateDirectory(this.baseDirectory);

            // Create a new log file.
            DateTime now = System.DateTime.Now;
            // The header is written before the order counter resets, so every file's first record
            // carries order id 0.
            this.OpenFileAndWriter(now, ref this.logFile, ref this.writer);
            this.messageOrderId = 0;
        }

        /// <summary>
        /// Ends the current log file.
        /// </summary>
        private void StopLogFile() {
            this.CloseFileAndWriter(ref logFile, ref this.writer);
        }

        /// <summary>
        /// Determines whether a message needs to be logged, based on its type.
        /// </summary>
        /// <param name="messageType">Type of message.</param>
        /// <returns>True if the message should be logged.</returns>
        private bool ShouldLogMessage(NetworkMessageType messageType) {
            // Without a primary profile nothing is logged at all, since every header and receive
            // record needs its player id.
            if (this.profileManager.PrimaryProfile == null) {
                return false;
            }

            // Voice, chat status, score and session-search traffic is never logged.
            switch (messageType) {
                case NetworkMessageType.VoiceData:
                case NetworkMessageType.NetworkChatPlayerIsTalking:
                case NetworkMessageType.NetworkChatPlayerIsQuiet:
                case NetworkMessageType.NetworkChatPlayerIsMuted:
                case NetworkMessageType.NetworkQueryScores:
                case NetworkMessageType.NetworkScoreAdd:
                case NetworkMessageType.NetworkScoreList:
                case NetworkMessageType.NetworkQueryScoresCancel:
                case NetworkMessageType.NetworkQuerySessions:
                case NetworkMessageType.NetworkSessionList:
                case NetworkMessageType.NetworkQuerySessionsCancel:
                    return false;

                // These types only add to a log already open; they never start one.
                case NetworkMessageType.NetworkSessionDisconnected:
                case NetworkMessageType.NetworkPresenceChange:
                    return this.writer != null;

                default:
                    return true;
            }
        }

        /// <summary>
        /// Logs the given message to the given binary writer.
        /// </summary>
        /// <param name="message">The message to log.</param>
        /// <param name="writer">The place to log it.</param>
        private void LogMessageToBinaryWriter(NetworkMessage message, BinaryWriter writer) {
            // Records the message unchanged except for voice input windows, which are rebuilt
            // below.
            NetworkMessage logMessage = message;

            // Order ids rise by one per record within a file and wrap around after uint.MaxValue.
            writer.Write(this.messageOrderId++);
            writer.Write(message.LocalTimeReceived.ToBinary());
            message.Sender.Serialize(writer);

            // Voice input windows are rebuilt with a compressed size of 0 and no data, so the
            // rebuilt message gets a type without voice and the voice payload never reaches the
            // log.
            if (message.MessageType == NetworkMessageType.InputWindowWithVoiceData || message.MessageType == NetworkMessageType.InputWindowWithVoiceDataAndGameState) {
                InputWindowNetworkMessage inputWindow = (InputWindowNetworkMessage)message;
                logMessage = this.networkMessageFactory.CreateInputWindow(message.Sender, inputWindow.Player, inputWindow.RoundId, inputWindow.AckAck, inputWindow.AckTick, inputWindow.HistoryTick, inputWindow.HistoryAcks, inputWindow.HistoryWindows, inputWindow.RowRequests, inputWindow.MessageQueue, 0, null, inputWindow.GameStatePlayer, inputWindow.GameState, inputWindow.Scores, inputWindow.StateAckAck, inputWindow.StateAckTick, inputWindow.StateHistoryTick);
            }

            // Serialized with the default settings, so the size limits of those settings may still
            // drop game state.
            logMessage.Serialize(writer, NetworkMessage.DefaultSerializationSettings);

            // Marker after each message.
            writer.Write(PostMessageId);
        }
    }
}
