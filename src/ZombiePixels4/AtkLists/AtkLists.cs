/*
 * Builds weapon attacks as lists of Bullet objects from an attack index, a firing position and a
 * rotation. The abstract base holds an AttributeManager of per-attack settings and a three-entry
 * MaxAttributes array, and its virtual GetBullet and MaxTime return an empty list and zero until a
 * subclass overrides them. AtkListAbsor fills three attack slots in its constructor, and GetBullet
 * routes an index to one builder method. Each builder reads its slot's attributes afresh on every
 * call, so a change made through GetAtkAttributes, such as a new atkBullets value, affects the
 * next shot. MaxTime reports a slot's reloadSpeed as the wait between shots.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using System.Xml.Serialization;
using EasyStorage;
using System.IO.IsolatedStorage;

namespace ZombiePixels4.AtkLists
{
    abstract class AtkList
    {
        //variables/textures etc.
        protected AttributeManager atkAttributes;
        /// <summary>
        /// Sized for three entries, one per attack slot, but the GetMaxAttributes setter can
        /// replace it with an array of any length.
        /// </summary>
        protected MaxAttributes[] maxAttributes = new MaxAttributes[3];

        public AtkList()
        {

        }

        /// <summary>
        /// The base version returns an empty list, so firing through a subclass that does not
        /// override it produces no bullets.
        /// </summary>
        public virtual List<Bullet> GetBullet(int num, Vector2 position, float rotation)
        {
            return new List<Bullet>();
        }

        /// <summary>
        /// Returns zero unless overridden; AtkListAbsor returns the slot's reloadSpeed instead.
        /// </summary>
        public virtual int MaxTime(int num)
        {
            return 0;
        }

        /// <summary>
        /// Hands out the live attribute table rather than a copy of the reference's contents, so
        /// edits made by callers change what later shots read.
        /// </summary>
        public AttributeManager GetAtkAttributes
        {
            get { return atkAttributes; }
            set { atkAttributes = value; }
        }

        public MaxAttributes[] GetMaxAttributes
        {
            get { return maxAttributes; }
            set { maxAttributes = value; }
        }
    }

    class AtkListAbsor : AtkList
    {
        /// <summary>
        /// texs needs at least three entries, because indexes 0 to 2 are read directly and a
        /// shorter array throws.
        /// </summary>
        public AtkListAbsor(Texture2D[] texs, Texture2D[] afterEffect)
        {
            atkAttributes = new AttributeManager(3);
            // Slots 1 and 2 pass a trailing damage-like value while slot 0 does not; GetBugAura
            // ignores its slot's damage and always uses 5.
            atkAttributes.SetAttribute(0, texs[0], null, 0, 1, 38, false, false, 20, -120, true, true, "Bug Aura");
            atkAttributes.SetAttribute(1, texs[1], null, 1, 1, 36, true, false, 0, 9, true, false, "Bug Ray", 12);
            atkAttributes.SetAttribute(2, texs[2], null, 1, 1, 32, true, false, 0, 9, true, false, "Energy Blast", 25);

            // Each MaxAttributes index lines up with the attack slot of the same index.
            maxAttributes[0] = new MaxAttributes(1, 1, 4, 3, true);
            maxAttributes[1] = new MaxAttributes(2, 1, 4, 1);
            maxAttributes[2] = new MaxAttributes(4, 3, 4, 1);
        }

        /// <summary>
        /// Any num outside 0 to 2, negatives included, falls back to Bug Aura instead of throwing.
        /// </summary>
        public override List<Bullet> GetBullet(int num, Vector2 position, float rotation)
        {
            if (num == 0)
                return GetBugAura(position, rotation);
            else if (num == 1)
                return GetBugRay(position, rotation);
            else if (num == 2)
                return GetEnergyBlast(position, rotation);
            else
                return GetBugAura(position, rotation);
        }

        /// <summary>
        /// num goes straight to GetAttribute with no fallback, so unlike GetBullet an out-of-range
        /// index is not mapped to slot 0.
        /// </summary>
        public override int MaxTime(int num)
        {
            return atkAttributes.GetAttribute(num).reloadSpeed;
        }

        public List<Bullet> GetBugAura(Vector2 position, float rotation)
        {
            AtkAttributes attributes = atkAttributes.GetAttribute(0);
            List<Bullet> bullets = new List<Bullet>();

            // Damage is fixed at 5 here rather than taken from attributes.damage as the other two
            // builders do.
            bullets.Add(new Bullet(attributes.tex, position, rotation, attributes.speed, attributes.lifeSpan, attributes.animate, attributes.drawRotation, attributes.rotateAround, false, 5));

            return bullets;
        }

        public List<Bullet> GetBugRay(Vector2 position, float rotation)
        {
            AtkAttributes attributes = atkAttributes.GetAttribute(1);
            List<Bullet> bullets = new List<Bullet>();

            bullets.Add(new Bullet(attributes.tex, position, rotation, attributes.speed, attributes.lifeSpan, attributes.animate, attributes.drawRotation, attributes.rotateAround, false, attributes.damage));

            return bullets;
        }

        public List<Bullet> GetEnergyBlast(Vector2 position, float rotation)
        {
            AtkAttributes attributes = atkAttributes.GetAttribute(2);
            List<Bullet> bullets = new List<Bullet>();

            // atkBullets picks the spread: 1 gives three bullets, 2 gives four, 3 gives five, and
            // any other value leaves the list empty so the shot fires nothing.
            if (attributes.atkBullets == 1)
            {
                bullets.Add(new Bullet(attributes.tex, position, rotation, attributes.speed, attributes.lifeSpan, attributes.animate, attributes.drawRotation, attributes.rotateAround, true, attributes.damage));
                // The offsets are radians added to the aim rotation, and each plus offset has a
                // matching minus one so the fan stays centred on the aim.
                bullets.Add(new Bullet(attributes.tex, position, rotation + 0.52359877559829882041698820269055f, attributes.speed, attributes.lifeSpan, attributes.animate, attributes.drawRotation, attributes.rotateAround, true, attributes.damage));
                bullets.Add(new Bullet(attributes.tex, position, rotation - 0.52359877559829882041698820269055f, attributes.speed, attributes.lifeSpan, attributes.animate, attributes.drawRotation, attributes.rotateAround, true, attributes.damage));
            }
            else if (attributes.atkBullets == 2)
            {
                // With four bullets none travels along rotation itself; each side gets an inner
                // and an outer bullet at mirrored offsets.
                bullets.Add(new Bullet(attributes.tex, position, rotation + 0.22439947525641381344695047132083f, attributes.speed, attributes.lifeSpan, attributes.animate, attributes.drawRotation, attributes.rotateAround, true, attributes.damage));
                bullets.Add(new Bullet(attributes.tex, position, rotation + 0.6283185307179586476925286766559f, attributes.speed, attributes.lifeSpan, attributes.animate, attributes.drawRotation, attributes.rotateAround, true, attributes.damage));
                bullets.Add(new Bullet(attributes.tex, position, rotation - 0.6283185307179586476925286766559f, attributes.speed, attributes.lifeSpan, attributes.animate, attributes.drawRotation, attributes.rotateAround, true, attributes.damage));
                bullets.Add(new Bullet(attributes.tex, position, rotation - 0.22439947525641381344695047132083f, attributes.speed, attributes.lifeSpan, attributes.animate, attributes.drawRotation, attributes.rotateAround, true, attributes.damage));
            }
            else if (attributes.atkBullets == 3)
            {
                // Five bullets: one straight ahead and two on each side, where the outer offset
                // 0.628 is twice the inner offset 0.314.
                bullets.Add(new Bullet(attributes.tex, position, rotation, attributes.speed, attributes.lifeSpan, attributes.animate, attributes.drawRotation, attributes.rotateAround, true, attributes.damage));
                bullets.Add(new Bullet(attributes.tex, position, rotation + 0.314159265358979323846264338328f, attributes.speed, attributes.lifeSpan, attributes.animate, attributes.drawRotation, attributes.rotateAround, true, attributes.damage));
                bullets.Add(new Bullet(attributes.tex, position, rotation + 0.6283185307179586476925286766559f, attributes.speed, attributes.lifeSpan, attributes.animate, attributes.drawRotation, attributes.rotateAround, true, attributes.damage));
                bullets.Add(new Bullet(attributes.tex, position, rotation - 0.314159265358979323846264338328f, attributes.speed, attributes.lifeSpan, attributes.animate, attributes.drawRotation, attributes.rotateAround, true, attributes.damage));
                bullets.Add(new Bullet(attributes.tex, position, rotation - 0.6283185307179586476925286766559f, attributes.speed, attributes.lifeSpan, attributes.animate, attributes.drawRotation, attributes.rotateAround, true, attributes.damage));
            }

            return bullets;
        }
    }
}
