/*
 * A bullet that shows one of three equal-width frames of its texture, picked at random once in
 * Initialize, and draws that frame rotated about its own center.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace ZombiePixels4
{
    class LeafBullet : Bullet
    {
        Random rnd = new Random();
        public LeafBullet(Texture2D tex, Vector2 position, float rotation, int speed, int lifeSpan, bool animate, bool drawRotation, bool rotateAround, int dmg)
            : base(tex, position, rotation, speed, lifeSpan, animate, drawRotation, rotateAround, true, dmg) { }
        public LeafBullet(Texture2D tex, Vector2 position, float rotation, int speed, int lifeSpan, Texture2D afterEffectTex, bool animate, bool drawRotation, bool rotateAround, int dmg)
            : base(tex, position, rotation, speed, lifeSpan, afterEffectTex, animate, drawRotation, rotateAround, true, dmg) { }

        public override void Initialize()
        {
            base.Initialize();
            // The frame is one third of the texture's width and the origin is its center. The two
            // position steps shift the bullet right by half the difference between texture and
            // frame widths, for example 19 for a 57-wide texture, with no vertical change.
            rect = new Rectangle(0, 0, tex.Width / 3, tex.Height);
            origin = new Vector2(tex.Width / 3, tex.Height) / 2;
            position += new Vector2(tex.Width, tex.Height) / 2;
            position -= new Vector2(tex.Width / 3, tex.Height) / 2;
            // Next(0, 90) returns 0–89, so rect.X becomes 38, 19 or 0, each with a one-in-three
            // chance.
            int num = rnd.Next(0, 90);
            if (num < 30)
                rect.X = 38;
            else if (num < 60)
                rect.X = 19; 
        }
        public override void Draw(SpriteBatch sb)
        {
            // Drawing at position + origin with origin as the pivot keeps the frame's top-left at
            // position while it spins about its center.
            sb.Draw(tex, position + origin, rect, Color.White, rotation, origin, 1f, SpriteEffects.None, 0);
        }
    }
}
