/*
 * Shows the animated stage-clear text and, when it ends, signals the level screen. The constructor
 * registers the text in a shared list and prepares a pause timer. When the animation reaches frame
 * 7, Update freezes it there, starts a 3-second timer and makes every existing player ship
 * invincible for that time. When the timer fires, the text removes itself, and Remove sets
 * LevelScreen.LevelComplete for level numbers 1 to 6.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;

namespace GalacticThunder
{
    class StageClearWording : GameNode
    {
        public static List<StageClearWording> StageClearWords = new List<StageClearWording>();


        Timer pauseTimer;

        double pauseTimerDuration;

        /// <summary>
        /// Guards against repeating the freeze step on later updates while the sprite still shows
        /// frame 7.
        /// </summary>
        bool fullSize;

        int levelNum;

        public StageClearWording(SpriteSheet spriteSheet, int levelNum)
            : base(spriteSheet)
        {
            StageClearWords.Add(this);
            pauseTimerDuration = 3.0;

            fullSize = false;

            pauseTimer = new Timer();
            pauseTimer.Fire += new NotifyHandler(pauseTimer_Fire);

            this.levelNum = levelNum;
        }

        void pauseTimer_Fire()
        {
            pauseTimer.Stop();
            Remove();
        }

        public override void Update(GameTime gameTime)
        {
            // Frame 7 is treated as the text at full size; the check runs once, because fullSize
            // is set here.
            if (Sprite.Frame == 7 && !fullSize)
            {
                Sprite.Direction = AnimationDirection.Stop;
                fullSize = true;
                pauseTimer.Start(pauseTimerDuration);

                for (int i = 0; i < Player.Players.Length; i++)
                {
                    if (Player.Players[i].Ship != null)
                    {
                        // Invincibility lasts as long as the pause, so players cannot be hurt
                        // while the text is held on screen.
                        Player.Players[i].Ship.MakeInvincible((float)pauseTimerDuration);
                    }
                }
            }

            base.Update(gameTime);
        }

        public override void Remove()
        {
            // While the game is resetting, removing the text does not report the level as
            // complete; a levelNum outside 1 to 6 never sets the flag either.
            if (!Game1.GameResetting)
            {
                switch (levelNum)
                {
                    case 1:
                        LevelScreen.LevelComplete = true;
                        break;
                    case 2:
                        LevelScreen.LevelComplete = true;
                        break;
                    case 3:
                        LevelScreen.LevelComplete = true;
                        break;
                    case 4:
                        LevelScreen.LevelComplete = true;
                        break;
                    case 5:
                        LevelScreen.LevelComplete = true;
                        break;
                    case 6:
                        LevelScreen.LevelComplete = true;
                        break;
                }
            }

            
            StageClearWords.Remove(this);
            base.Remove();
        }
    }
}
