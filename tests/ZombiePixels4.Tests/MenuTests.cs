using Microsoft.Xna.Framework.GamerServices;
using Xunit;
using ZombiePixels4;
using static GameTests.GameDriver;

namespace GameTests
{
    public class MenuTests
    {
        //Z2: a locked character is refused; a second pad joins with Start and chooses its own;
        //Start takes both to the level select
        [Fact]
        public void RosterForTwoPlayers()
        {
            UseFreshSaveRoot();
            using (Game1 game = Zombies.Roster())
            {
                RosterMenu roster = Get<RosterMenu>(game, "rosterMenu");
                // Stick up for 30 frames lands on a locked character. A leaves player 1 unchosen
                // (-1).
                Zombies.MoveStick(game, 0, 0, -1, 30);
                TestPads.Press(game, TestPads.A);
                Assert.Equal(-1, roster.GetPlayer1Num());
                // 17 frames right reach character 6, which is open.
                Zombies.MoveStick(game, 0, 1, 0, 17);
                TestPads.Press(game, TestPads.A);
                Assert.Equal(6, roster.GetPlayer1Num());

                // -2 is a pad not joined; Start on pad index 1 joins it unchosen (-1).
                Assert.Equal(-2, roster.GetPlayer2Num());
                TestPads.Press(game, TestPads.Start, 1);
                Assert.Equal(-1, roster.GetPlayer2Num());
                Zombies.MoveStick(game, 1, 0, -1, 30);
                Zombies.MoveStick(game, 1, -1, 0, 12);
                TestPads.Press(game, TestPads.A, 1);
                Assert.Equal(1, roster.GetPlayer2Num());
                // Pad index 1 is PlayerIndex.Two.
                Assert.Equal(Microsoft.Xna.Framework.PlayerIndex.Two, roster.GetPlayer2Index());

                // Start on the first pad takes both players on.
                TestPads.Press(game, TestPads.Start);
                Until(game, () => Zombies.State(game) == "levelSelect");
            }
        }

        //Z2: Exit on the roster asks first, B takes it back, A quits; the roster reset and opened
        //again asks no more and takes a character
        [Fact]
        public void RosterExitAsksThenQuits()
        {
            UseFreshSaveRoot();
            using (Game1 game = Zombies.Roster())
            {
                bool exited = false;
                game.Exiting += (sender, args) => exited = true;
                RosterMenu roster = Get<RosterMenu>(game, "rosterMenu");
                // Up and left for 40 frames reaches Exit.
                Zombies.MoveStick(game, 0, -1, -1, 40);
                TestPads.Press(game, TestPads.A);
                Assert.True(Get<bool>(roster, "confirmExit"));
                TestPads.Press(game, TestPads.B);
                Assert.False(Get<bool>(roster, "confirmExit"));
                // After B took the question back, the first A asks again and the second quits.
                TestPads.Press(game, TestPads.A);
                TestPads.Press(game, TestPads.A);
                Assert.True(exited);

                roster.Reset();
                // Reopened, the roster waits for its opening transition (transIn back to 0) before
                // taking input.
                roster.Open(Get<SaveData>(game, "saveData").CharactersUnlocked, Microsoft.Xna.Framework.PlayerIndex.One);
                Until(game, () => Get<int>(roster, "transIn") == 0);
                Zombies.ChooseFairde(game);
            }
        }

        //Z3: in trial the second map is refused with its message; Back returns to the roster
        [Fact]
        public void LevelSelectRefusesSecondMapInTrial()
        {
            UseFreshSaveRoot();
            using (Game1 game = Zombies.Roster())
            {
                Zombies.ChooseFairde(game);
                TestPads.Press(game, TestPads.Start);
                Until(game, () => Zombies.State(game) == "levelSelect");
                LevelSelect levels = Get<LevelSelect>(game, "levelSelect");
                // Input is taken only once the transition is over, and one frame after.
                Until(game, () => Get<int>(levels, "transitionNum") == 0);
                Frames(game, 1);

                TestPads.Press(game, TestPads.DPadRight);
                Assert.Equal(1, levels.LevelNum());
                TestPads.Press(game, TestPads.A);
                // The refusal does not change trial mode, and no level counts as chosen.
                Assert.True(Guide.IsTrialMode);
                Assert.True(Get<bool>(levels, "error"));
                Assert.False(levels.LevelSelectedDone());
                TestPads.Press(game, TestPads.A);
                Assert.False(Get<bool>(levels, "error"));

                TestPads.Press(game, TestPads.B);
                Until(game, () => Zombies.State(game) == "characterSelect");
            }
        }

        //Z9: in trial the purchase banner shows off the main menu, and X leads to the sign-in
        //stand-in; nothing is bought
        [Fact]
        public void TrialXLeadsToSignIn()
        {
            UseFreshSaveRoot();
            using (Game1 game = Zombies.Roster())
            {
                // The press is seen through the console output, where the Guide.ShowSignIn call
                // shows up.
                Assert.Contains("Guide.ShowSignIn", ConsoleOutput(() => TestPads.Press(game, TestPads.X)));
                // Trial is unchanged, so nothing was bought.
                Assert.True(Guide.IsTrialMode);
            }
        }
    }
}
