/*
 * Defines three attacks for one character and turns an attack index into newly built projectiles.
 * The constructor fills a three-slot AttributeManager and sets a matching MaxAttributes entry for
 * each slot. GetBullet sends the index to one builder per attack. Each builder reads its slot when
 * it is called, so changes made to the attributes later reach the next shot.
 */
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
    class AtkListMuskashroom : AtkList
    {
        public AtkListMuskashroom(Texture2D[] texs, Texture2D[] afterEffect)
        {
            // The slot count of 3 matches the indices 0 to 2 that GetBullet and the builders read.
            atkAttributes = new AttributeManager(3);
            atkAttributes.SetAttribute(0, texs[0], null, 1, 1, 36, false, false, 0, 7, true, false, "Shroom Punch");
            atkAttributes.SetAttribute(1, texs[1], null, 0, 1, 40, true, false, 20, -175, false, false, "Rock Spikes", 11);
            atkAttributes.SetAttribute(2, texs[2], null, 0, 1, 44, true, false, 120, 80, true, false, "Quake", 8);

            // maxAttributes is indexed like the attribute slots, so entry 1 belongs to Rock Spikes
            // and entry 2 to Quake.
            maxAttributes[0] = new MaxAttributes(2, 1, 4, 1, true);
            maxAttributes[1] = new MaxAttributes(1, 1, 4, 1);
            maxAttributes[2] = new MaxAttributes(1, 1, 4, 5);
        }
        /// <summary>
        /// Any index outside 0 to 2 falls back to attack 0, so num 5 still returns a ShroomPunch.
        /// </summary>
        public override List<Bullet> GetBullet(int num, Vector2 position, float rotation)
        {
            if (num == 0) return GetShroomPunch(position, rotation);
            else if (num == 1) return GetRockSpikes(position, rotation);
            else if (num == 2) return GetQuake(position, rotation);
            else return GetShroomPunch(position, rotation);
        }

        /// <summary>
        /// Unlike GetBullet, num goes straight to GetAttribute with no fallback to attack 0.
        /// </summary>
        public override int MaxTime(int num)
        {
            return atkAttributes.GetAttribute(num).reloadSpeed;
        }

        public List<Bullet> GetShroomPunch(Vector2 position, float rotation)
        {
            AtkAttributes atk = atkAttributes.GetAttribute(0);
            List<Bullet> b = new List<Bullet>();
            b.Add(new ShroomPunch(atk.tex, position, rotation, atk.speed, atk.lifeSpan, atk.animate, atk.drawRotation, atk.rotateAround, atk.damage));
            return b;
        }
        public List<Bullet> GetRockSpikes(Vector2 position, float rotation)
        {
            AtkAttributes atk = atkAttributes.GetAttribute(1);
            List<Bullet> b = new List<Bullet>();
            // Takes false and a fixed 5 for the last two arguments rather than atk.damage, so the
            // damage stored in slot 1 does not reach this bullet.
            b.Add(new Bullet(atk.tex, position, rotation, atk.speed, atk.lifeSpan, atk.animate, atk.drawRotation, atk.rotateAround, false, 5));
            return b;
        }
        public List<Bullet> GetQuake(Vector2 position, float rotation)
        {
            AtkAttributes atk = atkAttributes.GetAttribute(2);
            List<Bullet> b = new List<Bullet>();
            // Quake takes no damage argument, so slot 2's damage value is not passed on here.
            b.Add(new Quake(atk.tex, position, rotation, atk.speed, atk.lifeSpan, atk.animate, atk.drawRotation, atk.rotateAround));
            return b;
        }
    }
}
