/*
 * Builds the projectiles for three attacks held in attribute slots 0 to 2: ShadeShock shots, a
 * plain Bullet ray and a burst of ShadowAttack objects. GetBullet picks a builder by attack
 * number. Each builder reads its slot's AtkAttributes at call time and returns a new list. MaxTime
 * returns the slot's reloadSpeed.
 */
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
using Microsoft.Xna;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

/* types of bullets:
 * ShadeShock
 * Normal
 * ShadowAttack
 */

namespace ZombiePixels4.AtkLists
{
    class AtkListRabbidusk : AtkList
    {
        /// <summary>
        /// Each slot takes its texture from texs at the same index, so texs needs at least three
        /// entries, and the slot order must match the builders below.
        /// </summary>
        public AtkListRabbidusk(Texture2D[] texs, Texture2D[] afterEffect)
        {
            atkAttributes = new AttributeManager(3);
            atkAttributes.SetAttribute(0, texs[0], null, 1, 1, 30, true, false, 0, 7, true, false, "Shade Shock");
            atkAttributes.SetAttribute(1, texs[1], null, 1, 1, 42, true, false, 0, 8, true, false, "Shade Ray", 7);
            atkAttributes.SetAttribute(2, texs[2], null, 0, 1, 60, true, false, 0, -60, false, false, "Shadow Attack", 5);
            // maxAttributes entries line up with the slots by index; only the first passes the
            // extra true flag.
            maxAttributes[0] = new MaxAttributes(3, 2, 4, 1, true);
            maxAttributes[1] = new MaxAttributes(2, 1, 4, 1);
            maxAttributes[2] = new MaxAttributes(1, 1, 4, 1);
        }

        /// <summary>
        /// Numbers outside 0 to 2, negative ones included, fall back to Shade Shock.
        /// </summary>
        public override List<Bullet> GetBullet(int num, Vector2 position, float rotation)
        {
            if (num == 0)
                return GetShadeShock(position, rotation);
            else if (num == 1)
                return GetShadeRay(position, rotation);
            else if (num == 2)
                return GetShadowAttack(position, rotation);
            else
                return GetShadeShock(position, rotation);
        }

        /// <summary>
        /// Does no range check of its own; num goes straight to GetAttribute.
        /// </summary>
        public override int MaxTime(int num)
        {
            return atkAttributes.GetAttribute(num).reloadSpeed;
        }

        /// <summary>
        /// With atkBullets at 1 it makes one ShadeShock; any other value makes two from the same
        /// position and rotation.
        /// </summary>
        public List<Bullet> GetShadeShock(Vector2 position, float rotation)
        {
            AtkAttributes attr = atkAttributes.GetAttribute(0);
            List<Bullet> toReturn = new List<Bullet>();
            if (attr.atkBullets == 1)
                toReturn.Add(new ShadeShock(attr.tex,
                                            position, 
                                            rotation, 
                                            attr.speed, 
                                            attr.lifeSpan, 
                                            attr.animate, 
                                            attr.drawRotation, 
                                            attr.rotateAround, 
                                            true, 
                                            attr.damage));
            else
            {
                // The two objects are identical except for the ninth argument, true here and false
                // on the second, so any difference between them comes from how ShadeShock treats
                // that flag.
                toReturn.Add(new ShadeShock(attr.tex, 
                                            position, 
                                            rotation, 
                                            attr.speed, 
                                            attr.lifeSpan, 
                                            attr.animate, 
                                            attr.drawRotation, 
                                            attr.rotateAround, 
                                            true, 
                                            attr.damage));
                toReturn.Add(new ShadeShock(attr.tex, 
                                            position, 
                                            rotation, 
                                            attr.speed, 
                                            attr.lifeSpan, 
                                            attr.animate, 
                                            attr.drawRotation, 
                                            attr.rotateAround, 
                                            false, attr.damage));
            }
            return toReturn;
        }

        /// <summary>
        /// Always returns one plain Bullet whatever atkBullets holds, with its ninth argument
        /// false.
        /// </summary>
        public List<Bullet> GetShadeRay(Vector2 position, float rotation)
        {
            AtkAttributes attr = atkAttributes.GetAttribute(1);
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
                                        attr.damage));
            return toReturn;
        }

        /// <summary>
        /// Makes five ShadowAttack objects from one position, rotation and attribute set. They
        /// differ only in the trailing index 0 to 4 that each one receives as its last constructor
        /// argument. atkBullets is not read here.
        /// </summary>
        public List<Bullet> GetShadowAttack(Vector2 position, float rotation)
        {
            AtkAttributes attr = atkAttributes.GetAttribute(2);
            List<Bullet> toReturn = new List<Bullet>();
            toReturn.Add(new ShadowAttack(attr.tex,
                                            position, 
                                            rotation, 
                                            attr.speed, 
                                            attr.lifeSpan, 
                                            attr.animate, 
                                            attr.drawRotation, 
                                            attr.rotateAround, 
                                            0));
            toReturn.Add(new ShadowAttack(attr.tex,
                                            position, 
                                            rotation, 
                                            attr.speed, 
                                            attr.lifeSpan, 
                                            attr.animate, 
                                            attr.drawRotation, 
                                            attr.rotateAround, 
                                            1));
            toReturn.Add(new ShadowAttack(attr.tex, 
                                            position, 
                                            rotation, 
                                            attr.speed, 
                                            attr.lifeSpan, 
                                            attr.animate, 
                                            attr.drawRotation, 
                                            attr.rotateAround, 
                                            2));
            toReturn.Add(new ShadowAttack(attr.tex, 
                                            position, 
                                            rotation, 
                                            attr.speed, 
                                            attr.lifeSpan, 
                                            attr.animate, 
                                            attr.drawRotation, 
                                            attr.rotateAround, 
                                            3));
            toReturn.Add(new ShadowAttack(attr.tex, 
                                            position, 
                                            rotation, 
                                            attr.speed, 
                                            attr.lifeSpan, 
                                            attr.animate, 
                                            attr.drawRotation, 
                                            attr.rotateAround, 
                                            4));
            return toReturn;
        }
    }
}
