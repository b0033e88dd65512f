/*
 * Scrolls a strip of 50-by-100 ground tiles along Y 350, shifting each left by 3 per Update and
 * topping the strip up on the right.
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
    class FlappyBottom
    {
        List<Rectangle> rects = new List<Rectangle>();
        Texture2D tex;

        public FlappyBottom(Texture2D tex)
        {
            this.tex = tex;

            // Twelve tiles start at X 0 to 550, spanning 0 to 600.
            for (int i = 0; i < 12; ++i)
            {
                rects.Add(new Rectangle(i * 50, 350, 50, 100));
            }
        }

        public void Update()
        {
            for (int i = 0; i < rects.Count; ++i)
            {
                rects[i] = new Rectangle(rects[i].X - 3, rects[i].Y, rects[i].Width, rects[i].Height);

                // A tile goes once its right edge passes -100, that is once its X drops below
                // -150.
                if (rects[i].X + 50 < -100)
                {
                    rects.RemoveAt(i);
                    --i;
                }
            }

            // When the last tile's X falls under 450, one more is added flush behind it so no gap
            // opens; this needs at least one tile in the list.
            if (rects[rects.Count - 1].X < 450)
            {
                rects.Add(new Rectangle(rects[rects.Count - 1].X + 50, 350, 50, 100));
            }
        }

        public void Draw(SpriteBatch sp)
        {
            for (int i = 0; i < rects.Count; ++i)
            {
                sp.Draw(tex, rects[i], Color.White);
            }
        }
    }
}
