/*
 * Creates an enemy that shoots flame projectiles in bursts, facing up when inverted, left when
 * leftFacing, and down otherwise. The constructor sets health from the flags and picks a random
 * explosion sheet. It also wires a WeaponBurst that calls FireBullet for each shot and starts the
 * fire timer. FireBullet spawns one flame per call from an offset position, and Update can pin the
 * column in place through isMoving. Every instance sits in a static list from construction until
 * Remove.
 */
using System;
using System.Collections.Generic;

namespace GalacticThunder
{
    class EnemyFlameColumn : EnemyShip
    {
        bool inverted;
        bool leftFacing;
        bool onRails;
        public bool isMoving;

        /// <summary>
        /// Each constructor adds its instance here and Remove takes it out; Game1.ResetGame swaps
        /// in a new empty list.
        /// </summary>
        public static List<EnemyFlameColumn> EnemyFlameColumns = new List<EnemyFlameColumn>();

        /// <summary>
        /// Shared by all columns, so FireBullet calls across every column alternate the flame
        /// sound: the first call plays it, the second is silent, the third plays it again.
        /// </summary>
        static bool flameColumnSoundToggle;

        public EnemyFlameColumn(SpriteSheet spriteSheet, bool inverted, bool leftFacing, bool onRails) : base(spriteSheet)
        {
            EnemyFlameColumns.Add(this);

            random = new Random();
            this.inverted = inverted;
            this.leftFacing = leftFacing;
            this.onRails = onRails;
            isMoving = true;

            // leftFacing is checked first, so a column that is both leftFacing and onRails gets
            // the boss health.
            if (leftFacing)
                Health = Config.FlameColumnBossHealth;
            else if (onRails)
                Health = Config.FlameColumnStageSixHealth;
            else
                Health = Config.FlameColumnBaseHealth;

            // Next(1, 16) returns 1 to 15 inclusive, so every roll matches a case and default is
            // only a fallback; a roll of 7 picks ExplosionSeven.
            int randomNum = random.Next(1, 16);

            switch (randomNum)
            {
                case 1:
                    ExplosionSpriteSheet = Config.ExplosionOne;
                    break;
                case 2:
                    ExplosionSpriteSheet = Config.ExplosionTwo;
                    break;
                case 3:
                    ExplosionSpriteSheet = Config.ExplosionThree;
                    break;
                case 4:
                    ExplosionSpriteSheet = Config.ExplosionFour;
                    break;
                case 5:
                    ExplosionSpriteSheet = Config.ExplosionFive;
                    break;
                case 6:
                    ExplosionSpriteSheet = Config.ExplosionSix;
                    break;
                case 7:
                    ExplosionSpriteSheet = Config.ExplosionSeven;
                    break;
                case 8:
                    ExplosionSpriteSheet = Config.ExplosionEight;
                    break;
                case 9:
                    ExplosionSpriteSheet = Config.ExplosionNine;
                    break;
                case 10:
                    ExplosionSpriteSheet = Config.ExplosionTen;
                    break;
                case 11:
                    ExplosionSpriteSheet = Config.ExplosionEleven;
                    break;
                case 12:
                    ExplosionSpriteSheet = Config.ExplosionTwelve;
                    break;
                case 13:
                    ExplosionSpriteSheet = Config.ExplosionThirteen;
                    break;
                case 14:
                    ExplosionSpriteSheet = Config.ExplosionFourteen;
                    break;
                case 15:
                    ExplosionSpriteSheet = Config.ExplosionFifteen;
                    break;
                default:
                    ExplosionSpriteSheet = Config.ExplosionOne;
                    break;
            }

            this.FireAction = FireBullet;
            this.Weapon = new WeaponBurst(this, Config.FlameColumnFireInterval, Config.FlameColumnBurstTotal);
            // inverted takes priority over leftFacing here, the same order FireBullet uses for
            // flame direction: (0,-1) points up the screen in XNA's y-down coordinates, (-1,0)
            // left and (0,1) down.
            if (this.inverted)
            {
                this.Weapon.Direction = new Microsoft.Xna.Framework.Vector2(0, -1);
            }
            else if (this.leftFacing)
            {
                this.Weapon.Direction = new Microsoft.Xna.Framework.Vector2(-1, 0);
            }
            else
            {
                this.Weapon.Direction = new Microsoft.Xna.Framework.Vector2(0, 1);
            }
            fireTimer = new Timer();
            fireTimer.Fire += fireTimer_Fire;

            // A left-facing column runs its timer one unit shorter than the stage-two boss fire
            // interval instead of on the column interval.
            if (!leftFacing)
            {
                fireTimer.Start(Config.FlameColumnFireTimerInterval);
            }
            else
            {
                fireTimer.Start(Config.StageTwoBossFireTimerInterval - 1);
            }
        }

        protected override void FireBullet(Microsoft.Xna.Framework.Vector2 direction, Microsoft.Xna.Framework.Vector2 position)
        {
            // A call that arrives after the column is dead spawns nothing, so the rest of a burst
            // still under way is dropped.
            if (!Dead)
            {
                Microsoft.Xna.Framework.Vector2 offset = Microsoft.Xna.Framework.Vector2.Zero;

                // onRails is checked before inverted, so the spawn offset follows a different
                // priority than the direction below: an onRails inverted column spawns at
                // (-80,-40) but still shoots up. A downward column firing from (500,300) spawns
                // its flame at (475,320).
                if (onRails)
                {
                    offset = new Microsoft.Xna.Framework.Vector2(-80, -40);
                }
                else if (inverted)
                {
                    offset = new Microsoft.Xna.Framework.Vector2(-25, -40);
                }
                else if (leftFacing)
                {
                    offset = new Microsoft.Xna.Framework.Vector2(-40, 0);
                }
                else
                {
                    offset = new Microsoft.Xna.Framework.Vector2(-25, 20);
                }

                flameColumnSoundToggle = !flameColumnSoundToggle;
                if (flameColumnSoundToggle)
                    AudioManager.PlaySound(SoundName.FlameThrower, 0.2f, 0.0f, 0.0f);

                ProjectileFlame p = new ProjectileFlame(Config.FlameSheet);
                p.CollisionList = PlayerShip.PlayerShips;
                p.Position = position + offset;
                if (inverted)
                {
                    p.Direction = new Microsoft.Xna.Framework.Vector2(0, -1);
                }
                else if (leftFacing)
                {
                    p.Direction = new Microsoft.Xna.Framework.Vector2(-1, 0);
                }
                else
                {
                    p.Direction = new Microsoft.Xna.Framework.Vector2(0, 1);
                }
                p.Speed = Config.FlameThrowerSpeed;
                p.Damage = Config.FlameThrowerDamage;
                // Flames get no explosion sheet, unlike the column itself, whose sheet was chosen
                // at random.
                p.ExplosionSpriteSheet = null;
            }
        }

        public override void Update(Microsoft.Xna.Framework.GameTime gameTime)
        {
            // Speed is forced to 0 before the base update on every frame while isMoving is false.
            // Nothing here restores the old speed when isMoving turns true again.
            if (!isMoving)
                Speed = 0;

            base.Update(gameTime);
        }

        public override void Remove()
        {
            // Leaves the static column list before the base cleanup runs.
            EnemyFlameColumns.Remove(this);

            base.Remove();
        }
    }
}
