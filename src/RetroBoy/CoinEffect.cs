/*
 * Shows the burst played when a coin is collected: four small copies of the coin frame fly apart
 * diagonally, speeding up vertically, and the effect marks itself for removal after 20 updates.
 * Update moves and animates it, KILL reports when it is done, and the two Draw overloads place the
 * four sprites. The overload with the extra argument also runs Update itself, so it can animate
 * the effect without a separate update call.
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
    class CoinEffect
    {
        private Texture2D tex;
        private Vector2 position;
        private Rectangle imageRect;
        Vector2 origin;
        int aniCount = 0;
        int aniEnd = 3;
        int speed = 3;
        int modNum = 0;
        int modNum2 = 0;
        bool kill = false;

        public CoinEffect(Texture2D tex, Vector2 position)
        {
            this.tex = tex;
            this.position = position;
            // The texture is treated as a seven-frame strip. The origin is one frame's centre, so
            // drawing rotates and scales around that point.
            imageRect = new Rectangle(0, 0, tex.Width / 7, tex.Height);
            this.origin = new Vector2(tex.Width / 7 / 2, tex.Height / 2);
        }

        public bool KILL
        { 
            get {return kill;} 
        }

        public void Update(bool move, bool inverse)
        {
            if (move)
            {
                if (inverse)
                    position.X += speed;
                else
                    position.X -= speed;
            }

            modNum++;
            // Only the call where modNum equals 20 sets kill, but the flag never resets, so KILL
            // stays true afterwards.
            if (modNum == 20)
                kill = true;
            // Each threshold already passed adds one more step, and one call can cross several
            // thresholds. Starting from 0, modNum2 runs 1, 2, 4, 6, 9, 12, 16, so the vertical
            // spread accelerates.
            modNum2++;
            if (modNum2 > 2)
                modNum2++;
            if (modNum2 > 6)
                modNum2++;
            if (modNum2 > 12)
                modNum2++;
            if (modNum2 > 19)
                modNum2++;
            if (modNum2 > 29)
                modNum2++;

            // The animation advances one frame every three updates and wraps back to frame 1, in
            // the same way as Coin.
            aniCount++;
            if (aniCount == aniEnd)
            {
                aniCount = 0;

                imageRect.X += imageRect.Width;
                if (imageRect.X >= tex.Width - 10)
                    imageRect.X = imageRect.Width;
            }
        }

        /// <summary>
        /// The position is offset by half a frame so the drawn centre lands on the passed point
        /// plus that offset. One horizontal side spreads 3.5 times faster than the other: the right
        /// side normally, and the left side when inverse is set, matching the direction the level
        /// scrolls.
        /// </summary>
        public void Draw(SpriteBatch sb, bool inverse)
        {
            float scale = .4f;
            if (inverse)
            {
                sb.Draw(tex, new Vector2(position.X - modNum * 3.5f + (tex.Width / 7 / 2), position.Y - modNum2 + (tex.Height / 2)), imageRect, Color.White, 0, origin, scale, SpriteEffects.None, 0);
                sb.Draw(tex, new Vector2(position.X - modNum * 3.5f + (tex.Width / 7 / 2), position.Y + modNum2 + (tex.Height / 2)), imageRect, Color.White, 0, origin, scale, SpriteEffects.None, 0);
                sb.Draw(tex, new Vector2(position.X + modNum + (tex.Width / 7 / 2), position.Y - modNum2 + (tex.Height / 2)), imageRect, Color.White, 0, origin, scale, SpriteEffects.None, 0);
                sb.Draw(tex, new Vector2(position.X + modNum + (tex.Width / 7 / 2), position.Y + modNum2 + (tex.Height / 2)), imageRect, Color.White, 0, origin, scale, SpriteEffects.None, 0);
            }
            else
            {
                // Pairs share an x offset and split vertically by ±modNum2, giving four sprites in
                // an X pattern.
                sb.Draw(tex, new Vector2(position.X - modNum + (tex.Width / 7 / 2), position.Y - modNum2 + (tex.Height / 2)), imageRect, Color.White, 0, origin, scale, SpriteEffects.None, 0);
                sb.Draw(tex, new Vector2(position.X - modNum + (tex.Width / 7 / 2), position.Y + modNum2 + (tex.Height / 2)), imageRect, Color.White, 0, origin, scale, SpriteEffects.None, 0);
                sb.Draw(tex, new Vector2(position.X + modNum * 3.5f + (tex.Width / 7 / 2), position.Y - modNum2 + (tex.Height / 2)), imageRect, Color.White, 0, origin, scale, SpriteEffects.None, 0);
                sb.Draw(tex, new Vector2(position.X + modNum * 3.5f + (tex.Width / 7 / 2), position.Y + modNum2 + (tex.Height / 2)), imageRect, Color.White, 0, origin, scale, SpriteEffects.None, 0);
            }
        }

        public void Draw(SpriteBatch sb, bool inverse, int DONTUSE)
        {
            float scale = .4f;
            // Advances the effect without moving it, so the burst keeps expanding in place. It
            // still sets kill, but nothing here removes the effect.
            Update(false, inverse);
            if (inverse)
            {
                sb.Draw(tex, new Vector2(position.X - modNum * 3.5f + (tex.Width / 7 / 2), position.Y - modNum2 + (tex.Height / 2)), imageRect, Color.White, 0, origin, scale, SpriteEffects.None, 0);
                sb.Draw(tex, new Vector2(position.X - modNum * 3.5f + (tex.Width / 7 / 2), position.Y + modNum2 + (tex.Height / 2)), imageRect, Color.White, 0, origin, scale, SpriteEffects.None, 0);
                sb.Draw(tex, new Vector2(position.X + modNum + (tex.Width / 7 / 2), position.Y - modNum2 + (tex.Height / 2)), imageRect, Color.White, 0, origin, scale, SpriteEffects.None, 0);
                sb.Draw(tex, new Vector2(position.X + modNum + (tex.Width / 7 / 2), position.Y + modNum2 + (tex.Height / 2)), imageRect, Color.White, 0, origin, scale, SpriteEffects.None, 0);
            }
            else
            {
                sb.Draw(tex, new Vector2(position.X - modNum + (tex.Width / 7 / 2), position.Y - modNum2 + (tex.Height / 2)), imageRect, Color.White, 0, origin, scale, SpriteEffects.None, 0);
                sb.Draw(tex, new Vector2(position.X - modNum + (tex.Width / 7 / 2), position.Y + modNum2 + (tex.Height / 2)), imageRect, Color.White, 0, origin, scale, SpriteEffects.None, 0);
                sb.Draw(tex, new Vector2(position.X + modNum * 3.5f + (tex.Width / 7 / 2), position.Y - modNum2 + (tex.Height / 2)), imageRect, Color.White, 0, origin, scale, SpriteEffects.None, 0);
                sb.Draw(tex, new Vector2(position.X + modNum * 3.5f + (tex.Width / 7 / 2), position.Y + modNum2 + (tex.Height / 2)), imageRect, Color.White, 0, origin, scale, SpriteEffects.None, 0);
            }
        }
    }
}
