/*
 * Checks three things through the game's own title screen and main menu: a save made from the main
 * menu comes back after a restart, every tile the tile list makes can be found again by its name,
 * and Load with no save or in trial mode shows its messages. Each test starts from a fresh save
 * root. LoadFromTitle turns trial mode off only around the press of A on Load, and turns it back
 * on afterwards.
 */
using System.IO;
using System.Linq;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Input;
using Sample;
using Xunit;
using static GameTests.GameDriver;

namespace GameTests
{
    public class SaveLoadTests
    {
        const string SaveFile = "IndiemonBattlegroundsData/IndiemonBattlegroundsFile.txt";

        //Title "Load" with the game paid for: only a test may set that
        static Game1 LoadFromTitle()
        {
            Game1 game = Indiemon.Start();
            Press(game, Keys.Down);
            // Trial mode goes off only after the cursor is on Load, just for the one press. The
            // finally block turns it back on even if the press throws, so later code and other
            // tests still run in trial mode.
            Guide.IsTrialMode = false;
            try
            {
                Press(game, Keys.A);
            }
            finally
            {
                Guide.IsTrialMode = true;
            }
            return game;
        }

        //I4 and I3: main menu Save writes the file, and after a restart title Load brings it all back
        [Fact]
        public void SaveThenLoadAfterRestart()
        {
            string root = UseFreshSaveRoot();
            string[] deck, box;
            using (Game1 game = Indiemon.NewGame(2))
            {
                Player player = Indiemon.Player(game);
                // Each field gets a different value at a different index, so a load that mixes up
                // the arrays or their slots fails one of the asserts below.
                player.Gold = 345;
                player.getWins[3] = 2;
                player.getLosses[4] = 1;
                player.EnemyGold[5] = 55;
                deck = player.getDeck.Tiles.Select(t => t.Name).ToArray();
                box = player.BoxCards.Select(t => t.Name).ToArray();

                // Item 3 of the main menu is Save, and SaveComplete is read right after that
                // press.
                Indiemon.MainMenuItem(game, 3);
                Assert.True(Get<bool>(game, "SaveComplete"));
            }
            // The file sits under the root that UseFreshSaveRoot returned, so each test reads only
            // its own save.
            string[] lines = File.ReadAllLines(Path.Combine(root, SaveFile));
            Assert.Equal("345", lines[0]);
            // The first line holds the gold, and the line count grows by one for each box tile;
            // with a box of three, 5 + 57 + 18 + 1 + 3 = 84 lines.
            Assert.Equal(5 + 19 * 3 + 18 + 1 + box.Length, lines.Length);

            using (Game1 game = LoadFromTitle())
            {
                // A successful load leaves the title screen, so the player is read only once
                // titleScreen goes false.
                Until(game, () => !Get<bool>(game, "titleScreen"));
                Player player = Indiemon.Player(game);
                Assert.False(Get<bool>(game, "DATANOTFOUND"));
                Assert.Equal(345, player.Gold);
                Assert.Equal(2, player.getWins[3]);
                Assert.Equal(1, player.getLosses[4]);
                Assert.Equal(55, player.EnemyGold[5]);
                Assert.Equal(deck, player.getDeck.Tiles.Select(t => t.Name));
                Assert.Equal(box, player.BoxCards.Select(t => t.Name));
                Indiemon.WaitForMainMenu(game);
            }
        }

        //The save holds tile names: every tile the game makes is found again by its name
        [Fact]
        public void EveryTileIsFoundByItsName()
        {
            UseFreshSaveRoot();
            using (Game1 game = Indiemon.Start())
            {
                TileList tiles = Get<TileList>(game, "tileList");
                // Reflection picks each public method of TileList that takes no parameters and
                // returns a tile; requiring more than 100 of them keeps the loop from passing on
                // an empty match.
                var makers = typeof(TileList).GetMethods().Where(m => m.ReturnType == typeof(IndiemonTile) && m.GetParameters().Length == 0);
                Assert.True(makers.Count() > 100);
                foreach (var maker in makers)
                {
                    string name = ((IndiemonTile)maker.Invoke(tiles, null)).Name;
                    Assert.Equal(name, tiles.FindTile(name).Name);
                }
            }
        }

        //I3: Load with no save shows the no-data message; in trial it shows the trial message,
        //and the next A clears it
        [Fact]
        public void LoadWithoutSaveOrInTrial()
        {
            UseFreshSaveRoot();
            using (Game1 game = LoadFromTitle())
            {
                Frames(game, 2);
                Assert.True(Get<bool>(game, "DATANOTFOUND"));
                Assert.True(Get<bool>(game, "titleScreen"));
                // The first A clears the no-data message. The second A, on Load again with trial
                // mode back on, shows the trial message, and the third clears it.
                Press(game, Keys.A);
                Assert.False(Get<bool>(game, "DATANOTFOUND"));
                Assert.False(Get<bool>(game, "trialSave"));

                Press(game, Keys.A);
                Assert.True(Get<bool>(game, "trialSave"));
                Press(game, Keys.A);
                Assert.False(Get<bool>(game, "trialSave"));
            }
        }
    }
}
