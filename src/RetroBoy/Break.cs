/*
 * Runs a brick-breaking game screen. The constructor lays out wall tiles and 50 bricks in five
 * rows of ten. Each frame, Update either handles title input through Controllers or moves the
 * paddle and ball and then resolves collisions. When the ball dies, play returns to the title and
 * the high score is updated. Draw layers the background, walls, bricks, paddle, ball and digit
 * sprites. It also draws the title overlays and blinks a prompt while superTitle is set. Button
 * and key presses count only on the frame they go down, compared against prevpad and prevKey.
 */
using System.Collections.Generic;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace Sample
{
    class Break : GameScreen
    {
        private SpriteFont font;
        private PlayerIndex index;
        private Paddle paddle;
        private Ball ball;
        private SoundBank soundBank;
        /// <summary>
        /// picNum cycles 0 to 4 in Update, and score grows by 5 for each brick removed.
        /// </summary>
        private int picNum = 0, count = 0, score = 0;
        private bool gameOver = false;
        int menuSelected = 0;
        private bool isTitle = true;
        private bool paused = false;
        private GamePadState prevpad = GamePad.GetState(PlayerIndex.One);
        private int highScore = 0;
        private int timer = 0;
        private KeyboardState prevKey = Keyboard.GetState();
        private List<Bricks> bricks = new List<Bricks>();
        private int menuNum = 0;
        private int endtimer = 0;
        /// <summary>
        /// Tile rectangles drawn with texs[8]. They line up with the 32 and 368 bounds that Ball
        /// uses.
        /// </summary>
        private List<Rectangle> walls = new List<Rectangle>();
        private int titleTimer = 0;

        public Break(Texture2D[] texs, PlayerIndex index, SpriteFont font, int highScore, SoundBank soundBank)
            : base(texs, index, font)
        {
            this.soundBank = soundBank;
            // 26 tiles of 16 pixels cover 416 pixels. Each pass adds six tiles: two rows along the
            // top and two columns on each side, 156 rectangles in all.
            for (int c = 0; c < 26; c++)
            {
                walls.Add(new Rectangle(c*16, 0, 16, 16));
                walls.Add(new Rectangle(c*16, 16, 16, 16));
                walls.Add(new Rectangle(0, c * 16, 16, 16));
                walls.Add(new Rectangle(16, c * 16, 16, 16));
                walls.Add(new Rectangle(368, c * 16, 16, 16));
                walls.Add(new Rectangle(384, c * 16, 16, 16));
            }
            // Columns start at x 75 and step by 25, ending at x 300. Rows start at y 75 and step
            // by 12. The last two rows share a colour.
            for (int c = 0; c < 10; c++)
            {
                bricks.Add(new Bricks(texs[2], new Vector2(c * 25 + 75, 75), new Color(82,86,27)));
                bricks.Add(new Bricks(texs[2], new Vector2(c * 25 + 75, 87), new Color(114, 120, 37)));
                bricks.Add(new Bricks(texs[2], new Vector2(c * 25 + 75, 99), new Color(152, 160, 50)));
                bricks.Add(new Bricks(texs[2], new Vector2(c * 25 + 75, 111), new Color(188, 198, 72)));
                bricks.Add(new Bricks(texs[2], new Vector2(c * 25 + 75, 123), new Color(188, 198, 72)));
            }
            paddle = new Paddle(texs[0], index);
            ball = new Ball(texs[1]);
            prevpad = GamePad.GetState(index);
            this.highScore = highScore;
            this.index = index;
            prevpad = GamePad.GetState(index);
            score = 0;
        }

        public override void Update()
        {
            // An emptied board is refilled only after more than 100 frames, and only once the ball
            // is below y 250, so new bricks do not appear on top of it.
            if (bricks.Count == 0)
            {
                endtimer++;
                if (endtimer > 100 && ball.Rect.Y > 250)
                {
                    endtimer = 0;
                    for (int c = 0; c < 10; c++)
                    {
                        bricks.Add(new Bricks(texs[2], new Vector2(c * 25 + 75, 75), new Color(82, 86, 27)));
                        bricks.Add(new Bricks(texs[2], new Vector2(c * 25 + 75, 87), new Color(114, 120, 37)));
                        bricks.Add(new Bricks(texs[2], new Vector2(c * 25 + 75, 99), new Color(152, 160, 50)));
                        bricks.Add(new Bricks(texs[2], new Vector2(c * 25 + 75, 111), new Color(188, 198, 72)));
                        bricks.Add(new Bricks(texs[2], new Vector2(c * 25 + 75, 123), new Color(188, 198, 72)));
                    }
                }
            }
            timer++;
            // The test is strict, so picNum advances once every 401 frames.
            if (timer > 400)
            {
                timer = 0;
                picNum++;
                if (picNum > 4)
                    picNum = 0;
            }
            GamePadState pad = GamePad.GetState(index);
            if ((isTitle || superTitle))
            {
                titleSnake();
                Controllers();
            }
            else
            {
                if (!paused)
                {
                    if (!gameOver)
                    {
                        paddle.Update();
                        ball.Update();
                        Collision();
                        // A dead ball ends the round. The next Update takes the title branch,
                        // where Controllers can start a new game.
                        if (ball.Dead)
                        {
                            isTitle = true;
                            if (score > highScore)
                                highScore = score;
                        }
                    }
                }
            }
            // Controllers also stores prevpad. This assignment covers frames where Controllers is
            // not called, so a button held during play is not seen as a fresh press on the title.
            prevpad = pad;
        }

        public override bool CanPause()
        {
            // Pausing is allowed only during active play, not on either title.
            return (!superTitle && !isTitle);
        }

        public void Controllers()
        {
            GamePadState pad = GamePad.GetState(index);
            KeyboardState key = Keyboard.GetState();
            if (superTitle)
            {
                // On the first title, only Start or Enter is accepted. A fresh press clears
                // superTitle and plays the "Start" cue.
                if ((pad.IsButtonDown(Buttons.Start) && prevpad.IsButtonUp(Buttons.Start)) || (key.IsKeyDown(Keys.Enter) && prevKey.IsKeyUp(Keys.Enter)))
                {
                    if (superTitle)
                    {
                        superTitle = false;
                        soundBank.PlayCue("Start");
                    }
                }
            }
            else
            {
                if ((pad.IsButtonDown(Buttons.A) && prevpad.IsButtonUp(Buttons.A)) || (key.IsKeyDown(Keys.A) && prevKey.IsKeyUp(Keys.A)))
                {
                    // Menu entry 0 starts a game and any other entry quits.
                    if (menuNum == 0)
                    {
                        if (superTitle)
                        {
                            superTitle = false;
                            soundBank.PlayCue("Start");
                        }
                        else
                        {
                            // Refreshing prevpad here means the A press that started the game is
                            // not seen as a new press afterwards.
                            prevpad = GamePad.GetState(index);
                            isTitle = false;
                            score = 0;
                            // The bricks are rebuilt unless all 50 are still in place.
                            if (bricks.Count != 50)
                            {
                                bricks.Clear();
                                for (int c = 0; c < 10; c++)
                                {
                                    bricks.Add(new Bricks(texs[2], new Vector2(c * 25 + 75, 75), new Color(82, 86, 27)));
                                    bricks.Add(new Bricks(texs[2], new Vector2(c * 25 + 75, 87), new Color(114, 120, 37)));
                                    bricks.Add(new Bricks(texs[2], new Vector2(c * 25 + 75, 99), new Color(152, 160, 50)));
                                    bricks.Add(new Bricks(texs[2], new Vector2(c * 25 + 75, 111), new Color(188, 198, 72)));
                                    bricks.Add(new Bricks(texs[2], new Vector2(c * 25 + 75, 123), new Color(188, 198, 72)));
                                }
                            }
                            // A new ball restarts from the default position, moving straight down.
                            ball = new Ball(texs[1]);
                        }
                    }
                    else
                    {
                            Quit();
                    }
                }
            }
            // B quits from either title state.
            if ((pad.IsButtonDown(Buttons.B) && prevpad.IsButtonUp(Buttons.B)) || (key.IsKeyDown(Keys.B) && prevKey.IsKeyUp(Keys.B)))
            {
                Quit();
            }
            prevpad = pad;
            prevKey = key;
        }

        public void titleSnake()
        {
        }

        public void Collision()
        {
            if (ball.Rect.Intersects(paddle.Rect))
            {
                float randSpeed = ball.Velocity.X;
                // The horizontal speed is reset to 3 in the ball's current direction. The outer
                // quarters of the paddle then override it. For example, with the paddle at X 150
                // and width 40, a ball at X 150 has its centre at 155. That is left of 160, so its
                // speed becomes -4.
                if (ball.Velocity.X > 0)
                    randSpeed = 3;
                else
                    randSpeed = -3;
                if (ball.Rect.X + ball.Rect.Width/2 - (paddle.Rect.X + paddle.Rect.Width/4) < 0)
                    randSpeed = -4;
                else if (ball.Rect.X + ball.Rect.Width/2 - (paddle.Rect.X + paddle.Rect.Width*0.75) > 0)
                    randSpeed = 4;

                ball.Velocity = new Vector2(randSpeed, -ball.Velocity.Y);
                // Moving the ball one step right away helps it leave the paddle before the next
                // overlap test. This step can also trigger a wall bounce.
                ball.Update();
                soundBank.PlayCue("Bounce");
            }

            // These flags collect the hits for this frame, so each axis flips at most once even
            // when several bricks are hit.
            bool yes = false;
            bool no = false;
            for (int c = 0; c < bricks.Count; c++)
            {
                if (ball.Rect.Intersects(bricks[c].Rect) && (bricks[c].BallCollideTopBottom(ball.Rect) || bricks[c].BallCollideLeftRight(ball.Rect)))
                {
                    if (bricks[c].BallCollideTopBottom(ball.Rect))
                    {
                        yes = true;
                    }
                    if (bricks[c].BallCollideLeftRight(ball.Rect))
                    {
                        no = true;
                    }
                    // Stepping c back after RemoveAt keeps the element that slides into slot c
                    // from being skipped.
                    bricks.RemoveAt(c);
                    c--;
                    score += 5;
                }
            }
            if (no || yes)
                soundBank.PlayCue("Brick");
            if (no)
            {
                ball.Velocity = new Vector2(-ball.Velocity.X, ball.Velocity.Y);
            }
            if (yes)
            {
                ball.Velocity = new Vector2(ball.Velocity.X, -ball.Velocity.Y);
            }
        }

        public override int getNumber()
        {
            return highScore;
        }

        public override void Draw(SpriteBatch spriteBatch)
        {
            // The background is stretched over the full 400×400 area.
            Rectangle rect = new Rectangle(0, 0, 400, 400);
            base.Draw(spriteBatch);
            spriteBatch.Draw(texs[3], rect, Color.White);

            for (int c = 0; c < walls.Count; c++)
            {
                spriteBatch.Draw(texs[8], walls[c], Color.White);
            }

            for (int c = 0; c < bricks.Count; c++)
            {
                bricks[c].Draw(spriteBatch);
            }
            paddle.Draw(spriteBatch);
            ball.Draw(spriteBatch);
            if (isTitle)
            {
                spriteBatch.Draw(texs[5], new Rectangle(140, 150, texs[5].Width, texs[5].Height), Color.White);
                spriteBatch.Draw(texs[6], new Rectangle(140, 200, texs[6].Width, texs[6].Height), Color.White);
                spriteBatch.Draw(texs[7], new Rectangle(140, 250, texs[7].Width, texs[7].Height), Color.White);
                // texs[4] is read as a strip of 30×50 cells, and each digit picks the cell at x 30
                // × digit. For a score of 125, the cells come from x 30, 60 and 150 and are drawn
                // side by side, 30 pixels apart.
                for (int c = 0; c < highScore.ToString().Length; c++)
                    spriteBatch.Draw(texs[4], new Vector2(140+c*30, 280), new Rectangle(30 * int.Parse(highScore.ToString().Substring(c, 1)), 0, 30, 50), Color.White);
            }
            else
            {
                for (int c = 0; c < score.ToString().Length; c++)
                    spriteBatch.Draw(texs[4], new Vector2(50+c*30, 350), new Rectangle(30 * int.Parse(score.ToString().Substring(c, 1)), 0, 30, 50), Color.White);
            }

            if (superTitle)
            {
                spriteBatch.Draw(texs[texs.Length-1], new Vector2(0, 0), Color.White);
                // The counter advances per Draw call and wraps at 40. The prompt shows for the
                // first 30 of every 40 frames, which makes it blink.
                titleTimer++;
                if (titleTimer == 40)
                    titleTimer = 0;
                if (titleTimer < 30)
                    spriteBatch.Draw(texs[texs.Length-2], new Vector2(125, 317), Color.White);
            }
        }
    }
}
