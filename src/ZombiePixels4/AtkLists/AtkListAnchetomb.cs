/*
 * Defines a three-slot attack set and turns a slot number into the list of bullets fired for it.
 * The constructor fills an AttributeManager with settings for each slot, and fills maxAttributes
 * with each slot's upgrade caps. GetBullet dispatches to one builder per slot; each builder reads
 * its slot's settings back and returns a fresh list. MaxTime reads a slot's reload value from the
 * same store.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace ZombiePixels4.AtkLists
{
    class AtkListAnchetomb : AtkList
    {
        public AtkListAnchetomb(Texture2D[] texs, Texture2D[] afterEffect)
        {
            atkAttributes = new AttributeManager(3);

            atkAttributes.SetAttribute(0, texs[0], null, 1, 1, 36, true, false, 0, 7, true, false, "Rock Tackle");
            atkAttributes.SetAttribute(1, texs[1], null, 1, 1, 34, false, false, 0, 8, true, false, "Rock Shards", 20);
            atkAttributes.SetAttribute(2, texs[2], null, 0, 1, 40, true, false, 0, 9, true, false, "Rock Blast", 12);

            // Only slot 0 is created unlocked. Slots 1 and 2 start locked, and
            // Player.MoreThanOneWeapon reads those two flags.
            maxAttributes[0] = new MaxAttributes(2, 1, 3, 1, true);
            maxAttributes[1] = new MaxAttributes(3, 2, 3, 1);
            maxAttributes[2] = new MaxAttributes(1, 1, 3, 1);
        }

        public override List<Bullet> GetBullet(int num, Vector2 position, float rotation)
        {
            // Any number other than 1 or 2, negatives included, falls back to the slot 0 builder.
            if (num == 0)
                return GetRockTackle(position, rotation);
            else if (num == 1)
                return GetRockShards(position, rotation);
            else if (num == 2)
                return GetRockBlast(position, rotation);
            else return GetRockTackle(position, rotation);
        }

        public override int MaxTime(int num)
        {
            return atkAttributes.GetAttribute(num).reloadSpeed;
        }

        public List<Bullet> GetRockTackle(Vector2 position, float rotation)
        {
            AtkAttributes a = atkAttributes.GetAttribute(0);
            List<Bullet> b = new List<Bullet>();

            // Rock Tackle is a single RockTackle, which moves for ten updates and then stands
            // still; see RockTackle.Update.
            b.Add(new RockTackle(a.tex, position, rotation, a.speed, a.lifeSpan, a.animate, a.drawRotation, a.rotateAround, a.damage));

            return b;
        }
        public List<Bullet> GetRockShards(Vector2 position, float rotation)
        {
           AtkAttributes a = atkAttributes.GetAttribute(1);
           List<Bullet> b = new List<Bullet>();

            // At one bullet level, two shards leave 30 degrees either side of the aim. At any
            // other level, a straight Bullet is added between them. The +30 shard gets the flag
            // false, and RockShard.Update uses false to subtract 30 degrees, so that shard turns
            // back toward the aim.
            if (a.atkBullets == 1)
            {
                b.Add(new RockShard(a.tex, position, rotation + 0.5235988f/*30*/, a.speed, a.lifeSpan, a.animate, a.drawRotation, a.rotateAround, false, a.damage));
                b.Add(new RockShard(a.tex, position, rotation - 0.5235988f/*30*/, a.speed, a.lifeSpan, a.animate, a.drawRotation, a.rotateAround, true, a.damage));
            }
            else
            {
                b.Add(new Bullet(a.tex, position, rotation, a.speed, a.lifeSpan, a.animate, a.drawRotation, a.rotateAround, true, a.damage));
                b.Add(new RockShard(a.tex, position, rotation + 0.5235988f/*30*/, a.speed, a.lifeSpan, a.animate, a.drawRotation, a.rotateAround, false, a.damage));
                b.Add(new RockShard(a.tex, position, rotation - 0.5235988f/*30*/, a.speed, a.lifeSpan, a.animate, a.drawRotation, a.rotateAround, true, a.damage));
            }

            return b;
        }
        public List<Bullet> GetRockBlast(Vector2 position, float rotation)
        {
            AtkAttributes a = atkAttributes.GetAttribute(2);
            List<Bullet> b = new List<Bullet>();

            b.Add(new Bullet(a.tex, position, rotation, a.speed, a.lifeSpan, a.animate, a.drawRotation, a.rotateAround, false, 5));

            return b;
        }
    }
}
