/*
 * Builds the bullets for a second three-slot attack set in the same way as the leaf set. The
 * constructor stores per-slot settings, GetBullet dispatches by index with slot 0 as the fallback,
 * and MaxTime hands the slot's reload time to BulletManager's shot timer.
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
    class AtkListSeaweed : AtkList
    {
        public AtkListSeaweed(Texture2D[] texs, Texture2D[] afterEffect)
        {
            atkAttributes = new AttributeManager(3);
            // All three slots here set animate on and rotate-around off. Water Swirl has damage 0,
            // lifespan 40 and speed -85; Flood has damage 0 and speed 3.
            atkAttributes.SetAttribute(0, texs[0], null, 1, 1, 26, true, false, 0, 9, true, false, "Aqua Missile");
            atkAttributes.SetAttribute(1, texs[1], null, 0, 1, 40, true, false, 40, -85, false, false, "Water Swirl", 15);
            atkAttributes.SetAttribute(2, texs[2], null, 0, 1, 44, true, false, 0, 3, true, false, "Flood", 10);
            maxAttributes[0] = new MaxAttributes(3, 2, 4, 1, true);
            maxAttributes[1] = new MaxAttributes(1, 1, 3, 3);
            maxAttributes[2] = new MaxAttributes(1, 1, 4, 1);
        }
        public override List<Bullet> GetBullet(int num, Vector2 position, float rotation)
        {
            if (num == 0) return GetBasicWater(position, rotation);
            else if (num == 1) return GetWaterSwirl(position, rotation);
            else if (num == 2) return GetFlood(position, rotation);
            else return GetBasicWater(position, rotation);
        }
        public override int MaxTime(int num)
        {
            return atkAttributes.GetAttribute(num).reloadSpeed;
        }
        public List<Bullet> GetBasicWater(Vector2 position, float rotation)
        {
            AtkAttributes tempAtk = atkAttributes.GetAttribute(0);
            List<Bullet> returnList = new List<Bullet>();
            // A count of 1 fires one bullet at the literal speed 9. Any other count fires two
            // parallel bullets at tempAtk.speed, offset ±10·(cos r, sin r) from position, the same
            // way as the dagger leaves.
            if (tempAtk.atkBullets == 1)
                returnList.Add(new Bullet(tempAtk.tex, position, rotation, 9, tempAtk.lifeSpan, tempAtk.animate, tempAtk.drawRotation, tempAtk.rotateAround, true, tempAtk.damage));
            else
            {
                Vector2 tempPos = Vector2.Transform(new Vector2(0, -10), Matrix.CreateRotationZ(rotation + (float)(Math.PI / 2)));
                Vector2 tempPos2 = Vector2.Transform(new Vector2(0, -10), Matrix.CreateRotationZ(rotation - (float)(Math.PI / 2)));
                returnList.Add(new Bullet(tempAtk.tex, position + tempPos, rotation, tempAtk.speed, tempAtk.lifeSpan, tempAtk.animate, tempAtk.drawRotation, tempAtk.rotateAround, true, tempAtk.damage));
                returnList.Add(new Bullet(tempAtk.tex, position + tempPos2, rotation, tempAtk.speed, tempAtk.lifeSpan, tempAtk.animate, tempAtk.drawRotation, tempAtk.rotateAround, true, tempAtk.damage));
            }
            return returnList;
        }

        public List<Bullet> GetWaterSwirl(Vector2 position, float rotation)
        {
            AtkAttributes tempAtk = atkAttributes.GetAttribute(1);
            List<Bullet> returnList = new List<Bullet>();
            // Damage is the literal 5 here, so the 0 stored for this slot never reaches the
            // bullet. The slot's bullet count is also ignored, so this always gives one bullet.
            returnList.Add(new Bullet(tempAtk.tex, position, rotation, tempAtk.speed, tempAtk.lifeSpan, tempAtk.animate, tempAtk.drawRotation, tempAtk.rotateAround, false, 5));
            return returnList;
        }

        public List<Bullet> GetFlood(Vector2 position, float rotation)
        {
            AtkAttributes tempAtk = atkAttributes.GetAttribute(2);
            List<Bullet> returnList = new List<Bullet>();
            // Same shape as Water Swirl: one bullet with damage fixed at 5. Only texture, speed,
            // lifespan and the draw flags come from the slot.
            returnList.Add(new Bullet(tempAtk.tex, position, rotation, tempAtk.speed, tempAtk.lifeSpan, tempAtk.animate, tempAtk.drawRotation, tempAtk.rotateAround, false, 5));
            return returnList;
        }
    }
}
