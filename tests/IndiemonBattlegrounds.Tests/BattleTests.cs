using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Sample;
using Xunit;
using static GameTests.GameDriver;

namespace GameTests
{
    public class BattleTests
    {
        //I5, I6, I7: the tutorial on the first visit, then two battles against the AI played to their end:
        //each is counted as a win or a loss, a win pays the reward, and the day moves on
        [Fact]
        public void TwoBattlesAgainstTheAi()
        {
            // Every test here begins with this call, before any game is made.
            UseFreshSaveRoot();
            using (Game1 game = Indiemon.NewGame(0))
            {
                Player player = Indiemon.Player(game);
                Assert.True(player.TutorialBattle);
                Indiemon.Battlegrounds(game);
                Assert.False(player.TutorialBattle);

                //Opened again, the tutorial pages through and closes as the first time
                TutorialBattle tutorial = Get<TutorialBattle>(game, "tutorialBattle");
                tutorial.Open();
                // At most 50 presses, so a tutorial that never closes ends the loop; the assert
                // below then fails.
                for (int i = 0; i < 50 && tutorial.isBusy(); i++)
                    Press(game, Keys.A);
                Assert.False(tutorial.isBusy());

                BattlegroundsMenu menu = Get<BattlegroundsMenu>(game, "MENUbattlegrounds");
                // Opponent 0 is the chosen one, which is why wins, losses and gold are read at
                // index 0.
                Assert.Equal(0, menu.menuBattlegroundsNum());
                for (int battleNum = 1; battleNum <= 2; battleNum++)
                {
                    // Taken before the battle so that the reward can be checked as a difference
                    // afterwards.
                    int gold = player.Gold, box = player.BoxCards.Count, enemyGold = player.EnemyGold[0], wins = player.getWins[0];
                    Indiemon.PlayBattle(game);
                    // Read again from the game, so the checks below see the game's player field as
                    // it is now.
                    player = Indiemon.Player(game);

                    // A fresh save starts with no results, so after battle n the wins and losses
                    // of opponent 0 add up to n.
                    Assert.Equal(battleNum, player.getWins[0] + player.getLosses[0]);
                    // The day alternates with each battle: 1 after the first, 0 after the second.
                    Assert.Equal(battleNum % 2, player.GetDay);
                    if (player.getWins[0] > wins)
                    {
                        //The reward: a tile of the opponent's deck, and the opponent's gold, which
                        //drops to three quarters, rounded up to fives
                        Assert.Equal(box + 1, player.BoxCards.Count);
                        Assert.Equal(gold + enemyGold, player.Gold);
                        // Worked numbers: 100 drops to 75; 75 gives 56.25, rounded up to 60.
                        Assert.Equal(enemyGold == 100 ? 75 : 60, player.EnemyGold[0]);
                    }
                    else
                    {
                        Assert.Equal(box, player.BoxCards.Count);
                        Assert.Equal(gold, player.Gold);
                    }
                }
            }
        }

        //I8: the element guide and the pause screen open and close inside a battle; the pause
        //screen's second item gives the battle up, counted as a loss
        [Fact]
        public void PauseScreenAndElementGuide()
        {
            UseFreshSaveRoot();
            using (Game1 game = Indiemon.NewGame(0))
            {
                Battle battle = Indiemon.BattleWithoutTutorial(game);

                ElementGuide guide = Get<ElementGuide>(battle, "elementGuide");
                Press(game, Keys.Y);
                Until(game, () => guide.CanControl());
                Press(game, Keys.B);
                Until(game, () => !guide.isBusy());
                Frames(game, 1);

                PauseScreen pause = Get<PauseScreen>(battle, "pauseScreen");
                Press(game, Keys.RightShift);
                Until(game, () => pause.CanControl());
                Press(game, Keys.A);
                Until(game, () => !pause.isBusy());
                // The first item resumes, so the battle is still going.
                Assert.True(Get<bool>(game, "inBattle"));
                Frames(game, 1);

                Press(game, Keys.RightShift);
                Until(game, () => pause.CanControl());
                Press(game, Keys.Down);
                // Down moves to item 1, the one that gives the battle up.
                Assert.Equal(1, pause.getNum());
                Press(game, Keys.A);
                Until(game, () => !Get<bool>(game, "inBattle"));
                Assert.Equal(1, Indiemon.Player(game).getLosses[0]);
                Assert.Equal(0, Indiemon.Player(game).getWins[0]);

                //After the lost battle's dialog, a dialog of one line draws that line
                CharacterTalk afterTalk = Get<CharacterTalk>(game, "MENUafterBattleCharacterTalk");
                // There is no assert: the check is that drawing a one-line dialog throws nothing.
                afterTalk.Show(Rectangle.Empty, "One line");
                SpriteBatch sb = new SpriteBatch(game.GraphicsDevice);
                sb.Begin();
                afterTalk.Draw(sb);
                sb.End();
            }
        }

        //I6: the player places the last tile of the hand, and the opponent's turn comes
        [Fact]
        public void LastTileOfTheHand()
        {
            UseFreshSaveRoot();
            using (Game1 game = Indiemon.NewGame(0))
            {
                Battle battle = Indiemon.BattleWithoutTutorial(game);
                Deck deck = Indiemon.Player(game).getDeck;
                // Uses cards 1 to 5, so card 0 is the only one left in the hand and the next tile
                // placed is the last.
                for (int i = 1; i < 6; i++)
                    deck.UseHandCard(i);

                Press(game, Keys.A);
                Indiemon.MoveToFreeSpace(game, battle);
                Press(game, Keys.A);
                Assert.True(Get<bool>(battle, "opponentsTurn"));
                // A used card stays in the hand under the name "null".
                Assert.All(deck.Hand, tile => Assert.Equal("null", tile.Name));
            }
        }

        //I13: once the last opponent's first defeat is counted, the dialog after the battle gives way
        //to the credits, which roll to their end once
        [Fact]
        public void CreditsAfterBeatingTheLastOpponent()
        {
            UseFreshSaveRoot();
            using (Game1 game = Indiemon.NewGame(0))
            {
                Player player = Indiemon.Player(game);
                // Marks opponent 18 as beaten once, so the credits follow even this battle, which
                // is given up below.
                player.getWins[18] = 1;
                Battle battle = Indiemon.BattleWithoutTutorial(game);
                PauseScreen pause = Get<PauseScreen>(battle, "pauseScreen");
                Press(game, Keys.RightShift);
                Until(game, () => pause.CanControl());
                Press(game, Keys.Down);
                Press(game, Keys.A);
                Until(game, () => !Get<bool>(game, "inBattle"));

                CharacterTalk afterTalk = Get<CharacterTalk>(game, "MENUafterBattleCharacterTalk");
                Until(game, () => afterTalk.isReading());
                Press(game, Keys.A);
                Assert.True(Get<bool>(game, "credits"));
                Assert.True(player.WonGame);
                // The credits take many frames, so the limit is raised to 5000.
                Until(game, () => !Get<bool>(game, "credits"), 5000);
                Until(game, () => !afterTalk.isBusy());
                // Pressing A after the credits must not start them again.
                Press(game, Keys.A);
                Assert.False(Get<bool>(game, "credits"));
            }
        }
    }
}
