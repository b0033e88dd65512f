/*
 * A bullet fixed at 5 damage that is drawn unrotated, mirrored or not according to a side flag.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace ZombiePixels4
{
    class Horror : Bullet
    {
        /// <summary>
        /// Only the first constructor sets this flag. Bullets made with the after-effect
        /// constructor keep false and are always drawn flipped.
        /// </summary>
        bool right = false;

        public Horror(Texture2D tex, Vector2 position, float rotation, int speed, int lifeSpan, bool animate, bool drawRotation, bool rotateAround, bool right)
            : base(tex, position, rotation, speed, lifeSpan, animate, drawRotation, rotateAround, false, 5)
        {
            this.right = right;
        }

        public Horror(Texture2D tex, Vector2 position, float rotation, int speed, int lifeSpan, Texture2D afterEffectTex, bool animate, bool drawRotation, bool rotateAround)
            : base(tex, position, rotation, speed, lifeSpan, afterEffectTex, animate, drawRotation, rotateAround, false, 5)
        {
        }

        public override void Draw(SpriteBatch sb)
        {
            // Drawing at position + origin with that same origin puts the frame's top-left at
            // position. Rotation is passed as 0, so the bullet's own angle never turns the image.
            if (right)
                sb.Draw(tex, position + origin, rect, Color.White, 0, origin, 1, SpriteEffects.None, 0);
            else
                sb.Draw(tex, position + origin, rect, Color.White, 0, origin, 1, SpriteEffects.FlipHorizontally, 0);
        }
    }
}
