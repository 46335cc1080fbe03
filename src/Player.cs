using Microsoft.Xna.Framework;

namespace GalacticThunder
{
    /// <summary>
    /// One of the four players: score, lives and the ship now flying, if any. isPlaying is set
    /// while the player is in the level; isActive is cleared once the player is out of lives.
    /// </summary>
    class Player
    {
        #region Fields

        /// <summary>
        /// Ready from the start, as Game1.ResetGame builds them, since the HUD reads them before
        /// any reset.
        /// </summary>
        public static Player[] Players = NewPlayers();

        public PlayerShip Ship;
        public int Score;
        public int LivesRemaining;
        public int PlayerNumber;
        public bool isActive;
        public bool isPlaying;

        #endregion

        static Player[] NewPlayers()
        {
            Player[] players = new Player[4];
            for (int i = 0; i < players.Length; i++)
            {
                players[i] = new Player();
                players[i].LivesRemaining = 3;
                players[i].PlayerNumber = i;
                players[i].isActive = true;
            }
            return players;
        }

        /// <summary>
        /// Gives the player a new ship from its own sheet. A player who still has one keeps it, as
        /// each level screen spawns its controlling player's ship on load, after the shop.
        /// </summary>
        public static void SpawnShip(PlayerIndex playerIndex)
        {
            Player player = Players[(int)playerIndex];
            if (player.Ship != null)
            {
                return;
            }
            player.Ship = new PlayerShip(Config.ShipSpriteSheets[(int)playerIndex]);
            player.Ship.Player = player;
            player.isPlaying = true;
        }

        /// <summary>
        /// Called by the ship a second after its death: spends a life and spawns a new ship while
        /// lives remain, else the player is out.
        /// </summary>
        public void RemoveShip(PlayerShip ship)
        {
            if (Ship != ship)
            {
                return;
            }

            Ship = null;

            if (LivesRemaining > 0)
            {
                LivesRemaining--;
                SpawnShip((PlayerIndex)PlayerNumber);
            }
            else
            {
                isPlaying = false;
                isActive = false;
            }
        }
    }
}
