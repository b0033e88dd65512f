/*
 * Fires a blinking ground attack that switches between a visible, damaging phase and a hidden one.
 * Each time the visible phase ends, it steps forward by its velocity and flips its two-frame
 * image. Initialize sets the frame, origin, velocity and an extra 80-unit forward start offset.
 * Update runs the phase timer and the life span, and Draw renders only while aliveDamage is set.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace ZombiePixels4
{
    class Quake : Bullet
    {
        int timer = 0;
        public Quake(Texture2D tex, Vector2 position, float rotation, int speed, int lifeSpan, bool animate, bool drawRotation, bool rotateAround)
            : base(tex, position, rotation, speed, lifeSpan, animate, drawRotation, rotateAround, false, 5)
        {
            // Both overloads fix damage at 5, pass false for the base flag and set forceDrawUnder.
            forceDrawUnder = true;
        }
        public Quake(Texture2D tex, Vector2 position, float rotation, int speed, int lifeSpan, Texture2D afterEffectTex, bool animate, bool drawRotation, bool rotateAround)
            : base(tex, position, rotation, speed, lifeSpan, afterEffectTex, animate, drawRotation, rotateAround, false, 5)
        {
            forceDrawUnder = true;

        }

        public override void Initialize()
        {
            if (animate)
            {
                rect = new Rectangle(0, 0, tex.Width / 2, tex.Height);
                origin = new Vector2(tex.Width / 2, tex.Height) / 2;
                // This makes position the top-left corner. Draw adds origin back so the sprite
                // rotates about the frame centre.
                position -= origin;
            }
            else
            {
                origin = new Vector2(tex.Width, tex.Height) / 2;
                position -= new Vector2(tex.Width, tex.Height) / 2;
            }

            if (speed > 0)
                velocity = Vector2.Transform(new Vector2(0, -speed), Matrix.CreateRotationZ(rotation));
            else
            {
                // A speed of zero or less means the quake never moves; instead, the size of the
                // speed pushes the start point forward once. With speed -40 at rotation 0, the
                // quake sits 40 + 80 = 120 units above the given point.
                velocity = new Vector2(0, 0);
                speed *= -1;
                position += Vector2.Transform(new Vector2(0, -speed), Matrix.CreateRotationZ(rotation));
            }
            position += Vector2.Transform(new Vector2(0, -80), Matrix.CreateRotationZ(rotation));
        }

        public override void Update()
        {
            timer++;
            if (aliveDamage)
            {
                // The visible phase lasts 15 updates and the hidden one 4, so the quake moves once
                // in each 19-update cycle.
                if (timer > 14)
                {
                    timer = 0;
                    position += velocity;
                    Animate();
                    aliveDamage = false;
                }
            }
            else
            {
                if (timer > 3)
                {
                    timer = 0;
                    aliveDamage = true;
                }
            }
            // The life span counts every update in both phases, and Kill runs once lifeSpanCount
            // passes lifeSpan.
            lifeSpanCount++;
            if (lifeSpanCount > lifeSpan)
                Kill();
        }
        public override void Animate()
        {
            if (rect.X == 0)
                rect.X += tex.Width / 2;
            else
                rect.X = 0;
        }
        public override void Draw(SpriteBatch sb)
        {
            if (aliveDamage)
                sb.Draw(tex, position + origin, rect, Color.White, rotation, origin, 1, SpriteEffects.None, 0);
        }
    }
}
