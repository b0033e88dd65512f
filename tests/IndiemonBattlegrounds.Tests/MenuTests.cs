using System.Linq;
using Microsoft.Xna.Framework.Input;
using Sample;
using Xunit;
using static GameTests.GameDriver;

namespace GameTests
{
    public class MenuTests
    {
        //I2: new game: the chosen starter deck is the player's, the box holds Dux, Tedabear and Petihop
        [Fact]
        public void NewGameGivesChosenStarterDeck()
        {
            UseFreshSaveRoot();
            using (Game1 game = Indiemon.NewGame(1))
            {
                Player player = Indiemon.Player(game);
                EnemyList enemies = Get<EnemyList>(game, "enemyList");
                // Index 1 matches NewGame(1), which pressed Right once.
                Assert.Equal(enemies.StarterDecks()[1].Tiles.Select(t => t.Name), player.getDeck.Tiles.Select(t => t.Name));
                Assert.Equal(new[] { "Dux", "Tedabear", "Petihop" }, player.BoxCards.Select(t => t.Name));
            }
        }

        //I15: Exit on the title quits, and so does the main menu's Quit
        [Fact]
        public void QuitFromTitleAndMainMenu()
        {
            UseFreshSaveRoot();
            bool exited = false;
            using (Game1 game = Indiemon.Start())
            {
                game.Exiting += (sender, args) => exited = true;
                // Two Downs reach Exit, the title's third item; the game must not quit until A is
                // pressed.
                Press(game, Keys.Down);
                Press(game, Keys.Down);
                Assert.False(exited);
                Press(game, Keys.A);
                Assert.True(exited);
            }

            exited = false;
            using (Game1 game = Indiemon.NewGame(0))
            {
                game.Exiting += (sender, args) => exited = true;
                // Item 4 is the main menu's Quit.
                Indiemon.MainMenuItem(game, 4);
                Assert.True(exited);
            }
        }

        //I14: in trial the purchase banner shows; Y on the pad leads to the sign-in stand-in, and
        //nothing is bought
        [Fact]
        public void TrialBannerLeadsToSignIn()
        {
            UseFreshSaveRoot();
            using (Game1 game = Indiemon.NewGame(0))
            {
                TestPads.Attach();
                Frames(game, 1);
                // Y here is the pad's button, not the keyboard key; the sign-in is checked through
                // the text written to the console during the press.
                Assert.Contains("Guide.ShowSignIn", ConsoleOutput(() => TestPads.Press(game, TestPads.Y)));
                Assert.True(Microsoft.Xna.Framework.GamerServices.Guide.IsTrialMode);
                // Gold stays at the new game's 100.
                Assert.Equal(100, Indiemon.Player(game).Gold);
            }
        }
    }
}
