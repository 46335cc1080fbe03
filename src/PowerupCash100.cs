using Microsoft.Xna.Framework;

using Microsoft.Xna.Framework.Graphics;

namespace GalacticThunder
{
    class PowerupCash100 : Powerup
    {
        public PowerupCash100(SpriteSheet spriteSheet)
            : base(spriteSheet)
        {
        }

        protected override void ApplyPowerup(PlayerShip ship)
        {
            AudioManager.PlaySound(SoundName.ScorePickup, 0.8f * Config.MasterVolumeMultiplier, 0.5f, 0);
            // Adds 100 to the player's score, which the HUD shows as cash ("$:").
            ship.Player.Score += 100;
        }

        public override void Draw(SpriteBatch spriteBatch)
        {
            // Drawn at 0.75 scale around the sprite origin, like PowerupCash500.
            spriteBatch.Draw(Sprite.Texture, Position, Sprite.FrameBounds, Color.White, 0, Sprite.Origin, 0.75f, SpriteEffects.None, 0);
        }
    }
}
