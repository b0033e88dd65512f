/*
 * A straight-flying bullet that makes one 30-degree turn after ten updates and then keeps going on
 * the new heading.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace ZombiePixels4
{
    class RockShard : Bullet
    {
        bool dir;

        int timer = 0;
        bool done = false;

        public RockShard(Texture2D tex, Vector2 position, float rotation, int speed, int lifeSpan, bool animate, bool drawRotation, bool rotateAround, bool dir, int dmg)
            : base(tex, position, rotation, speed, lifeSpan, animate, drawRotation, rotateAround, true, dmg)
        {
            this.dir = dir;
        }
        public RockShard(Texture2D tex, Vector2 position, float rotation, int speed, int lifeSpan, Texture2D afterEffectTex, bool animate, bool drawRotation, bool rotateAround, bool dir, int dmg)
            : base(tex, position, rotation, speed, lifeSpan, afterEffectTex, animate, drawRotation, rotateAround, true, dmg)
        {
            this.dir = dir;
        }

        public override void Update()
        {
            position += velocity;

            if (!done)
            {
                timer++;

                // The turn happens on the 11th Update. dir true adds 30 degrees and false
                // subtracts them. GetRockShards launches each shard 30 degrees off the aim with
                // the opposite flag, so both shards end up parallel to the aim.
                if (timer > 10)
                {
                    if (dir)
                        rotation += 0.5235988f;//30
                    else
                        rotation -= 0.5235988f;//30

                    // Velocity is rebuilt as (0, -speed) rotated by the new angle, so at angle 0
                    // the shard moves up the screen.
                    velocity = Vector2.Transform(new Vector2(0, -speed), Matrix.CreateRotationZ(rotation));

                    done = true;
                }
            }
        }
    }
}
