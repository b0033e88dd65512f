/*
 * A delayed, stationary attack built on Bullet that is placed ahead of the firing point, stays
 * hidden and harmless for a delay, then deals damage for a short window. The first constructor
 * stores num and calls Initialize2, which places the attack, zeroes its velocity and sets the
 * delay from num. Update counts frames, turns damage on once the count reaches maxTime, and after
 * the window ends turns damage off and sets lifeSpan and lifeSpanCount. Draw shows the sprite only
 * while it is damaging.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using System.Xml.Serialization;
using EasyStorage;
using System.IO.IsolatedStorage;

namespace ZombiePixels4
{
    class ShadowAttack : Bullet
    {
        int num;
        int dieTimer = 0;
        int timer = 0;
        int maxTime = 0;

        public ShadowAttack(Texture2D tex, Vector2 position, float rotation, int speed, int lifeSpan, bool animate, bool drawRotation, bool rotateAround, int num)
            : base(tex, position, rotation, speed, lifeSpan, animate, drawRotation, rotateAround, false, 5)
        {
            forceDrawUnder = true;
            this.num = num;
            // Runs after num is stored, because both the placement distance and the delay depend
            // on it.
            this.Initialize2();
        }

        public ShadowAttack(Texture2D tex, Vector2 position, float rotation, int speed, int lifeSpan, Texture2D afterEffectTex, bool animate, bool drawRotation, bool rotateAround)
            : base(tex, position, rotation, speed, lifeSpan, afterEffectTex, animate, drawRotation, rotateAround, false, 5)
        {
            forceDrawUnder = true;
        }

        public override void Initialize()
        {

        }

        public void Initialize2()
        {
            aliveDamage = false;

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

            // Zero velocity keeps the attack at the spot computed below instead of flying like a
            // normal bullet.
            velocity = new Vector2(0, 0);

            // Example: speed 10 and num 3 give speed -30, so the next two steps add (0, 30) and
            // (0, -50), a net (0, -20) turned by rotation.
            speed *= -1 * num;

            position += Vector2.Transform(new Vector2(0, -speed), Matrix.CreateRotationZ(rotation));
            position += Vector2.Transform(new Vector2(0, -50), Matrix.CreateRotationZ(rotation));

            // The delay grows with num: num 3 waits 18 frames before dealing damage.
            maxTime = num * 6;
        }

        public override void Update()
        {
            // The second constructor never calls Initialize2, so maxTime stays 0 and damage starts
            // on the first Update; timer keeps rising afterwards, so this fires only once.
            if (timer == maxTime)
            {
                this.aliveDamage = true;
                dieTimer = 1;
            }

            timer++;

            if (dieTimer != 0)
            {
                dieTimer++;
                // dieTimer is already 2 on the frame damage starts, so damage lasts 23 Update
                // calls before it is switched off here.
                if (dieTimer == 24)
                {
                    this.aliveDamage = false;
                    this.lifeSpan = 4;
                    this.lifeSpanCount = 10;
                }
            }

            this.Animate();
        }

        public override void Draw(SpriteBatch sb)
        {
            if (aliveDamage)
            {
                // Initialize2 subtracted origin from position, so adding it back draws the sprite
                // centred on the placed point while rotating around its middle.
                sb.Draw(tex, position + origin, rect, Color.White, rotation, origin, 1, SpriteEffects.None, 0);
            }
        }

    }
}
