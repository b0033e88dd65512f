/*
 * A projectile that flies straight for a while and then curves to one side. Both constructors
 * store the turn direction and seed newRot with the firing angle. Update moves the bullet by its
 * current velocity, rebuilds that velocity while the turning window is open, and then animates.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace ZombiePixels4
{
    class LeafSlice : Bullet
    {
        bool dir;
        /// <summary>
        /// The running heading used only to rebuild velocity while turning.
        /// </summary>
        float newRot = 0;
        int timer = 0;

        public LeafSlice(Texture2D tex, Vector2 position, float rotation, int speed, int lifeSpan, bool animate, bool drawRotation, bool rotateAround, bool dir,int dmg)
            : base(tex, position, rotation, speed, lifeSpan, animate, drawRotation, rotateAround, true, dmg)
        {
            this.dir = dir;
            newRot = rotation;
        }
        public LeafSlice(Texture2D tex, Vector2 position, float rotation, int speed, int lifeSpan, Texture2D afterEffectTex, bool animate, bool drawRotation, bool rotateAround, bool dir, int dmg)
            : base(tex, position, rotation, speed, lifeSpan, afterEffectTex, animate, drawRotation, rotateAround, true, dmg)
        {
            this.dir = dir;
            newRot = rotation;
        }

        public override void Update()
        {
            position += velocity;

            timer++;

            // Turning happens on the even ticks 22 to 44: 12 turns of 10 degrees, or 120 degrees
            // in total.
            if (timer > 20 && timer < 45)
            {
                if (timer % 2 == 0)
                {
                    if (dir)
                    {
                        newRot += MathHelper.ToRadians(10);
                    }
                    else
                    {
                        newRot -= MathHelper.ToRadians(10);
                    }
                    // The new velocity is (0,-speed) rotated by newRot, so the speed stays the
                    // same and only the heading changes.
                    velocity = Vector2.Transform(new Vector2(0, -speed), Matrix.CreateRotationZ(newRot));
                }
            }

            Animate();
        }
    }
}
