/*
 * Plays ZombiePixels4 through the test pads, each test from a fresh save folder. One test goes
 * from the tutorial through two waves to game over and back to the main menu, another works the
 * shop between waves, and the last plays a two-player game whose unlock is written to the save
 * file and read back after a restart. The gameplay manager and its parts are read from private
 * fields and checked between presses.
 */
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
            using (Game1 game = Zombies.PlayAsFairde())
            {
                GameplayManager gameplay = Get<GameplayManager>(game, "gameplay");
                ZombieManager zombies = Get<ZombieManager>(gameplay, "zombieManager");
                Player player = Get<Player>(gameplay, "p1");
                Map map = Get<Map>(gameplay, "map");
                Assert.True(Get<Tutorial>(gameplay, "tutorial").isBusy());
                // The tutorial may outlast the default 2000 frames, so this wait allows 5000.
                Until(game, () => !Get<Tutorial>(gameplay, "tutorial").isBusy(), 5000);

                // Position is measured as player plus map offset, so the check holds whether the
                // player or the map moves.
                Vector2 before = player.GetPosition + map.GetMapPosition;
                Zombies.MoveStick(game, 0, 1, 0, 40);
                Assert.NotEqual(before, player.GetPosition + map.GetMapPosition);

                TestPads.Press(game, TestPads.Start);
                Assert.True(player.Paused());
                Frames(game, 30);
                TestPads.Press(game, TestPads.Start);
                Assert.False(player.Paused());

                // Experience before the wave, to show that clearing it paid something.
                int exp = player.GetPlayerStats.exp;
                Assert.True(Zombies.FightWave(game) > 0);
                Assert.False(zombies.WaveGoing());
                Assert.True(player.GetPlayerStats.exp > exp);
                Assert.True(Get<WaveCompleteSign>(gameplay, "waveCompSign") != null);
                // A on the wave-complete sign starts wave 2, and two more frames let the new wave
                // begin before it is checked.
                TestPads.Press(game, TestPads.A);
                Frames(game, 2);
                Assert.Equal(2, zombies.WaveNum());
                Assert.True(zombies.WaveGoing());

                int lives = player.GetPlayerStats.lives;
                // Nothing is pressed from here on, so the test waits up to 20000 frames for wave 2
                // to cost a life and then for the end effects.
                Until(game, () => player.GetPlayerStats.lives < lives, 20000);
                EndGameEffects end = Get<EndGameEffects>(gameplay, "endGame");
                Until(game, () => end.IsBusy(), 20000);
                // Start is pressed only once the end screen's fade has reached 255.
                Until(game, () => Get<int>(end, "fadeIn") >= 255);
                TestPads.Press(game, TestPads.Start);
                Until(game, () => Zombies.State(game) == "mainMenu");
            }
        }

        //Z6: between waves X opens the shop: stats and attacks are bought at their prices, and what
        //the player can't pay is refused
        [Fact]
        public void ShopBetweenWaves()
        {
            UseFreshSaveRoot();
            using (Game1 game = Zombies.PlayAsFairde())
            {
                GameplayManager gameplay = Get<GameplayManager>(game, "gameplay");
                Player player = Get<Player>(gameplay, "p1");
                Until(game, () => !Get<Tutorial>(gameplay, "tutorial").isBusy(), 5000);
                Zombies.FightWave(game);
                Assert.False(Get<ZombieManager>(gameplay, "zombieManager").WaveGoing());

                TestPads.Press(game, TestPads.X);
                Assert.True(player.isShopOpen());
                ShopMenu shop = Get<ShopMenu>(player, "shopMenu");
                // The menu's opening must finish, plus one frame, before presses reach its
                // choices.
                Until(game, () => !Get<bool>(shop, "isOpening"));
                Frames(game, 1);

                PlayerStats stats = player.GetPlayerStats;
                // With 650 experience, Down then A buys speed level 2 for 200, leaving 450, and
                // the next A buys level 3 for 400, leaving 50; the third A meets the 800 price at
                // level 3 and changes nothing.
                stats.exp = 650;
                TestPads.Press(game, TestPads.DPadDown);
                TestPads.Press(game, TestPads.A);
                Assert.Equal(450, stats.exp);
                Assert.Equal(2, stats.speedLvl);
                TestPads.Press(game, TestPads.A);
                Assert.Equal(50, stats.exp);
                TestPads.Press(game, TestPads.A);
                Assert.Equal(50, stats.exp);
                Assert.Equal(3, stats.speedLvl);

                //The second attack is locked until bought for 1000
                TestPads.Press(game, TestPads.DPadRight);
                TestPads.Press(game, TestPads.DPadRight);
                // Index 1 of the player's attack list is the second attack: with 50 experience A
                // leaves it locked, and with 1075 it unlocks for 1000, leaving 75, which the next
                // A spends in full.
                BulletManager second = Get<BulletManager>(player, "bulletManager");
                Assert.False(second.AtkList.GetMaxAttributes[1].unlocked);
                TestPads.Press(game, TestPads.A);
                Assert.False(second.AtkList.GetMaxAttributes[1].unlocked);
                stats.exp = 1075;
                TestPads.Press(game, TestPads.A);
                Assert.True(second.AtkList.GetMaxAttributes[1].unlocked);
                Assert.Equal(75, stats.exp);
                TestPads.Press(game, TestPads.A);
                Assert.Equal(0, stats.exp);

                TestPads.Press(game, TestPads.B);
                Until(game, () => !player.isShopOpen());
            }
        }

        //Z8: a second player unlocks Armahive; the unlock is saved when the game returns to the main
        //menu, and is there again after a restart; the next game, for one player, has no second player
        [Fact]
        public void UnlockIsSavedAndLoaded()
        {
            // The root is kept so the save file can be read after the game is disposed.
            string root = UseFreshSaveRoot();
            using (Game1 game = Zombies.Roster())
            {
                Zombies.ChooseFairde(game);
                TestPads.Press(game, TestPads.Start, 1);
                Zombies.MoveStick(game, 1, 0, -1, 30);
                Zombies.MoveStick(game, 1, -1, 0, 12);
                TestPads.Press(game, TestPads.A, 1);
                Zombies.PlayFirstMap(game);
                GameplayManager gameplay = Get<GameplayManager>(game, "gameplay");
                Frames(game, 2);
                Assert.True(Get<SaveData>(game, "saveData").CharactersUnlocked[7]);

                EndGameEffects end = Get<EndGameEffects>(gameplay, "endGame");
                // The two-player game gets twice the frames the one-player test allows to reach
                // its end effects.
                Until(game, () => end.IsBusy(), 40000);
                Until(game, () => Get<int>(end, "fadeIn") >= 255);
                TestPads.Press(game, TestPads.Start);
                Until(game, () => Zombies.State(game) == "mainMenu");

                //A one-player game after it has no second player
                Zombies.OpenRoster(game);
                // gameplay was read during the first game, so its p2 being null shows the same
                // manager now runs without a second player.
                Zombies.ChooseFairde(game);
                Zombies.PlayFirstMap(game);
                Assert.Null(Get<Player>(gameplay, "p2"));
            }
            string[] lines = File.ReadAllLines(Path.Combine(root, "IndiemonZombiesData", "IndiemonZombiesFile.txt"));
            Assert.Equal(12, lines.Length);
            Assert.Equal("True", lines[7]);
            Assert.Equal("False", lines[8]);

            // A new game stands for the restart: it loads the flags from the same root and starts
            // with its tutorial field off.
            using (Game1 game = Zombies.Roster())
            {
                bool[] unlocked = Get<SaveData>(game, "saveData").CharactersUnlocked;
                Assert.True(unlocked[7]);
                Assert.False(unlocked[8]);
                Assert.False(Get<bool>(game, "tutorial"));
            }
        }
    }
}
