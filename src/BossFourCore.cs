/*
 * Builds a boss section that joins the level-four section list and the shared enemy list, starts
 * with stage-four boss health, and leaves the enemy list when removed.
 */
namespace GalacticThunder
{
    class BossFourCore : Attachment
    {
        public BossFourCore(SpriteSheet spriteSheet)
            : base(spriteSheet)
        {
            BossLevelFour.BossFourSections.Add(this);
            Enemy.Enemies.Add(this);
            Health = Config.StageFourBossHealth;

            CollisionList = PlayerShip.PlayerShips;
        }

        public override void Remove()
        {
            Enemy.Enemies.Remove(this);
            base.Remove();
        }
    }
}
