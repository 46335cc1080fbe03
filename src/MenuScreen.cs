/*
 * Base for menus. It holds a list of entries and moves the selected index with up and down,
 * wrapping at both ends. Select goes to the chosen entry and cancel goes to OnCancel, which by
 * default exits the screen. Each draw recomputes entry positions from the transition position so
 * the entries slide in and out, then draws the entries and a fading title.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace GalacticThunder
{
    abstract class MenuScreen : GameScreen
    {
        IList<MenuEntry> menuEntries = new List<MenuEntry>();

        /// <summary>
        /// Index into menuEntries. The wrap logic in HandleInput assumes at least one entry; with
        /// none, the index becomes -1.
        /// </summary>
        protected int selectedEntry = 0;
        protected string menuTitle;

        protected IList<MenuEntry> MenuEntries
        {
            get { return menuEntries; }
        }


        public MenuScreen(string menuTitle)
        {
            this.menuTitle = menuTitle;
            // Half-second transitions both ways drive the sliding in UpdateMenuEntryLocations and
            // Draw.
            TransitionOnTime = TimeSpan.FromSeconds(0.5);
            TransitionOffTime = TimeSpan.FromSeconds(0.5);
        }

        public override void HandleInput(InputState input)
        {
            // Up and down are checked separately, so if both register in one frame the two moves
            // cancel out.
            if (input.IsMenuUp(ControllingPlayer))
            {
                AudioManager.PlaySound(SoundName.MenuSelection, Config.MasterVolumeMultiplier, 0.0f, 0.0f);
                selectedEntry--;

                if (selectedEntry < 0)
                {
                    selectedEntry = menuEntries.Count - 1;
                }
            }

            if (input.IsMenuDown(ControllingPlayer))
            {
                AudioManager.PlaySound(SoundName.MenuSelection, Config.MasterVolumeMultiplier, 0.0f, 0.0f);
                selectedEntry++;

                if (selectedEntry >= menuEntries.Count)
                {
                    selectedEntry = 0;
                }
            }

            PlayerIndex playerIndex;
            // Select and cancel are exclusive within a frame, and select is checked first.
            if (input.IsMenuSelect(ControllingPlayer, out playerIndex))
            {
                OnSelectEntry(selectedEntry, playerIndex);
            }
            else if (input.IsMenuCancel(ControllingPlayer, out playerIndex))
            {
                OnCancel(playerIndex);
            }
        }

        protected virtual void OnSelectEntry(int entryIndex, PlayerIndex playerIndex)
        {
            menuEntries[entryIndex].OnSelectEntry(playerIndex);
        }

        protected virtual void OnCancel(PlayerIndex playerIndex)
        {
            ExitScreen();
        }

        /// <summary>
        /// Sender and event-args form of OnCancel; it forwards to the virtual overload so
        /// subclasses override only one method.
        /// </summary>
        protected void OnCancel(object sender, PlayerIndexEventArgs e)
        {
            OnCancel(e.PlayerIndex);
        }

        /// <summary>
        /// Centers each entry horizontally and stacks the entries downward from Y 525 by each one's
        /// height. Squaring the transition position eases the slide: while transitioning on, an
        /// entry sits up to 256 pixels left of its place, and otherwise up to 512 pixels right. At
        /// TransitionPosition 0.5 the factor is 0.25, putting an entry 64 pixels left while it
        /// comes on.
        /// </summary>
        protected virtual void UpdateMenuEntryLocations()
        {
            float transitionOffset = (float)Math.Pow(TransitionPosition, 2);

            Vector2 position = new Vector2(0f, 525);

            for (int i = 0; i < menuEntries.Count; i++)
            {
                MenuEntry menuEntry = menuEntries[i];

                float offsetX = 0;

                position.X = ScreenManager.GraphicsDevice.Viewport.Width / 2 - menuEntry.GetWidth(this) / 2 + offsetX;

                if (ScreenState == ScreenState.TransitionOn)
                    position.X -= transitionOffset * 256;
                else
                    position.X += transitionOffset * 512;

                menuEntry.Position = position;

                position.Y += menuEntry.GetHeight(this);
            }
        }

        public override void Update(GameTime gameTime, bool otherScreenHasFocus, bool coveredByOtherScreen)
        {
            base.Update(gameTime, otherScreenHasFocus, coveredByOtherScreen);

            for (int i = 0; i < menuEntries.Count; i++)
            {
                // Only the selected entry of an active screen is marked as selected, so a covered
                // menu highlights none.
                bool isSelected = IsActive && (i == selectedEntry);

                menuEntries[i].Update(this, isSelected, gameTime);
            }
        }

        public override void Draw(GameTime gameTime)
        {
            UpdateMenuEntryLocations();

            GraphicsDevice graphics = ScreenManager.GraphicsDevice;
            SpriteBatch spriteBatch = ScreenManager.SpriteBatch;
            SpriteFont font = ScreenManager.Font;

            spriteBatch.Begin();


            for (int i = 0; i < menuEntries.Count; i++)
            {
                MenuEntry menuEntry = menuEntries[i];
                bool isSelected = IsActive && (i == selectedEntry);

                menuEntry.Draw(this, isSelected, gameTime);
            }


            // The title rises by up to 100 pixels and fades with TransitionAlpha. Its origin is
            // half its measured size, so it is centered on the viewport middle at Y 220.
            float transitionOffset = (float)Math.Pow(TransitionPosition, 2);

            Vector2 titlePosition = new Vector2(graphics.Viewport.Width / 2, 220);

            Vector2 titleOrigin = font.MeasureString(menuTitle) / 2;

            Color titleColor = Color.Aqua * TransitionAlpha;

            float titleScale = 1.25f;

            titlePosition.Y -= transitionOffset * 100;
            spriteBatch.DrawString(font, menuTitle, titlePosition, titleColor, 0, titleOrigin, titleScale, SpriteEffects.None, 0);

            spriteBatch.End();
        }
    }
}
