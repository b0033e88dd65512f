/*
 * Defines three attacks for one character and builds their projectiles. Dark Sphere fires one or
 * two bullets depending on the slot's atkBullets. Mind Cut and Horror return a single specialised
 * bullet each. Horror also receives a left or right flag worked out from the firing angle by
 * ToDegrees.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace ZombiePixels4.AtkLists
{
    class AtkListOptogo : AtkList
    {
        public AtkListOptogo(Texture2D[] texs, Texture2D[] afterEffect)
        {
            atkAttributes = new AttributeManager(3);
            atkAttributes.SetAttribute(0, texs[0], null, 1, 1, 26, true, false, 0, 9, true, false, "Dark Sphere");
            atkAttributes.SetAttribute(1, texs[1], null, 0, 1, 40, true, false, 40, -85, false, false, "Mind Cut", 8);
            atkAttributes.SetAttribute(2, texs[2], null, 0, 1, 48, true, false, 80, 3, false, false, "Horror", 6);

            maxAttributes[0] = new MaxAttributes(3, 1, 7, 1, true);
            maxAttributes[1] = new MaxAttributes(1, 1, 7, 1);
            maxAttributes[2] = new MaxAttributes(1, 1, 5, 6);
        }

        public override List<Bullet> GetBullet(int num, Vector2 position, float rotation)
        {
            // Unknown indices fall back to Dark Sphere.
            if (num == 0) return GetDarkSphere(position, rotation);
            else if (num == 1) return GetMindCut(position, rotation);
            else if (num == 2) return GetHorror(position, rotation);
            else return GetDarkSphere(position, rotation);
        }

        public override int MaxTime(int num)
        {
            // No fallback here, unlike GetBullet.
            return atkAttributes.GetAttribute(num).reloadSpeed;
        }

        public List<Bullet> GetDarkSphere(Vector2 position, float rotation)
        {
            AtkAttributes atk = atkAttributes.GetAttribute(0);
            List<Bullet> b = new List<Bullet>();
            // The single shot uses a fixed speed of 9, but the twin shot below uses atk.speed. Any
            // atkBullets value other than 1 gives two bullets.
            if (atk.atkBullets == 1) b.Add(new Bullet(atk.tex, position, rotation, 9, atk.lifeSpan, atk.animate, atk.drawRotation, atk.rotateAround, true, atk.damage));
            else
            {
                // Offsets of 10 units to each side of the firing line; at rotation 0 they are
                // (10,0) and (-10,0).
                Vector2 p1 = Vector2.Transform(new Vector2(0, -10), Matrix.CreateRotationZ((float)Math.PI * 0.5f + rotation));
                Vector2 p2 = Vector2.Transform(new Vector2(0, -10), Matrix.CreateRotationZ((float)-Math.PI * 0.5f + rotation));

                b.Add(new Bullet(atk.tex, position + p1, rotation, atk.speed, atk.lifeSpan, atk.animate, atk.drawRotation, atk.rotateAround, true, atk.damage));
                b.Add(new Bullet(atk.tex, position + p2, rotation, atk.speed, atk.lifeSpan, atk.animate, atk.drawRotation, atk.rotateAround, true, atk.damage));
            }
            return b;
        }
        public List<Bullet> GetMindCut(Vector2 position, float rotation)
        {
            AtkAttributes atk = atkAttributes.GetAttribute(1);
            List<Bullet> b = new List<Bullet>();
            b.Add(new MindCut(atk.tex, position, rotation, atk.speed, atk.lifeSpan, atk.animate, atk.drawRotation, atk.rotateAround));
            return b;
        }
        public List<Bullet> GetHorror(Vector2 position, float rotation)
        {
            AtkAttributes atk = atkAttributes.GetAttribute(2);
            List<Bullet> b = new List<Bullet>();
            bool dir = true;
            // The angle is put into 0 to 360 by adding 360 once, then anything above 180 sets dir
            // to false. For example, -π/2 gives -90, which becomes 270, so dir is false; π/2 gives
            // 90, so dir stays true; exactly 180 keeps true.
            float deg = ToDegrees(rotation);
            if (deg < 0) deg += 360;
            if (deg > 180 && deg < 361) dir = false;
            b.Add(new Horror(atk.tex, position, rotation, atk.speed, atk.lifeSpan, atk.animate, atk.drawRotation, atk.rotateAround, dir));
            return b;
        }

        public float ToDegrees(float radians)
        {
            // Multiplies by 180/π, so π radians returns 180.
            return (float)(radians * (180 / Math.PI));
        }
    }
}
