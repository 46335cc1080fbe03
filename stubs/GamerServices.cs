// Stand-in for Microsoft.Xna.Framework.GamerServices (Xbox LIVE sign-in), which has no package
// outside XNA on Xbox and Windows. It holds only the members the game calls, and nobody is ever
// signed in, so the game shows its own "Player N" names.
namespace Microsoft.Xna.Framework.GamerServices
{
    /// <summary>
    /// The sign-in service's component. It has nothing to update.
    /// </summary>
    public class GamerServicesComponent : GameComponent
    {
        public GamerServicesComponent(Game game)
            : base(game)
        {
        }
    }

    public class Gamer
    {
        public static SignedInGamerCollection SignedInGamers = new SignedInGamerCollection();
    }

    public class SignedInGamer : Gamer
    {
        public string Gamertag;
    }

    /// <summary>
    /// The gamers signed in on each controller: none.
    /// </summary>
    public class SignedInGamerCollection
    {
        public SignedInGamer this[PlayerIndex index]
        {
            get { return null; }
        }
    }
}
