namespace Bellalin.Common.Models.Challenges
{
    #region Using Directives

    using System;

    #endregion Using Directives

    public sealed class ChallengeEventArgs : EventArgs
    {
        /// <summary>
        /// A public readonly field, so handlers can read the challenge but cannot replace it on the
        /// args.
        /// </summary>
        public readonly Challenge Challenge;

        /// <summary>
        /// Creates the event arguments for the given challenge
        /// </summary>
        /// <param name="challenge">The challenge the event is about</param>
        public ChallengeEventArgs(Challenge challenge)
        {
            this.Challenge = challenge;
        }
    }
}
