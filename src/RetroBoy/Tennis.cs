/*
 * Runs a paddle-and-ball match on a 400x400 field, with a player paddle on the left, a computer
 * paddle on the right, and tile walls at top and bottom. On the title screens Update hands input
 * to Controllers. In play it moves both paddles and the ball, resolves paddle hits in Collision,
 * and scores when the ball leaves either side. The first side to 5 points returns to the title,
 * and leaving the title with A zeroes both scores. Draw layers the field, walls, ball, paddles,
 * scores and any title art.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Audio;
using System.Collections.Generic;

namespace Sample
{
    class Tennis : GameScreen
    {
        /// <summary>
        /// prevpad holds the last frame's pad state for detecting new presses. Update and
        /// Controllers both store it, while prevKey changes only in Controllers.
        /// </summary>
        GamePadState prevpad = GamePad.GetState(0);
        KeyboardState prevKey = Keyboard.GetState();

        Ball ball;
        Paddle paddle;
        Paddle AIpaddle;
        List<Rectangle> walls = new List<Rectangle>();

        SoundBank soundBank;
        bool isTitle = true;

        int titleTimer = 0;
        
        int playerScore = 0;
        int enemyScore = 0;

        public Tennis(Texture2D[] texs, PlayerIndex index, SpriteFont font, int highScore, SoundBank soundBank)
            : base(texs, index, font)
        {
            this.soundBank = soundBank;

            // 26 columns of 16-pixel tiles span 416 pixels. The rows at y 0 and 16 form the top
            // wall, and the rows at y 368 and 384 form the bottom, 104 rectangles in all.
            for (int c = 0; c < 26; c++)
            {
                walls.Add(new Rectangle(c * 16, 0, 16, 16));
                walls.Add(new Rectangle(c * 16, 16, 16, 16));
                walls.Add(new Rectangle(c * 16, 368, 16, 16));
                walls.Add(new Rectangle(c * 16, 384, 16, 16));
            }

            paddle = new Paddle(texs[0], index, new Vector2(25, 175));
            // Both paddles get the same texture and player index. The right paddle is steered by
            // TennisAIControls against the ball's rectangle instead of by player input.
            AIpaddle = new Paddle(texs[0], index, new Vector2(357, 175));
            ball = new Ball(texs[1], new Vector2(195, 195));

            prevpad = GamePad.GetState(index);
        }

        public override bool CanPause()
        {
            return !superTitle && !isTitle;
        }

        public override void Update()
        {
            GamePadState pad = GamePad.GetState(playerIndex);

            if (isTitle || superTitle)
            {
                Controllers();
            }
            else
            {
                //control paddles
                paddle.TennisControls();
                AIpaddle.TennisAIControls(ball.Rect);

                //update ball
                ball.UpdateTennis();

                //collision
                Collision();

                // Past x 425 the ball has left the right side, which is a point for the player.
                // The ball returns to the center and keeps its velocity.
                if (ball.Rect.X > 425)
                {
                    playerScore++;
                    ball.Rect = new Rectangle(195, 195, ball.Rect.Width, ball.Rect.Height);

                    // Reaching exactly 5 ends the match. The scores stay on screen until A is
                    // pressed on the title.
                    if (playerScore == 5)
                    {
                        isTitle = true;
                    }
                }
                else if (ball.Rect.X < -ball.Rect.Width)
                {
                    // A ball fully past the left edge scores for the computer. It restarts from
                    // the center at speed 3 moving straight right, toward the computer paddle.
                    enemyScore++;
                    ball.Rect = new Rectangle(195, 195, ball.Rect.Width, ball.Rect.Height);
                    ball.Velocity = new Vector2(3, 0);

                    if (enemyScore == 5)
                    {
                        isTitle = true;
                    }
                }
            }

            prevpad = pad;
        }

        public void Controllers()
        {
            GamePadState pad = GamePad.GetState(playerIndex);
            KeyboardState key = Keyboard.GetState();

            // On the super title only Start or Enter is read. Either one drops to the title screen
            // and plays the Start cue.
            if (superTitle)
            {
                if ((pad.IsButtonDown(Buttons.Start) && prevpad.IsButtonUp(Buttons.Start)) || 
                    (key.IsKeyDown(Keys.Enter) && prevKey.IsKeyUp(Keys.Enter)))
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

                if ((pad.IsButtonDown(Buttons.A) && prevpad.IsButtonUp(Buttons.A)) ||
                    (key.IsKeyDown(Keys.A) && prevKey.IsKeyUp(Keys.A)))
                {
                    if (superTitle)
                    {
                        superTitle = false;
                        soundBank.PlayCue("Start");
                    }
                    else if (isTitle)
                    {
                        // Leaving the title refreshes the pad state and zeroes both scores for a
                        // new match.
                        prevpad = GamePad.GetState(playerIndex);
                        isTitle = false;

                        playerScore = 0;
                        enemyScore = 0;
                    }
                    else
                    {
                        Quit();
                    }
                }

                // B quits from either title screen, since Controllers runs only there.
                if ((pad.IsButtonDown(Buttons.B) && prevpad.IsButtonUp(Buttons.B)) ||
                    (key.IsKeyDown(Keys.B) && prevKey.IsKeyUp(Keys.B)))
                {
                    Quit();
                }
            }

            prevpad = pad;
            prevKey = key;
        }

        /// <summary>
        /// Each paddle hit reverses the horizontal velocity, grows its size by 0.1, sets a new
        /// vertical velocity from where the ball center meets the paddle, and plays the Bounce cue.
        /// </summary>
        public void Collision()
        {
            float yAxis;
            if (ball.Rect.Intersects(paddle.Rect))
            {
                yAxis = ball.Velocity.Y;

                // The incoming vertical speed is discarded. The default is 2 downward if the ball
                // was moving right, otherwise 2 upward.
                if (ball.Velocity.X > 0)
                    yAxis = 2;
                else
                    yAxis = -2;

                // For a player paddle at Y 100 with height 60, the reference points are 110 and
                // 130. A ball center of 105 gives -4, 112 gives -3, and 120 keeps the default. Any
                // center below 130 ends at 4, because the second test replaces the 3.
                if (ball.Rect.Y + ball.Rect.Height / 2 - (paddle.Rect.Y + paddle.Rect.Height / 6) < 5)
                    yAxis = -3;
                else if (ball.Rect.Y + ball.Rect.Height / 2 - (paddle.Rect.Y + paddle.Rect.Height * 0.5) > 5)
                    yAxis = 3;

                if (ball.Rect.Y + ball.Rect.Height / 2 - (paddle.Rect.Y + paddle.Rect.Height / 6) < 0)
                    yAxis = -4;
                else if (ball.Rect.Y + ball.Rect.Height / 2 - (paddle.Rect.Y + paddle.Rect.Height * 0.5) > 0)
                    yAxis = 4;

                // A ball arriving at X -3 leaves at 3.1, so each return is 0.1 faster.
                ball.Velocity = new Vector2(-(ball.Velocity.X - 0.1f), yAxis);
                ball.Update();
                soundBank.PlayCue("Bounce");
            }
            if (ball.Rect.Intersects(AIpaddle.Rect))
            {
                yAxis = ball.Velocity.Y;

                if (ball.Velocity.X > 0)
                    yAxis = 2;
                else
                    yAxis = -2;

                // The computer paddle measures from its quarter and three-quarter points instead
                // of a sixth and the middle, which splits its bounce angles differently.
                if (ball.Rect.Y + ball.Rect.Height / 2 - (AIpaddle.Rect.Y + AIpaddle.Rect.Height / 4) < 5)
                    yAxis = -3;
                else if (ball.Rect.Y + ball.Rect.Height / 2 - (AIpaddle.Rect.Y + AIpaddle.Rect.Height * 0.75) > 5)
                    yAxis = 3;

                if (ball.Rect.Y + ball.Rect.Height / 2 - (AIpaddle.Rect.Y + AIpaddle.Rect.Height / 4) < 0)
                    yAxis = -4;
                else if (ball.Rect.Y + ball.Rect.Height / 2 - (AIpaddle.Rect.Y + AIpaddle.Rect.Height * 0.75) > 0)
                    yAxis = 4;

                // -(3 + 0.1) sends a ball arriving at 3 back at -3.1.
                ball.Velocity = new Vector2(-(ball.Velocity.X + 0.1f), yAxis);
                ball.Update();
                soundBank.PlayCue("Bounce");
            }
        }

        public override void Draw(SpriteBatch spriteBatch)
        {
            Rectangle back = new Rectangle(0, 0, 400, 400);
            base.Draw(spriteBatch);

            spriteBatch.Draw(texs[3], back, Color.White);

            for (int c = 0; c < walls.Count; c++)
            {
                spriteBatch.Draw(texs[8], walls[c], Color.White);
            }

            ball.Draw(spriteBatch);
            paddle.Draw(spriteBatch);
            AIpaddle.Draw(spriteBatch);

            // The counter at x 300 shows the computer's score and the one at x 50 shows the
            // player's. Scores end at 5, so each loop draws a single 30x50 digit cell from
            // texs[4].
            for (int c = 0; c < playerScore.ToString().Length; c++)
                spriteBatch.Draw(texs[4], new Vector2(300 + (c * 30), 350), new Rectangle(30 * (int.Parse(enemyScore.ToString().Substring(c, 1))), 0, 30, 50), Color.White);
            for (int c = 0; c < enemyScore.ToString().Length; c++)
                spriteBatch.Draw(texs[4], new Vector2(50 + (c * 30), 350), new Rectangle(30 * (int.Parse(playerScore.ToString().Substring(c, 1))), 0, 30, 50), Color.White);

            if (isTitle)
            {
                spriteBatch.Draw(texs[5], new Rectangle(140, 150, texs[5].Width, texs[5].Height), Color.White);
                spriteBatch.Draw(texs[6], new Rectangle(140, 200, texs[6].Width, texs[6].Height), Color.White);
            }
            if (superTitle)
            {
                spriteBatch.Draw(texs[texs.Length - 1], new Vector2(0, 0), Color.White);
                // The blink timer steps once per draw and wraps at 40, so the prompt at y 317
                // shows for 30 of every 40 draws.
                titleTimer++;

                if (titleTimer == 40)
                    titleTimer = 0;
                if (titleTimer < 30)
                    spriteBatch.Draw(texs[texs.Length - 2], new Vector2(125, 317), Color.White);
            }
        }
    }
}
