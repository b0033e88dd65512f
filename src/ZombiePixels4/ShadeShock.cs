/*
 * Builds a bullet that travels in a zigzag. It keeps the base Bullet setup but, every few frames,
 * turns its velocity to a new heading that swings back and forth.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace ZombiePixels4
{
    class ShadeShock : Bullet
    {
        bool dir;
        int timer = 0;
        float newRot = 0f;

        bool first = true, second = false;
        public ShadeShock(Texture2D tex, Vector2 position, float rotation, int speed, int lifeSpan, bool animate, bool drawRotation, bool rotateAround, bool dir, int dmg)
            : base(tex, position, rotation, speed, lifeSpan, animate, drawRotation, rotateAround, true, dmg)
        {
            this.dir = dir;
            newRot = rotation;
        }

        public ShadeShock(Texture2D tex, Vector2 position, float rotation, int speed, int lifeSpan, Texture2D afterEffectTex, bool animate, bool drawRotation, bool rotateAround, bool dir, int dmg)
            : base(tex, position, rotation, speed, lifeSpan, afterEffectTex, animate, drawRotation, rotateAround, true, dmg)
        {
            this.dir = dir;
            newRot = rotation;
        }
        public override void Update()
        {
            position += velocity;
            timer++;

            // The first swing comes after 5 frames and turns 50 degrees. The second comes 5 frames
            // later and turns 100 degrees the other way. After that a 100-degree swing happens
            // every 10 frames.
            if (timer == 5 && first || timer == 5 && second || timer == 10)
            {
                timer = 0;
                dir = !dir;
                if (first)
                {
                    first = false;
                    second = true;

                    // Because dir is flipped before it is tested, a bullet with dir false turns
                    // +50, then -100, then +100 and so on. It stays within 50 degrees of its
                    // starting heading in either direction.
                    if (dir)
                        newRot += MathHelper.ToRadians(50);
                    else
                        newRot -= MathHelper.ToRadians(50);
                }
                else
                {
                    second = false;
                    if (dir)
                        newRot += MathHelper.ToRadians(100);
                    else
                        newRot -= MathHelper.ToRadians(100);
                }

                // The new velocity uses speed after Initialize has run, so the length of each step
                // does not change.
                velocity = Vector2.Transform(new Vector2(0, -speed), Matrix.CreateRotationZ(newRot));
            }
            Animate();
        }

    }
}
