/*
 * Holds a fixed-size array of per-slot attack settings, written by index through SetAttribute and
 * read back by GetAttribute.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace ZombiePixels4.AtkLists
{
    class AttributeManager
    {
        AtkAttributes[] atkAttributes;
        public AttributeManager(int num)
        {
            // Slots stay null until SetAttribute fills them. An index outside 0 to num-1 throws
            // IndexOutOfRangeException on set or get.
            atkAttributes = new AtkAttributes[num];
        }
        public void SetAttribute(int num, Texture2D tex, Texture2D afterEffect, int damage, int atkBullets, int reloadSpeed, bool animate, bool useAfterEffect, int lifeSpan, int speed, bool drawRotation, bool rotateAround, string atkName)
        {
            atkAttributes[num] = new AtkAttributes(tex, afterEffect, damage, atkBullets, reloadSpeed, animate, useAfterEffect, lifeSpan, speed, drawRotation, rotateAround, atkName);
        }
        /// <summary>
        /// Identical to the overload above except that it also passes MaxEP on, the amount
        /// BulletManager.AddAmmo adds to a slot's ammo.
        /// </summary>
        public void SetAttribute(int num, Texture2D tex, Texture2D afterEffect, int damage, int atkBullets, int reloadSpeed, bool animate, bool useAfterEffect, int lifeSpan, int speed, bool drawRotation, bool rotateAround, string atkName, int MaxEP)
        {
            atkAttributes[num] = new AtkAttributes(tex, afterEffect, damage, atkBullets, reloadSpeed, animate, useAfterEffect, lifeSpan, speed, drawRotation, rotateAround, atkName, MaxEP);
        }
        public AtkAttributes GetAttribute(int num)
        {
            // Returns the stored object itself. BulletManager writes ammo through it, so those
            // changes persist for later reads.
            return atkAttributes[num];
        }
    }
}
