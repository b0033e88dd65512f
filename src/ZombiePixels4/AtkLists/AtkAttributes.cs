/*
 * Holds one attack's settings, which attack lists read back to build bullets: textures, damage,
 * bullet count, reload time, lifespan, speed, drawing flags and display name. The two constructors
 * differ only in whether a MaxEP amount is given. When it is, ammo starts full at that amount.
 */
using Microsoft.Xna.Framework.Graphics;

namespace ZombiePixels4.AtkLists
{
    class AtkAttributes
    {
        public Texture2D tex, afterEffect;
        public int damage, atkBullets, reloadSpeed, lifeSpan, speed;
        public bool animate, useAfterEffect, drawRotation, rotateAround;
        public string atkName;

        /// <summary>
        /// Attacks built with the first constructor keep MaxEP 0 and ammo -1, because only the
        /// second constructor assigns these two fields.
        /// </summary>
        public int MaxEP = 0;
        public int ammo = -1;

        public AtkAttributes(Texture2D tex, Texture2D afterEffect, int damage, int atkBullets, int reloadSpeed, bool animate, bool useAfterEffect, int lifeSpan, int speed, bool drawRotation, bool rotateAround, string atkName)
        {
            this.tex = tex;
            this.afterEffect = afterEffect;
            this.damage = damage;
            this.atkBullets = atkBullets;
            this.reloadSpeed = reloadSpeed;
            this.animate = animate;
            this.useAfterEffect = useAfterEffect;
            this.lifeSpan = lifeSpan;
            this.speed = speed;
            this.drawRotation = drawRotation;
            this.rotateAround = rotateAround;
            this.atkName = atkName;
        }
        public AtkAttributes(Texture2D tex, Texture2D afterEffect, int damage, int atkBullets, int reloadSpeed, bool animate, bool useAfterEffect, int lifeSpan, int speed, bool drawRotation, bool rotateAround, string atkName, int MaxEP)
        {
            this.tex = tex;
            this.afterEffect = afterEffect;
            this.damage = damage;
            this.atkBullets = atkBullets;
            this.reloadSpeed = reloadSpeed;
            this.animate = animate;
            this.useAfterEffect = useAfterEffect;
            this.lifeSpan = lifeSpan;
            this.speed = speed;
            this.drawRotation = drawRotation;
            this.rotateAround = rotateAround;
            this.atkName = atkName;

            this.MaxEP = MaxEP;
            // Ammo starts equal to MaxEP, so MaxEP 20 gives ammo 20.
            this.ammo = MaxEP;
        }
    }
}
