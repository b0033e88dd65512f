/*
 * Drives a title and game-select screen: a title graphic, an icon panel and a second sprite that
 * slide in and out, plus a picker over six slots in three columns and two rows. Open and Close
 * start animations that Update steps a fixed distance per call, and input is read only when
 * neither runs. A confirmed pick sets a flag that Selected hands out once, starts closing and
 * fades the music. In trial mode only slots 0 and 1 can be picked.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace Sample
{
    class SelectScreen
    {
        /// <summary>
        /// The panel starts at X 760 and moves in steps of 8, so 0 and -752 are hit exactly and the
        /// != tests in Update stop there.
        /// </summary>
        Vector2 position = new Vector2(760, 0);

        private bool isClosing = false;
        private bool isOpening = false;
        bool selected = false;

        int gameNum = 0;

        Texture2D tex;
        Texture2D trialTex;

        Texture2D retroBoyTex;
        Vector2 retroPos;

        MenuIcons icons;

        PlayerIndex index = PlayerIndex.One;
        GamePadState prevPad = GamePad.GetState(PlayerIndex.One);
        KeyboardState prevKey = Keyboard.GetState();

        Texture2D titleTex;
        Vector2 titlePos = new Vector2(229, 42);
        /// <summary>
        /// While true, the blinking prompt is drawn and the first opening slides the panel in from
        /// the right.
        /// </summary>
        bool title = true;

        Texture2D pressTex;
        int timer = 0;

        Texture2D errorTex;
        bool error = false;

        SoundBank soundBank;

        bool fade = false;
        int fadeNum = 0;

        public SelectScreen(Texture2D tex, Texture2D retroBoyTex, Texture2D iconTex1, Texture2D iconTex2, Texture2D titleTex, Texture2D pressTex, Texture2D trialTex, Texture2D errorTex, SoundBank soundBank)
        {
            this.tex = tex;
            this.retroBoyTex = retroBoyTex;
            this.titleTex = titleTex;
            this.pressTex = pressTex;
            this.trialTex = trialTex;
            this.errorTex = errorTex;

            this.soundBank = soundBank;

            retroPos = new Vector2(53, 508);

            icons = new MenuIcons(iconTex1, iconTex2);
        }

        public void SetIndex(PlayerIndex index)
        {
            this.index = index;
        }

        public void Close()
        {
            isClosing = true;
        }

        public void Open()
        {
            isOpening = true;
        }

        public bool isBusy()
        {
            return isOpening || isClosing;
        }

        public void Update()
        {
            if (fade)
                Fade();

            // Opening does one stage per call: slide the title left by 10 until fully past the
            // left edge, then on the first opening only slide the panel from 760 to 0, then lower
            // the second sprite by 10 back to Y 508, then slide the panel right from where Close
            // left it back to 0.
            if (isOpening)
            {
                if (titlePos.X > -titleTex.Width)
                {
                    titlePos.X -= 10;
                }
                else if (title && position.X != 0)
                {
                    position.X -= 8;

                    if (position.X == 0)
                        title = false;
                }
                else if (retroPos.Y != 508)
                {
                    retroPos.Y += 10;
                }
                else if (position.X != 0)
                {
                    position.X += 8;
                }
                else
                    isOpening = false;
            }
            else if (isClosing)
            {
                // Closing slides the panel to -752 (94 steps from 0), then raises the second
                // sprite from 508 to -72 (58 steps of 10); the next Open undoes both.
                if (position.X != -752)
                {
                    position.X -= 8;
                }
                else if (retroPos.Y != -72)
                {
                    retroPos.Y -= 10;
                }
                else
                    isClosing = false;
            }
            else
                Control();
        }

        /// <summary>
        /// Returns the pick flag and clears it, so a caller sees each pick once.
        /// </summary>
        public bool Selected()
        {
            bool temp = selected;

            selected = false;

            return temp;
        }

        public int GameNum()
        {
            return gameNum;
        }

        public void Control()
        {
            GamePadState pad = GamePad.GetState(index);
            KeyboardState key = Keyboard.GetState();

            bool AA, AB, AKey;
            bool Aup, Adown, Aright, Aleft;

            // Each flag is true only on the call a button or key goes down, so holding it never
            // repeats; stick, D-pad and arrow key each count as the same move.
            AA = pad.IsButtonDown(Buttons.A) && prevPad.IsButtonUp(Buttons.A);
            AB = pad.IsButtonDown(Buttons.B) && prevPad.IsButtonUp(Buttons.B);
            AKey = key.IsKeyDown(Keys.A) && prevKey.IsKeyUp(Keys.A);

            Aup = pad.IsButtonDown(Buttons.LeftThumbstickUp) && prevPad.IsButtonUp(Buttons.LeftThumbstickUp) || pad.IsButtonDown(Buttons.DPadUp) && prevPad.IsButtonUp(Buttons.DPadUp) || key.IsKeyDown(Keys.Up) && prevKey.IsKeyUp(Keys.Up);
            Adown = pad.IsButtonDown(Buttons.LeftThumbstickDown) && prevPad.IsButtonUp(Buttons.LeftThumbstickDown) || pad.IsButtonDown(Buttons.DPadDown) && prevPad.IsButtonUp(Buttons.DPadDown) || key.IsKeyDown(Keys.Down) && prevKey.IsKeyUp(Keys.Down);
            Aright = pad.IsButtonDown(Buttons.LeftThumbstickRight) && prevPad.IsButtonUp(Buttons.LeftThumbstickRight) || pad.IsButtonDown(Buttons.DPadRight) && prevPad.IsButtonUp(Buttons.DPadRight) || key.IsKeyDown(Keys.Right) && prevKey.IsKeyUp(Keys.Right);
            Aleft = pad.IsButtonDown(Buttons.LeftThumbstickLeft) && prevPad.IsButtonUp(Buttons.LeftThumbstickLeft) || pad.IsButtonDown(Buttons.DPadLeft) && prevPad.IsButtonUp(Buttons.DPadLeft) || key.IsKeyDown(Keys.Left) && prevKey.IsKeyUp(Keys.Left);

            int temp = gameNum;

            // While the error panel shows, all other input is ignored until A, B or the A key is
            // pressed.
            if (error)
            {
                if (AA || AB || AKey)
                {
                    error = false;
                }
            }
            else
            {
                if (AA || AKey)
                {
                    // Trial mode allows only slots 0 and 1; a higher slot raises the error panel
                    // with the Error cue instead of picking.
                    if (Guide.IsTrialMode)
                    {
                        if (gameNum < 2)
                        {
                            selected = true;

                            Close();

                            fade = true;

                            // Calling Fade here gives the pick call its first volume step, because
                            // the check at the top of Update already ran with fade still false.
                            Fade();

                            soundBank.PlayCue("Select");
                        }
                        else
                        {
                            error = true;

                            soundBank.PlayCue("Error");
                        }
                    }
                    else
                    {
                        selected = true;

                        Close();

                        fade = true;

                        Fade();

                        soundBank.PlayCue("Select");
                    }
                }
                else if (Aup)
                {
                    // Moves stay on the grid: from 4, up gives 1 and down does nothing; right
                    // stops at 2 and 5, left at 0 and 3, and the Move cue plays only when the slot
                    // changes.
                    if (gameNum > 2)
                    {
                        gameNum -= 3;

                        soundBank.PlayCue("Move");
                    }
                }
                else if (Adown)
                {
                    if (gameNum < 3)
                    {
                        gameNum += 3;

                        soundBank.PlayCue("Move");
                    }
                }
                else if (Aright)
                {
                    if (gameNum != 2  && gameNum != 5)
                    {
                        gameNum++;

                        soundBank.PlayCue("Move");
                    }
                }
                else if (Aleft)
                {
                    if (gameNum != 0 && gameNum != 3)
                    {
                        gameNum--;

                        soundBank.PlayCue("Move");
                    }
                }

                if (temp != gameNum)
                    icons.SetIconNum(gameNum);
            }

            prevPad = pad;
            prevKey = key;
        }

        /// <summary>
        /// Each call lowers the music volume by 0.005; on the thirtieth call, a drop of 0.15 in
        /// all, playback stops, the counter clears and the volume is set back to 0.15.
        /// </summary>
        public void Fade()
        {
            MediaPlayer.Volume -= 0.005f;

            fadeNum++;

            if (fadeNum >= 30)
            {
                fadeNum = 0;

                MediaPlayer.Stop();

                fade = false;

                MediaPlayer.Volume = 0.15f;
            }
        }

        public void Draw(SpriteBatch sb)
        {
            if (Guide.IsTrialMode)
                sb.Draw(trialTex, position, Color.White);
            else
                sb.Draw(tex, position, Color.White);

            // Icons are drawn only while the panel sits exactly at the origin, not during its
            // slides.
            if (position == new Vector2(0, 0))
                icons.Draw(sb);

            sb.Draw(retroBoyTex, retroPos, Color.White);

            sb.Draw(titleTex, titlePos, Color.White);

            // The prompt blinks on a 36-call cycle: timer values 1 to 24 draw it, 25 to 36 do not,
            // and 36 wraps to 0.
            if (title && !isBusy())
            {
                timer++;

                if (timer < 25)
                    sb.Draw(pressTex, new Vector2(400 - pressTex.Width / 2, 377), Color.White);

                if (timer > 35)
                    timer = 0;
            }

            if (error)
            {
                sb.Draw(errorTex, new Vector2(400 - errorTex.Width / 2, 240 - errorTex.Height / 2), Color.White);
            }
        }
    }
}
