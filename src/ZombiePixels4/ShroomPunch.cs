/*
 * A short punch projectile that moves for 10 frames, holds still for 11 more, and then sets
 * lifeSpanCount above lifeSpan. Update never calls Animate.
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
    class ShroomPunch : Bullet
    {
        private int timer = 0, killTimer = 0;

        public ShroomPunch(Texture2D tex, Vector2 position, float rotation, int speed, int lifeSpan,
            bool animate, bool drawRotation, bool rotateAround, int dmg) :
            base(tex, position, rotation, speed, lifeSpan, animate, drawRotation, rotateAround, false, dmg)
        {
        }
        public ShroomPunch(Texture2D tex, Vector2 position, float rotation, int speed, int lifeSpan,
            Texture2D afterEffectTex,
            bool animate, bool drawRotation, bool rotateAround, int dmg) :
            base(tex, position, rotation, speed, lifeSpan, afterEffectTex, animate, drawRotation, rotateAround, false, dmg)
        {
        }

        public override void Initialize()
        {
            // An animated sheet holds two frames side by side, so rect and origin use half the
            // width; the still branch leaves rect unchanged here.
            if (animate)
            {
                rect = new Rectangle(0, 0, tex.Width / 2, tex.Height);
                origin = new Vector2(tex.Width / 2, tex.Height) / 2;
                position -= origin;
            }
            else
            {
                origin = new Vector2(tex.Width, tex.Height) / 2;
                position -= new Vector2(tex.Width, tex.Height) / 2;
            }

            // Positive speed moves along rotation; zero or negative speed keeps the punch still
            // and moves the spawn point speed pixels ahead.
            if (speed > 0)
                velocity = Vector2.Transform(new Vector2(0, -speed), Matrix.CreateRotationZ(rotation));
            else
            {
                velocity = new Vector2(0, 0);
                speed *= -1;
                position += Vector2.Transform(new Vector2(0, -speed), Matrix.CreateRotationZ(rotation));
            }
        }

        public override void Update()
        {
            timer++;
            // Trace: on frame 11 killTimer goes to 1 here and to 2 in the block below, and it then
            // grows by 2 per frame. It first passes 20 at 22, on frame 21.
            if (timer > 10)
            {
                killTimer++;
            }
            // The punch moves only while killTimer is zero, which is during frames 1 to 10.
            if (killTimer != 0)
            {
                killTimer++;
                if (killTimer > 20)
                {
                    lifeSpan = 2;
                    lifeSpanCount = 5;
                }
            }
            else
                position += velocity;
        }
    }
}
