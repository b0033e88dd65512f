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
                var breakout = (Break)RetroBoy.Play(game, 0);
                Assert.False(Get<bool>(breakout, "isTitle"));

                List<Bricks> bricks = Get<List<Bricks>>(breakout, "bricks");
                // A new run holds 50 bricks; the loop stops once five are broken, or after 3000
                // frames.
                for (int i = 0; i < 3000 && bricks.Count > 45; i++)
                {
                    Ball ball = Get<Ball>(breakout, "ball");
                    Paddle paddle = Get<Paddle>(breakout, "paddle");
                    int centre = paddle.Rect.X + paddle.Rect.Width / 2, target = ball.Rect.X + ball.Rect.Width / 2;
                    // The paddle follows the ball's centre. The 3-pixel dead zone keeps it from
                    // jittering once under the ball.
                    Hold(target > centre + 3 ? Keys.Right : target < centre - 3 ? Keys.Left : Keys.None);
                    Frames(game, 1);
                }
                // With no key held, the paddle misses and the lost ball brings back the title.
                Hold();
                Until(game, () => Get<bool>(breakout, "isTitle"), 5000);
                int score = Get<int>(breakout, "score");
                // Five points for each brick gone from the 50.
                Assert.Equal(5 * (50 - bricks.Count), score);
                // At least five bricks broke, so the high score is not the starting value.
                Assert.True(score >= 25);
                Assert.Equal(score, breakout.getNumber());
                RetroBoy.QuitToSelect(game);

                // Choosing again makes a new Break, so the high score must outlive that instance.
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
                // The pad is attached before choosing, so the Adventure reads it from its first
                // frame.
                TestPads.Attach();
                var adventure = (Adventure)RetroBoy.Choose(game, 5);
                // Y, A, A pass the pre-title, the title and the opening dialog.
                TestPads.Press(game, TestPads.Y);
                TestPads.Press(game, TestPads.A);
                TestPads.Press(game, TestPads.A);
                Assert.False(Get<bool>(adventure, "titleScreen") || Get<bool>(adventure, "preTitle") || Get<bool>(adventure, "showDialog"));

                //Back and forth along the middle of the map until a monster appears, and the
                //battle to its end: won, it raises the hero's level; lost, Y starts again. Then
                //down a step and right through the portal to the grass area
                for (int tries = 0; tries < 10 && Get<string>(adventure, "area") != "grass"; tries++)
                {
                    // A lost battle in the last try left the game over: Y goes back to the
                    // pre-title, and A starts again.
                    if (Get<bool>(adventure, "gameOver"))
                    {
                        TestPads.Press(game, TestPads.Y);
                        Assert.True(Get<bool>(adventure, "preTitle"));
                        TestPads.Press(game, TestPads.A);
                    }
                    for (int i = 0; i < 400 && !Get<bool>(adventure, "inBattle"); i++)
                    {
                        // Each step holds the stick 13 frames, and the direction flips every four
                        // steps. The hero paces 52 frames each way until a random battle starts.
                        TestPads.Stick(0, i / 4 % 2 == 0 ? 1 : -1, 0);
                        Frames(game, 13);
                    }
                    TestPads.Stick(0, 0, 0);
                    Assert.True(Get<bool>(adventure, "inBattle"));
                    Fight(game, adventure);
                    // Lost, the level is not raised; the next try starts over.
                    if (Get<bool>(adventure, "gameOver"))
                        continue;
                    Assert.True(Get<int>(adventure, "lvl") >= 2);

                    // Two steps down, then up to twelve right. Walk stops as soon as the area
                    // changes.
                    Walk(game, adventure, 0, 1, 2);
                    Walk(game, adventure, 1, 0, 12);
                }
                Assert.Equal("grass", Get<string>(adventure, "area"));

                //Up to the grass area's crystal
                while (Get<Microsoft.Xna.Framework.Rectangle>(adventure, "pRect").X > 175)
                    Walk(game, adventure, -1, 0, 1);
                Walk(game, adventure, 0, -1, 30);
                Assert.True(Get<bool>(adventure, "grassCrystal"));
                Fight(game, adventure);
                // The crystal battle either ends the game or, won, raises the level past 2.
                Assert.True(Get<bool>(adventure, "gameOver") || Get<int>(adventure, "lvl") > 2);
            }
        }

        //Walks a number of steps, fighting the monsters met on the way, and stopping in another area
        static void Walk(Game1 game, Adventure adventure, int x, int y, int steps)
        {
            string area = Get<string>(adventure, "area");
            // Stops early on a battle Walk does not fight, or once the area changes.
            for (int i = 0; i < steps && !Get<bool>(adventure, "inBattle") && Get<string>(adventure, "area") == area; i++)
            {
                TestPads.Stick(0, x, y);
                Frames(game, 13);
                TestPads.Stick(0, 0, 0);
                // Only battles on the map are fought here. Any other battle, like the crystal's,
                // is left to the caller.
                if (Get<bool>(adventure, "inBattle") && Get<string>(adventure, "area") == "map")
                    Fight(game, adventure);
            }
            // A final 13 still frames let the last move end before the next one.
            TestPads.Stick(0, 0, 0);
            Frames(game, 13);
        }

        //Attacks until the battle is over
        static void Fight(Game1 game, Adventure adventure)
        {
            // At most 100 attacks, so a battle that never ends fails the caller's checks instead
            // of hanging.
            for (int i = 0; i < 100 && Get<bool>(adventure, "inBattle") && !Get<bool>(adventure, "gameOver"); i++)
                TestPads.Press(game, TestPads.A);
        }

        //R3: Flappy: the squid flaps to stay above the bottom of the gap, and passing the pipe scores
        //one; a pipe hit ends the run, and the next run begins from the title; once it stops flapping
        //it falls and the run ends with its high score
        [Fact]
        public void FlappyPassesPipesThenFalls()
        {
            using (Game1 game = RetroBoy.Start())
            {
                var flappy = (Flappy)RetroBoy.Play(game, 1);
                Assert.False(Get<bool>(flappy, "title"));

                // Up to five runs to pass a pipe; a run lost to a pipe is begun again from the
                // title.
                for (int run = 0; run < 5 && Get<int>(flappy, "score") < 1; run++)
                {
                    for (int i = 0; i < 4000 && Get<int>(flappy, "score") < 1 && !Get<bool>(flappy, "die"); i++)
                    {
                        FlappyChar squid = Get<FlappyChar>(flappy, "bird");
                        // The next pipe is the first one whose bottom part still reaches right of
                        // the squid.
                        Pipe next = Get<List<Pipe>>(Get<PipeManager>(flappy, "pipes"), "pipes").Find(p => Get<Microsoft.Xna.Framework.Rectangle>(p, "pipeBottom").Right > squid.X);
                        // With no pipe ahead, 300 stands in as the gap's bottom.
                        float gapBottom = next == null ? 300 : Get<Microsoft.Xna.Framework.Rectangle>(next, "pipeBottom").Y;
                        // Flaps only while falling with its bottom (Y + 30) within 12 pixels of
                        // the gap's bottom.
                        Hold(squid.Y + 30 > gapBottom - 12 && squid.Velocity.Y > 0 ? Keys.A : Keys.None);
                        Frames(game, 1);
                        // One frame held, then one released, so each flap is a new press.
                        Hold();
                        Frames(game, 1);
                    }
                    if (Get<int>(flappy, "score") < 1)
                    {
                        Until(game, () => Get<bool>(flappy, "title"), 3000);
                        Press(game, Keys.A);
                    }
                }
                Assert.Equal(1, Get<int>(flappy, "score"));

                // Once at score 1 nothing flaps, so the squid falls and the run ends on its own.
                Until(game, () => Get<bool>(flappy, "title"), 3000);
                Assert.Equal(1, flappy.getNumber());
            }
        }

        //R4: Tennis: the AI returns the ball; with the player's paddle still, the AI's points are
        //counted up to five, which ends the match
        [Fact]
        public void TennisAiReturnsAndWins()
        {
            using (Game1 game = RetroBoy.Start())
            {
                var tennis = (Tennis)RetroBoy.Play(game, 2);
                Assert.False(Get<bool>(tennis, "isTitle"));

                bool returned = false;
                // The player's paddle is never moved, so the AI wins 5-0 within 20000 frames.
                for (int i = 0; i < 20000 && !Get<bool>(tennis, "isTitle"); i++)
                {
                    Ball ball = Get<Ball>(tennis, "ball");
                    bool goingRight = ball.Velocity.X > 0;
                    Frames(game, 1);
                    // A return is the ball turning from rightward to leftward within one frame.
                    returned |= goingRight && Get<Ball>(tennis, "ball").Velocity.X < 0;
                }
                Assert.True(returned);
                Assert.True(Get<bool>(tennis, "isTitle"));
                Assert.Equal(5, Get<int>(tennis, "enemyScore"));
                Assert.Equal(0, Get<int>(tennis, "playerScore"));
            }
        }

        //R5: Snake: it eats the food in its way for 10 and grows by two, turns, and dies on the wall
        [Fact]
        public void SnakeEatsGrowsTurnsAndDies()
        {
            using (Game1 game = RetroBoy.Start())
            {
                var snake = (Snake)RetroBoy.Play(game, 3);
                // The snake starts with food in its way. Eating it gives 10 and grows the body
                // from 2 to 4.
                Until(game, () => Get<int>(snake, "score") == 10, 1000);
                Assert.Equal(4, Get<List<Body>>(snake, "body").Count);

                Hold(Keys.Left);
                Frames(game, 12);
                Hold();
                Assert.True(Get<Head>(snake, "head").Velocity.X < 0);
                // Moving left with no more input, it runs into the wall.
                Until(game, () => Get<bool>(snake, "isTitle"), 2000);
                Assert.Equal(10, snake.getNumber());
            }
        }

        //R6: Spaceship: the ship moves and fires, the formation sways, dives and shoots back,
        //asteroids fall; a cleared formation starts the next level, and being hit ends the game
        [Fact]
        public void SpaceshipLevelsAndGameOver()
        {
            using (Game1 game = RetroBoy.Start())
            {
                var spaceship = (Spaceship)RetroBoy.Play(game, 4);
                Assert.False(Get<bool>(spaceship, "title"));

                PlayerShip ship = Get<PlayerShip>(spaceship, "playerShip");
                EnemyManager enemies = Get<EnemyManager>(spaceship, "enemies");
                List<Enemy> formation = Get<List<Enemy>>(enemies, "enemies");
                int x = ship.GetRect().X;
                Hold(Keys.Right);
                // Ten frames held move the ship 30 pixels, 3 a frame.
                Frames(game, 10);
                Hold();
                Assert.Equal(x + 30, ship.GetRect().X);
                Press(game, Keys.A);
                Assert.Single(ship.Bullets());
                //The formation sways, and its ships dive and shoot; a run lost on the way is begun again
                Microsoft.Xna.Framework.Vector2 start = Get<Microsoft.Xna.Framework.Vector2>(formation[0], "pos");
                // Before any update the formation has not started to sway.
                Assert.Equal(start, Get<Microsoft.Xna.Framework.Vector2>(formation[0], "futurePos"));
                Frames(game, 10);
                Assert.NotEqual(start.X, Get<Microsoft.Xna.Framework.Vector2>(formation[0], "pos").X);
                bool dived = false, shotBack = false;
                // Looks until both a dive and an enemy shot were seen with the ship still alive. A
                // game over on the way is restarted with Enter then A.
                for (int i = 0; i < 20000 && !(dived && shotBack && ship.Alive()); i++)
                {
                    Frames(game, 1);
                    dived |= formation.Exists(e => Get<bool>(e, "attack"));
                    shotBack |= Get<List<Bullet>>(enemies, "enemyBullets").Count > 0;
                    if (ship.GameOver())
                    {
                        Press(game, Keys.Enter);
                        Press(game, Keys.A);
                    }
                }
                Assert.True(dived && shotBack);

                //Cleared, the formation comes back for level 2, which brings asteroids
                formation.Clear();
                Get<List<Bullet>>(enemies, "enemyBullets").Clear();
                Frames(game, 2);
                Assert.True(enemies.Won());
                Press(game, Keys.Enter);
                Assert.Equal(2, Get<int>(spaceship, "lvl"));
                // Level 2 refills the formation to 32.
                Assert.Equal(32, formation.Count);

                //Level 2 sends a ship to attack every 72 frames: 75 less twice the level, and one more
                enemies.Reset();
                int frames = 0;
                do
                {
                    enemies.UpdateEnemies(ship.Bullets(), 2, ship);
                    frames++;
                } while (Get<int>(enemies, "enemyAtkTimer") != 0 && frames < 100);
                Assert.Equal(72, frames);
                Until(game, () => Get<System.Collections.IList>(Get<AsteroidManager>(spaceship, "asteroids"), "asteroids").Count > 0, 1000);

                // The ship is left idle until it is hit, within 20000 frames.
                Until(game, () => ship.GameOver(), 20000);
                Press(game, Keys.Enter);
                Assert.True(Get<bool>(spaceship, "title"));
            }
        }

        //R8: Start pauses a game that may pause: resume goes on, credits show and hide, and quit
        //returns to the select screen
        [Fact]
        public void PauseMenuResumesShowsCreditsAndQuits()
        {
            using (Game1 game = RetroBoy.Start())
            {
                var breakout = (Break)RetroBoy.Choose(game, 0);
                PauseMenu pause = Get<PauseMenu>(game, "pauseMenu");
                // Before play starts with A, Start pauses nothing.
                Press(game, Keys.Enter);
                Press(game, Keys.Enter);
                Assert.False(pause.isOpen() || pause.isBusy());

                Press(game, Keys.A);
                Press(game, Keys.Enter);
                Until(game, () => pause.isOpen() && !pause.isBusy());
                // While paused the ball does not move over ten frames; resumed, it does.
                Microsoft.Xna.Framework.Rectangle ball = Get<Ball>(breakout, "ball").Rect;
                Frames(game, 10);
                Assert.Equal(ball, Get<Ball>(breakout, "ball").Rect);
                Press(game, Keys.A);
                Until(game, () => !pause.isOpen());
                Frames(game, 10);
                Assert.NotEqual(ball, Get<Ball>(breakout, "ball").Rect);

                Press(game, Keys.Enter);
                Until(game, () => pause.isOpen() && !pause.isBusy());
                // The pause items run resume, quit, credits: two Downs reach credits, and one Up
                // from there is quit.
                Press(game, Keys.Down);
                Press(game, Keys.Down);
                Press(game, Keys.A);
                Assert.True(pause.IsShowingCredits());
                Press(game, Keys.B);
                Assert.False(pause.IsShowingCredits());
                Press(game, Keys.Up);
                Press(game, Keys.A);
                // No game screen means the select screen is back.
                Until(game, () => RetroBoy.Screen(game) == null);
            }
        }
    }
}
