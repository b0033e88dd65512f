/*
 * Base enemy that steps straight toward the nearer of up to two targets, turns to face it and
 * animates a sprite sheet whose row follows the facing. It also records bullet ids that have
 * already hit it and tints itself red for a few draws after FlashRed. The vector (-9999, -9999)
 * marks an absent target.
 */
using System;
using System.Collections.Generic;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace ZombiePixels4
{
    public abstract class Zombie
    {
        protected Texture2D tex;
        protected Vector2 position;
        protected Vector2 origin;
        protected Rectangle rect;

        protected float rotation;

        protected float speed = 1; //Speed
        protected int health = 1; //Health

        /// <summary>
        /// Steps by 2 and wraps at 4, so only columns 0 and 2 are used.
        /// </summary>
        int frameNum = 0;

        int timer = 0;
        /// <summary>
        /// The frame advances once timer exceeds this, which is every 11 updates.
        /// </summary>
        int maxTime = 10;

        /// <summary>
        /// 0 means no tint. Draw counts it up and clears it after it passes 8.
        /// </summary>
        int flashRed = 0;

        List<int> bulNums = new List<int>();

        public Zombie(Texture2D tex, Vector2 position)
        {
            this.tex = tex;
            this.position = position;
        }

        public Vector2 GetPosition
        {
            get { return position; }
            set { this.position = value; }
        }

        public Rectangle GetRectCol()
        {
            return rect;
        }

        public Vector2 GetCenter()
        {
            return this.position + origin;
        }

        public int GetHealth
        {
            get{return health;}
            set{this.health = value;}
        }

        public void FlashRed()
        {
            flashRed++;
        }

        /// <summary>
        /// Returns true and records the id the first time a bullet hits, and false on repeats, so
        /// each bullet damages this zombie once.
        /// </summary>
        public bool CanHit(int num)
        {
            for (int i = 0; i < bulNums.Count; i++)
                if (bulNums[i] == num)
                    return false;

            bulNums.Add(num);

            return true;
        }

        public virtual Rectangle GetColRect()
        {
            // Cell size is width/3 by height/4, inset 2 px on each side; a 96×128 texture gives a
            // 28×28 box.
            return new Rectangle((int)position.X + 2, (int)position.Y + 2, tex.Width / 3 - 4, tex.Height / 4 - 4);
        }

        /// <summary>
        /// Chases whichever target is closer to its centre. An absent p2 means p1 is chosen, an
        /// absent p1 means p2 is chosen, and if both are absent nothing moves.
        /// </summary>
        public virtual void Update(Vector2 p1, Vector2 p2)
        {
            if (p1 == new Vector2(-9999, -9999) && p2 == new Vector2(-9999, -9999))
                this.Update(new Vector2(-9999, -9999));
            else
            {
                if ((Vector2.Distance(position + origin, p1) < Vector2.Distance(position + origin, p2) || p2 == new Vector2(-9999, -9999)) && p1 != new Vector2(-9999, -9999))
                {
                    Update(p1);
                }
                else
                {
                    Update(p2);
                }
            }
        }

        public void Update(Vector2 aim)
        {
            if (aim != new Vector2(-9999, -9999))
            {
                // The vector from target to centre, normalised and scaled by -speed, gives a step
                // of length speed toward the target.
                Vector2 direction = Vector2.Normalize(new Vector2((position + origin).X - aim.X, (position + origin).Y - aim.Y)) * -speed;

                rotation = (float)Math.Atan2(direction.X * -speed, direction.Y * -speed);

				// Keeps rotation in the range 0 to 2π for Direction.
				if(rotation < 0)
				{
				rotation += (float)(2.0 * Math.PI);
				}
                position += direction;

                UpdateAnimate();
            }
        }

        public void UpdateAnimate()
        {
            timer++;

            if (timer > maxTime)
            {
                timer = 0;

                frameNum += 2;

                if (frameNum == 4)
                    frameNum = 0;
            }
        }

        /// <summary>
        /// Maps the angle to a sprite row: under 45° or over 315° gives 3, 45–135° gives 1,
        /// 135–225° gives 0, and the rest gives 2.
        /// </summary>
        public int Direction(float direction)
        {
            float tmp = ToDegrees(direction);

            if (tmp < 0)
                tmp += 360;

            if (tmp < 45 || tmp > 315)
                return 3;
            else if (tmp >= 45 && tmp < 135)
                return 1;
            else if (tmp >= 135 && tmp < 225)
                return 0;
            else
                return 2;
        }

        public float ToDegrees(float radians)
        {
            return 57.2957795f * radians;
        }

        public Rectangle getRect(float direction)
        {
            int tmpdir = Direction(direction);

            return new Rectangle(frameNum * rect.Width, tmpdir * rect.Height, rect.Width, rect.Height);
        }

        public virtual void Draw(SpriteBatch sb)
        {
            if (flashRed != 0)
            {
                flashRed++;

                sb.Draw(tex, position, getRect(rotation), Color.Red);

                // The tint lasts while the counter climbs past 8, then resets.
                if(flashRed > 8)
                    flashRed = 0;
            }
            else
                sb.Draw(tex, position, getRect(rotation), Color.White);
        }
    }
}
