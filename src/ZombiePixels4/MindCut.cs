/*
 * Defines a projectile that deals no damage when created and turns damage on at its first
 * animation frame change. On creation it centres itself on its spawn point and then pushes forward
 * along its rotation. A negative speed makes it stationary, placed that many pixels ahead instead
 * of moving.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace ZombiePixels4
{
    class MindCut : Bullet
    {
        public MindCut(Texture2D tex, Vector2 position, float rotation, int speed, int lifeSpan, bool animate, bool drawRotation, bool rotateAround) 
            : base(tex, position, rotation, speed, lifeSpan, animate, drawRotation, rotateAround, false, 5)
        {
            // Stays false until Animate first advances a frame.
            aliveDamage = false;
        }

        public MindCut(Texture2D tex, Vector2 position, float rotation, int speed, int lifeSpan,
           Texture2D afterEffectTex, bool animate, bool drawRotation, bool rotateAround)
            : base(tex, position, rotation, speed, lifeSpan, afterEffectTex, animate, drawRotation, rotateAround, false, 5)
        {
            aliveDamage = false;
        }

        public override void Initialize()
        {
            if (animate)
            {
                // An animated texture is treated as four frames side by side, with the origin at
                // the centre of one frame.
                rect = new Rectangle(0, 0, tex.Width / 4, tex.Height);
                origin = new Vector2(tex.Width / 4, tex.Height) / 2.0f;

                position -= origin;
            }
            else
            {
                origin = new Vector2(tex.Width, tex.Height) / 2f;
                position -= new Vector2(tex.Width, tex.Height) / 2f;
            }

            // Rotation 0 points up (negative Y). For a negative speed, the sign is flipped and
            // used as a fixed offset instead of a velocity.
            if (speed > 0)
                velocity = Vector2.Transform(new Vector2(0, -speed), Matrix.CreateRotationZ(rotation));
            else
            {
                velocity = new Vector2(0, 0);
                speed *= -1;

                position += Vector2.Transform(new Vector2(0, -speed), Matrix.CreateRotationZ(rotation));
            }

            // Pushes the spawn point forward 5 px, then 5 more if the texture is taller than 30
            // and 15 more if taller than 60, so a 64 px texture moves 25 px.
            position += Vector2.Transform(new Vector2(0, -5), Matrix.CreateRotationZ(rotation));

            if (tex.Height > 30)
            {
                position += Vector2.Transform(new Vector2(0, -5), Matrix.CreateRotationZ(rotation));
                if (tex.Height > 60)
                    position += Vector2.Transform(new Vector2(0, -15), Matrix.CreateRotationZ(rotation));
            }
        }

        public override void Animate()
        {
            if (animate)
            {
                this.aniTime++;

                // A frame advances every 8 updates and wraps at the texture width, so nothing is
                // hit during the first 8 updates.
                if (aniTime > 7)
                {
                    aliveDamage = true;

                    aniTime = 0;

                    rect.X += tex.Width / 4;
                    if (rect.X == tex.Width)
                        rect.X = 0;
                }
            }
        }
    }
}
