using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;

namespace GalacticThunder
{
    /// <summary>
    /// The current and previous state of the four pads, read once per update. Where pad one is not
    /// connected the keyboard stands in for it: arrows are the D-pad and left stick, Enter is A,
    /// Backspace is B, Escape is Start and Space is the right trigger. Pads two to four are read
    /// as they are.
    /// </summary>
    public class InputState
    {
        #region Fields

        public const int MaxInputs = 4;

        public readonly GamePadState[] CurrentGamePadStates;
        public readonly GamePadState[] LastGamePadStates;

        #endregion

        #region Initialization

        public InputState()
        {
            CurrentGamePadStates = new GamePadState[MaxInputs];
            LastGamePadStates = new GamePadState[MaxInputs];
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Keeps the current states as the last ones and reads new ones.
        /// </summary>
        public void Update()
        {
            for (int i = 0; i < MaxInputs; i++)
            {
                LastGamePadStates[i] = CurrentGamePadStates[i];
                CurrentGamePadStates[i] = ReadGamePad((PlayerIndex)i);
            }

            if (!CurrentGamePadStates[0].IsConnected)
            {
                CurrentGamePadStates[0] = GamePadFromKeyboard(ReadKeyboard());
            }
        }

        /// <summary>
        /// True when the button is down now and was up on the last update. With a controlling
        /// player only that pad counts; with null any pad does, and playerIndex says which one.
        /// </summary>
        public bool IsNewButtonPress(Buttons button, PlayerIndex? controllingPlayer, out PlayerIndex playerIndex)
        {
            if (controllingPlayer.HasValue)
            {
                playerIndex = controllingPlayer.Value;

                int i = (int)playerIndex;

                return CurrentGamePadStates[i].IsButtonDown(button) &&
                       LastGamePadStates[i].IsButtonUp(button);
            }

            // Pads are tried in order, so the lowest pad pressing it is the one reported.
            for (int i = 0; i < MaxInputs; i++)
            {
                if (IsNewButtonPress(button, (PlayerIndex)i, out playerIndex))
                {
                    return true;
                }
            }

            playerIndex = PlayerIndex.One;
            return false;
        }

        /// <summary>
        /// A: choose the selected menu entry, or accept a message box.
        /// </summary>
        public bool IsMenuSelect(PlayerIndex? controllingPlayer, out PlayerIndex playerIndex)
        {
            return IsNewButtonPress(Buttons.A, controllingPlayer, out playerIndex);
        }

        /// <summary>
        /// B, Back or Start: leave a menu, or cancel a message box. Start stays off select, since
        /// Escape is Start on the keyboard.
        /// </summary>
        public bool IsMenuCancel(PlayerIndex? controllingPlayer, out PlayerIndex playerIndex)
        {
            return IsNewButtonPress(Buttons.B, controllingPlayer, out playerIndex) ||
                   IsNewButtonPress(Buttons.Back, controllingPlayer, out playerIndex) ||
                   IsNewButtonPress(Buttons.Start, controllingPlayer, out playerIndex);
        }

        /// <summary>
        /// D-pad or left stick up.
        /// </summary>
        public bool IsMenuUp(PlayerIndex? controllingPlayer)
        {
            PlayerIndex playerIndex;

            return IsNewButtonPress(Buttons.DPadUp, controllingPlayer, out playerIndex) ||
                   IsNewButtonPress(Buttons.LeftThumbstickUp, controllingPlayer, out playerIndex);
        }

        /// <summary>
        /// D-pad or left stick down.
        /// </summary>
        public bool IsMenuDown(PlayerIndex? controllingPlayer)
        {
            PlayerIndex playerIndex;

            return IsNewButtonPress(Buttons.DPadDown, controllingPlayer, out playerIndex) ||
                   IsNewButtonPress(Buttons.LeftThumbstickDown, controllingPlayer, out playerIndex);
        }

        #endregion

        #region Reading

        /// <summary>
        /// Where Update reads a pad; a test may override it.
        /// </summary>
        internal virtual GamePadState ReadGamePad(PlayerIndex playerIndex)
        {
            return GamePad.GetState(playerIndex);
        }

        /// <summary>
        /// Where Update reads the keyboard; a test may override it.
        /// </summary>
        internal virtual KeyboardState ReadKeyboard()
        {
            return Keyboard.GetState();
        }

        /// <summary>
        /// Builds pad one's state from the keys that stand in for it.
        /// </summary>
        static GamePadState GamePadFromKeyboard(KeyboardState keyboard)
        {
            Vector2 leftStick = Vector2.Zero;
            List<Buttons> buttons = new List<Buttons>();

            // Stick up is positive Y.
            if (keyboard.IsKeyDown(Keys.Up))
            {
                leftStick.Y += 1;
                buttons.Add(Buttons.DPadUp);
            }
            if (keyboard.IsKeyDown(Keys.Down))
            {
                leftStick.Y -= 1;
                buttons.Add(Buttons.DPadDown);
            }
            if (keyboard.IsKeyDown(Keys.Left))
            {
                leftStick.X -= 1;
                buttons.Add(Buttons.DPadLeft);
            }
            if (keyboard.IsKeyDown(Keys.Right))
            {
                leftStick.X += 1;
                buttons.Add(Buttons.DPadRight);
            }

            if (keyboard.IsKeyDown(Keys.Enter))
                buttons.Add(Buttons.A);
            if (keyboard.IsKeyDown(Keys.Back))
                buttons.Add(Buttons.B);
            if (keyboard.IsKeyDown(Keys.Escape))
                buttons.Add(Buttons.Start);

            // The trigger's button is not worked out from its value here, so it is added too.
            float rightTrigger = 0;
            if (keyboard.IsKeyDown(Keys.Space))
            {
                rightTrigger = 1;
                buttons.Add(Buttons.RightTrigger);
            }

            return new GamePadState(leftStick, Vector2.Zero, 0, rightTrigger, buttons.ToArray());
        }

        #endregion
    }
}
