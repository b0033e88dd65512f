/*
 * Defines three electric attacks for one character and builds their projectiles on demand. The
 * constructor fills three attribute slots and three MaxAttributes entries. GetBullet maps an index
 * to a builder and falls back to the basic shot. Super Shock reads its bullet count from the slot,
 * so raising atkBullets changes how many bullets one call returns.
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
    class AtkListNimbastorm : AtkList
    {
        public AtkListNimbastorm(Texture2D[] texs, Texture2D[] afterEffect)
        {
            // Three slots, matching the indices 0 to 2 used below.
            atkAttributes = new AttributeManager(3);
            atkAttributes.SetAttribute(0, texs[0],  null, 1, 1, 24, true, false, 0, 9, true, false, "Shock");
            atkAttributes.SetAttribute(1, texs[1],  null, 1, 2, 32, true, false, 0, 8 , true, false, "Super Shock", 25);
            atkAttributes.SetAttribute(2, texs[2], null, 0, 1, 40, true, false, 40, -85, false, false, "Voltage", 15);

            maxAttributes[0] = new MaxAttributes(3, 1, 4, 1, true);
            maxAttributes[1] = new MaxAttributes(3, 3, 4, 1);
            maxAttributes[2] = new MaxAttributes(1, 1, 4, 3);
        }

        public override List<Bullet> GetBullet(int num, Vector2 position, float rotation)
        {
            // Indices other than 1 and 2 all produce the basic shock.
            if (num == 0) return GetBasicElectric(position, rotation);
            else if (num == 1) return GetSuperShock(position, rotation);
            else if (num == 2) return GetVoltage(position, rotation);
            else return GetBasicElectric(position, rotation);
        }

        /// <summary>
        /// The index goes straight to GetAttribute, with none of GetBullet's fallback.
        /// </summary>
        public override int MaxTime(int num)
        {
            return atkAttributes.GetAttribute(num).reloadSpeed;
        }

        public List<Bullet> GetBasicElectric(Vector2 position, float rotation)
        {
            AtkAttributes atk = atkAttributes.GetAttribute(0);
            List<Bullet> b = new List<Bullet>();
            // Passes a fixed speed of 9 instead of atk.speed, so the speed in slot 0 does not
            // affect this shot.
            b.Add(new Bullet(atk.tex, position, rotation, 9, atk.lifeSpan, atk.animate, atk.drawRotation, atk.rotateAround,true, atk.damage));
            return b;
        }
        public List<Bullet> GetSuperShock(Vector2 position, float rotation)
        {
            AtkAttributes atk = atkAttributes.GetAttribute(1);
            List<Bullet> b = new List<Bullet>();
            // atkBullets picks the pattern: 1 gives one bullet, 2 gives a pair and 3 gives a row
            // of three. Any other count matches no branch and returns an empty list.
            if (atk.atkBullets == 1) b.Add(new Bullet(atk.tex, position, rotation, atk.speed, atk.lifeSpan, atk.animate, atk.drawRotation, atk.rotateAround, true, atk.damage));
            else
            {
                Vector2 v1, v2;
                if (atk.atkBullets == 2)
                {
                    // Rotating (0,-10) by ±90° plus the firing angle gives offsets perpendicular
                    // to the shot. At rotation 0, v1 = (10,0) and v2 = (-10,0), so the two bullets
                    // sit side by side across the firing line.
                    v1 = Vector2.Transform(new Vector2(0, -10), Matrix.CreateRotationZ((float)Math.PI * 0.5f + rotation));
                    v2 = Vector2.Transform(new Vector2(0, -10), Matrix.CreateRotationZ((float)-Math.PI * 0.5f + rotation));

                    // Every bullet keeps the same rotation, so the pair flies in parallel rather
                    // than spreading.
                    b.Add(new Bullet(atk.tex, position + v1, rotation, atk.speed, atk.lifeSpan, atk.animate, atk.drawRotation, atk.rotateAround, true, atk.damage));
                    b.Add(new Bullet(atk.tex, position + v2, rotation, atk.speed, atk.lifeSpan, atk.animate, atk.drawRotation, atk.rotateAround, true, atk.damage));
                }
                else if (atk.atkBullets == 3)
                {
                    // The three-bullet pattern adds a centre bullet and widens the side offsets to
                    // 20 so the bullets stay spaced apart.
                    b.Add(new Bullet(atk.tex, position , rotation, atk.speed, atk.lifeSpan, atk.animate, atk.drawRotation, atk.rotateAround, true, atk.damage));

                    v1 = Vector2.Transform(new Vector2(0, -20), Matrix.CreateRotationZ((float)Math.PI * 0.5f + rotation));
                    v2 = Vector2.Transform(new Vector2(0, -20), Matrix.CreateRotationZ((float)-Math.PI * 0.5f + rotation));

                    b.Add(new Bullet(atk.tex, position + v1, rotation, atk.speed, atk.lifeSpan, atk.animate, atk.drawRotation, atk.rotateAround, true, atk.damage));
                    b.Add(new Bullet(atk.tex, position + v2, rotation, atk.speed, atk.lifeSpan, atk.animate, atk.drawRotation, atk.rotateAround, true, atk.damage));
                }

            }
            return b;
        }
        public List<Bullet> GetVoltage(Vector2 position, float rotation)
        {
            AtkAttributes atk = atkAttributes.GetAttribute(2);
            List<Bullet> b = new List<Bullet>();
            // Like Rock Spikes, this passes false and a fixed 5 instead of the slot's damage.
            b.Add(new Bullet(atk.tex, position, rotation, atk.speed, atk.lifeSpan, atk.animate, atk.drawRotation, atk.rotateAround,false, 5));
            return b;
        }
    }
}
