/*
 * Runs the sixth stage: a controller node scrolls in a black intro panel, fades it out, then steps
 * through three boss phases and a final phase. Throughout, a repeating spawn timer feeds enemies
 * from a separate wave table for each phase. The controller's state and wave counter are private.
 * SpawningActive, BossSpawnTimer and LevelSixBossActive are public static, so code outside the
 * class can read and change them. The same code also defines LevelBackground, the alpha-tinted
 * scrolling sprite the intro uses, and VolcanoEmitter, which on timers throws harmless background
 * fireballs upward and rains VolcanoFireball objects from the top edge. SixWheelTank is an enemy
 * that alternates between driving and standing still to fire a burst.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace GalacticThunder
{
    #region StageSix

    #region LevelSixController

    /// <summary>
    /// Stage director node with no collision list and no explosion sheet; its work is a state
    /// machine run from Update and three timers.
    /// </summary>
    class LevelSixController : GameNode
    {

        /// <summary>
        /// Time between spawnTimer fires; each fire moves the current phase's wave table on by one
        /// step, so a 15-step table repeats every 22.5.
        /// </summary>
        private const double SPAWN_INTERVAL = 1.5;
        /// <summary>
        /// Pause between BossSpawnTimer firing (spawning halted, structures frozen) and the boss
        /// appearing in preBossDelay_Fire.
        /// </summary>
        private const double PRE_BOSS_DELAY = 2.5;

        /// <summary>
        /// True until the first Intro update, so the intro background is created from Update
        /// exactly once.
        /// </summary>
        Boolean firstUpdate;
        /// <summary>
        /// Raised in bossSpawnTimer_Fire when a boss is on its way; this class clears it only in
        /// the constructor.
        /// </summary>
        public static bool LevelSixBossActive;

        LevelBackground blackIntroBackground;
        /// <summary>
        /// Set once the intro panel reaches the middle of the screen; from then on each Intro
        /// update lowers its alpha.
        /// </summary>
        Boolean backgroundFading;

        /// <summary>
        /// The state names the boss that comes next: preBossDelay_Fire spawns the boss for the
        /// current state and then moves the state on. So while boss one is on screen, the
        /// BossTwoPhase wave table is the one that runs.
        /// </summary>
        StageSixState state;
        /// <summary>
        /// Ticked every frame from Update, whatever the state.
        /// </summary>
        LevelSix finalBossController;

        /// <summary>
        /// 1-based step into the current phase's wave table; reset to 1 on every phase change.
        /// </summary>
        int wave;
        Timer spawnTimer;
        /// <summary>
        /// Gates every wave table except Intro's. This class sets it true only in the constructor
        /// and false when BossSpawnTimer fires.
        /// </summary>
        public static bool SpawningActive;
        /// <summary>
        /// The controller starts it once, for 60, when the intro fade ends; being public static, it
        /// can be restarted from elsewhere.
        /// </summary>
        public static Timer BossSpawnTimer;
        Timer preBossDelay;
        /// <summary>
        /// Vertical middle of the screen; the wave tables place enemies as offsets from it, such as
        /// viewCenter - 100.
        /// </summary>
        float viewCenter;

        public LevelSixController(SpriteSheet spriteSheet) : base(spriteSheet)
        {
            finalBossController = new LevelSix();
            LevelSixBossActive = false;
            // A core beaten in an earlier run leaves FinalBossReady set, which would hold the wall.
            FinalBossCore.FinalBossReady = false;

            CollisionList = null;
            ExplosionSpriteSheet = null;

            firstUpdate = true;

            state = StageSixState.Intro;
            wave = 1;
            // The spawn timer starts at once, so the Intro wave table runs while the black panel
            // scrolls in and fades.
            SpawningActive = true;
            spawnTimer = new Timer();
            spawnTimer.Fire += new NotifyHandler(spawnTimer_Fire);
            spawnTimer.Start(SPAWN_INTERVAL);
            BossSpawnTimer = new Timer();
            BossSpawnTimer.Fire += new NotifyHandler(bossSpawnTimer_Fire);
            // Created stopped; only the end of the intro fade starts it.
            BossSpawnTimer.Stop();
            viewCenter = Config.ScreenHeight / 2;
            // Not started here; bossSpawnTimer_Fire starts it.
            preBossDelay = new Timer();
            preBossDelay.Fire += new NotifyHandler(preBossDelay_Fire);
        }
        /// <summary>
        /// All three timers are stopped before the base removal, so none of their handlers can
        /// spawn enemies or a boss afterwards.
        /// </summary>
        public override void Remove()
        {
            spawnTimer.Stop();
            BossSpawnTimer.Stop();
            preBossDelay.Stop();
            base.Remove();
        }
        /// <summary>
        /// Spawns the boss that the current state names, then advances to the next state with wave
        /// reset and the spawn timer restarted. FinalPhase has no case, so a fire in that state
        /// only stops the timer.
        /// </summary>
        void preBossDelay_Fire()
        {
            preBossDelay.Stop();
            switch (state)
            {
                case StageSixState.BossOnePhase:
                    StageSixBossOne bossOne = new StageSixBossOne(Config.StageSixBossOneSpriteSheet);
                    // With Origin as the offset from the frame's left edge, as
                    // LevelBackground.Draw uses it, the boss's left edge starts at ScreenWidth -
                    // 1, one pixel inside the right border; it then travels left at its own speed.
                    bossOne.Position = new Vector2(Config.ScreenWidth + bossOne.Sprite.Origin.X - 1,
                        viewCenter);
                    bossOne.Speed = Config.StageSixBossOneMovementSpeed;
                    bossOne.Direction = new Vector2(-1, 0);

                    // The state moves on straight after the spawn, so the spawn timer's next fires
                    // read the BossTwoPhase table while this boss is alive.
                    state = StageSixState.BossTwoPhase;
                    wave = 1;
                    spawnTimer.Start(SPAWN_INTERVAL);
                    break;
                case StageSixState.BossTwoPhase:
                    StageSixBossTwo bossTwo = new StageSixBossTwo(Config.StageThreeBossSheet);
                    bossTwo.Position = new Vector2(Config.ScreenWidth + bossTwo.Sprite.Origin.X - 1,
                        viewCenter);
                    bossTwo.Speed = Config.StageThreeBossMovementSpeed;
                    bossTwo.Direction = new Vector2(-1, 0);

                    state = StageSixState.BossThreePhase;
                    wave = 1;
                    spawnTimer.Start(SPAWN_INTERVAL);
                    break;
                case StageSixState.BossThreePhase:
                    StageSixBossThree bossThree = new StageSixBossThree(Config.StageFiveBossSpriteSheet);
                    bossThree.Position = new Vector2(Config.ScreenWidth + bossThree.Sprite.Origin.X - 1,
                        viewCenter);
                    bossThree.Speed = Config.StageFiveBossMaxMovementSpeed;
                    bossThree.Direction = new Vector2(-1, 0);

                    state = StageSixState.FinalPhase;
                    wave = 1;
                    spawnTimer.Start(SPAWN_INTERVAL);
                    break;
            }
        }
        /// <summary>
        /// Fires once, because it stops itself. It halts wave spawning; outside FinalPhase it also
        /// flags a boss as active, freezes every LevelStructure and starts the pre-boss delay. In
        /// FinalPhase it only stops spawning.
        /// </summary>
        void bossSpawnTimer_Fire()
        {
            BossSpawnTimer.Stop();
            SpawningActive = false;
            if (state != StageSixState.FinalPhase)
            {
                LevelSixBossActive = true;
                // Zeroing the speed of each registered structure stops the scenery from scrolling
                // before the boss arrives.
                foreach (LevelStructure ls in LevelStructure.LevelStructures)
                {
                    ls.Speed = 0;
                }
                preBossDelay.Start(PRE_BOSS_DELAY);
            }
        }

        void SpawnIntroBackground()
        {
            blackIntroBackground = new LevelBackground(Config.StageSixBlackIntroFadeSheet);
            // Starts the panel one and a half screen widths to the right, less 10. With
            // ScreenWidth 1280 that is x = 1910, and Update pins it at x = 640, a travel of
            // ScreenWidth - 10.
            blackIntroBackground.Position = new Vector2(Config.ScreenWidth + Config.ScreenWidth / 2 - 10,
                Position.Y);
            blackIntroBackground.Direction = new Vector2(-1, 0);
            blackIntroBackground.Speed = Config.StageSixForegroundSpeed;
        }

        /// <summary>
        /// Only the Intro state has per-frame work here; the boss phases are driven entirely by the
        /// timers.
        /// </summary>
        public override void Update(GameTime gameTime)
        {
            switch (state)
            {
                case StageSixState.Intro:
                    if (firstUpdate == true)
                    {
                        SpawnIntroBackground();
                        firstUpdate = false;
                    }
                    // Once the panel reaches or passes the middle, it is snapped to exactly
                    // ScreenWidth / 2 and stopped, which starts the fade below in the same frame.
                    if (blackIntroBackground.Position.X <= Config.ScreenWidth / 2)
                    {
                        blackIntroBackground.Position = new Vector2(Config.ScreenWidth / 2, Position.Y);
                        blackIntroBackground.Speed = 0;
                        backgroundFading = true;
                    }
                    if (blackIntroBackground != null && backgroundFading == true)
                    {
                        // The fade is per update, not per elapsed time: from alpha 1 it takes
                        // about 334 updates to reach zero.
                        blackIntroBackground.alphaValue -= .003f;
                        if (blackIntroBackground.alphaValue <= 0)
                        {
                            // Removing the panel and leaving Intro in the same step keeps this
                            // block from running again on the removed panel.
                            blackIntroBackground.Remove();
                            state = StageSixState.BossOnePhase;
                            wave = 1;
                            spawnTimer.Start(SPAWN_INTERVAL);
                            // The BossOnePhase table then runs for 60 before the first boss
                            // sequence begins.
                            BossSpawnTimer.Start(60);
                        }
                    }
                    break;


            }
            // The final boss controller is ticked every frame in every state, before the base node
            // update.
            finalBossController.Update();
            base.Update(gameTime);
        }
        public override void Draw(SpriteBatch spriteBatch)
        {
            base.Draw(spriteBatch);
        }

        /// <summary>
        /// Creates one enemy just past the right edge, with its left edge at ScreenWidth - 1, sets
        /// its speed and points it left. The new object is held only in a local. The floor-mounted
        /// flame column and turret ignore enemyYPosition, which is why callers pass 0 for them.
        /// </summary>
        void SpawnEnemy(SpawnedEnemy enemy, float enemyYPosition)
        {
            switch (enemy)
            {

                case SpawnedEnemy.CommonPirateShip:
                    CommonPirateShip commonPirateShip = new CommonPirateShip(Config.CommonPirateSpriteSheet);
                    commonPirateShip.Position = new Vector2(Config.ScreenWidth + commonPirateShip.Sprite.Origin.X - 1,
                        enemyYPosition);
                    commonPirateShip.Speed = Config.CommonPirateShipSpeed;
                    commonPirateShip.Direction = new Vector2(-1, 0);
                    break;
                case SpawnedEnemy.CommonWarShip:
                    CommonWarShip commonWarShip = new CommonWarShip(Config.CommonWarShipSpriteSheet);
                    commonWarShip.Position = new Vector2(Config.ScreenWidth + commonWarShip.Sprite.Origin.X - 1,
                        enemyYPosition);
                    commonWarShip.Speed = Config.CommonWarShipSpeed;
                    commonWarShip.Direction = new Vector2(-1, 0);
                    break;
                case SpawnedEnemy.ElitePirateShip:
                    ElitePirateShip elitePirateShip = new ElitePirateShip(Config.ElitePirateSpriteSheet);
                    elitePirateShip.Position = new Vector2(Config.ScreenWidth + elitePirateShip.Sprite.Origin.X - 1,
                        enemyYPosition);
                    elitePirateShip.Speed = Config.ElitePirateShipSpeed;
                    elitePirateShip.Direction = new Vector2(-1, 0);
                    break;
                case SpawnedEnemy.EliteWarShip:
                    EliteWarShip eliteWarShip = new EliteWarShip(Config.EliteWarShipSpriteSheet);
                    eliteWarShip.Position = new Vector2(Config.ScreenWidth + eliteWarShip.Sprite.Origin.X - 1,
                        enemyYPosition);
                    eliteWarShip.Speed = Config.EliteWarShipSpeed;
                    eliteWarShip.Direction = new Vector2(-1, 0);
                    break;
                case SpawnedEnemy.EnemyFlameColumn:
                    EnemyFlameColumn enemyFlameColumn = new EnemyFlameColumn(
                        Config.StageSixFlameColumnSheet, true, false, true);
                    // The flame column and turret sit on the floor band: ScreenHeight less the
                    // floor-and-ceiling height, raised a further 5 or 35 pixels. Both move at
                    // foreground speed + 0.5 rather than a ship speed.
                    enemyFlameColumn.Position = new Vector2(Config.ScreenWidth + enemyFlameColumn.Sprite.Origin.X - 1,
                    Config.ScreenHeight - Config.StageSixFloorAndCeilingHeight - 5);
                    enemyFlameColumn.Speed = Config.StageSixForegroundSpeed + .5f;
                    enemyFlameColumn.Direction = new Vector2(-1, 0);
                    break;
                case SpawnedEnemy.EnemySphere:
                    EnemySphere enemySphere = new EnemySphere(Config.EnemySphereSpriteSheet);
                    enemySphere.Position = new Vector2(Config.ScreenWidth + enemySphere.Sprite.Origin.X - 1,
                        enemyYPosition);
                    enemySphere.Speed = Config.EnemySphereSpeed;
                    enemySphere.Direction = new Vector2(-1, 0);
                    break;
                case SpawnedEnemy.EnemyTurret:
                    EnemyTurret enemyTurret = new EnemyTurret(Config.TurretStageSixSpriteSheet, false, true);
                    enemyTurret.Position = new Vector2(Config.ScreenWidth + enemyTurret.Sprite.Origin.X - 1,
                    Config.ScreenHeight - Config.StageSixFloorAndCeilingHeight - 35);
                    enemyTurret.Speed = Config.StageSixForegroundSpeed + .5f;
                    enemyTurret.Direction = new Vector2(-1, 0);
                    break;
                case SpawnedEnemy.SonicFighter:
                    SonicFighter sonicFighter = new SonicFighter(Config.SonicFighterSpriteSheet);
                    sonicFighter.Position = new Vector2(Config.ScreenWidth + sonicFighter.Sprite.Origin.X - 1,
                        enemyYPosition);
                    sonicFighter.Speed = Config.SonicFighterSpeed;
                    sonicFighter.Direction = new Vector2(-1, 0);
                    break;
                case SpawnedEnemy.SupremeFighter:
                    SupremeFighter supremeFighter = new SupremeFighter(Config.SupremeFighterSpriteSheet, false);
                    supremeFighter.Position = new Vector2(Config.ScreenWidth + supremeFighter.Sprite.Origin.X - 1,
                        enemyYPosition);
                    supremeFighter.Speed = Config.SupremeFighterSpeed;
                    supremeFighter.Direction = new Vector2(-1, 0);
                    break;
            }
        }
        /// <summary>
        /// Called once per spawnTimer fire. Each phase has its own table keyed by wave; a step
        /// spawns zero or more enemies, then wave advances and wraps to 1 past the table's length.
        /// Only the Intro table ignores SpawningActive, so the intro keeps spawning whatever that
        /// flag holds.
        /// </summary>
        void WaveSpawner()
        {
            switch (state)
            {
                case StageSixState.Intro:
                    switch (wave)
                    {
                        case 1:
                            // ScreenHeight / 2 is the same expression viewCenter was set from in
                            // the constructor.
                            SpawnEnemy(SpawnedEnemy.CommonPirateShip, Config.ScreenHeight / 2);
                            break;
                        case 2:
                            SpawnEnemy(SpawnedEnemy.CommonPirateShip, viewCenter - 100);
                            break;
                        case 3:
                            SpawnEnemy(SpawnedEnemy.CommonPirateShip, viewCenter + 100);
                            break;
                        case 4:
                            SpawnEnemy(SpawnedEnemy.EnemySphere, viewCenter + 75);
                            SpawnEnemy(SpawnedEnemy.EnemyTurret, 0);
                            break;
                        case 5:
                            SpawnEnemy(SpawnedEnemy.EnemySphere, viewCenter);
                            break;
                        case 6:
                            SpawnEnemy(SpawnedEnemy.EnemySphere, viewCenter - 75);
                            break;
                        
                    }
                    wave++;
                    // Wraps after 6, so the intro pattern repeats every 9 while the panel scrolls
                    // and fades.
                    if (wave > 6)
                    {
                        wave = 1;
                    }
                    break;
                case StageSixState.BossOnePhase:
                    if (SpawningActive == true)
                    {
                        switch (wave)
                        {
                            case 1:
                                SpawnEnemy(SpawnedEnemy.CommonWarShip, viewCenter);
                                break;
                            case 2:
                                SpawnEnemy(SpawnedEnemy.CommonWarShip, viewCenter - 100);
                                SpawnEnemy(SpawnedEnemy.EnemyTurret, 0);
                                break;
                            case 3:
                                SpawnEnemy(SpawnedEnemy.CommonWarShip, viewCenter + 100);
                                break;
                            case 4:
                                SpawnEnemy(SpawnedEnemy.CommonPirateShip, viewCenter);
                                break;
                            case 5:
                                SpawnEnemy(SpawnedEnemy.CommonPirateShip, viewCenter - 150);
                                break;
                            case 6:
                                SpawnEnemy(SpawnedEnemy.EnemySphere, viewCenter + 100);
                                break;
                            case 7:
                                SpawnEnemy(SpawnedEnemy.EnemySphere, viewCenter - 75);
                                break;
                            case 8:
                                SpawnEnemy(SpawnedEnemy.CommonWarShip, viewCenter);
                                break;
                            case 9:
                                SpawnEnemy(SpawnedEnemy.CommonWarShip, viewCenter - 100);
                                SpawnEnemy(SpawnedEnemy.EnemyTurret, 0);
                                break;
                            case 10:
                                SpawnEnemy(SpawnedEnemy.CommonPirateShip, viewCenter + 100);
                                break;
                        }
                        wave++;
                        // Ten steps, so this table repeats every 15.
                        if (wave > 10)
                        {
                            wave = 1;
                        }
                    }
                break;
                case StageSixState.BossTwoPhase:
                if (SpawningActive == true)
                {
                    switch (wave)
                    {
                        case 1:
                            SpawnEnemy(SpawnedEnemy.CommonWarShip, viewCenter + 100);
                            break;
                        case 2:
                            SpawnEnemy(SpawnedEnemy.CommonWarShip, viewCenter - 100);
                            SpawnEnemy(SpawnedEnemy.EnemyFlameColumn, 0);
                            break;
                        case 3:
                            SpawnEnemy(SpawnedEnemy.CommonWarShip, viewCenter);
                            break;
                        case 4:
                            SpawnEnemy(SpawnedEnemy.CommonWarShip, viewCenter + 100);
                            break;
                        case 5:
                            SpawnEnemy(SpawnedEnemy.EnemySphere, viewCenter - 100);
                            break;
                        case 6:
                            SpawnEnemy(SpawnedEnemy.SonicFighter, viewCenter);
                            break;
                        case 7:
                            SpawnEnemy(SpawnedEnemy.EnemySphere, viewCenter - 150);
                            break;
                        case 8:
                            SpawnEnemy(SpawnedEnemy.SonicFighter, viewCenter + 100);
                            break;
                        case 9:
                            SpawnEnemy(SpawnedEnemy.EnemySphere, viewCenter - 75);
                            break;
                        case 10:
                            SpawnEnemy(SpawnedEnemy.SonicFighter, viewCenter);
                            break;
                        case 11:
                            SpawnEnemy(SpawnedEnemy.CommonWarShip, viewCenter - 100);
                            SpawnEnemy(SpawnedEnemy.EnemyTurret, 0);
                            break;
                        case 12:
                            SpawnEnemy(SpawnedEnemy.CommonPirateShip, viewCenter + 100);
                            break;
                        case 13:
                            SpawnEnemy(SpawnedEnemy.SupremeFighter, viewCenter);
                            break;
                    }
                    wave++;
                    // Wraps after 15, but the table ends at 13, so steps 14 and 15 spawn nothing:
                    // two empty intervals, 3 in all, before step 1 comes round again.
                    if (wave > 15)
                    {
                        wave = 1;
                    }
                }
                break;
                case StageSixState.BossThreePhase:
                if (SpawningActive == true)
                {
                    switch (wave)
                    {
                        case 1:
                            SpawnEnemy(SpawnedEnemy.ElitePirateShip, viewCenter);
                            break;
                        case 2:
                            SpawnEnemy(SpawnedEnemy.ElitePirateShip, viewCenter - 100);
                            break;
                        case 3:
                            SpawnEnemy(SpawnedEnemy.ElitePirateShip, viewCenter + 100);
                            break;
                        case 4:
                            SpawnEnemy(SpawnedEnemy.EliteWarShip, viewCenter - 100);
                            break;
                        case 5:
                            SpawnEnemy(SpawnedEnemy.SonicFighter, viewCenter);
                            break;
                        case 6:
                            SpawnEnemy(SpawnedEnemy.EliteWarShip, viewCenter - 100);
                            break;
                        case 7:
                            SpawnEnemy(SpawnedEnemy.ElitePirateShip, viewCenter - 150);
                            SpawnEnemy(SpawnedEnemy.ElitePirateShip, viewCenter + 100);
                            break;
                        case 8:
                            SpawnEnemy(SpawnedEnemy.SonicFighter, viewCenter);
                            SpawnEnemy(SpawnedEnemy.EnemyFlameColumn, 0);
                            break;
                        case 9:
                            SpawnEnemy(SpawnedEnemy.EliteWarShip, viewCenter - 75);
                            break;
                        case 10:
                            SpawnEnemy(SpawnedEnemy.SonicFighter, viewCenter - 100);
                            SpawnEnemy(SpawnedEnemy.SonicFighter, viewCenter + 100);
                            break;
                        case 11:
                            SpawnEnemy(SpawnedEnemy.EliteWarShip, viewCenter);
                            break;
                        case 12:
                            SpawnEnemy(SpawnedEnemy.EliteWarShip, viewCenter + 100);
                            break;
                        case 13:
                            SpawnEnemy(SpawnedEnemy.SupremeFighter, viewCenter);
                            break;
                    }
                    wave++;
                    // Same wrap as the boss two table: two silent steps after step 13.
                    if (wave > 15)
                    {
                        wave = 1;
                    }
                }
                break;

            case StageSixState.FinalPhase:
                if (SpawningActive == true)
                {
                    // Only steps 1, 6 and 11 of a 30-step cycle spawn: three SupremeFighters 7.5
                    // apart, then 19 empty fires, so one cycle lasts 45.
                    switch (wave)
                    {
                        case 1:
                            SpawnEnemy(SpawnedEnemy.SupremeFighter, viewCenter);
                            break;
                        case 6:
                            SpawnEnemy(SpawnedEnemy.SupremeFighter, viewCenter - 100);
                            break;
                        case 11:
                            SpawnEnemy(SpawnedEnemy.SupremeFighter, viewCenter + 100);
                            break;
                    }
                    wave++;
                    if (wave > 30)
                    {
                        wave = 1;
                    }
                }
                break;
            }
        }


        /// <summary>
        /// Unlike the other handlers here, this one does not stop its timer, so the current table
        /// keeps advancing for as long as the timer fires.
        /// </summary>
        void spawnTimer_Fire()
        {
            WaveSpawner();
        }
    }
    #endregion

    /// <summary>
    /// Scrolling backdrop sprite drawn with an alpha tint. Each instance adds itself to
    /// LevelBackgrounds on construction and takes itself out in Remove, so the list holds the
    /// backgrounds not yet removed.
    /// </summary>
    class LevelBackground : GameNode
    {

        /// <summary>
        /// When false, Update forces Speed to 0 every frame, overriding any speed set from outside.
        /// </summary>
        public bool isMoving;

        public static List<LevelBackground> LevelBackgrounds = new List<LevelBackground>();

        /// <summary>
        /// Opacity used by Draw, starting at 1. The fade methods change it in steps of 0.1 and the
        /// intro controller lowers it directly; nothing here limits it to the 0 to 1 range.
        /// </summary>
        public float alphaValue;

        Timer fadeInTimer;
        Timer fadeOutTimer;

        /// <summary>
        /// Delay between fade steps: ten steps of 0.1 at 0.08 each make a full fade take about 0.8.
        /// </summary>
        double fadeInTimerDuration;
        double fadeOutTimerDuration;

        public LevelBackground(SpriteSheet spriteSheet) : base(spriteSheet)
        {
            LevelBackgrounds.Add(this);

            isMoving = true;
            alphaValue = 1;
            fadeInTimerDuration = .08;
            fadeOutTimerDuration = .08;
            fadeInTimer = new Timer();
            fadeInTimer.Fire += new NotifyHandler(fadeInTimer_Fire);
            fadeOutTimer = new Timer();
            fadeOutTimer.Fire += new NotifyHandler(fadeOutTimer_Fire);
        }
        public override void Update(GameTime gameTime)
        {
            // Checked every frame, so a background with isMoving false stays frozen even if Speed
            // is set again.
            if (isMoving == false)
            {
                Speed = 0;
            }
            RemoveOffScreen();
            base.Update(gameTime);
        }
        public override void Remove()
        {
            LevelBackgrounds.Remove(this);
            base.Remove();
        }
        /// <summary>
        /// Replaces the base draw: the current frame is drawn at Position with a white tint whose
        /// alpha is alphaValue, with no rotation and at scale 1.
        /// </summary>
        public override void Draw(SpriteBatch spriteBatch)
        {
            Color spriteColor = new Color(1f, 1f, 1f, alphaValue);
            spriteBatch.Draw(Sprite.Texture, Position, Sprite.FrameBounds, spriteColor, 0f,
                Sprite.Origin, 1f, SpriteEffects.None, 0);
        }

        /// <summary>
        /// Raises alpha by 0.1 per fire until it is 1 or more. Because the add comes before the
        /// check, it can end just above 1. On a background still at its starting alpha of 1, one
        /// step takes it to 1.1 and the timer stops.
        /// </summary>
        public void FadeIn()
        {
            fadeInTimer.Start(fadeInTimerDuration);
        }
        void fadeInTimer_Fire()
        {
            fadeInTimer.Stop();
            alphaValue += .1f;
            if (alphaValue < 1)
            {
                fadeInTimer.Start(fadeInTimerDuration);
            }
        }

        /// <summary>
        /// Mirror of FadeIn. From 1 it takes ten or eleven steps, because float sums of 0.1 are
        /// inexact, and it can end slightly below 0. If both fades run at once, their steps cancel.
        /// </summary>
        public void FadeOut()
        {
            fadeOutTimer.Start(fadeOutTimerDuration);
        }
        void fadeOutTimer_Fire()
        {
            fadeOutTimer.Stop();
            alphaValue -= .1f;
            if (alphaValue > 0)
            {
                fadeOutTimer.Start(fadeOutTimerDuration);
            }
        }

    }

    /// <summary>
    /// Volcano that erupts in cycles. eruptionTimer opens each cycle with one straight-up fireball
    /// and starts two sub-cycles. fireballInterval throws ten more angled background fireballs and
    /// then rearms eruptionTimer. rainingFireballDelay starts a burst of eleven VolcanoFireball
    /// objects falling from the top edge.
    /// </summary>
    class VolcanoEmitter : GameNode
    {
        Timer eruptionTimer;
        Timer fireballInterval;
        Timer rainingFireballDelay;
        Timer rainingFireballInterval;

        /// <summary>
        /// Counts background fireballs in the current eruption, including the one from
        /// eruptionTimer_Fire; the interval handler ends the volley once the count passes 10.
        /// </summary>
        int numFireballsFired;
        /// <summary>
        /// Counts the current rain burst; it is reset to 0 when the burst ends, not when a new
        /// eruption starts.
        /// </summary>
        int numFireballsRainedDown;

        /// <summary>
        /// Random tilt of the current background fireball, in whole degrees.
        /// </summary>
        float backgroundFireballAngle;

        Random random;

        /// <summary>
        /// The blast effect appears 10 pixels above the emitter's Position.
        /// </summary>
        Vector2 blastOffset;

        /// <summary>
        /// While true, Update holds this emitter's Speed at 0 every frame.
        /// </summary>
        public static bool VolcanoEmitterMovementStopped;

        public VolcanoEmitter(SpriteSheet spriteSheet) : base(spriteSheet)
        {
            CollisionList = null;
            // A boss four from an earlier run leaves both flags set; this volcano starts afresh.
            VolcanoEmitterMovementStopped = false;
            BossLevelFour.KillVolcano = false;
            eruptionTimer = new Timer();
            eruptionTimer.Fire += new NotifyHandler(eruptionTimer_Fire);
            eruptionTimer.Start(Config.VolcanoEruptionInterval);
            fireballInterval = new Timer();
            fireballInterval.Fire += new NotifyHandler(fireballInterval_Fire);
            numFireballsFired = 0;
            numFireballsRainedDown = 0;
            random = new Random();
            blastOffset = new Vector2(0, -10);
            rainingFireballDelay = new Timer();
            rainingFireballDelay.Fire += new NotifyHandler(rainingFireballDelay_Fire);
            rainingFireballInterval = new Timer();
            rainingFireballInterval.Fire += new NotifyHandler(rainingFireballInterval_Fire);
        }

        /// <summary>
        /// Spawns one falling fireball per fire while the count is 10 or less. The delay handler
        /// already counted 1, so this adds ten more for eleven per burst. The next fire spawns
        /// nothing, resets the count and stops the timer.
        /// </summary>
        void rainingFireballInterval_Fire()
        {
            if (numFireballsRainedDown <= 10)
            {
                // Random.Next excludes its upper bound, so the tilt is a whole number of degrees
                // from -max to max - 1; with a max of 20 that is -20 to 19.
                float rainingFireballRotationAngle = random.Next(-Config.RainingFireballMaxRotationAngle,
                    Config.RainingFireballMaxRotationAngle);
                VolcanoFireball rainingFireball = new VolcanoFireball(Config.VolcanoFireballSheet);
                // x is drawn from 100 to ScreenWidth - 101, which keeps fireballs away from the
                // side edges; y = -Origin.Y places the node's position that far above the top
                // edge.
                rainingFireball.Position = new Vector2(random.Next(100, Config.ScreenWidth - 100),
                    -rainingFireball.Sprite.Origin.Y);
                // Rotating straight down, (0, 1), by a positive angle gives a negative x, so the
                // fireball drifts left; +10° gives about (-0.17, 0.98).
                rainingFireball.Direction = RotateVector(new Vector2(0, 1), MathHelper.ToRadians(
                    rainingFireballRotationAngle));
                rainingFireball.Speed = Config.VolcanoFireballSpeed;
                numFireballsRainedDown++;
            }
            else
            {
                numFireballsRainedDown = 0;
                rainingFireballInterval.Stop();
            }
        }

        /// <summary>
        /// Fires once, because it stops itself. It drops the first fireball of the burst and starts
        /// rainingFireballInterval for the rest.
        /// </summary>
        void rainingFireballDelay_Fire()
        {
            rainingFireballDelay.Stop();
            float rainingFireballRotationAngle = random.Next(-Config.RainingFireballMaxRotationAngle,
                Config.RainingFireballMaxRotationAngle);
            VolcanoFireball rainingFireball = new VolcanoFireball(Config.VolcanoFireballSheet);
            rainingFireball.Position = new Vector2(random.Next(100, Config.ScreenWidth - 100),
                -rainingFireball.Sprite.Origin.Y);
            rainingFireball.Direction = RotateVector(new Vector2(0, 1), MathHelper.ToRadians(
                rainingFireballRotationAngle));
            rainingFireball.Speed = Config.VolcanoFireballSpeed;
            numFireballsRainedDown++;
            rainingFireballInterval.Start(Config.RainingFireballInterval);
        }

        /// <summary>
        /// Throws one angled background fireball per fire while the count is 10 or less. Starting
        /// from the 1 left by eruptionTimer_Fire, ten throws take the count to 11. The next fire
        /// throws nothing, resets the count, stops this timer and rearms eruptionTimer.
        /// </summary>
        void fireballInterval_Fire()
        {
            if (numFireballsFired <= 10)
            {
                backgroundFireballAngle = random.Next(-Config.BackgroundFireballMaxAngle,
                    Config.BackgroundFireballMaxAngle);
                AudioManager.PlaySound(SoundName.BombLaunch, 0.8f * Config.MasterVolumeMultiplier, -0.8f, 0);
                VolcanoProjectile backgroundFireball = new VolcanoProjectile(Config.VolcanoBackgroundFireball);
                // With no collision list, zero damage and no explosion sheet, these fireballs hit
                // nothing and deal no damage.
                backgroundFireball.CollisionList = null;
                backgroundFireball.Position = Position;
                // Rotating straight up, (0, -1), by a positive angle turns it toward +x; +10°
                // gives about (0.17, -0.98).
                backgroundFireball.Direction = RotateVector(new Vector2(0, -1),
                    MathHelper.ToRadians(backgroundFireballAngle));
                backgroundFireball.Speed = Config.VolcanoBackgroundFireballSpeed;
                backgroundFireball.Damage = 0;
                backgroundFireball.ExplosionSpriteSheet = null;
                EffectNode blast = new EffectNode(Config.VolcanoBlast, Position + blastOffset);
                numFireballsFired++;
            }
            else
            {
                numFireballsFired = 0;
                fireballInterval.Stop();
                eruptionTimer.Start(Config.VolcanoEruptionInterval);
            }
        }

        /// <summary>
        /// Starts an eruption: it stops itself, throws the first, vertical fireball with the same
        /// sound and blast as the later ones, counts it, and starts both sub-cycles. It is rearmed
        /// only from fireballInterval_Fire, so eruptions are spaced by the eruption interval plus
        /// eleven fire intervals.
        /// </summary>
        void eruptionTimer_Fire()
        {
            eruptionTimer.Stop();
            AudioManager.PlaySound(SoundName.BombLaunch, 0.8f * Config.MasterVolumeMultiplier, -0.8f, 0);
            VolcanoProjectile backgroundFireball = new VolcanoProjectile(Config.VolcanoBackgroundFireball);
            backgroundFireball.CollisionList = null;
            backgroundFireball.Position = Position;
            backgroundFireball.Direction = new Vector2(0, -1);
            backgroundFireball.Speed = Config.VolcanoBackgroundFireballSpeed;
            backgroundFireball.Damage = 0;
            backgroundFireball.ExplosionSpriteSheet = null;
            EffectNode blast = new EffectNode(Config.VolcanoBlast, Position + blastOffset);
            numFireballsFired++;
            fireballInterval.Start(Config.VolcanoFireInterval);
            rainingFireballDelay.Start(Config.RainingFireballDelay);
        }
        /// <summary>
        /// Returns a unit vector at the input's angle plus radians, found with Atan2 and then Cos
        /// and Sin, so the input's length is dropped. Screen y grows downward, so positive radians
        /// turn clockwise on screen.
        /// </summary>
        Vector2 RotateVector(Vector2 direction, float radians)
        {
            float radian = (float)Math.Atan2(direction.Y, direction.X);
            radian += radians;
            Vector2 rotatedVector = new Vector2((float)Math.Cos(radian),
                (float)Math.Sin(radian));
            return rotatedVector;
        }
        /// <summary>
        /// Stopping all four timers first means no handler throws or rains fireballs for a removed
        /// emitter.
        /// </summary>
        public override void Remove()
        {
            eruptionTimer.Stop();
            fireballInterval.Stop();
            rainingFireballDelay.Stop();
            rainingFireballInterval.Stop();
            base.Remove();
        }
        public override void Update(GameTime gameTime)
        {
            if (VolcanoEmitterMovementStopped == true)
            {
                Speed = 0;
            }
            // Checked every frame, so each emitter removes itself on its first update after the
            // flag turns true.
            if (BossLevelFour.KillVolcano == true)
            {
                Remove();
            }
            RemoveOffScreen();
            base.Update(gameTime);
        }
    }

    /// <summary>
    /// Ground enemy that alternates two phases. It drives at its movement speed with its animation
    /// running until fireTimer fires. It then holds StageFourStructureSpeed with the animation
    /// stopped while the burst weapon fires, for as long as the burst takes, until movementTimer
    /// sets it driving again. When removed on or near the screen, it plays an explosion and can
    /// briefly rumble the gamepads.
    /// </summary>
    class SixWheelTank : EnemyShip
    {
        Timer movementTimer;
        Timer rumbleTimer;
        /// <summary>
        /// Length of the removal rumble before rumbleTimer_Fire switches the motors off.
        /// </summary>
        float rumbleDuration;
        float leftMotorBaseIntensity;
        float rightMotorBaseIntensity;
        /// <summary>
        /// Field initialisers run before the constructor body, so this angle is already set when
        /// the weapon direction is built.
        /// </summary>
        float weaponRotationInDegrees = 42;

        public SixWheelTank(SpriteSheet spriteSheet) : base(spriteSheet)
        {
            random = new Random();
            Health = Config.SixWheelTankHealth;
            // Random.Next(1, 16) yields 1 to 15, one value per explosion sheet, so the default
            // case is not reached with this range.
            int rand = random.Next(1, 16);
            switch (rand)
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
            FireAction = new FireAction(FireBullet);
            Weapon = new WeaponBurst(this, Config.SixWheelTankBurstFireInterval,
                Config.SixWheelTankBurstFireTotal);
            // Rotating left, (-1, 0), by +42° gives an angle of 222°, about (-0.74, -0.67): up and
            // to the left on screen.
            Weapon.Direction = RotateVector(new Vector2(-1, 0), MathHelper.ToRadians(
                weaponRotationInDegrees));
            // Relative to Position, this offset sits 9 pixels in from the frame's left edge and 5
            // pixels above its top edge.
            Weapon.Offset = new Vector2(-Sprite.Origin.X + 9, -Sprite.Origin.Y - 5);
            fireTimer = new Timer();
            fireTimer.Fire += new NotifyHandler(fireTimer_Fire);
            // The first stop-and-fire comes one fire interval after the tank is created.
            fireTimer.Start(Config.SixWheelTankFireTimerInterval);

            movementTimer = new Timer();
            movementTimer.Fire += new NotifyHandler(movementTimer_Fire);

            rumbleDuration = .25f;
            rumbleTimer = new Timer();
            rumbleTimer.Fire += new NotifyHandler(rumbleTimer_Fire);
            leftMotorBaseIntensity = .4f;
            rightMotorBaseIntensity = .4f;
        }

        /// <summary>
        /// Ends the stand-and-fire phase: restarts fireTimer for the next drive and sets the tank
        /// moving with its animation running.
        /// </summary>
        void movementTimer_Fire()
        {
            movementTimer.Stop();
            fireTimer.Start(Config.SixWheelTankFireTimerInterval);
            Speed = Config.SixWheelTankMovementSpeed;
            Sprite.Direction = AnimationDirection.Forward;
        }

        /// <summary>
        /// Begins the stand-and-fire phase. The tank switches to StageFourStructureSpeed with its
        /// animation frozen and EnemyShip's handler runs. movementTimer is then set to burst
        /// interval × burst total, the time the burst needs; with 0.2 and 5 that is 1.0 before it
        /// drives again.
        /// </summary>
        protected override void fireTimer_Fire()
        {
            fireTimer.Stop();
            Speed = Config.StageFourStructureSpeed;
            Sprite.Direction = AnimationDirection.Stop;
            base.fireTimer_Fire();
            movementTimer.Start(Config.SixWheelTankBurstFireInterval * Config.SixWheelTankBurstFireTotal);
        }

        protected override void FireBullet(Vector2 direction, Vector2 position)
        {
            // Once the tank is Dead, a call produces no sound and no bullet; each bullet collides
            // only with player ships.
            if (Dead == false)
            {
                AudioManager.PlaySound(SoundName.ProjectileHit, 0.3f * Config.MasterVolumeMultiplier,
                    0.0f, 0.0f);
                Projectile projectile = new ProjectileBullet(Config.SixWheelTankBulletSheet);
                projectile.CollisionList = PlayerShip.PlayerShips;
                projectile.Position = position;
                projectile.Direction = direction;
                projectile.Speed = Config.SixWheelTankBulletSpeed;
                projectile.Damage = Config.SixWheelTankBulletDamage;
                projectile.ExplosionSpriteSheet = Config.ProjectileExplosion;
            }
        }
        Vector2 RotateVector(Vector2 direction, float radians)
        {
            float radian = (float)Math.Atan2(direction.Y, direction.X);
            radian += radians;
            Vector2 rotatedVector = new Vector2((float)Math.Cos(radian),
                (float)Math.Sin(radian));
            return rotatedVector;
        }

        /// <summary>
        /// Turns off both motors on each pad whose player has a ship; the cast maps array index 0
        /// to PlayerIndex.One, 1 to Two, and so on.
        /// </summary>
        void rumbleTimer_Fire()
        {
            rumbleTimer.Stop();
            for (int i = 0; i < Player.Players.Length; i++)
            {
                if (Player.Players[i].Ship != null)
                {
                    GamePad.SetVibration((PlayerIndex)i, 0.0f, 0.0f);
                }
            }
        }
        public override void Remove()
        {
            // The sound and rumble play only when Position lies inside the screen grown by Origin
            // on every side and the game is not resetting. With a 1280 × 720 screen and Origin
            // (40, 20), the test rectangle runs from (-40, -20) to (1320, 740).
            Rectangle destinationScreen = new Rectangle(0, 0, Config.ScreenWidth, Config.ScreenHeight);
            destinationScreen.Inflate((int)Sprite.Origin.X, (int)Sprite.Origin.Y);
            if (destinationScreen.Contains((int)Position.X, (int)Position.Y) && Game1.GameResetting == false)
            {
                AudioManager.PlaySound(SoundName.LargeExplosionOne, .3f * Config.MasterVolumeMultiplier, -0.4f, 0);
                if (Config.RumbleOn == true)
                {
                    for (int i = 0; i < Player.Players.Length; i++)
                    {
                        if (Player.Players[i].Ship != null)
                        {
                            GamePad.SetVibration((PlayerIndex)i, leftMotorBaseIntensity, rightMotorBaseIntensity);
                            // Started once per player with a ship; each start restarts the same
                            // timer, so all pads stop together rumbleDuration after the last
                            // start.
                            rumbleTimer.Start(rumbleDuration);
                        }
                    }
                }
            }
            // Runs whether or not the explosion and rumble played.
            base.Remove();
        }
    }
    #endregion
}
