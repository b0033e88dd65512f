/*
 * Plays a one-shot blood splash by stepping a source rectangle across a sprite sheet, left to
 * right and then row by row, one frame per Update. Each Update also shifts the splash by the
 * player's movement vector.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace ZombiePixels4
{
    class BloodAni
    {
        Texture2D tex;
        Vector2 position;
        Rectangle rect = new Rectangle(0, 0, 128, 128);
        int timer = 0, maxTime = 0;

        public BloodAni(Texture2D tex, Vector2 center)
        {
            this.tex = tex;
            // The offset is W/8 across and H/4 down, using integer division, so a 512x512 sheet
            // gives (64, 128).
            position = center - new Vector2(tex.Width / 4 / 2, tex.Height / 4);
        }
        public BloodAni(Texture2D tex, Vector2 center, bool TEX2DONTUSE)
        {
            this.tex = tex;
            position = center - new Vector2(tex.Width / 4, tex.Height / 4) / 2;
            rect = new Rectangle(0, 0, 64, 64);
        }
        public bool Update(Vector2 playerMoveVel)
        {
            position += playerMoveVel;
            timer++;
            // maxTime stays 0, so every call advances a frame.
            if (timer > maxTime)
            {
                timer++;
                rect.X += rect.Width;
                if (rect.X >= tex.Width)
                {
                    rect.X = 0;
                    rect.Y += rect.Height;
                    // Returning true means the last row has run out. A 512x512 sheet with
                    // 128-pixel frames returns true on the 16th call.
                    if (rect.Y >= tex.Height)
                        return true;
                }
            }
            return false;
        }
        public void Draw(SpriteBatch sb)
        {
            sb.Draw(tex, position, rect, Color.White);
        }
    }
}
