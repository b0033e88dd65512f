/*
 * Builds the bullets for a three-slot attack set. The constructor fills an AttributeManager with
 * each slot's settings, and GetBullet maps a slot index to one of three builder methods. Each
 * builder reads its slot's AtkAttributes at call time, so ammo or bullet-count changes made
 * elsewhere affect the next shot. BulletManager calls MaxTime to pace shots and GetBullet to get
 * the list it then numbers and tracks.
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
    class AtkListFolja : AtkList
    {
        public AtkListFolja(Texture2D[] texs, Texture2D[] afterEffect)
        {
            // Arguments follow SetAttribute's order: texture, after-effect texture, damage, bullet
            // count, reload time, animate, use after-effect, lifespan, speed, draw rotation,
            // rotate around, name and, for slots 1 and 2, MaxEP. All three slots here start at 1
            // damage, 1 bullet and speed 9.
            atkAttributes = new AttributeManager(3);
            atkAttributes.SetAttribute(0, texs[0], null, 1, 1, 26, false, false, 0, 9, true, true, "Leaf Cut");
            atkAttributes.SetAttribute(1, texs[1], null, 1, 1, 34, false, false, 0, 9, true, true, "Leaf Storm", 20);
            atkAttributes.SetAttribute(2, texs[2], null, 1, 1, 10, false, false, 0, 9, true, true, "DaggerLeaves", 30);
            // One MaxAttributes entry per slot; BulletManager reads their unlocked flag through
            // GetMaxAttributes when switching weapons and adding ammo.
            maxAttributes[0] = new MaxAttributes(3, 1, 5, 1, true);
            maxAttributes[1] = new MaxAttributes(3, 2, 5, 1);
            maxAttributes[2] = new MaxAttributes(3, 2, 2, 1);
        }
        public override List<Bullet> GetBullet(int num, Vector2 position, float rotation)
        {
            // Any index outside 0–2 falls back to the basic leaf rather than failing.
            if (num == 0) return GetBasicLeaf(position, rotation);
            else if (num == 1) return GetLeafStorm(position, rotation);
            else if (num == 2) return GetDaggerLeaves(position, rotation);
            else return GetBasicLeaf(position, rotation);
        }
        public override int MaxTime(int num)
        {
            // BulletManager fires only once its timer exceeds this value, so Leaf Cut's 26 gives
            // one shot every 27 calls of MakeBullet.
            return atkAttributes.GetAttribute(num).reloadSpeed;
        }
        public List<Bullet> GetBasicLeaf(Vector2 position, float rotation)
        {
            AtkAttributes tempAtk = atkAttributes.GetAttribute(0);
            List<Bullet> returnList = new List<Bullet>();
            // Always exactly one bullet along the aim rotation. Speed is the literal 9 rather than
            // tempAtk.speed, and the slot's bullet count is not consulted.
            returnList.Add(new Bullet(tempAtk.tex, position, rotation, 9, tempAtk.lifeSpan, tempAtk.animate, tempAtk.drawRotation, tempAtk.rotateAround, true, tempAtk.damage));
            return returnList;
        }
        public List<Bullet> GetLeafStorm(Vector2 position, float rotation)
        {
            AtkAttributes tempAtk = atkAttributes.GetAttribute(1);
            List<Bullet> returnList = new List<Bullet>();
            // A bullet count of exactly 1 gives four bullets on the axes; any other count,
            // including 0, gives eight. The rotation argument is ignored in both cases, so the
            // burst never turns with the aim.
            if (tempAtk.atkBullets == 1)
            {
                returnList.Add(new Bullet(tempAtk.tex, position, 0, tempAtk.speed, tempAtk.lifeSpan, tempAtk.animate, tempAtk.drawRotation, tempAtk.rotateAround, true, tempAtk.damage));
                returnList.Add(new Bullet(tempAtk.tex, position, (float)(Math.PI * .5), tempAtk.speed, tempAtk.lifeSpan, tempAtk.animate, tempAtk.drawRotation, tempAtk.rotateAround, true, tempAtk.damage));
                returnList.Add(new Bullet(tempAtk.tex, position, (float)Math.PI, tempAtk.speed, tempAtk.lifeSpan, tempAtk.animate, tempAtk.drawRotation, tempAtk.rotateAround, true, tempAtk.damage));
                returnList.Add(new Bullet(tempAtk.tex, position, (float)(3 * Math.PI * .5), tempAtk.speed, tempAtk.lifeSpan, tempAtk.animate, tempAtk.drawRotation, tempAtk.rotateAround, true, tempAtk.damage));
            }
            else
            {
                // Axis bullets start at position. Each diagonal one starts 45 units away, at
                // position minus (0,-45) rotated by its own angle θ, which works out to position +
                // (-45·sin θ, 45·cos θ). For θ = π/4 that is about (-31.8, +31.8).
                returnList.Add(new Bullet(tempAtk.tex, position, 0, tempAtk.speed, tempAtk.lifeSpan, tempAtk.animate, tempAtk.drawRotation, tempAtk.rotateAround, true, tempAtk.damage));
                returnList.Add(new Bullet(tempAtk.tex, position - Vector2.Transform(new Vector2(0, -45), Matrix.CreateRotationZ((float)(Math.PI * .25))), (float)(Math.PI * .25), tempAtk.speed, tempAtk.lifeSpan, tempAtk.animate, tempAtk.drawRotation, tempAtk.rotateAround, true, tempAtk.damage));
                returnList.Add(new Bullet(tempAtk.tex, position, (float)(Math.PI * .5), tempAtk.speed, tempAtk.lifeSpan, tempAtk.animate, tempAtk.drawRotation, tempAtk.rotateAround, true, tempAtk.damage));
                returnList.Add(new Bullet(tempAtk.tex, position - Vector2.Transform(new Vector2(0, -45), Matrix.CreateRotationZ((float)(Math.PI * 3 * .25))), (float)(Math.PI * 3 * .25), tempAtk.speed, tempAtk.lifeSpan, tempAtk.animate, tempAtk.drawRotation, tempAtk.rotateAround, true, tempAtk.damage));
                returnList.Add(new Bullet(tempAtk.tex, position, (float)Math.PI, tempAtk.speed, tempAtk.lifeSpan, tempAtk.animate, tempAtk.drawRotation, tempAtk.rotateAround, true, tempAtk.damage));
                returnList.Add(new Bullet(tempAtk.tex, position - Vector2.Transform(new Vector2(0, -45), Matrix.CreateRotationZ((float)(Math.PI * 5 * .25))), (float)(Math.PI * 5 * .25), tempAtk.speed, tempAtk.lifeSpan, tempAtk.animate, tempAtk.drawRotation, tempAtk.rotateAround, true, tempAtk.damage));
                returnList.Add(new Bullet(tempAtk.tex, position, (float)(Math.PI * 3 * .5), tempAtk.speed, tempAtk.lifeSpan, tempAtk.animate, tempAtk.drawRotation, tempAtk.rotateAround, true, tempAtk.damage));
                returnList.Add(new Bullet(tempAtk.tex, position - Vector2.Transform(new Vector2(0, -45), Matrix.CreateRotationZ((float)(Math.PI * 7 * .25))), (float)(Math.PI * 7 * .25), tempAtk.speed, tempAtk.lifeSpan, tempAtk.animate, tempAtk.drawRotation, tempAtk.rotateAround, true, tempAtk.damage));
            }
            return returnList;
        }

        public List<Bullet> GetDaggerLeaves(Vector2 position, float rotation)
        {
            AtkAttributes tempAtk = atkAttributes.GetAttribute(2);
            List<Bullet> returnList = new List<Bullet>();
            // A count of 1 gives a single LeafBullet on the aim line; any other count gives a
            // pair.
            if (tempAtk.atkBullets == 1)
                returnList.Add(new LeafBullet(tempAtk.tex, position, rotation, tempAtk.speed, tempAtk.lifeSpan, tempAtk.animate, tempAtk.drawRotation, tempAtk.rotateAround, tempAtk.damage));
            else
            {
                // Rotating (0,-10) by rotation ± π/2 gives ±10·(cos r, sin r), so the two leaves
                // start 20 units apart, mirrored about position. For r = 0 the offsets are (10, 0)
                // and (-10, 0). Both keep the same rotation, so they fly parallel.
                Vector2 tempPos = Vector2.Transform(new Vector2(0, -10), Matrix.CreateRotationZ(rotation + (float)(Math.PI / 2)));
                Vector2 tempPos2 = Vector2.Transform(new Vector2(0, -10), Matrix.CreateRotationZ(rotation - (float)(Math.PI / 2)));
                returnList.Add(new LeafBullet(tempAtk.tex, position + tempPos, rotation, tempAtk.speed, tempAtk.lifeSpan, tempAtk.animate, tempAtk.drawRotation, tempAtk.rotateAround, tempAtk.damage));
                returnList.Add(new LeafBullet(tempAtk.tex, position + tempPos2, rotation, tempAtk.speed, tempAtk.lifeSpan, tempAtk.animate, tempAtk.drawRotation, tempAtk.rotateAround, tempAtk.damage));
            }
            return returnList;
        }
    }
}
