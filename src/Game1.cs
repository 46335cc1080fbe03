/*
 * Sets up the graphics device in full screen at the configured size, adds the screen manager and
 * gamer services components, and queues the background, main menu and splash screens. Initialize
 * and LoadContent then load content and configuration, build the four corner HUDs and start the
 * menu song. Static helpers let other code rotate direction vectors and rebuild the HUD positions.
 * ResetGame resets the whole game by removing ships and nodes and replacing the shared static
 * lists with empty ones while GameResetting is true.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace GalacticThunder
{
    public class Game1 : Game
    {
        /// <summary>
        /// Loaded at the start of LoadContent and then discarded; ContentManager caches by asset
        /// name, so later loads of the same path get the cached instance.
        /// </summary>
        private static readonly string[] preloadAssets =
        {
            "Textures/Misc/gradient"
        };

        GraphicsDeviceManager graphics;
        ScreenManager screenManager;

        public static Song MainMenuSong;

        static HUD Player1HUD;
        static HUD Player2HUD;
        static HUD Player3HUD;
        static HUD Player4HUD;

        public static SpriteFont HUDFont;
        public static Texture2D HUDFlameLogo;
        public static Texture2D HUDWaveLogo;

        public static Texture2D LoadingScreenBackground;
        public static SpriteFont LoadingScreenFont;

        /// <summary>
        /// Set true at the start of ResetGame and back to false only after all lists and HUDs have
        /// been rebuilt.
        /// </summary>
        public static bool GameResetting;

        public Game1()
        {
            Content.RootDirectory = "Content";
            graphics = new GraphicsDeviceManager(this);
            graphics.PreferredBackBufferWidth = Config.ScreenWidth;
            graphics.PreferredBackBufferHeight = Config.ScreenHeight;
			graphics.IsFullScreen = true;

			screenManager = new ScreenManager(this);
            Components.Add(screenManager);
            var gamerServicesComponent = new GamerServicesComponent(this);
            Components.Add(gamerServicesComponent);

            screenManager.AddScreen(new BackgroundScreen(), null);
            screenManager.AddScreen(new MainMenuScreen(), null);
            screenManager.AddScreen(new SplashScreen(), null);

            GameResetting = false;
        }
				
		protected override void Initialize()
		{
			// In XNA, base.Initialize is what calls LoadContent, so sprite sheets, sounds and
			// fonts are all loaded before Config.Initialize runs and the HUDs are built.
			base.Initialize();
            Config.Initialize();
            Player1HUD = new HUD(Config.HUDSpriteSheets[0], 0);
            Player2HUD = new HUD(Config.HUDSpriteSheets[1], 1);
            Player3HUD = new HUD(Config.HUDSpriteSheets[2], 2);
            Player4HUD = new HUD(Config.HUDSpriteSheets[3], 3);
            // All four HUDs are placed using Player1HUD's sprite origin. With ScreenWidth 1280,
            // HUDOffset (20,20) and origin (96,72), player 3 lands at X = 1280 - 20 - 192 + 96 =
            // 1164 and player 2 at Y = ScreenHeight - 20 - 145 + 72.
            Player1HUD.Position = new Vector2(Config.HUDOffset.X + Player1HUD.Sprite.Origin.X, Config.HUDOffset.Y + Player1HUD.Sprite.Origin.Y);
            Player2HUD.Position = new Vector2(Config.HUDOffset.X + Player1HUD.Sprite.Origin.X, Config.ScreenHeight - Config.HUDOffset.Y - 145 + Player1HUD.Sprite.Origin.Y);
            Player3HUD.Position = new Vector2(Config.ScreenWidth - Config.HUDOffset.X - 192 + Player1HUD.Sprite.Origin.X, Config.HUDOffset.Y + Player1HUD.Sprite.Origin.Y);
            Player4HUD.Position = new Vector2(Config.ScreenWidth - Config.HUDOffset.X - 192 + Player1HUD.Sprite.Origin.X, Config.ScreenHeight - Config.HUDOffset.Y - 145 + Player1HUD.Sprite.Origin.Y);
		}
		
		protected override void LoadContent()
		{
            foreach (var asset in preloadAssets)
            {
                // Load<object> loads each asset as whatever runtime type its content file holds.
                Content.Load<object>(asset);
            }

            SpriteSheet.LoadContent(Content, screenManager.GraphicsDevice);
			AudioManager.LoadSounds(Content);
			HUDFlameLogo = Content.Load<Texture2D>("Textures/Misc/HUD_FlameLogo");
			HUDWaveLogo = Content.Load<Texture2D>("Textures/Misc/HUD_WaveLogo");
			HUDFont = Content.Load<SpriteFont>("HUDFont");
            LoadingScreenBackground = Content.Load<Texture2D>("Textures/Backgrounds/background_loadingScreen");
			LoadingScreenFont = Content.Load<SpriteFont>("LoadingFont");
			
			MainMenuSong = Content.Load<Song>("Sound/msc_GalacticThunder_Intro");
			AudioManager.activeSong = MainMenuSong;
            AudioManager.PlayMusic(MainMenuSong, Config.MusicVolume);
		}

        protected override void Draw(GameTime gameTime)
        {
            GraphicsDevice.Clear(Color.Black);

            base.Draw(gameTime);  
        }

        /// <summary>
        /// Returns a unit vector at the input's angle plus radians, so the input's length is lost.
        /// For example, (0,1) has angle π/2; adding π/2 gives π, which yields about (-1,0). A zero
        /// input has Atan2 angle 0 and comes back as (cos radians, sin radians).
        /// </summary>
        public static Vector2 RotateVector(Vector2 direction, float radians)
        {
            // Determine the angle of the vector
            float angle = (float)Math.Atan2(direction.Y, direction.X);

            // Rotate the vector to the right
            angle += radians;

            // Wrapping keeps the angle's size under 2π; cos and sin give the same result either
            // way.
            angle %= MathHelper.TwoPi;

            // Change back to vector
            return new Vector2((float)Math.Cos(angle), (float)Math.Sin(angle));
        }

        public static void ResetGame()
        {
            GameResetting = true;

            // (PlayerIndex)i maps 0 to 3 onto One to Four, and the loop runs over the old array's
            // length before it is replaced.
            for (int i = 0; i < Player.Players.Length; i++)
            {
                GamePad.SetVibration((PlayerIndex)i, 0.0f, 0.0f);
            }

            // Ships are removed while the old Player array still refers to them; after the next
            // step they could no longer be reached this way.
            for (int i = 0; i < Player.Players.Length; i++)
            {
                if (Player.Players[i] != null && Player.Players[i].Ship != null)
                    Player.Players[i].Ship.Remove();
            }

            // Every slot gets a fresh active player with score 0 and 3 lives, so all four are
            // active after a reset.
            Player.Players = new Player[4];
            for (int i = 0; i < Player.Players.Length; i++)
            {
                Player.Players[i] = new Player();
                Player.Players[i].Score = 0;
                Player.Players[i].LivesRemaining = 3;
                Player.Players[i].PlayerNumber = i;
                Player.Players[i].isActive = true;
            }

            MediaPlayer.Stop();
            AudioManager.DisposeAllSounds();

            // Each node's Remove runs before the shared lists are replaced, so node cleanup still
            // sees the old lists.
            for (int i = 0; i < Node.Nodes.Count; i++)
            {
                Node.Nodes[i].Remove();
            }

            // Every shared registry becomes a new empty list, so objects that still hold an old
            // list no longer share it with objects created after the reset.
            Node.Nodes = new System.Collections.Generic.List<Node>();
            LevelStructure.LevelStructures = new System.Collections.Generic.List<LevelStructure>();
            LevelBackground.LevelBackgrounds = new System.Collections.Generic.List<LevelBackground>();
            Timer.Timers = new System.Collections.Generic.List<Timer>();
            HUD.HUDs = new System.Collections.Generic.List<HUD>();

            Enemy.Enemies = new System.Collections.Generic.List<GameNode>();
            EnemyShip.EnemyShips = new System.Collections.Generic.List<EnemyShip>();
            EnemyTurret.EnemyTurrets = new System.Collections.Generic.List<EnemyTurret>();
            EnemyFlameColumn.EnemyFlameColumns = new System.Collections.Generic.List<EnemyFlameColumn>();
            PlayerShip.PlayerShips = new System.Collections.Generic.List<GameNode>();
            Projectile.Projectiles = new System.Collections.Generic.List<Projectile>();
            VolcanoProjectile.VolcanoProjectiles = new System.Collections.Generic.List<VolcanoProjectile>();
            BossLevelFour.BossFourSections = new System.Collections.Generic.List<GameNode>();
            StageClearWording.StageClearWords = new System.Collections.Generic.List<StageClearWording>();

            // The HUDs are rebuilt only after HUD.HUDs has been replaced.
            Player1HUD = new HUD(Config.HUDSpriteSheets[0], 0);
            Player2HUD = new HUD(Config.HUDSpriteSheets[1], 1);
            Player3HUD = new HUD(Config.HUDSpriteSheets[2], 2);
            Player4HUD = new HUD(Config.HUDSpriteSheets[3], 3);
            Player1HUD.Position = new Vector2(Config.HUDOffset.X + Player1HUD.Sprite.Origin.X, Config.HUDOffset.Y + Player1HUD.Sprite.Origin.Y);
            Player2HUD.Position = new Vector2(Config.HUDOffset.X + Player1HUD.Sprite.Origin.X, Config.ScreenHeight - Config.HUDOffset.Y - 145 + Player1HUD.Sprite.Origin.Y);
            Player3HUD.Position = new Vector2(Config.ScreenWidth - Config.HUDOffset.X - 192 + Player1HUD.Sprite.Origin.X, Config.HUDOffset.Y + Player1HUD.Sprite.Origin.Y);
            Player4HUD.Position = new Vector2(Config.ScreenWidth - Config.HUDOffset.X - 192 + Player1HUD.Sprite.Origin.X, Config.ScreenHeight - Config.HUDOffset.Y - 145 + Player1HUD.Sprite.Origin.Y);

            GameResetting = false;
        }

        /// <summary>
        /// Needs Initialize or ResetGame to have created the HUDs first; before that, Player1HUD is
        /// null and this throws. It uses the same formulas as Initialize.
        /// </summary>
        public static void ResetHUDPositions()
        {
            Player1HUD.Position = new Vector2(Config.HUDOffset.X + Player1HUD.Sprite.Origin.X, Config.HUDOffset.Y + Player1HUD.Sprite.Origin.Y);
            Player2HUD.Position = new Vector2(Config.HUDOffset.X + Player1HUD.Sprite.Origin.X, Config.ScreenHeight - Config.HUDOffset.Y - 145 + Player1HUD.Sprite.Origin.Y);
            Player3HUD.Position = new Vector2(Config.ScreenWidth - Config.HUDOffset.X - 192 + Player1HUD.Sprite.Origin.X, Config.HUDOffset.Y + Player1HUD.Sprite.Origin.Y);
            Player4HUD.Position = new Vector2(Config.ScreenWidth - Config.HUDOffset.X - 192 + Player1HUD.Sprite.Origin.X, Config.ScreenHeight - Config.HUDOffset.Y - 145 + Player1HUD.Sprite.Origin.Y);
        }

    }
}
