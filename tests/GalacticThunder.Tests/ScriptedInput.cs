using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;

namespace GalacticThunder.Tests
{
    /// <summary>
    /// Reads scripted keys and scripted pads in place of the devices; a pad left at its default
    /// is not connected, so the keys stand in for pad one.
    /// </summary>
    class ScriptedInput : InputState
    {
        public Keys[] Keys = new Keys[0];
        public GamePadState[] Pads = new GamePadState[MaxInputs];

        internal override GamePadState ReadGamePad(PlayerIndex playerIndex)
        {
            return Pads[(int)playerIndex];
        }

        internal override KeyboardState ReadKeyboard()
        {
            return new KeyboardState(Keys);
        }

        public static GamePadState Pad(params Buttons[] buttons)
        {
            return new GamePadState(Vector2.Zero, Vector2.Zero, 0, 0, buttons);
        }
    }
}
