/*
 * Animates a sprite that, once Fall is called, accelerates down to futureY, then squashes and
 * recovers; Update steps this each frame and Draw applies the squash.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace ZombiePixels4
{
    class Letter
    {
        Texture2D tex;
        Vector2 position;
        Rectangle rect;
        bool drop = false;
        int futureY;
        float fallingSpeed = 4f;
        /// <summary>
        /// Squash amount: zero at rest, negative while squashing.
        /// </summary>
        int down = 0;
        bool up = false;

        public Letter(Texture2D tex, Rectangle rect, Vector2 position, int futureY)
        {
            this.tex = tex;
            this.rect = rect;
            this.position = position;
            this.futureY = futureY;
        }

        public void Update()
        {
            if (drop == true)
            {
                // Accelerates the fall: 4.2, 4.4, and so on per update.
                fallingSpeed += 0.2f;

                position.Y += fallingSpeed;

                if (position.Y >= futureY)
                {
                    drop = false;
                    // Snaps onto the target and starts the squash at -2.
                    position.Y = futureY;
                    down -= 2;
                }
            }

            if (up == true)
            {
                if (down != 0)
                {
                    down += 2;
                    if (down == 0)
                        up = false;
                }
            }

            // Deepens two per update to -14, then the up branch returns it to zero.
            if (down < 0 && up == false)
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

        public void Draw(SpriteBatch sb, Color color)
        {
            // At down -14 the sprite draws 14 pixels shorter, its top 7 higher.
            sb.Draw(tex, new Rectangle((int)position.X, (int)position.Y + down/2, rect.Width, rect.Height + down), color);
        }
    }
}
