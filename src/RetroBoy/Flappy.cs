/*
 * Runs a one-button game on a 400x400 playfield. A super title waits for Start or Enter, then a
 * title screen waits for A. During play each A press gives the bird an upward velocity, while the
 * pipe manager moves the pipes, keeps the score and reports a crash. Controller reads input and
 * flips the state flags, Update advances the ground, pipes and bird only during play, and Draw
 * renders from the same flags. When the bird falls below y 400 the round resets to the title with
 * a new bird and pipe manager, and the best score is kept.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Audio;

namespace Sample
{
    class Flappy : GameScreen
    {
        /// <summary>
        /// These hold the previous pad and keyboard states. A press counts only when the button is
        /// down now and was up in the stored state, so holding a button fires once.
        /// </summary>
        GamePadState prev;
        KeyboardState prevKey = Keyboard.GetState();

        FlappyBottom bottom;
        FlappyChar bird;
        PipeManager pipes;

        int highScore;

        bool title = true;
        /// <summary>
        /// Set when the pipe manager reports a crash. It stops input and ground scrolling, but the
        /// bird and pipes keep updating until the bird falls past y 400.
        /// </summary>
        bool die = false;

        int score = 0;

        int titleTimer = 0;

        SoundBank soundBank;

        public Flappy(Texture2D[] texs, PlayerIndex index, SpriteFont font, int highScore, SoundBank soundBank)
            : base(texs, index, font)
        {
            this.soundBank = soundBank;

            this.highScore = highScore;
            prev = GamePad.GetState(index);
            bottom = new FlappyBottom(texs[1]);
            bird = new FlappyChar(texs[0], new Vector2(50, 200), index);
            pipes = new PipeManager(texs[2]);
        }

        public override void Update()
        {
            if (!die)
                Controller();

            if (!title && !superTitle)
            {
                if (!die)
                    bottom.Update();

                pipes.Update(bird, soundBank);
                bird.Update(die);

                if (pipes.BirdDie)
                    die = true;

                score = pipes.Score;
            }

            // Resets once the bird drops below y 400. The score is not cleared here, so the last
            // round's score stays on screen and replaces the high score when larger.
            if (bird.Y > 400)
            {
                title = true;
                die = false;
                bird = new FlappyChar(texs[0], new Vector2(50, 200), playerIndex);
                pipes = new PipeManager(texs[2]);

                if (score > highScore)
                    highScore = score;
            }
        }

        /// <summary>
        /// Pausing is allowed only during play, not on either title screen.
        /// </summary>
        public override bool CanPause()
        {
            return !superTitle && !title;
        }

        public void Controller()
        {
            GamePadState pad = GamePad.GetState(playerIndex);
            KeyboardState key = Keyboard.GetState();

            if (superTitle)
            {
                if ((pad.IsButtonDown(Buttons.Start) && prev.IsButtonUp(Buttons.Start)) ||
                    (key.IsKeyDown(Keys.Enter) && prevKey.IsKeyUp(Keys.Enter)))
                {
                    superTitle = false;
                    soundBank.PlayCue("Start");
                }    
            }
            else
            {
                if ((pad.IsButtonDown(Buttons.A) && prev.IsButtonUp(Buttons.A)) ||
                    (key.IsKeyDown(Keys.A) && prevKey.IsKeyUp(Keys.A)))
                {
                    // The first A press from the title starts the round and gives the first lift
                    // without the jump sound. Later presses play the Jump cue.
                    if (title)
                    {
                        title = false;
                        bird.Velocity = new Vector2(0, -bird.NUM);
                    }
                    else
                    {
                        bird.Velocity = new Vector2(0, -bird.NUM);
                        soundBank.PlayCue("Jump");
                    }
                }

                if ((pad.IsButtonDown(Buttons.B) && prev.IsButtonUp(Buttons.B)) || 
                    (key.IsKeyDown(Keys.B) && prevKey.IsKeyUp(Keys.B)))
                {
                    if (title || superTitle)
                    {
                        Quit();
                    }
                }
            }

            prev = pad;
            prevKey = key;
        }

        /// <summary>
        /// Hands the high score back to the caller, which supplied the starting value to the
        /// constructor.
        /// </summary>
        public override int getNumber()
        {
            return highScore;
        }

        public override void Draw(SpriteBatch sb)
        {
            sb.Draw(texs[3], new Rectangle(0, 0, 400, 400), Color.White);

            pipes.Draw(sb);
            bottom.Draw(sb);
            bird.Draw(sb);

            // Draws each decimal digit from a strip of 30x50 cells in texs[4]. For a score of 42,
            // the cells at x 120 and 60 are drawn at screen x 185 and 215.
            for (int c = 0; c < score.ToString().Length; c++)
                sb.Draw(texs[4], new Vector2(185 + (c * 30), 50), new Rectangle(30 * (int.Parse(score.ToString().Substring(c, 1))), 0, 30, 50), Color.White);

            if (title)
            {
                sb.Draw(texs[5], new Rectangle(140, 150, texs[5].Width, texs[5].Height), Color.White);
                sb.Draw(texs[6], new Rectangle(140, 200, texs[6].Width, texs[6].Height), Color.White);
                sb.Draw(texs[7], new Rectangle(140, 250, texs[7].Width, texs[7].Height), Color.White);

                for (int c = 0; c < highScore.ToString().Length; c++)
                    sb.Draw(texs[4], new Vector2(140 + (c * 30), 280), new Rectangle(30 * (int.Parse(highScore.ToString().Substring(c, 1))), 0, 30, 50), Color.White);
            }
            if (superTitle)
            {
                sb.Draw(texs[texs.Length - 1], new Vector2(0, 0), Color.White);
                titleTimer++;

                // titleTimer advances once per draw and wraps at 40, so the prompt shows for 30 of
                // every 40 draws and appears to blink.
                if (titleTimer == 40)
                    titleTimer = 0;
                if (titleTimer < 30)
                    sb.Draw(texs[texs.Length - 2], new Vector2(125, 248), Color.White);
            }
        }
    }
}
