/*
 * Implements a projectile that is placed, aimed and moved from a rotation and a speed, and may
 * flip between the two halves of its texture as animation frames. Both constructors store their
 * arguments and then call Initialize. Initialize turns the given centre point into a top-left
 * position, works out a fixed velocity and pushes the start point forward along the heading. Each
 * frame the caller is expected to run Update, which moves the bullet and then calls Animate, along
 * with Draw and Kill. Kill also advances the lifetime counter, so how often it is called sets how
 * long the bullet lives.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace ZombiePixels4
{
    class Bullet
    {
        protected Texture2D tex, afterEffectTex;
        protected Vector2 velocity;
        protected int speed;
        protected Vector2 position;
        /// <summary>
        /// lifeSpanCount goes up only inside Kill, and is compared there with lifeSpan.
        /// </summary>
        protected int aniTime = 0, lifeSpanCount = 0;
        protected bool animate, aliveDamage = true, forceDrawUnder = false, impactKill = true;
        protected Rectangle rect;
        protected float rotation;
        protected Vector2 origin;
        protected int lifeSpan;
        protected bool drawRotation, rotateAround;
        private int bulletNum = 0, dmg = 1;

        public Bullet (Texture2D tex, Vector2 position, float rotation, int speed, int lifeSpan, bool animate, bool drawRotation, bool rotateAround, bool impactKill, int dmg)
        {
            this.tex = tex;
            this.speed = speed;
            this.position = position;
            this.animate = animate;
            this.rotation = rotation;
            this.lifeSpan = lifeSpan;
            this.drawRotation = drawRotation;
            this.rotateAround = rotateAround;
            this.impactKill = impactKill;
            this.dmg = dmg;
            // Initialize is virtual and runs before any subclass constructor body, so an override
            // cannot rely on fields that the subclass sets itself.
            this.Initialize();
        }

        public Bullet(Texture2D tex, Vector2 position, float rotation, int speed, int lifeSpan, Texture2D afterEffectTex, bool animate, bool drawRotation, bool rotateAround, bool impactKill, int dmg)
        {
            this.tex = tex;
            this.speed = speed;
            this.position = position;
            this.afterEffectTex = afterEffectTex;
            this.animate = animate;
            this.rotation = rotation;
            this.lifeSpan = lifeSpan;
            this.drawRotation = drawRotation;
            this.rotateAround = rotateAround;
            this.impactKill = impactKill;
            this.dmg = dmg;
            this.Initialize();
        }

        public virtual void Initialize()
        {
	        if(animate) {
		        // When animated, the texture holds two frames side by side, and rect selects the
		        // left one. For a 64x32 texture that gives a 32x32 frame with origin (16,16), and
		        // position is moved back by that origin.
		        rect = new Rectangle (0, 0, tex.Width / 2, tex.Height);
                origin = new Vector2(tex.Width / 2, tex.Height) / 2f;
                position -= origin;
	        }
	        else{
                origin = new Vector2(tex.Width, tex.Height) / 2f;
                position -= new Vector2(tex.Width, tex.Height) / 2f;
	        }
	
	        // Rotation 0 points up the screen, towards negative Y. A negative speed gives a bullet
	        // that does not move, placed |speed| pixels ahead instead. For example, speed -20
	        // leaves velocity at zero, makes speed 20 and shifts the start point 20 px along the
	        // heading.
	        if(speed > 0)
		        velocity = Vector2.Transform (new Vector2 (0, -speed), Matrix.CreateRotationZ (rotation));
	        else{
		        velocity = new Vector2 (0, 0);
		        speed *= -1;
		        position += Vector2.Transform (new Vector2 (0, -speed), Matrix.CreateRotationZ (rotation));
	        }
	
	        // The start point always moves 5 px forward, 5 more if the texture is taller than 30,
	        // and 15 more if it is taller than 60. A 70 px tall texture therefore starts 25 px
	        // ahead.
	        position += Vector2.Transform (new Vector2 (0, -5), Matrix.CreateRotationZ (rotation));
	        if(tex.Height > 30)
	        {
			        position += Vector2.Transform (new Vector2 (0, -5), Matrix.CreateRotationZ (rotation));
			        if(tex.Height > 60)
				        position += Vector2.Transform (new Vector2 (0, -15), Matrix.CreateRotationZ (rotation));
	        }
        }
        public void SetBulletNum(int bulletNum)
        {
            this.bulletNum = bulletNum;
        }
        public int GetBulletNum()
        {
            return bulletNum;
        }
        public int Damage()
        {
            return dmg;
        }
        public Vector2 GetOrigin()
        {
            return origin;
        }
        public float GetRotation() { return rotation; }
        public bool ForceDrawUnder() { return forceDrawUnder; }
        public bool AliveDamage()
        {
            return aliveDamage;
        }
        public Vector2 GetPosition
        {
            set { position = value; }
            get{ return position; }
        }
        public Vector2 GetCenter(){
	        return position + origin;
        }
        public int GetTexWidth ()
        {
            return tex.Width;
        }
        public int GetTexHeight()
        {
            return tex.Height;
        }
        public bool Kill()
        {

            // A lifeSpan of 0 means there is no time limit. Otherwise a bullet with lifeSpan 3
            // returns true on its fourth call.
            if (lifeSpan != 0)
            {
                
                lifeSpanCount++;
                if (lifeSpanCount > lifeSpan)
                    return true;
            }
	        // Off-screen removal leaves a 10 px margin plus the texture size on the left and top,
	        // and uses fixed limits of 810 and 490 on the right and bottom.
	        if(position.X < -10 - tex.Width || position.X > 810|| position.Y < -10 - tex.Height || position.Y > 490)
		        return true;
	        else
		        return false;
        }

        public bool KillFromImpact()
        {
            return impactKill;
        }

        public virtual void Update()
        {
            position += velocity;
            Animate();
        }

        public virtual void Animate()
        {
            // rotateAround spins the bullet by 0.2 radians on each call, whatever drawRotation is
            // set to.
            if (rotateAround)
                rotation += 0.2f;
            if (animate)
            {
                aniTime++;
                // aniTime goes 0 to 7 and resets on the eighth call, so the frame changes every 8
                // updates.
                if (aniTime > 7)
                {
                    aniTime = 0;
                    if (rect.X == 0)
                        rect.X += tex.Width / 2;
                    else
                        rect.X = 0;
                }
            }
        }

        public virtual  void Draw(SpriteBatch sb)
        {
            if (animate)
            {
                if (drawRotation)
                    sb.Draw(tex, position + origin, rect, Color.White, rotation, origin, 1f, SpriteEffects.None, 0f);
                else
                    sb.Draw(tex, position + origin, rect, Color.White, 0f, origin, 1f, SpriteEffects.None, 0f);
            }
            else
            {
                // Rotated drawing places the texture at its centre with origin as the pivot. The
                // unrotated plain path draws straight from the top-left position.
                if (drawRotation)
                    sb.Draw(tex, position + origin, null, Color.White, rotation, origin, 1f, SpriteEffects.None, 0f);
                else
                    sb.Draw(tex, position, Color.White);
            }
        }
    }
}
