/*
 * Runs a two-option level picker: after a fade from black it reads one gamepad to move a highlight
 * between two tiles, confirm a choice or back out, then fades to black and reports the result.
 * Update drives the state and calls Controls only once the fade-in has finished. Draw renders the
 * screen and also advances the confirmation flash, which Update waits on before it starts the
 * fade-out. The caller sets the pad with Open, polls LevelSelectedDone or Exit each frame, reads
 * LevelNum, and calls Reset before showing the screen again.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Input;
namespace ZombiePixels4
{
    class LevelSelect
    {
        /// <summary>
        /// Draw reads indices 0 to 5: 0 is stretched over the 800x480 screen for both fades, 3 and
        /// 4 are sheets cut into one half per level, and 5 is shown while error is set.
        /// </summary>
        Texture2D[] texs;
        PlayerIndex index;
        GamePadState prevPad;
        SoundBank soundbank;
        /// <summary>
        /// Alphas of the black overlays. transitionNum falls from 290 by 10 per Update (29 updates)
        /// to fade in, and transOut rises from 0 to 290 to fade out. The done checks compare with
        /// ==, so any new start value or step must still land exactly on 0 and 290.
        /// </summary>
        int transitionNum = 290, transOut = 0;
        int numSelected = 0;
        bool LevelSelected = false, exit = false;
        float offset = 0;
        bool offsetUp = false;
        /// <summary>
        /// Grey level of each tile, where 255 is idle. Confirming sets the chosen tile to 135 and
        /// each Draw adds 10, so it is back at exactly 255 after 12 draws (135 + 120); until then
        /// Update does nothing.
        /// </summary>
        int colorNum1 = 255, colorNum2 = 255;
        bool error = false;
        public LevelSelect(Texture2D[] texs, SoundBank soundbank)
        {
            this.texs = texs;
            this.soundbank = soundbank;
        }
        public int LevelNum()
        {
            return numSelected;
        }
        public bool LevelSelectedDone()
        {
            if (LevelSelected && transOut == 290)
                return true;
            return false;
        }
        public bool Exit()
        {
            if (exit && transOut == 290)
                return true;
            return false;
        }
        public void Reset()
        {
            transitionNum = 290;
            colorNum1 = 255;
            colorNum2 = 255;
            transOut = 0;
            numSelected = 0;
            LevelSelected = false;
            exit = false;
        }
        public void Open(PlayerIndex index)
        {
            this.index = index;
        }
        public void Update()
        {
            if (colorNum1 != 255 || colorNum2 != 255) { }
            else if (transOut != 290 && (exit || LevelSelected))
            {
                transOut += 10;
            }
            else
            {
                // Input waits for the fade-in to reach 0. Once a choice or exit is made the
                // branches above take over, so Controls is no longer called.
                if (transitionNum != 0)
                    transitionNum -= 10;
                else
                    Controls();
                // Starting at 0 and moving down, the value swings between about -1.3 and 14.3 in
                // steps of 1.3, turning after it passes either bound.
                if (offsetUp)
                    offset += 1.3f;
                else
                    offset -= 1.3f;
                if (offset > 14)
                    offsetUp = false;
                if (offset < 0)
                    offsetUp = true;
            }
        }
        public void Controls()
        {
            // Each branch reacts only to a press edge against prevPad, which is stored at the end,
            // so a held button fires once.
            GamePadState pad = GamePad.GetState(index);
            if (!error)
            {
                // The stick counts only on the update it enters the right sector (direction 0), so
                // holding it moves one step; the selection stops at 1.
                if ((pad.IsButtonDown(Buttons.DPadRight) && prevPad.IsButtonUp(Buttons.DPadRight)) || ((GetDirection(pad) == 0) && (GetDirection(prevPad) != 0)))
                {
                    if (numSelected != 1)
                    {
                        numSelected++;
                        soundbank.PlayCue("Move");
                    }
                }
                else if ((pad.IsButtonDown(Buttons.DPadLeft) && prevPad.IsButtonUp(Buttons.DPadLeft)) || ((GetDirection(pad) == 3) && (GetDirection(prevPad) != 3)))
                {
                    if (numSelected != 0)
                    {
                        numSelected--;
                        soundbank.PlayCue("Move");
                    }
                }
                else if (pad.IsButtonDown(Buttons.A) && prevPad.IsButtonUp(Buttons.A))
                {
                    // In trial mode the second level is refused, and the error panel then blocks
                    // all input until A or B closes it.
                    if (Guide.IsTrialMode && numSelected == 1)
                    {
                        error = true;
                        soundbank.PlayCue("Error");
                    }
                    else
                    {
                        soundbank.PlayCue("SelectChar");
                        LevelSelected = true;
                        // Starting the flash also makes Update wait until it ends, and only then
                        // does the fade-out begin.
                        if (numSelected == 0)
                            colorNum1 = 135;
                        else
                            colorNum2 = 135;
                    }
                }
                else if (pad.IsButtonDown(Buttons.B) && prevPad.IsButtonUp(Buttons.B))
                {
                    exit = true;
                    soundbank.PlayCue("Back");
                }
            }
            else
            {
                if ((pad.IsButtonDown(Buttons.A) && prevPad.IsButtonUp(Buttons.A)) || (pad.IsButtonDown(Buttons.B) && prevPad.IsButtonUp(Buttons.B)))
                {
                    error = false;
                }
            }
            prevPad = pad;
        }
        public float ToDegrees(float radians)
        {
            return 57.29577951f * radians;
        }
        public int GetDirection(GamePadState pad)
        {
            float x = pad.ThumbSticks.Left.X,
                y = pad.ThumbSticks.Left.Y;

            float direction = (float)Math.Atan2(y, x);

            // Inside the 0.2 dead zone on both axes the angle becomes 361. EvaluateDirection
            // treats it as radians, so after conversion it falls in no band and the result is -1.
            if (x < .2f && y < .2f && x > -.2f && y > -.2f)
            {
                direction = 361;
            }
            return EvaluateDirection(direction);
        }
        public int EvaluateDirection(float direction)
        {
            float degrees = ToDegrees(direction);
            if (degrees < 0)
            {
                degrees += 360;
            }

            // Bands: 0 right, 1 up, 2 down, 3 left, with stick Y growing upward. Angles of exactly
            // 45, 135, 225 or 315 fall between bands and give -1.
            if (degrees < 45 || (degrees > 315 && degrees <= 360))
            {
                return 0;
            }
            else if (degrees > 45 && degrees < 135)
            {
                return 1;
            }
            else if (degrees > 225 && degrees < 315)
            {
                return 2;
            }
            else if (degrees > 135 && degrees < 225)
            {
                return 3;
            }
            return -1;
        }
        public void Draw(SpriteBatch sb)
        {
            sb.Draw(texs[1], new Vector2(0, 0), Color.White);
            sb.Draw(texs[2], new Vector2(312, 36), Color.White);
            if (numSelected == 0)
                sb.Draw(texs[4], new Vector2(132 - offset, 122 - offset), new Rectangle(0, 0, 228, 276), Color.White);
            else
                sb.Draw(texs[4], new Vector2(442 + offset, 122 - offset), new Rectangle(228, 0, 228, 276), Color.White);
            // The flash is advanced in Draw, not Update, so its speed follows the draw rate; only
            // one tile flashes at a time.
            if (colorNum1 != 255)
                colorNum1 += 10;
            else if (colorNum2 != 255)
                colorNum2 += 10;
            sb.Draw(texs[3], new Vector2(140, 130), new Rectangle(0, 0, 220, 271), new Color(colorNum1, colorNum1, colorNum1, 255));
            sb.Draw(texs[3], new Vector2(440, 130), new Rectangle(220, 0, 220, 271), new Color(colorNum2, colorNum2, colorNum2, 255));
            if (error)
                sb.Draw(texs[5], new Rectangle(300, 180, 201, 120), Color.White);
            // Both overlays are drawn last so they cover everything. Alphas above 255 are clamped,
            // so the first fade-in steps stay fully black.
            sb.Draw(texs[0], new Rectangle(0, 0, 800, 480), new Color(0, 0, 0, transitionNum));
            sb.Draw(texs[0], new Rectangle(0, 0, 800, 480), new Color(0, 0, 0, transOut));
        }
    }
}
