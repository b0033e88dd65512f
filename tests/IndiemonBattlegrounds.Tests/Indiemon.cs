using Microsoft.Xna.Framework.Input;
using Sample;
using static GameTests.GameDriver;

namespace GameTests
{
    //Takes Indiemon Battlegrounds from its start to the places the jobs begin
    static class Indiemon
    {
        public static Game1 Start()
        {
            var game = new Game1();
            game.IsFixedTimeStep = false;
            Frames(game, 1);
            VelvaniaVGLogo logo = Get<VelvaniaVGLogo>(game, "logo");
            Until(game, () => logo.IntroOver());
            return game;
        }

        //Title "New game", the starter deck at the given place, the intro, then the main menu
        public static Game1 NewGame(int deck)
        {
            Game1 game = Start();
            Press(game, Keys.A);
            Until(game, () => !Get<bool>(game, "titleScreen"));
            for (int i = 0; i < deck; i++)
                Press(game, Keys.Right);
            Press(game, Keys.A);
            Until(game, () => !Get<bool>(game, "chooseDeck"));
            //The intro takes a second press: its first A is still the one that chose the deck
            PressUntil(game, Keys.A, () => Get<int>(game, "introfadeOut") != 255);
            Until(game, () => !Get<bool>(game, "intro"));
            WaitForMainMenu(game);
            return game;
        }

        public static void WaitForMainMenu(Game1 game)
        {
            MainMenu menu = Get<MainMenu>(game, "mainMenu");
            Until(game, () => menu.isOpen() && menu.InMainMenu() && !menu.canControl());
        }

        public static Player Player(Game1 game)
        {
            return Get<Player>(game, "player");
        }

        //Moves the main menu's icon to the item and takes it
        public static void MainMenuItem(Game1 game, int item)
        {
            MainMenu menu = Get<MainMenu>(game, "mainMenu");
            while (menu.getNum() > item)
                Press(game, Keys.Up);
            while (menu.getNum() < item)
                Press(game, Keys.Down);
            Press(game, Keys.A);
        }
    }
}
