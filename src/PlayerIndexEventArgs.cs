using System;
using Microsoft.Xna.Framework;

namespace GalacticThunder
{
    /// <summary>
    /// Custom EventArgs which includes the PlayerIndex of the player
    /// </summary>
    class PlayerIndexEventArgs : EventArgs
    {
        /// <summary>
        /// Private storage for PlayerIndex property
        /// </summary>
        private PlayerIndex playerIndex;

        /// <summary>
        /// Constructs a new PlayerIndexEventArgs
        /// </summary>
        /// <param name="playerIndex"></param>
        public PlayerIndexEventArgs(PlayerIndex playerIndex)
        {
            this.playerIndex = playerIndex;
        }

        /// <summary>
        /// Gets the PlayerIndex for this EventArgs
        /// </summary>
        public PlayerIndex PlayerIndex
        {
            // Read-only after construction, so every handler of one event sees the same index.
            get { return playerIndex; }
        }
    }
}
