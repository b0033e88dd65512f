/*
 * A fire projectile that flies for 16 frames and then becomes a still flame from afterEffectTex
 * that lasts 30 more frames. Both textures hold two animation frames side by side, so the source
 * rectangle is half the texture width and Animate flips between the halves. Update tracks the
 * phase in changed; when it flips, impactKill is cleared and Draw switches texture. position stays
 * the top-left corner, and the switch re-centres it through origin.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Input.Touch;
using Microsoft.Xna.Framework.Media;

namespace ZombiePixels4
{
    class Burn : Bullet
    {
        private int maxLifeSpan = 16;
        private bool changed = false;

        /// <summary>
        /// Burn Ctor
        /// </summary>
        /// <param name="tex">Texture</param>
        /// <param name="position">position</param>
        /// <param name="rotation">rotation</param>
        /// <param name="speed">speed</param>
        /// <param name="lifeSpan">lifeSpan</param>
        /// <param name="animate">animate</param>
        /// <param name="drawRotation">drawRotation</param>
        /// <param name="rotateAround">rotateAround</param>
        /// <param name="dmg">damage</param>
        public Burn(Texture2D tex, Vector2 position, float rotation, int speed, int lifeSpan,
            bool animate, bool drawRotation, bool rotateAround, int dmg) :
            base (tex, position, rotation, speed, lifeSpan, animate, drawRotation, rotateAround, true, dmg)
        {
        }

        /// <summary>
        /// Burn Ctor
        /// </summary>
        /// <param name="tex">Texture</param>
        /// <param name="position">position</param>
        /// <param name="rotation">rotation</param>
        /// <param name="speed">speed</param>
        /// <param name="lifeSpan">lifeSpan</param>
        /// <param name="animate">animate</param>
        /// <param name="drawRotation">drawRotation</param>
        /// <param name="rotateAround">rotateAround</param>
        /// <param name="dmg">damage</param>
        public Burn(Texture2D tex, Vector2 position, float rotation, int speed, int lifeSpan,
            Texture2D afterEffectTex,
            bool animate, bool drawRotation, bool rotateAround, int dmg) :
            base(tex, position, rotation, speed, lifeSpan, afterEffectTex, animate, drawRotation, rotateAround, true, dmg)
        {
        }

        /// <summary>
        /// Burns settings
        /// </summary>
        public override void Initialize()
        {
            // Set from the start, whereas AcornBomb sets it only at detonation.
            aliveDamage = true;
            // Origin and rectangle use half the width because the texture holds two frames side by
            // side.
            origin = new Vector2(tex.Width / 2, tex.Height) / 2;
            position -= new Vector2(tex.Width / 2, tex.Height) / 2;
            rect = new Rectangle(0, 0, tex.Width / 2, tex.Height);
            // Same spawn rules as AcornBomb: positive speed moves along rotation, while zero or
            // negative speed keeps the flame still, speed pixels ahead of the aim.
            if (speed > 0)
                velocity = Vector2.Transform(new Vector2(0, -speed), Matrix.CreateRotationZ(rotation));
            else
            {
                velocity = new Vector2(0, 0);
                speed *= -1;
                position += Vector2.Transform(new Vector2(0, -speed), Matrix.CreateRotationZ(rotation));
            }
            // Extra forward push by height: 5 pixels, 10 if taller than 30 and 25 if taller than
            // 60.
            position += Vector2.Transform(new Vector2(0, -5), Matrix.CreateRotationZ(rotation));
            if (tex.Height > 30)
            {
                position += Vector2.Transform(new Vector2(0, -5), Matrix.CreateRotationZ(rotation));
                if (tex.Height > 60)
                    position += Vector2.Transform(new Vector2(0, -15), Matrix.CreateRotationZ(rotation));
            }
        }

        /// <summary>
        /// Updates the burn
        /// </summary>
        public override void Update()
        {
            lifeSpanCount++;
            if (!changed)
            {
                // No friction here, unlike AcornBomb: the projectile keeps its full velocity until
                // it changes.
                position += velocity;
                if (lifeSpanCount > maxLifeSpan)
                {
                    changed = true;

                    // Re-centres on the new frame size: adding the old half-size gives the centre
                    // and subtracting the new one places the flame where the projectile was.
                    position += origin;
                    rect = new Rectangle(0, 0, afterEffectTex.Width / 2, afterEffectTex.Height);
                    origin = new Vector2(afterEffectTex.Width / 2, (int)afterEffectTex.Height) / 2;
                    position -= origin;
                    lifeSpanCount = 0;
                    maxLifeSpan = 30;

                    // Cleared only at the switch, so during flight impactKill keeps whatever value
                    // the base constructor gave it.
                    impactKill = false;
                }
            }
            else
            {
                if (lifeSpanCount > maxLifeSpan)
                {
                    // After 30 flame frames lifeSpan drops to ten below the count, the same end
                    // step AcornBomb uses.
                    lifeSpan = lifeSpanCount - 10;
                }
            }
            Animate();
        }

        /// <summary>
        /// Animates the burn
        /// </summary>
        public override void Animate()
        {
            aniTime++;
            if (aniTime > 7)
            {
                aniTime = 0;
                // Uses rect.Width and not a texture width, so the same toggle works for both the
                // flight sheet and the flame sheet.
                if (rect.X == 0)
                    rect.X += rect.Width;
                else
                    rect.X = 0;
            }
        }

        /// <summary>
        /// Draws the burn
        /// </summary>
        /// <param name="sb"></param>
        public override void Draw(SpriteBatch sb)
        {
            // The flame is drawn without rotation, while the flying sprite turns with rotation.
            if (changed)
                sb.Draw(afterEffectTex, position + origin, rect, Color.White, 0, origin, 1, SpriteEffects.None, 0);
            else
                sb.Draw(tex, position + origin, rect, Color.White, rotation, origin, 1, SpriteEffects.None, 0);
        }
    }
}
