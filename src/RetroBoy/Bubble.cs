/*
 * Draws a single bubble that drifts left and rises while pulsing in size. Horizontal motion
 * happens in Update, but the rise and the pulse happen in Draw, so a bubble only climbs on frames
 * where it is drawn.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace Sample
{
    class Bubble
    {
        private Texture2D tex;
        private Vector2 position;
        private Random rndGen = new Random();
        private int mod = 0;
        private int count = 0;
        private bool small = true;

        public Bubble(Texture2D tex)
        {
            this.tex = tex;
            // Spawns at a random x in [100, 1200) and at y 610, below the bottom of the screen.
            this.position = new Vector2(rndGen.Next(100, 1200), 850 - 240);
        }

        public Vector2 GetPosition()
        {
            return position;
        }

        public void Update()
        {
            position.X -= 3;
        }

        public void Draw(SpriteBatch sb)
        {
            position.Y -= 2;
            count++;
            // Every second Draw, mod steps by one, sweeping 0 down to -6, up to 6 and back again.
            if (count == 2)
            {
                if (small)
                {
                    mod--;
                    if (mod == -6)
                        small = false;
                }
                else
                {
                    mod++;
                    if (mod == 6)
                        small = true;
                }
                count = 0;
            }
            // A negative mod enlarges the sprite by -mod pixels. Offsetting by mod/2 keeps it
            // roughly centred; for example, mod -6 grows it by 6 and shifts it 3 up and 3 left.
            sb.Draw(tex, new Rectangle((int)position.X + mod / 2, (int)position.Y + mod / 2, tex.Width - mod, tex.Height - mod), Color.White);
        }
    }
}
