using Microsoft.Xna.Framework.Input;
using Sample;
using Xunit;
using static GameTests.GameDriver;

namespace GameTests
{
    //Takes Indiemon Battlegrounds from its start to the places the jobs begin
    static class Indiemon
    {
        public static Game1 Start()
        {
            Game1 game = Run<Game1>();
            VelvaniaVGLogo logo = Get<VelvaniaVGLogo>(game, "logo");
            Until(game, () => logo.IntroOver());
            return game;
        }

        //Title "New game", the starter deck at the given place, the intro, then the main menu
        public static Game1 NewGame(int deck)
        {
            Game1 game = Start();
            // A on the title takes its first item, "New game".
            Press(game, Keys.A);
            Until(game, () => !Get<bool>(game, "titleScreen"));
            Frames(game, 1);
            // Each Right moves one starter deck on, so deck is the 0-based place of the chosen
            // one.
            for (int i = 0; i < deck; i++)
                Press(game, Keys.Right);
            Press(game, Keys.A);
            Until(game, () => !Get<bool>(game, "chooseDeck"));
            Frames(game, 1);
            Press(game, Keys.A);
            Until(game, () => !Get<bool>(game, "intro"));
            WaitForMainMenu(game);
            return game;
        }

        public static void WaitForMainMenu(Game1 game)
        {
            MainMenu menu = Get<MainMenu>(game, "mainMenu");
            Until(game, () => menu.isOpen() && menu.InMainMenu() && !menu.canControl());
            Frames(game, 1);
        }

        //From the main menu to the battlegrounds menu, through the tutorial battle on the first visit
        public static void Battlegrounds(Game1 game)
        {
            MainMenuItem(game, 0);
            TutorialBattle tutorial = Get<TutorialBattle>(game, "tutorialBattle");
            BattlegroundsMenu menu = Get<BattlegroundsMenu>(game, "MENUbattlegrounds");
            Frames(game, 30);
            // At most 50 presses, so that a finished or absent tutorial costs nothing.
            for (int i = 0; i < 50 && tutorial.isBusy(); i++)
                Press(game, Keys.A);
            Until(game, () => Get<bool>(game, "battleGroundsMenu") && !menu.isBusy());
            Frames(game, 1);
        }

        //Plays the battle against the chosen opponent to its end as a player would: each turn the
        //first card of the hand goes on the first free space; every other screen is passed with A
        public static void PlayBattle(Game1 game)
        {
            Frames(game, 1);
            Press(game, Keys.A);
            Assert.True(Get<bool>(game, "inBattle"));
            Battle battle = Get<Battle>(game, "battle");
            CharacterTalk afterTalk = Get<CharacterTalk>(game, "MENUafterBattleCharacterTalk");
            // Goes on while the battle or the dialog after it runs; 10000 presses bound a battle
            // that never ends.
            for (int i = 0; i < 10000 && (Get<bool>(game, "inBattle") || afterTalk.isBusy()); i++)
            {
                // The cursor is moved only on the player's turn with the grid open; every other
                // press just passes a screen.
                if (Get<bool>(battle, "playerTurn") && Get<bool>(battle, "gridMenu"))
                    MoveToFreeSpace(game, battle);
                Press(game, Keys.A);
                
            }
            Assert.False(Get<bool>(game, "inBattle"));
            Until(game, () => !afterTalk.isBusy() && Get<bool>(game, "battleGroundsMenu"));
        }

        //Moves the grid's cursor from the first space to the first free one
        public static void MoveToFreeSpace(Game1 game, Battle battle)
        {
            Grid grid = Get<Grid>(battle, "grid");
            int free = 0;
            // Spaces are indexed [column, row] and counted row by row: free 4 is column 1, row 1,
            // which is one Right and one Down. This needs a free space.
            while (grid.spaces[free % 3, free / 3].isUsed())
                free++;
            // The cursor is taken to start on space 0.
            for (int x = 0; x < free % 3; x++)
                Press(game, Keys.Right);
            for (int y = 0; y < free / 3; y++)
                Press(game, Keys.Down);
        }

        //Enters the battle against the chosen opponent and passes its dialog up to the player's first turn
        public static Battle StartBattle(Game1 game)
        {
            Frames(game, 1);
            Press(game, Keys.A);
            Battle battle = Get<Battle>(game, "battle");
            for (int i = 0; i < 3000 && !Get<bool>(battle, "playerTurn"); i++)
            {
                // && binds tighter than ||: it waits while the opponent plays or while a dialog is
                // busy but not yet readable, and presses A otherwise.
                if (Get<bool>(battle, "opponentsTurn") || Get<CharacterTalk>(game, "MENUcharacterTalk").isBusy() && !Get<CharacterTalk>(game, "MENUcharacterTalk").isReading())
                    Frames(game, 1);
                else
                    Press(game, Keys.A);
            }
            Assert.True(Get<bool>(battle, "playerTurn"));
            return battle;
        }

        //From the main menu to the battle against the chosen opponent, without the tutorial, up to the player's first turn
        public static Battle BattleWithoutTutorial(Game1 game)
        {
            // Clearing the flag first makes Battlegrounds skip the tutorial battle.
            Player(game).TutorialBattle = false;
            Battlegrounds(game);
            return StartBattle(game);
        }

        public static Player Player(Game1 game)
        {
            return Get<Player>(game, "player");
        }

        //Moves the main menu's icon to the item and takes it
        public static void MainMenuItem(Game1 game, int item)
        {
            MainMenu menu = Get<MainMenu>(game, "mainMenu");
            // Steps one item at a time until the menu's index equals item.
            while (menu.getNum() > item)
                Press(game, Keys.Up);
            while (menu.getNum() < item)
                Press(game, Keys.Down);
            Press(game, Keys.A);
        }
    }
}
