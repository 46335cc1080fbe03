/*
 * Shows each player's name, health, lives, bombs, score and powerup icons in a screen corner.
 * Update copies the values from Player.Players into per-slot arrays for each slot with a ship. It
 * also sets DrawBorder from whether this instance's slot is playing. Draw reads those arrays, so
 * it shows the values copied in the latest Update. Nothing is drawn unless the static isVisible
 * flag is on, which governs every HUD at once. Slot 0 goes top-left, 1 bottom-left, 2 top-right
 * and 3 bottom-right, each moved inward by Config.HUDOffset.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;

namespace GalacticThunder
{
    class HUD : GameNode
    {
        public static List<HUD> HUDs = new List<HUD>();
        /// <summary>
        /// Per-slot caches indexed 0 to 3 and filled by Update. A slot keeps its last values after
        /// its ship is gone, but Draw skips slots without a ship.
        /// </summary>
        string[] PlayerNames = new string[4] { "", "", "", "" };
        int[] PlayerLivesRemaining = new int[4];
        int[] PlayerScores = new int[4];
        int[] PlayerBombs = new int[4];
        int[] PlayerHealthValues = new int[4];
        Color nameColor;
        Color statColor;
        public bool DrawBorder = false;
        /// <summary>
        /// Player slot whose isPlaying state decides whether this instance draws its border; the
        /// stat text does not depend on it.
        /// </summary>
        int hudIndex;
        /// <summary>
        /// Static, so one switch shows or hides all HUDs together.
        /// </summary>
        public static bool isVisible = false;

        public HUD(SpriteSheet spriteSheet, int hudIndex)
            : base(spriteSheet)
        {
            HUDs.Add(this);
            nameColor = Color.Yellow;
            statColor = Color.Orange;
            this.hudIndex = hudIndex;
        }

        public override void Update(GameTime gameTime)
        {
            for (int i = 0; i < Player.Players.Length; i++)
            {
                PlayerShip ship = Player.Players[i].Ship;
                if (ship != null)
                {
                    // A signed-in gamer in this slot supplies the gamertag. Otherwise the name
                    // comes from the slot number, so slot 0 shows Player 1.
                    SignedInGamer gamer = Gamer.SignedInGamers[(PlayerIndex)i];
                    if (gamer != null)
                    {
                        PlayerNames[i] = gamer.Gamertag;
                    }
                    else
                    {
                        PlayerNames[i] = "Player " + (i + 1);
                    }
                    PlayerLivesRemaining[i] = Player.Players[i].LivesRemaining;
                    PlayerScores[i] = Player.Players[i].Score;
                    PlayerBombs[i] = Player.Players[i].Ship.BombCount;
                    // Health is clamped to 0..100 for display: -12 shows 0 and 140 shows 100.
                    PlayerHealthValues[i] = (int)MathHelper.Clamp(Player.Players[i].Ship.Health, 0, 100);
                }
                // Only this instance's slot affects DrawBorder, and it is checked even when that
                // slot has no ship.
                if (i == hudIndex)
                {
                    if (Player.Players[i].isPlaying)
                    {
                        DrawBorder = true;
                    }
                    else
                    {
                        DrawBorder = false;
                    }
                }
            }
            base.Update(gameTime);
        }

        public override void Draw(SpriteBatch spriteBatch)
        {
            // Each instance draws the stats of all four slots; hudIndex only decides whether this
            // one also does the base draw first.
            if (isVisible)
            {
                    if (DrawBorder)
                    {
                        // The border comes from the base draw and is drawn before the text, so the
                        // text lands on top of it.
                        base.Draw(spriteBatch);
                    }
                    // Top-left block: the name at y 15, then health, lives, bombs and score 20
                    // apart from y 40 to 100, all at x 25. HUDOffset is added to each coordinate.
                    if (Player.Players[0].Ship != null)
                    {

                        //draw player name
                        spriteBatch.DrawString(Game1.HUDFont, PlayerNames[0], new Vector2(25 + Config.HUDOffset.X, 15 + Config.HUDOffset.Y), nameColor);

                        // The text lines are rebuilt each Draw from the cached ints; the score
                        // line uses a $ label.
                        string health = "Health:  " + PlayerHealthValues[0];
                        //draw player health
                        spriteBatch.DrawString(Game1.HUDFont, health, new Vector2(25 + Config.HUDOffset.X, 40 + Config.HUDOffset.Y), statColor);

                        string lives = "Lives:  " + PlayerLivesRemaining[0];
                        //draw lives.
                        spriteBatch.DrawString(Game1.HUDFont, lives, new Vector2(25 + Config.HUDOffset.X, 60 + Config.HUDOffset.Y), statColor);

                        string bombs = "Bombs:  " + PlayerBombs[0];
                        //draw player bombs
                        spriteBatch.DrawString(Game1.HUDFont, bombs, new Vector2(25 + Config.HUDOffset.X, 80 + Config.HUDOffset.Y), statColor);

                        string score = "$:  " + PlayerScores[0];
                        //draw score
                        spriteBatch.DrawString(Game1.HUDFont, score, new Vector2(25 + Config.HUDOffset.X, 100 + Config.HUDOffset.Y), statColor);

                        // An icon appears only while its powerup is available, drawn at 0.2 scale
                        // on the y 120 row. White means available; orange (flame) or aqua (wave)
                        // means active.
                        if (Player.Players[0].Ship.FlameThrower.isAvailable == true)
                        {
                            Color powerupColor = Color.White;
                            if (Player.Players[0].Ship.FlameThrower.isActive == true)
                            {
                                powerupColor = Color.Orange;
                            }
                            //draw flame powerup
                            spriteBatch.Draw(Game1.HUDFlameLogo, new Vector2(40 + Config.HUDOffset.X, 120 + Config.HUDOffset.Y), null,
                                powerupColor, 0, Vector2.Zero, 0.2f, SpriteEffects.None, 0);
                        }
                        if (Player.Players[0].Ship.WaveMainWeapon.isAvailable == true)
                        {
                            Color powerupColor = Color.White;
                            if (Player.Players[0].Ship.WaveMainWeapon.isActive == true)
                            {
                                powerupColor = Color.Aqua;
                            }
                            //draw wave powerup
                            spriteBatch.Draw(Game1.HUDWaveLogo, new Vector2(90 + Config.HUDOffset.X, 120 + Config.HUDOffset.Y), null,
                                powerupColor, 0, Vector2.Zero, 0.2f, SpriteEffects.None, 0);
                        }
                    }
                    // The bottom-left block mirrors the top: the name sits 35 above the bottom
                    // edge and the stats stack upward. With height 720 and zero offset, the score
                    // lands at y 600 and the icons at y 580.
                    if (Player.Players[1].Ship != null)
                    {
                        //draw player name
                        spriteBatch.DrawString(Game1.HUDFont, PlayerNames[1], new Vector2(25 + Config.HUDOffset.X, Config.ScreenHeight - 35 - Config.HUDOffset.Y), nameColor);

                        string health = "Health:  " + PlayerHealthValues[1];
                        //draw player health
                        spriteBatch.DrawString(Game1.HUDFont, health, new Vector2(25 + Config.HUDOffset.X, Config.ScreenHeight - 60 - Config.HUDOffset.Y), statColor);

                        string lives = "Lives:  " + PlayerLivesRemaining[1];
                        //draw lives.
                        spriteBatch.DrawString(Game1.HUDFont, lives, new Vector2(25 + Config.HUDOffset.X, Config.ScreenHeight - 80 - Config.HUDOffset.Y), statColor);

                        string bombs = "Bombs:  " + PlayerBombs[1];
                        //draw player bombs
                        spriteBatch.DrawString(Game1.HUDFont, bombs, new Vector2(25 + Config.HUDOffset.X, Config.ScreenHeight - 100 - Config.HUDOffset.Y), statColor);

                        string score = "$:  " + PlayerScores[1];
                        //draw score
                        spriteBatch.DrawString(Game1.HUDFont, score, new Vector2(25 + Config.HUDOffset.X, Config.ScreenHeight - 120 - Config.HUDOffset.Y), statColor);

                        // Same icon rule as slot 0, at x 40 and 90, 140 above the bottom edge.
                        if (Player.Players[1].Ship.FlameThrower.isAvailable == true)
                        {
                            Color powerupColor = Color.White;
                            if (Player.Players[1].Ship.FlameThrower.isActive == true)
                            {
                                powerupColor = Color.Orange;
                            }
                            //draw flame powerup
                            spriteBatch.Draw(Game1.HUDFlameLogo, new Vector2(40 + Config.HUDOffset.X, Config.ScreenHeight - 140 - Config.HUDOffset.Y), null,
                                powerupColor, 0, Vector2.Zero, 0.2f, SpriteEffects.None, 0);
                        }
                        if (Player.Players[1].Ship.WaveMainWeapon.isAvailable == true)
                        {
                            Color powerupColor = Color.White;
                            if (Player.Players[1].Ship.WaveMainWeapon.isActive == true)
                            {
                                powerupColor = Color.Aqua;
                            }
                            //draw wave powerup
                            spriteBatch.Draw(Game1.HUDWaveLogo, new Vector2(90 + Config.HUDOffset.X, Config.ScreenHeight - 140 - Config.HUDOffset.Y), null,
                                powerupColor, 0, Vector2.Zero, 0.2f, SpriteEffects.None, 0);
                        }
                    }
                    // Top-right block: the name is right-aligned by subtracting its measured
                    // width. With width 1280, zero offset and a 90-pixel name, it starts at x
                    // 1165. The stat lines start at a fixed 165 from the right edge instead, so
                    // they are not right-aligned.
                    if (Player.Players[2].Ship != null)
                    {
                        Vector2 textSize = Game1.HUDFont.MeasureString(PlayerNames[2]);
                        //draw player name
                        spriteBatch.DrawString(Game1.HUDFont, PlayerNames[2], new Vector2(Config.ScreenWidth - textSize.X - 
                            (25 + Config.HUDOffset.X), 15 + Config.HUDOffset.Y),
                            nameColor);

                        string health = "Health:  " + PlayerHealthValues[2];
                        //draw player health
                        spriteBatch.DrawString(Game1.HUDFont, health, new Vector2(Config.ScreenWidth - (165 + Config.HUDOffset.X), 40 + Config.HUDOffset.Y),
                            statColor);

                        string lives = "Lives:  " + PlayerLivesRemaining[2];
                        //draw lives.
                        spriteBatch.DrawString(Game1.HUDFont, lives, new Vector2(Config.ScreenWidth - (165 + Config.HUDOffset.X), 60 + Config.HUDOffset.Y),
                            statColor);

                        string bombs = "Bombs:  " + PlayerBombs[2];
                        //draw player bombs
                        spriteBatch.DrawString(Game1.HUDFont, bombs, new Vector2(Config.ScreenWidth - (165 + Config.HUDOffset.X), 80 + Config.HUDOffset.Y),
                            statColor);

                        string score = "$:  " + PlayerScores[2];
                        //draw score
                        spriteBatch.DrawString(Game1.HUDFont, score, new Vector2(Config.ScreenWidth - (165 + Config.HUDOffset.X), 100 + Config.HUDOffset.Y),
                            statColor);

                        // The right-side icons sit 160 and 110 from the right edge, on the same y
                        // 120 row as the top-left icons.
                        if (Player.Players[2].Ship.FlameThrower.isAvailable == true)
                        {
                            Color powerupColor = Color.White;
                            if (Player.Players[2].Ship.FlameThrower.isActive == true)
                            {
                                powerupColor = Color.Orange;
                            }
                            //draw flame powerup
                            spriteBatch.Draw(Game1.HUDFlameLogo, new Vector2(Config.ScreenWidth - (160 + Config.HUDOffset.X), 120 + Config.HUDOffset.Y), null,
                                powerupColor, 0, Vector2.Zero, 0.2f, SpriteEffects.None, 0);
                        }
                        if (Player.Players[2].Ship.WaveMainWeapon.isAvailable == true)
                        {
                            Color powerupColor = Color.White;
                            if (Player.Players[2].Ship.WaveMainWeapon.isActive == true)
                            {
                                powerupColor = Color.Aqua;
                            }
                            //draw wave powerup
                            spriteBatch.Draw(Game1.HUDWaveLogo, new Vector2(Config.ScreenWidth - (110 + Config.HUDOffset.X), 120 + Config.HUDOffset.Y), null,
                                powerupColor, 0, Vector2.Zero, 0.2f, SpriteEffects.None, 0);
                        }
                    }
                    // The bottom-right block combines the right-side x rule with the bottom-up
                    // rows. ScreenHeight - (35 + offset) is the same value as the bottom-left
                    // ScreenHeight - 35 - offset.
                    if (Player.Players[3].Ship != null)
                    {
                        Vector2 textSize = Game1.HUDFont.MeasureString(PlayerNames[3]);
                        //draw player name
                        spriteBatch.DrawString(Game1.HUDFont, PlayerNames[3], new Vector2(Config.ScreenWidth - textSize.X - (25 + Config.HUDOffset.X), 
                            Config.ScreenHeight - (35 + Config.HUDOffset.Y)), nameColor);

                        string health = "Health:  " + PlayerHealthValues[3];
                        //draw player health
                        spriteBatch.DrawString(Game1.HUDFont, health, new Vector2(Config.ScreenWidth - (165 + Config.HUDOffset.X), 
                            Config.ScreenHeight - (60 + Config.HUDOffset.Y)), statColor);

                        string lives = "Lives:  " + PlayerLivesRemaining[3];
                        //draw lives.
                        spriteBatch.DrawString(Game1.HUDFont, lives, new Vector2(Config.ScreenWidth - (165 + Config.HUDOffset.X), 
                            Config.ScreenHeight - (80 + Config.HUDOffset.Y)), statColor);

                        string bombs = "Bombs:  " + PlayerBombs[3];
                        //draw player bombs
                        spriteBatch.DrawString(Game1.HUDFont, bombs, new Vector2(Config.ScreenWidth - (165 + Config.HUDOffset.X), 
                            Config.ScreenHeight - (100 + Config.HUDOffset.Y)), statColor);

                        string score = "$:  " + PlayerScores[3];
                        //draw score
                        spriteBatch.DrawString(Game1.HUDFont, score, new Vector2(Config.ScreenWidth - (165 + Config.HUDOffset.X), 
                            Config.ScreenHeight - (120 + Config.HUDOffset.Y)), statColor);

                        if (Player.Players[3].Ship.FlameThrower.isAvailable == true)
                        {
                            Color powerupColor = Color.White;
                            if (Player.Players[3].Ship.FlameThrower.isActive == true)
                            {
                                powerupColor = Color.Orange;
                            }
                            //draw flame powerup
                            spriteBatch.Draw(Game1.HUDFlameLogo, new Vector2(Config.ScreenWidth - (160 + Config.HUDOffset.X), 
                                Config.ScreenHeight - (140 + Config.HUDOffset.Y)), null,
                                powerupColor, 0, Vector2.Zero, 0.2f, SpriteEffects.None, 0);
                        }
                        if (Player.Players[3].Ship.WaveMainWeapon.isAvailable == true)
                        {
                            Color powerupColor = Color.White;
                            if (Player.Players[3].Ship.WaveMainWeapon.isActive == true)
                            {
                                powerupColor = Color.Aqua;
                            }
                            //draw wave powerup
                            spriteBatch.Draw(Game1.HUDWaveLogo, new Vector2(Config.ScreenWidth - (110 + Config.HUDOffset.X), 
                                Config.ScreenHeight - (140 + Config.HUDOffset.Y)), null,
                                powerupColor, 0, Vector2.Zero, 0.2f, SpriteEffects.None, 0);
                        }
                    }
            }
        }
    }
}
