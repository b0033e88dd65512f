/*
 * Shows the title screen and waits for any of four pads to press Start. Open fades the screen in
 * from black. Update ignores input until that fade ends, then polls the pads and flashes the
 * prompt. Once Start is pressed, a black overlay fades in, and Close reports true when it is done.
 * GetIndex then names the pad that pressed Start.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace ZombiePixels4
{
    class MainMenu
    {
        Texture2D[] texs;
        SoundBank soundbank;
        bool close = false;
        int flashTimer = 0;
        /// <summary>
        /// Grows from 5 by 10 per Update after Start, so Close turns true after 26 more updates.
        /// </summary>
        int transOut = 0;
        int transIn = 0;
        /// <summary>
        /// Keeps its enum default, PlayerIndex.One, until a pad presses Start, and Reset does not
        /// clear it.
        /// </summary>
        PlayerIndex index;
        public MainMenu(Texture2D[] texs, SoundBank soundbank)
        {
            this.texs = texs;
            this.soundbank = soundbank;
        }

        public PlayerIndex GetIndex()
        {
            return index;
        }

        public bool Close()
        {
            return (close && transOut > 260);
        }

        public void Update()
        {
            if (transIn > 0)
            {
                // 255 falls to 5 after 25 updates. The 26th update would give -5, so it is clamped
                // to 0.
                transIn -= 10;
                if (transIn < 0) transIn = 0;
            }
            else if (!close)
            {
                UpdateControls();

                flashTimer++;
                // The timer runs from 0 to 27, and Draw shows the prompt while it is under 22, so
                // the prompt is visible for 22 of every 28 updates.
                if (flashTimer > 27) flashTimer = 0;
            }
            else
            {
                transOut += 10;
            }
        }

        public void UpdateControls()
        {
            GamePadState[] gpsArray = new GamePadState[4];
            gpsArray[0] = GamePad.GetState(PlayerIndex.One);
            gpsArray[1] = GamePad.GetState(PlayerIndex.Two);
            gpsArray[2] = GamePad.GetState(PlayerIndex.Three);
            gpsArray[3] = GamePad.GetState(PlayerIndex.Four);

            for (int i = 0; i < gpsArray.Length; i++)
            {
                // Pads are checked in order and the loop returns at the first match, so if several
                // pads press Start together, the lowest index wins.
                if (gpsArray[i].IsButtonDown(Buttons.Start))
                {
                    close = true;
                    // 28 is above the draw limit of 22, and the timer stops advancing once close
                    // is set, so the prompt stays hidden during the fade-out.
                    flashTimer = 28;
                    transOut = 5;
                    soundbank.PlayCue("Continue");

                    if (i == 0) index = PlayerIndex.One;
                    else if (i == 1) index = PlayerIndex.Two;
                    else if (i == 2) index = PlayerIndex.Three;
                    else if (i == 3) index = PlayerIndex.Four;
                    return;
                }
            }
            
        }

        public void Open()
        {
            transIn = 255;
        }

        public void Reset()
        {
            close = false;
            flashTimer = 0;
            transOut = 0;
            transIn = 0;
        }

        public void Draw(SpriteBatch sb)
        {
            sb.Draw(texs[1], new Rectangle(0, 0, 800, 480), Color.White);
            if (flashTimer < 22) sb.Draw(texs[2], new Rectangle(317, 285, 170, 27), Color.White);
            // Both black overlays are drawn last so they cover the background and the prompt.
            sb.Draw(texs[0], new Rectangle(0, 0, 800, 480), new Color(0, 0, 0, transOut));
            sb.Draw(texs[0], new Rectangle(0, 0, 800, 480), new Color(0, 0, 0, transIn));
        }
    }
}
