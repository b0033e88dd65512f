/*
 * Plays an intro animation: nine images drop in one after another, squash as they land, and then
 * the whole scene fades out. Letter handles one image's fall and bounce. VelvaniaVGLogo waits a
 * short delay, releases the letters on a timer with sound cues, resumes the media player, fades
 * everything, and sets IntroOver when the fade reaches zero. Update and Draw are meant to be
 * called every frame.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Media;

namespace Sample
{
    class Letter
    {

        Texture2D tex;
        Vector2 position;
        Rectangle rect;
        int futureY;
        bool drop = false;
        float fallingSpeed = 4;
        int down = 0;
        bool up = false;


        public Letter(Texture2D tex, Rectangle rect, Vector2 position, int futureY)
        {
            this.tex = tex;
            this.rect = rect;
            this.position = position;
            this.futureY = futureY;

        }

        /// <summary>
        /// The fall speeds up by 0.2 per update from 4 and is clamped to futureY on landing. In
        /// that same update, down goes from -2 to -4, then keeps dropping by 2 until -14. After
        /// that, up brings it back up by 2 until it is 0, giving 12 updates of squash in all.
        /// </summary>
        public void Update()
        {
            if (drop)
            {
                fallingSpeed += .2f;
                position.Y += fallingSpeed;
                if (position.Y >= futureY)
                {
                    drop = false;
                    position.Y = futureY;
                    down -= 2;
                }
            }
            if (up)
            {
                if (down != 0)
                {
                    down += 2;
                    if (down == 0)
                        up = false;
                }
            }
            if (down < 0 && !up)
            {
                down -= 2;
                if (down == -14)
                    up = true;
            }
        }

        public void Fall()
        {
            drop = true;
        }

        /// <summary>
        /// rect only supplies the width and height, and the whole texture is stretched into them.
        /// At down = -14, the image is drawn 14 pixels shorter with its top 7 pixels higher.
        /// </summary>
        public void Draw(SpriteBatch sb, Color color)
        {
            sb.Draw(tex, new Rectangle((int)position.X, (int)position.Y + down / 2, rect.Width, rect.Height + down), color);
        }

    }

    class VelvaniaVGLogo
    {
        Texture2D backgroundTex;
        Letter[] letters = new Letter[9];
        bool introOver = false;
        int timer = 0;
        int timerMax = 25;
        int count = 0;
        int fade = 255;
        int preTimer = 0;
        SoundBank sb;


        /// <summary>
        /// Each image starts one pixel above its own height off the top of the screen and lands at
        /// its listed y minus 50. texs must hold at least 10 textures, with index 9 used as the
        /// background.
        /// </summary>
        public VelvaniaVGLogo(Texture2D[] texs, SoundBank sb)
        {
            int add = 50;
            letters[0] = new Letter(texs[0], new Rectangle(0, 0, 26, 40), new Vector2(321, -41), 348 - add);
            letters[1] = new Letter(texs[1], new Rectangle(0, 0, 11, 39), new Vector2(347, -40), 349 - add);
            letters[2] = new Letter(texs[2], new Rectangle(0, 0, 21, 29), new Vector2(357, -30), 359 - add);
            letters[3] = new Letter(texs[3], new Rectangle(0, 0, 22, 30), new Vector2(379, -31), 358 - add);
            letters[4] = new Letter(texs[4], new Rectangle(0, 0, 10, 39), new Vector2(402, -40), 349 - add);
            letters[5] = new Letter(texs[5], new Rectangle(0, 0, 23, 30), new Vector2(410, -31), 358 - add);
            letters[6] = new Letter(texs[6], new Rectangle(0, 0, 28, 39), new Vector2(434, -40), 349 - add);
            letters[7] = new Letter(texs[7], new Rectangle(0, 0, 25, 42), new Vector2(460, -43), 347 - add);
            letters[8] = new Letter(texs[8], new Rectangle(0, 0, 150, 150), new Vector2(335, -151), 218 - add);
            backgroundTex = texs[9];
            this.sb = sb;
        }

        public void Update()
        {
            // Waits 26 calls first, so the animation starts on the 27th call.
            if (preTimer > 25)
            {
                for (int i = 0; i < letters.Length; i++)
                {
                    letters[i].Update();
                }

                timer++;
                // Releases letters 0 to 7 one every 25 updates, playing the "Spin" cue each time.
                if (timer == timerMax && count < 8)
                {
                    letters[count].Fall();
                    count++;
                    timer = 0;
                    sb.PlayCue("Spin");

                }
                else if (count == 8 && timer == timerMax * 3)
                {
                    letters[count].Fall();
                    count++;
                    timer = 0;
                    sb.PlayCue("Gain");

                }
                else if (count == 9 && timer == timerMax * 8)
                {
                    fade -= 3;
                    MediaPlayer.Resume();

                }

                // Once started, the fade keeps going by 3 per update, and the first update takes
                // off 6. Since 255 is a multiple of 3, fade lands on 0 exactly.
                if (fade != 255)
                    fade -= 3;

                if (fade == 0)
                    introOver = true;
            }
            else
                preTimer++;
        }

        public bool IntroOver()
        {
            return introOver;
        }


        public void Draw(SpriteBatch sb)
        {
            sb.Draw(backgroundTex, new Rectangle(0, 0, 800, 600), new Color(fade, fade, fade, fade));
            
                // Draws in reverse order, so the large image at index 8 goes underneath the small
                // letters.
                for (int i = letters.Length - 1; i >= 0; i--)
                {
                    letters[i].Draw(sb, new Color(fade, fade, fade, fade));
                }
            
        }

    }
}
