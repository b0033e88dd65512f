/*
 * Draws a bullet sprite with the whole texture as its source, mirroring it vertically unless the
 * right flag was set through the first constructor.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace ZombiePixels4
{
    /// <summary>
    /// Unique bullets, child of Bullet class.
    /// </summary>
    class BeeSting : Bullet
    {
        bool right = false;

        public BeeSting(Texture2D tex, Vector2 position, float rotation, int speed, int lifeSpan,
                        bool animate, bool drawRotation, bool rotateAround, bool right, int dmg)
            : base(tex, position, rotation, speed, lifeSpan, animate, drawRotation, rotateAround, true, dmg)
        {
            this.right = right;
            rect = new Rectangle(0, 0, tex.Width, tex.Height);
        }
        /// <summary>
        /// This constructor leaves right false, so stings made through it are always drawn flipped.
        /// </summary>
        public BeeSting(Texture2D tex, Vector2 position, float rotation, int speed, int lifeSpan, Texture2D afterEffectTex,
                        bool animate, bool drawRotation, bool rotateAround, int dmg)
            : base(tex, position, rotation, speed, lifeSpan, afterEffectTex, animate, drawRotation, rotateAround, true, dmg)
        {
            rect = new Rectangle(0, 0, tex.Width, tex.Height);
        }

        public override void Draw(SpriteBatch sb)
        {
            // Drawing at position + origin with origin as the pivot keeps the unrotated sprite's
            // top-left at position, while rotation turns it about origin.
            if (right)
                sb.Draw(tex, position + origin, rect, Color.White, rotation, origin, 1, SpriteEffects.None, 0);
            else
                sb.Draw(tex, position + origin, rect, Color.White, rotation, origin, 1, SpriteEffects.FlipVertically, 0);
        }
    }

}
