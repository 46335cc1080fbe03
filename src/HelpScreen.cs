#region File Description
//-----------------------------------------------------------------------------
// HelpScreen.cs
//-----------------------------------------------------------------------------
#endregion

#region Using Statements
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using System.IO;
#endregion

namespace GalacticThunder
{
    /// <summary>
    /// Help. Press A/B to move forward/back through the help pages.
    /// </summary>
    class HelpScreen : GameScreen
    {
        #region Fields

        /// <summary>
        /// Created in LoadContent and used to load every help page; UnloadContent frees all
        /// textures it loaded at once.
        /// </summary>
        ContentManager content;

        /// <summary>
        /// One full-screen background per help page; Draw picks one of these from currentScreen.
        /// </summary>
        Texture2D controlsBackground;
        Texture2D howToPlayOneBackground;
        Texture2D howToPlayTwoBackground;
        Texture2D powerupsBackground;
        Texture2D creditsBackground;

        #endregion

        #region Initialization


        /// <summary>
        /// Pages in the order A steps through them, with B walking back in reverse. A new page
        /// needs a case in both switches of HandleInput and in the switch in Draw.
        /// </summary>
        private enum CurrentScreen
        {
            ControllerLayout,
            HowToPlayOne,
            HowToPlayTwo,
            Powerups,
            Credits,
        }

        /// <summary>
        /// Set to ControllerLayout in the constructor, so each new HelpScreen opens on the controls
        /// page.
        /// </summary>
        CurrentScreen currentScreen;


        /// <summary>
        /// Constructor.
        /// </summary>
        public HelpScreen()
        {
            // Draw tints the page by TransitionAlpha, so the page fades in and out over these
            // half-second transitions.
            TransitionOnTime = TimeSpan.FromSeconds(0.5);
            TransitionOffTime = TimeSpan.FromSeconds(0.5);

            currentScreen = CurrentScreen.ControllerLayout;
        }

        /// <summary>
        /// Load graphics content.
        /// </summary>
        public override void LoadContent()
        {
            // Keeps an existing manager if LoadContent runs again, so the textures stay with the
            // manager that UnloadContent clears.
            if (content == null)
                content = new ContentManager(ScreenManager.Game.Services, "Content");

            // Asset names are relative to the "Content" root given to the manager above.
            controlsBackground = content.Load<Texture2D>("Textures/Backgrounds/menu_controllerLayout");
            howToPlayOneBackground = content.Load<Texture2D>("Textures/Backgrounds/menu_howToPlayOne");
            howToPlayTwoBackground = content.Load<Texture2D>("Textures/Backgrounds/menu_howToPlayTwo");
            powerupsBackground = content.Load<Texture2D>("Textures/Backgrounds/menu_powerupList");
            creditsBackground = content.Load<Texture2D>("Textures/Backgrounds/menu_credits");

        }


        /// <summary>
        /// Unload graphics content used by the game.
        /// </summary>
        public override void UnloadContent()
        {
            // content is only created in LoadContent, so this depends on LoadContent having run
            // first.
            content.Unload();
        }


        #endregion

        #region Handle Input


        /// <summary>
        /// Responds to user input, moving between the help pages
        /// or leaving the screen.
        /// </summary>
        public override void HandleInput(InputState input)
        {
            PlayerIndex playerIndex;

            // A moves forward one page per press; on the Credits page it closes the help screen
            // instead. playerIndex is filled by the call but not read afterwards.
            if (input.IsNewButtonPress(Buttons.A, ControllingPlayer, out playerIndex))
            {
                switch (currentScreen)
                {
                    case CurrentScreen.ControllerLayout:
                        currentScreen = CurrentScreen.HowToPlayOne;
                        break;
                    case CurrentScreen.HowToPlayOne:
                        currentScreen = CurrentScreen.HowToPlayTwo;
                        break;
                    case CurrentScreen.HowToPlayTwo:
                        currentScreen = CurrentScreen.Powerups;
                        break;
                    case CurrentScreen.Powerups:
                        currentScreen = CurrentScreen.Credits;
                        break;
                    case CurrentScreen.Credits:
                        ExitScreen();
                        break;
                }
            }

            // B is checked after A in the same call, so if both are newly pressed in one frame
            // they cancel out: A moves from HowToPlayOne to HowToPlayTwo, then B moves back to
            // HowToPlayOne. On Credits, A calls ExitScreen and B then still sets the page to
            // Powerups.
            if (input.IsNewButtonPress(Buttons.B, ControllingPlayer, out playerIndex))
            {
                switch (currentScreen)
                {
                    case CurrentScreen.ControllerLayout:
                        ExitScreen();
                        break;
                    case CurrentScreen.HowToPlayOne:
                        currentScreen = CurrentScreen.ControllerLayout;
                        break;
                    case CurrentScreen.HowToPlayTwo:
                        currentScreen = CurrentScreen.HowToPlayOne;
                        break;
                    case CurrentScreen.Powerups:
                        currentScreen = CurrentScreen.HowToPlayTwo;
                        break;
                    case CurrentScreen.Credits:
                        currentScreen = CurrentScreen.Powerups;
                        break;
                }
            }

            // Base input handling runs after page navigation on every call.
            base.HandleInput(input);
        }


        #endregion

        #region Update and Draw


        /// <summary>
        /// Updates the screen.
        /// </summary>
        public override void Update(GameTime gameTime, bool otherScreenHasFocus,
                                                       bool coveredByOtherScreen)
        {
            // Passes false in place of coveredByOtherScreen, so the base update never sees this
            // screen as covered by another one.
            base.Update(gameTime, otherScreenHasFocus, false);

        }


        /// <summary>
        /// Draws the help screen.
        /// </summary>
        public override void Draw(GameTime gameTime)
        {
            SpriteBatch spriteBatch = ScreenManager.SpriteBatch;
            Viewport viewport = ScreenManager.GraphicsDevice.Viewport;
            // Spans the whole viewport, so each background is stretched to the screen whatever its
            // texture size.
            Rectangle fullscreen = new Rectangle(0, 0, viewport.Width, viewport.Height);




            spriteBatch.Begin();

            // Starts from the controls page so picToLoad is set even if currentScreen matches no
            // case below.
            Texture2D picToLoad = controlsBackground;

            switch (currentScreen)
            {
                case CurrentScreen.ControllerLayout:
                    picToLoad = controlsBackground;
                    break;
                case CurrentScreen.HowToPlayOne:
                    picToLoad = howToPlayOneBackground;
                    break;
                case CurrentScreen.HowToPlayTwo:
                    picToLoad = howToPlayTwoBackground;
                    break;
                case CurrentScreen.Powerups:
                    picToLoad = powerupsBackground;
                    break;
                case CurrentScreen.Credits:
                    picToLoad = creditsBackground;
                    break;
            }

            // Uses TransitionAlpha for all three colour channels, so at full alpha the texture
            // draws unchanged and lower values darken it toward black.
            spriteBatch.Draw(picToLoad, fullscreen, new Color(TransitionAlpha, TransitionAlpha, TransitionAlpha));

            spriteBatch.End();


        }


        #endregion
    }
}
