using System.IO;
using Microsoft.Xna.Framework;
using Xunit;
using ZombiePixels4;
using static GameTests.GameDriver;

namespace GameTests
{
    public class PlayTests
    {
        //Z4, Z5, Z7: the first game shows the tutorial; the player moves, pauses, fires at the zombies
        //of wave 1 that spawn and chase him, clears it, starts wave 2, loses his lives, and the game
        //over returns to the main menu
        [Fact]
        public void OnePlayerPlaysWavesUntilGameOver()
        {
            UseFreshSaveRoot();
            using (Game1 game = Zombies.Roster())
            {
                Zombies.ChooseFairde(game);
                Zombies.PlayFirstMap(game);
                GameplayManager gameplay = Get<GameplayManager>(game, "gameplay");
                ZombieManager zombies = Get<ZombieManager>(gameplay, "zombieManager");
                Player player = Get<Player>(gameplay, "p1");
                Map map = Get<Map>(gameplay, "map");
                Assert.True(Get<Tutorial>(gameplay, "tutorial").isBusy());
                Until(game, () => !Get<Tutorial>(gameplay, "tutorial").isBusy(), 5000);

                Vector2 before = player.GetPosition + map.GetMapPosition;
                Zombies.MoveStick(game, 0, 1, 0, 40);
                Assert.NotEqual(before, player.GetPosition + map.GetMapPosition);

                TestPads.Press(game, TestPads.Start);
                Assert.True(player.Paused());
                Frames(game, 30);
                TestPads.Press(game, TestPads.Start);
                Assert.False(player.Paused());

                int exp = player.GetPlayerStats.exp;
                Assert.True(Zombies.FightWave(game) > 0);
                Assert.False(zombies.WaveGoing());
                Assert.True(player.GetPlayerStats.exp > exp);
                Assert.True(Get<WaveCompleteSign>(gameplay, "waveCompSign") != null);
                TestPads.Press(game, TestPads.A);
                Frames(game, 2);
                Assert.Equal(2, zombies.WaveNum());
                Assert.True(zombies.WaveGoing());

                int lives = player.GetPlayerStats.lives;
                Until(game, () => player.GetPlayerStats.lives < lives, 20000);
                EndGameEffects end = Get<EndGameEffects>(gameplay, "endGame");
                Until(game, () => end.IsBusy(), 20000);
                Until(game, () => Get<int>(end, "fadeIn") >= 255);
                TestPads.Press(game, TestPads.Start);
                Until(game, () => Zombies.State(game) == "mainMenu");
            }
        }
    }
}
