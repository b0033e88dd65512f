/*
 * Defines a three-slot attack set and builds the bullets for whichever slot is fired. The
 * constructor stores each slot's settings in an AttributeManager and each slot's upgrade caps in
 * maxAttributes. GetBullet routes a slot number to the matching builder, which reads that slot's
 * settings back. Only slot 2 is given a second texture, and GetAcornBomb passes it on as the
 * after-effect.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace ZombiePixels4.AtkLists
{
    class AtkListVarleaf : AtkList
    {
        public AtkListVarleaf(Texture2D[] texs, Texture2D[] afterEffect)
        {
            atkAttributes = new AttributeManager(3);

            atkAttributes.SetAttribute(0, texs[0], null, 1, 1, 24, false, false, 0, 9, true, false, "Acorn Toss");
            atkAttributes.SetAttribute(1, texs[1], null, 1, 1, 32, false, false, 0, 9, true, true, "Leaf Slice", 20);
            atkAttributes.SetAttribute(2, texs[2], texs[3], 0, 1, 38, false, false, 0, 9, true, true, "Acorn Bomb", 10);

            // Slot 0 is the only slot unlocked from the start.
            maxAttributes[0] = new MaxAttributes(3, 1, 5, 1, true);
            maxAttributes[1] = new MaxAttributes(3, 2, 3, 1);
            maxAttributes[2] = new MaxAttributes(1, 1, 4, 1);
        }

        public override List<Bullet> GetBullet(int num, Vector2 position, float rotation)
        {
            // Numbers other than 1 and 2 fall back to the slot 0 builder. MaxTime below passes the
            // number straight through with no such fallback.
            if (num == 0)
                return GetBasicAcorn(position, rotation);
            else if (num == 1)
                return GetLeafSlice(position, rotation);
            else if (num == 2)
                return GetAcornBomb(position, rotation);
            else return GetBasicAcorn(position, rotation);
        }

        public override int MaxTime(int num)
        {
            return atkAttributes.GetAttribute(num).reloadSpeed;
        }

        public List<Bullet> GetBasicAcorn(Vector2 position, float rotation)
        {
            AtkAttributes a = atkAttributes.GetAttribute(0);
            List<Bullet> b = new List<Bullet>();

            b.Add(new Bullet(a.tex, position, rotation, a.speed, a.lifeSpan, a.animate, a.drawRotation, a.rotateAround, true, a.damage));

            return b;
        }
        public List<Bullet> GetLeafSlice(Vector2 position, float rotation)
        {
            AtkAttributes a = atkAttributes.GetAttribute(1);
            List<Bullet> b = new List<Bullet>();

            // One bullet level fires two slices at 30 degrees either side of the aim. Any other
            // value adds a plain Bullet along the aim, so the list holds three entries in the
            // order +30, straight, -30 degrees.
            if (a.atkBullets == 1)
            {
                // The angle is added in double precision and then cast back to float.
                b.Add(new LeafSlice(a.tex, position, (float)(rotation + 0.5235987755982988)/*30*/, a.speed, a.lifeSpan, a.animate, a.drawRotation, a.rotateAround, false, a.damage));
                b.Add(new LeafSlice(a.tex, position, (float)(rotation - 0.5235987755982988)/*30*/, a.speed, a.lifeSpan, a.animate, a.drawRotation, a.rotateAround, true, a.damage));
            }
            else
            {
                b.Add(new LeafSlice(a.tex, position, (float)(rotation + 0.5235987755982988)/*30*/, a.speed, a.lifeSpan, a.animate, a.drawRotation, a.rotateAround, false, a.damage));
                b.Add(new Bullet(a.tex, position, rotation, a.speed, a.lifeSpan, a.animate, a.drawRotation, a.rotateAround, true, a.damage));
                b.Add(new LeafSlice(a.tex, position, (float)(rotation - 0.5235987755982988)/*30*/, a.speed, a.lifeSpan, a.animate, a.drawRotation, a.rotateAround, true, a.damage));
            }

            return b;
        }
        public List<Bullet> GetAcornBomb(Vector2 position, float rotation)
        {
            AtkAttributes a = atkAttributes.GetAttribute(2);
            List<Bullet> b = new List<Bullet>();

            // AcornBomb is given no damage value here, unlike the other builders in this class.
            b.Add(new AcornBomb(a.tex, position, rotation, a.speed, a.lifeSpan, a.afterEffect, a.animate, a.drawRotation, a.rotateAround));

            return b;
        }

    }
}
