using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Input;
using Sample;
using Xunit;
using static GameTests.GameDriver;

namespace GameTests
{
    //Takes Retro Boy from its start to the places the jobs begin
    static class RetroBoy
    {
        //The title, then Start (Enter) opens the select screen
        public static Game1 Start()
        {
            Game1 game = Run<Game1>();
            SelectScreen select = Get<SelectScreen>(game, "selectScreen");
            Press(game, Keys.Enter);
            // One more frame after the transition, so the next press comes to a ready screen.
            Until(game, () => !select.isBusy());
            Frames(game, 1);
            return game;
        }

        public static GameScreen Screen(Game1 game)
        {
            // Null while the select screen is showing.
            return Get<GameScreen>(game, "game");
        }

        //Moves to the slot and chooses it; games 3 to 6 with the game paid for, which only a test may set
        public static GameScreen Choose(Game1 game, int slot)
        {
            SelectScreen select = Get<SelectScreen>(game, "selectScreen");
            // The slots stand in rows of three (GameNum / 3 is the row). The row is reached first,
            // then the column.
            while (select.GameNum() / 3 > slot / 3)
                Press(game, Keys.Up);
            while (select.GameNum() / 3 < slot / 3)
                Press(game, Keys.Down);
            while (select.GameNum() > slot)
                Press(game, Keys.Left);
            while (select.GameNum() < slot)
                Press(game, Keys.Right);
            // Only slots 0 and 1 are chosen in trial; every other slot is chosen paid.
            Guide.IsTrialMode = slot < 2;
            try
            {
                Press(game, Keys.A);
            }
            finally
            {
                // The finally restores trial even when the press throws, since IsTrialMode is
                // static and shared by later tests.
                Guide.IsTrialMode = true;
            }
            Until(game, () => Screen(game) != null);
            Frames(game, 1);
            return Screen(game);
        }

        //Chooses the game, passes its title with Start and plays it with A
        public static GameScreen Play(Game1 game, int slot)
        {
            GameScreen screen = Choose(game, slot);
            // Start passes the game's title, and A starts play.
            Press(game, Keys.Enter);
            Press(game, Keys.A);
            return screen;
        }

        //From a game's title, B quits to the select screen, which opens again
        public static void QuitToSelect(Game1 game)
        {
            Press(game, Keys.B);
            Until(game, () => Screen(game) == null);
            Until(game, () => !Get<SelectScreen>(game, "selectScreen").isBusy());
            Frames(game, 1);
        }
    }
}
