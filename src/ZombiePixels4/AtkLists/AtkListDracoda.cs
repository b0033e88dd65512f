/*
 * Builds three attack slots for one attack list and turns a slot number into freshly spawned
 * bullets. The constructor fills atkAttributes and maxAttributes at matching indices 0 to 2.
 * GetBullet then dispatches by index to one builder per slot, and each builder reads its own
 * slot's stored values at call time. MaxTime reads the reload value from the same slot.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using System.Collections.Generic;
using ZombiePixels4;

namespace ZombiePixels4.AtkLists
{
    class AtkListDracoda : AtkList
    {
        public AtkListDracoda(Texture2D[] texs, Texture2D[] afterEffect)
        {
            atkAttributes = new AttributeManager(3);
            // Slot 0 alone gets a second texture, texs[0], and it is the only slot whose bullets
            // are built as Burn; texs must hold at least four entries.
            atkAttributes.SetAttribute(0, texs[1], texs[0], 1, 1, 40, true, false, 0, 9, false, false, "Burn");
            atkAttributes.SetAttribute(1, texs[2], null, 1, 1, 40, true, false, 0, 9, true, false, "Fire Breath", 12);
            atkAttributes.SetAttribute(2, texs[3], null, 0, 1, 46, true, false, 80, 3, false, false, "Fire Storm", 8);

            // These entries line up by index with the three attribute slots set above.
            maxAttributes[0] = new MaxAttributes(2, 2, 4, 1, true);
            maxAttributes[1] = new MaxAttributes(2, 1, 4, 1);
            maxAttributes[2] = new MaxAttributes(1, 1, 4, 6);
        }

        public override List<Bullet> GetBullet(int num, Vector2 position, float rotation)
        {
            // Any number other than 0, 1 or 2, negatives included, falls back to the Burn attack.
            if (num == 0) return GetBurn(position, rotation);
            else if (num == 1) return GetFireBreath(position, rotation);
            else if (num == 2) return GetFireStorm(position, rotation);
            else return GetBurn(position, rotation);
        }
        public override int MaxTime(int num)
        {
            return atkAttributes.GetAttribute(num).reloadSpeed;
        }

        /// <summary>
        /// Get burns. If the attack has more than one bullet, then two burns.
        /// </summary>
        /// <param name="position"></param>
        /// <param name="rotation"></param>
        /// <returns></returns>
        public List<Bullet> GetBurn(Vector2 position, float rotation)
        {
            AtkAttributes atk = atkAttributes.GetAttribute(0);
            List<Bullet> bullets = new List<Bullet>();
            // Exactly one bullet gives a single Burn; any other count, including zero or three,
            // gives two.
            if (atk.atkBullets == 1)
                bullets.Add(new Burn(atk.tex, position, rotation, atk.speed, atk.lifeSpan, atk.afterEffect,
                                 atk.animate, atk.drawRotation, atk.rotateAround, atk.damage));
            else
            {
                // Rotating (0, -10) by the aim plus or minus a quarter turn gives opposite side
                // offsets. At rotation 0 they come out as (10, 0) and (-10, 0), so the pair starts
                // 20 units apart, one on each side of the position, and both fly at the same
                // rotation.
                Vector2 posLeft1 = Vector2.Transform(new Vector2(0, -10), Matrix.CreateRotationZ(rotation + MathHelper.PiOver2));
                Vector2 posLeft2 = Vector2.Transform(new Vector2(0, -10), Matrix.CreateRotationZ(rotation - MathHelper.PiOver2));
                bullets.Add(new Burn(atk.tex, position + posLeft1, rotation, atk.speed, atk.lifeSpan, atk.afterEffect,
                                 atk.animate, atk.drawRotation, atk.rotateAround, atk.damage));
                bullets.Add(new Burn(atk.tex, position + posLeft2, rotation, atk.speed, atk.lifeSpan, atk.afterEffect,
                                 atk.animate, atk.drawRotation, atk.rotateAround, atk.damage));
            }
            return bullets;
        }

        public List<Bullet> GetFireBreath(Vector2 position, float rotation)
        {
            AtkAttributes atk = atkAttributes.GetAttribute(1);
            List<Bullet> bullets = new List<Bullet>();
            bullets.Add(new Bullet(atk.tex, position, rotation, atk.speed, atk.lifeSpan,
                                 atk.animate, atk.drawRotation, atk.rotateAround, false, atk.damage));
            return bullets;
        }
        public List<Bullet> GetFireStorm(Vector2 position, float rotation)
        {
            AtkAttributes atk = atkAttributes.GetAttribute(2);
            List<Bullet> bullets = new List<Bullet>();
            // The damage argument here is the literal 5, not the slot's stored damage value.
            bullets.Add(new Bullet(atk.tex, position, rotation, atk.speed, atk.lifeSpan,
                                 atk.animate, atk.drawRotation, atk.rotateAround, false, 5));
            return bullets;
        }
    }
}
