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
                Assert.Equal(enemies.StarterDecks()[1].Tiles.Select(t => t.Name), player.getDeck.Tiles.Select(t => t.Name));
                Assert.Equal(new[] { "Dux", "Tedabear", "Petihop" }, player.BoxCards.Select(t => t.Name));
            }
        }
    }
}
