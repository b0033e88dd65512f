/*
 * Plays a one-shot animation from a sheet of 128×128 frames, read left to right and then row by
 * row. It shifts by the velocity passed to each Update, and Draw shows it only while it is
 * playing.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace ZombiePixels4
{
    class SpawnAni
    {
        Texture2D tex;
        Vector2 position;
        Rectangle rect = new Rectangle(0, 0, 128, 128);

        int timer = 0;
        int maxTime = 0;

        bool playing = false;

        public SpawnAni(Texture2D tex)
        {
            this.tex = tex;
        }

        public void Update(Vector2 playerMoveVel)
        {
            position += playerMoveVel;

            timer++;

            // maxTime is 0, so the frame advances on every Update. After the last row, playing
            // ends and Draw shows nothing.
            if (timer > maxTime)
            {
                timer = 0;

                rect.X += 128;

                if (rect.X >= tex.Width)
                {
                    rect.X = 0;

                    rect.Y += 128;

                    if (rect.Y >= tex.Height)
                        playing = false;
                }
            }

        }

        public void Play(Vector2 center)
        {
            rect.Y = 0;
            rect.X = 0;

            playing = true;

            // Uses integer division. For example, a 1024-pixel-wide texture gives 1024/8/2 = 64,
            // which is half of one 128-pixel frame.
            position = center - new Vector2(tex.Width/8/2, tex.Height/8-25);
        }
        
        public void Draw(SpriteBatch sb)
        {
            if (playing)
                sb.Draw(tex, position, rect, Color.White);
        }
    }
}
