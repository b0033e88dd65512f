using System.Collections.Generic;
using Microsoft.Xna.Framework.Input;
using Sample;
using Xunit;
using static GameTests.GameDriver;

namespace GameTests
{
    public class GameTests
    {
        //R2: Breakout: the paddle keeps the ball in play and bricks break for 5 each, losing the
        //ball ends the run, and the high score is there when the game is chosen again
        [Fact]
        public void BreakoutScoresAndKeepsHighScore()
        {
            using (Game1 game = RetroBoy.Start())
            {
                var breakout = (Break)RetroBoy.Choose(game, 0);
                Press(game, Keys.Enter);
                Press(game, Keys.A);
                Assert.False(Get<bool>(breakout, "isTitle"));

                List<Bricks> bricks = Get<List<Bricks>>(breakout, "bricks");
                for (int i = 0; i < 3000 && bricks.Count > 45; i++)
                {
                    Ball ball = Get<Ball>(breakout, "ball");
                    Paddle paddle = Get<Paddle>(breakout, "paddle");
                    int centre = paddle.Rect.X + paddle.Rect.Width / 2, target = ball.Rect.X + ball.Rect.Width / 2;
                    Hold(target > centre + 3 ? Keys.Right : target < centre - 3 ? Keys.Left : Keys.None);
                    Frames(game, 1);
                }
                Hold();
                Until(game, () => Get<bool>(breakout, "isTitle"), 5000);
                int score = Get<int>(breakout, "score");
                Assert.Equal(5 * (50 - bricks.Count), score);
                Assert.True(score >= 25);
                Assert.Equal(score, breakout.getNumber());
                RetroBoy.QuitToSelect(game);

                breakout = (Break)RetroBoy.Choose(game, 0);
                Assert.Equal(score, breakout.getNumber());
            }
        }

        //R7: Adventure, on the pad: title, dialog, walking the map into a random battle that is
        //fought to its end and raises the hero's level, then into the grass area to its crystal,
        //whose battle is won or ends the game
        [Fact]
        public void AdventureBattlesAndCrystal()
        {
            using (Game1 game = RetroBoy.Start())
            {
                TestPads.Attach();
                var adventure = (Adventure)RetroBoy.Choose(game, 5);
                TestPads.Press(game, TestPads.Y);
                TestPads.Press(game, TestPads.A);
                TestPads.Press(game, TestPads.A);
                Assert.False(Get<bool>(adventure, "titleScreen") || Get<bool>(adventure, "preTitle") || Get<bool>(adventure, "showDialog"));

                //Back and forth along the middle of the map until a monster appears, and the
                //battle to its end: won, it raises the hero's level; lost, Y starts again
                for (int tries = 0; tries < 10 && Get<int>(adventure, "lvl") == 1; tries++)
                {
                    for (int i = 0; i < 400 && !Get<bool>(adventure, "inBattle"); i++)
                    {
                        TestPads.Stick(0, i / 4 % 2 == 0 ? 1 : -1, 0);
                        Frames(game, 13);
                    }
                    TestPads.Stick(0, 0, 0);
                    Assert.True(Get<bool>(adventure, "inBattle"));
                    Fight(game, adventure);
                    if (Get<bool>(adventure, "gameOver"))
                    {
                        TestPads.Press(game, TestPads.Y);
                        Assert.True(Get<bool>(adventure, "preTitle"));
                        TestPads.Press(game, TestPads.A);
                    }
                }
                Assert.Equal(2, Get<int>(adventure, "lvl"));

                //Down a step and right through the portal to the grass area, then up to its crystal
                Walk(game, adventure, 0, 1, 2);
                Walk(game, adventure, 1, 0, 12);
                Assert.Equal("grass", Get<string>(adventure, "area"));
                while (Get<Microsoft.Xna.Framework.Rectangle>(adventure, "pRect").X > 175)
                    Walk(game, adventure, -1, 0, 1);
                Walk(game, adventure, 0, -1, 30);
                Assert.True(Get<bool>(adventure, "grassCrystal"));
                Fight(game, adventure);
                Assert.True(Get<bool>(adventure, "gameOver") || Get<int>(adventure, "lvl") > 2);
            }
        }

        //Walks a number of steps, stopping for a battle or another area
        static void Walk(Game1 game, Adventure adventure, int x, int y, int steps)
        {
            string area = Get<string>(adventure, "area");
            for (int i = 0; i < steps && !Get<bool>(adventure, "inBattle") && Get<string>(adventure, "area") == area; i++)
            {
                TestPads.Stick(0, x, y);
                Frames(game, 13);
            }
            TestPads.Stick(0, 0, 0);
            Frames(game, 13);
            if (Get<bool>(adventure, "inBattle") && Get<string>(adventure, "area") == "map")
            {
                Fight(game, adventure);
                Walk(game, adventure, x, y, steps);
            }
        }

        //Attacks until the battle is over
        static void Fight(Game1 game, Adventure adventure)
        {
            for (int i = 0; i < 100 && Get<bool>(adventure, "inBattle") && !Get<bool>(adventure, "gameOver"); i++)
                TestPads.Press(game, TestPads.A);
        }
    }
}
