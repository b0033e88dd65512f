/*
 * Builds the projectiles for a three-attack weapon set. The constructor registers an attribute
 * slot and a limit entry for each attack index 0 to 2, and later calls read those slots back.
 * GetBullet maps an index to one of three builders. Each builder reads its slot's texture, speed,
 * life span, draw flags and damage, and returns a new list of bullets placed at the caller's
 * point. MaxTime reads the reload speed from the same slot, and a slot's atkBullets value decides
 * how many projectiles a builder emits.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace ZombiePixels4.AtkLists
{
    class AtkListArmahive : AtkList
    {
        public AtkListArmahive(Texture2D[] texs, Texture2D[] afterEffect)
            : base()
        {
            // Slots 0, 1 and 2 read texs[0] to texs[2], so texs needs at least three entries.
            // These slot numbers are the indices that GetBullet and MaxTime accept.
            atkAttributes = new AttributeManager(3);
            atkAttributes.SetAttribute(0, texs[0], null, 1, 1, 24, false, false, 0, 9, true, false, "Bee Sting");
            atkAttributes.SetAttribute(1, texs[1], null, 1, 1, 36, true, false, 0, 9, true, false, "Bug Ray", 13);
            atkAttributes.SetAttribute(2, texs[2], null, 1, 1, 40, false, false, 0, 9, true, true, "Bee Swarm", 25);

            // Each limit entry lines up with the attribute slot of the same index.
            maxAttributes[0] = new MaxAttributes(3, 2, 3, 1, true);
            maxAttributes[1] = new MaxAttributes(2, 1, 4, 1);
            maxAttributes[2] = new MaxAttributes(2, 2, 3, 1);
        }

        public override List<Bullet> GetBullet(int num, Vector2 position, float rotation)
        {
            // Any index other than 1 or 2, including a negative one, falls back to the Bee Sting
            // builder instead of failing.
            if (num == 0)
                return GetBeeSting(position, rotation);
            else if (num == 1)
                return GetBugRay(position, rotation);
            else if (num == 2)
                return GetBeeSwarm(position, rotation);
            else
                return GetBeeSting(position, rotation);
        }

        public override int MaxTime(int num)
        {
            // There is no range check here, so an index outside 0 to 2 goes straight to
            // GetAttribute.
            return atkAttributes.GetAttribute(num).reloadSpeed;
        }
        //Get all weapons here
        public List<Bullet> GetBeeSting(Vector2 position, float rotation)
        {
            AtkAttributes atk_Attributes = atkAttributes.GetAttribute(0);
            List<Bullet> list = new List<Bullet>();
            // With one projectile per shot, a plain Bullet fires straight from the given point.
            // Any other count gives the two-sting pattern below.
            if (atk_Attributes.atkBullets == 1)
                list.Add(new Bullet(atk_Attributes.tex, position, rotation, atk_Attributes.speed, atk_Attributes.lifeSpan, atk_Attributes.animate, atk_Attributes.drawRotation, atk_Attributes.rotateAround, true, atk_Attributes.damage));
            else
            {
                // Rotating (0, -10) a quarter turn each way gives points 10 units to either side
                // of the firing line. At rotation 0, offset1 is about (10, 0) and offset2 about
                // (-10, 0).
                Vector2 offset1 = Vector2.Transform(new Vector2(0, -10), Matrix.CreateRotationZ(rotation + (float)Math.PI / 2));
                Vector2 offset2 = Vector2.Transform(new Vector2(0, -10), Matrix.CreateRotationZ(rotation - (float)Math.PI / 2));
                // The two stings share texture, speed and damage, and differ only in the boolean
                // passed just before damage.
                list.Add(new BeeSting(atk_Attributes.tex, position + offset1, rotation, atk_Attributes.speed, atk_Attributes.lifeSpan, atk_Attributes.animate, atk_Attributes.drawRotation, atk_Attributes.rotateAround, true, atk_Attributes.damage));
                list.Add(new BeeSting(atk_Attributes.tex, position + offset2, rotation, atk_Attributes.speed, atk_Attributes.lifeSpan, atk_Attributes.animate, atk_Attributes.drawRotation, atk_Attributes.rotateAround, false, atk_Attributes.damage));
            }
            return list;
        }
        public List<Bullet> GetBugRay(Vector2 position, float rotation)
        {
            AtkAttributes atk_Attributes = atkAttributes.GetAttribute(1);
            List<Bullet> list = new List<Bullet>();
            // Bug Ray always yields a single Bullet, whatever value atkBullets holds.
            list.Add(new Bullet(atk_Attributes.tex, position, rotation, atk_Attributes.speed, atk_Attributes.lifeSpan, atk_Attributes.animate, atk_Attributes.drawRotation, atk_Attributes.rotateAround, false, atk_Attributes.damage));
            return list;
        }
        public List<Bullet> GetBeeSwarm(Vector2 position, float rotation)
        {
            AtkAttributes atk_Attributes = atkAttributes.GetAttribute(2);
            List<Bullet> list = new List<Bullet>();
            // At one projectile per shot, two swarms start at the same point with the same
            // heading, differing only in that boolean flag. Otherwise four swarms are made.
            if (atk_Attributes.atkBullets == 1)
            {
                list.Add(new BeeSwarm(atk_Attributes.tex, position, rotation, atk_Attributes.speed, atk_Attributes.lifeSpan, atk_Attributes.animate, atk_Attributes.drawRotation, atk_Attributes.rotateAround, false, atk_Attributes.damage));
                list.Add(new BeeSwarm(atk_Attributes.tex, position, rotation, atk_Attributes.speed, atk_Attributes.lifeSpan, atk_Attributes.animate, atk_Attributes.drawRotation, atk_Attributes.rotateAround, true, atk_Attributes.damage));
            }
            else
            {
                // 15 * PI / 180 is 15 degrees, about 0.262 radians, so one pair leaves 15 degrees
                // to each side of the aim. Within each pair the swarms again differ only in the
                // flag.
                list.Add(new BeeSwarm(atk_Attributes.tex, position, (float)(rotation + 15 * Math.PI / 180), atk_Attributes.speed, atk_Attributes.lifeSpan, atk_Attributes.animate, atk_Attributes.drawRotation, atk_Attributes.rotateAround, false, atk_Attributes.damage));
                list.Add(new BeeSwarm(atk_Attributes.tex, position, (float)(rotation + 15 * Math.PI / 180), atk_Attributes.speed, atk_Attributes.lifeSpan, atk_Attributes.animate, atk_Attributes.drawRotation, atk_Attributes.rotateAround, true, atk_Attributes.damage));
                list.Add(new BeeSwarm(atk_Attributes.tex, position, (float)(rotation - 15 * Math.PI / 180), atk_Attributes.speed, atk_Attributes.lifeSpan, atk_Attributes.animate, atk_Attributes.drawRotation, atk_Attributes.rotateAround, false, atk_Attributes.damage));
                list.Add(new BeeSwarm(atk_Attributes.tex, position, (float)(rotation - 15 * Math.PI / 180), atk_Attributes.speed, atk_Attributes.lifeSpan, atk_Attributes.animate, atk_Attributes.drawRotation, atk_Attributes.rotateAround, true, atk_Attributes.damage));
            }
            return list;
        }
    }
}
