// Stand-in for Microsoft.Xna.Framework.GamerServices (Xbox sign-in, marketplace and trial
// services), which MonoGame does not have. Only the members the games call are here.
// Nobody is signed in, nothing can be bought, and the game is always in trial (unpaid):
// only a test may change Guide.IsTrialMode.
using System;

namespace Microsoft.Xna.Framework.GamerServices
{
    public class GamerServicesComponent : GameComponent
    {
        public GamerServicesComponent(Game game)
            : base(game)
        {
        }
    }

    public static class Guide
    {
        //The game is a trial until the marketplace says otherwise, and it never does here
        public static bool IsTrialMode { get; internal set; } = true;

        public static bool SimulateTrialMode
        {
            get { return IsTrialMode; }
        }

        //No guide overlay is ever shown
        public static bool IsVisible
        {
            get { return false; }
        }

        public static void ShowMarketplace(PlayerIndex player)
        {
            throw new InvalidOperationException("The marketplace is not available: nothing can be bought.");
        }

        public static void ShowSignIn(int paneCount, bool onlineOnly)
        {
            Console.WriteLine("Guide.ShowSignIn: sign-in is not available, nobody is signed in.");
        }
    }

    public class GamerPrivileges
    {
        public bool AllowPurchaseContent
        {
            get { return false; }
        }
    }

    public abstract class Gamer
    {
        public static SignedInGamerCollection SignedInGamers { get; } = new SignedInGamerCollection();
    }

    public class SignedInGamer : Gamer
    {
        public GamerPrivileges Privileges { get; } = new GamerPrivileges();
    }

    public class SignedInGamerCollection
    {
        //Nobody is signed in on any controller
        public SignedInGamer this[PlayerIndex index]
        {
            get { return null; }
        }
    }
}
