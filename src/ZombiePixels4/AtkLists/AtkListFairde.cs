/*
 * Builds the projectiles for three attacks, stored in slots 0 to 2 of an AttributeManager that the
 * constructor fills. GetBullet maps an attack number to one of three builders. Each builder reads
 * its slot's AtkAttributes at call time and returns a new list of Bullet objects. In slots 0 and 1
 * the atkBullets value chooses a pattern: a single shot or a parallel pair for the first attack,
 * and fans of three, four or five for the second. MaxTime returns the slot's reloadSpeed.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Input.Touch;
using Microsoft.Xna.Framework.Media;
using System.IO.Compression;

namespace ZombiePixels4.AtkLists
{
    class AtkListFairde : AtkList
    {
        /// <summary>
        /// Fills the three attack slots and the matching maxAttributes entries. texs must hold at
        /// least three textures, read at indexes 0 to 2, one for each slot.
        /// </summary>
        public AtkListFairde(Texture2D[] texs, Texture2D[] afterEffect)
        {
            atkAttributes = new AttributeManager(3);
            // Slot order matters: GetBasicAir reads slot 0, GetWindBlast reads slot 1 and
            // GetWindStorm reads slot 2, and the string names each attack. Slots 1 and 2 pass an
            // extra trailing value that slot 0 leaves out.
            atkAttributes.SetAttribute(0, texs[0], null, 1, 1, 24, true, false, 0, 9, true, false, "Wind Slice");
            atkAttributes.SetAttribute(1, texs[1], null, 1, 1, 32, true, false, 0, 9, true, false, "Wind Blast", 15);
            atkAttributes.SetAttribute(2, texs[2], null, 0, 1, 44, true, false, 80, 3, false, false, "Wind Storm", 7);
            // maxAttributes is indexed the same way as the attack slots, so entry 0 goes with slot
            // 0; only the first entry passes the extra true.
            maxAttributes[0] = new MaxAttributes(3, 2, 4, 1, true);
            maxAttributes[1] = new MaxAttributes(3, 3, 4, 1);
            maxAttributes[2] = new MaxAttributes(1, 1, 5, 6);
        }

        /// <summary>
        /// Numbers 0, 1 and 2 pick an attack; any other number, including a negative one, falls
        /// back to the first attack instead of failing.
        /// </summary>
        public override List<Bullet> GetBullet(int num, Vector2 position, float rotation)
        {
            if (num == 0)
                return GetBasicAir(position, rotation);
            else if (num == 1)
                return GetWindBlast(position, rotation);
            else if (num == 2)
                return GetWindStorm(position, rotation);
            else
                return GetBasicAir(position, rotation);
        }

        /// <summary>
        /// Passes num straight to GetAttribute, so unlike GetBullet it has no fallback of its own
        /// for numbers outside 0 to 2.
        /// </summary>
        public override int MaxTime(int num)
        {
            return atkAttributes.GetAttribute(num).reloadSpeed;
        }

        /// <summary>
        /// Builds the first attack. With atkBullets at 1 it fires one bullet straight along
        /// rotation; any other count fires a parallel pair.
        /// </summary>
        public List<Bullet> GetBasicAir(Vector2 position, float rotation)
        {
            AtkAttributes attr = atkAttributes.GetAttribute(0);
            List<Bullet> toReturn = new List<Bullet>();
            // The single shot uses a fixed speed of 9, while the pair below takes attr.speed.
            if (attr.atkBullets == 1)
                toReturn.Add(new Bullet(attr.tex, 
                                            position, 
                                            rotation, 
                                            9, 
                                            attr.lifeSpan, 
                                            attr.animate, 
                                            attr.drawRotation, 
                                            attr.rotateAround, 
                                            true, attr.damage));
            else
            {
                // Side offsets for the pair: (0, -10) turned by rotation plus or minus 90 degrees
                // gives a point 10 pixels to either side of the aim. At rotation 0, one is (10, 0)
                // and two is (-10, 0).
                Vector2 one = Vector2.Transform(new Vector2(0f, -10f), Matrix.CreateRotationZ(rotation + MathHelper.ToRadians(90)));
                Vector2 two = Vector2.Transform(new Vector2(0f, -10f), Matrix.CreateRotationZ(rotation - MathHelper.ToRadians(90)));
                // Both bullets keep the original rotation, so they fly side by side 20 pixels
                // apart and do not spread.
                toReturn.Add(new Bullet(attr.tex,
                                            position + one,
                                            rotation,
                                            attr.speed,
                                            attr.lifeSpan,
                                            attr.animate,
                                            attr.drawRotation,
                                            attr.rotateAround, 
                                            true, 
                                            attr.damage));
                toReturn.Add(new Bullet(attr.tex,
                                            position + two,
                                            rotation,
                                            attr.speed,
                                            attr.lifeSpan,
                                            attr.animate,
                                            attr.drawRotation,
                                            attr.rotateAround,
                                            true,
                                            attr.damage));
            }
            return toReturn;
        }

        /// <summary>
        /// Builds the second attack as a fan of bullets that all start at one point. atkBullets
        /// values 1, 2 and 3 give 3, 4 and 5 bullets; any other value returns an empty list.
        /// </summary>
        public List<Bullet> GetWindBlast(Vector2 position, float rotation)
        {
            AtkAttributes attr = atkAttributes.GetAttribute(1);
            List<Bullet> toReturn = new List<Bullet>();
            // Three bullets: straight ahead and 30 degrees to each side, written as 30/180 times
            // pi radians.
            if (attr.atkBullets == 1)
            {
                toReturn.Add(new Bullet(attr.tex,
                                            position, 
                                            rotation,
                                            attr.speed,
                                            attr.lifeSpan, 
                                            attr.animate, 
                                            attr.drawRotation, 
                                            attr.rotateAround, 
                                            true, 
                                            attr.damage));
                // Every bullet in a fan shares the spawn position; only the rotation differs, so
                // the bullets spread apart as they fly.
                toReturn.Add(new Bullet(attr.tex,
                                            position, 
                                            (float)(rotation + (30d / 180d) * Math.PI), 
                                            attr.speed, 
                                            attr.lifeSpan, 
                                            attr.animate, 
                                            attr.drawRotation, 
                                            attr.rotateAround, 
                                            true, 
                                            attr.damage));
                toReturn.Add(new Bullet(attr.tex,
                                            position, 
                                            (float)(rotation - (30d / 180d) * Math.PI), 
                                            attr.speed, 
                                            attr.lifeSpan, 
                                            attr.animate, 
                                            attr.drawRotation, 
                                            attr.rotateAround, 
                                            true, 
                                            attr.damage));
            }
            else if (attr.atkBullets == 2)
            {
                // Four bullets with no centre shot: pi/14 radians (about 12.9 degrees) and 36
                // degrees on each side, which leaves a gap straight ahead.
                toReturn.Add(new Bullet(attr.tex, 
                                            position, 
                                            (float)(rotation + Math.PI / 14d), 
                                            attr.speed, 
                                            attr.lifeSpan, 
                                            attr.animate, 
                                            attr.drawRotation, 
                                            attr.rotateAround, 
                                            true, 
                                            attr.damage));
                toReturn.Add(new Bullet(attr.tex, 
                                            position, 
                                            (float)(rotation + (36d / 180d) * Math.PI), 
                                            attr.speed, 
                                            attr.lifeSpan, 
                                            attr.animate, 
                                            attr.drawRotation, 
                                            attr.rotateAround, 
                                            true, 
                                            attr.damage));
                toReturn.Add(new Bullet(attr.tex, 
                                            position, 
                                            (float)(rotation - (36d / 180d) * Math.PI), 
                                            attr.speed, 
                                            attr.lifeSpan, 
                                            attr.animate, 
                                            attr.drawRotation, 
                                            attr.rotateAround, 
                                            true, 
                                            attr.damage));
                toReturn.Add(new Bullet(attr.tex, 
                                            position, 
                                            (float)(rotation - Math.PI / 14d), 
                                            attr.speed, 
                                            attr.lifeSpan, 
                                            attr.animate, 
                                            attr.drawRotation, 
                                            attr.rotateAround, 
                                            true, 
                                            attr.damage));
            }
            else if (attr.atkBullets == 3)
            {
                // Five bullets spaced 18 degrees apart, from -36 to +36 degrees around the aim.
                toReturn.Add(new Bullet(attr.tex,
                                            position, 
                                            rotation, 
                                            attr.speed, 
                                            attr.lifeSpan, 
                                            attr.animate, 
                                            attr.drawRotation, 
                                            attr.rotateAround, 
                                            true, 
                                            attr.damage));
                toReturn.Add(new Bullet(attr.tex,
                                            position, 
                                            (float)(rotation + (18d / 180d) * Math.PI), 
                                            attr.speed, 
                                            attr.lifeSpan, 
                                            attr.animate, 
                                            attr.drawRotation, 
                                            attr.rotateAround, 
                                            true, 
                                            attr.damage));
                toReturn.Add(new Bullet(attr.tex, 
                                            position, 
                                            (float)(rotation + (36d / 180d) * Math.PI), 
                                            attr.speed, 
                                            attr.lifeSpan, 
                                            attr.animate, 
                                            attr.drawRotation, 
                                            attr.rotateAround, 
                                            true, 
                                            attr.damage));
                toReturn.Add(new Bullet(attr.tex, 
                                            position, 
                                            (float)(rotation - (18d / 180d) * Math.PI), 
                                            attr.speed, 
                                            attr.lifeSpan, 
                                            attr.animate, 
                                            attr.drawRotation, 
                                            attr.rotateAround, 
                                            true, 
                                            attr.damage));
                toReturn.Add(new Bullet(attr.tex, 
                                            position, 
                                            (float)(rotation - (36d / 180d) * Math.PI), 
                                            attr.speed, 
                                            attr.lifeSpan, 
                                            attr.animate, 
                                            attr.drawRotation, 
                                            attr.rotateAround, 
                                            true, 
                                            attr.damage));
            }
            return toReturn;
        }

        /// <summary>
        /// Builds the third attack as one bullet whatever atkBullets holds. Its last two arguments
        /// are a fixed false and 5, where the other builders pass true and attr.damage.
        /// </summary>
        public List<Bullet> GetWindStorm(Vector2 position, float rotation)
        {
            AtkAttributes attr = atkAttributes.GetAttribute(2);
            List<Bullet> toReturn = new List<Bullet>();
            toReturn.Add(new Bullet(attr.tex,
                                        position, 
                                        rotation, 
                                        attr.speed, 
                                        attr.lifeSpan, 
                                        attr.animate, 
                                        attr.drawRotation, 
                                        attr.rotateAround,
                                        false, 
                                        5));
            return toReturn;
        }
    }
}
