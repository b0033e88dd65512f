/*
 * A projectile that flies straight for 20 frames, then curls into a steady turn in the direction
 * chosen by dir, and after 200 frames forces lifeSpanCount above lifeSpan. It keeps its own frame
 * counter, timer, separate from the inherited lifeSpanCount, and overrides only Update.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Input.Touch;
using Microsoft.Xna.Framework.Media;

namespace ZombiePixels4
{
    class BeeSwarm : Bullet
    {
        private int timer = 0;
        /// <summary>
        /// True makes rotation increase, which turns the bee clockwise on screen; false turns it
        /// anticlockwise.
        /// </summary>
        private bool dir;

        /// <summary>
        /// BeeSwarm Ctor
        /// </summary>
        /// <param name="tex">Texture</param>
        /// <param name="position">position</param>
        /// <param name="rotation">rotation</param>
        /// <param name="speed">speed</param>
        /// <param name="lifeSpan">lifeSpan</param>
        /// <param name="animate">animate</param>
        /// <param name="drawRotation">drawRotation</param>
        /// <param name="rotateAround">rotateAround</param>
        /// <param name="dir">direction</param>
        /// <param name="dmg">damage</param>
        public BeeSwarm(Texture2D tex, Vector2 position, float rotation, int speed, int lifeSpan,
            bool animate, bool drawRotation, bool rotateAround, bool dir, int dmg) :
            base(tex, position, rotation, speed, lifeSpan, animate, drawRotation, rotateAround, true, dmg)
        {
            this.dir = dir;
        }

        /// <summary>
        /// BeeSwarm Ctor
        /// </summary>
        /// <param name="tex">Texture</param>
        /// <param name="position">position</param>
        /// <param name="rotation">rotation</param>
        /// <param name="speed">speed</param>
        /// <param name="lifeSpan">lifeSpan</param>
        /// <param name="animate">animate</param>
        /// <param name="drawRotation">drawRotation</param>
        /// <param name="rotateAround">rotateAround</param>
        /// <param name="dir">direction</param>
        /// <param name="dmg">damage</param>
        public BeeSwarm(Texture2D tex, Vector2 position, float rotation, int speed, int lifeSpan,
            Texture2D afterEffectTex,
            bool animate, bool drawRotation, bool rotateAround, bool dir, int dmg) :
            base(tex, position, rotation, speed, lifeSpan, afterEffectTex, animate, drawRotation, rotateAround, true, dmg)
        {
            this.dir = dir;
        }

        /// <summary>
        /// BeeSwarm Update
        /// </summary>
        public override void Update()
        {
            // Moving comes first, so on a frame with a turn the bee still travels on last frame's
            // velocity.
            position += velocity;
            timer++;
            if (timer > 20)
            {
                // From frame 21 on, every frame whose timer is a multiple of 3 turns the bee by
                // 0.17453294 radians, which is 10 degrees; a full circle takes 36 turns, or 108
                // frames.
                if (timer % 3 == 0)
                {
                    if (dir)
                        rotation += 0.17453294f;
                    else
                        rotation -= 0.17453294f;
                    // Velocity is rebuilt from speed and the new rotation, so turning keeps the
                    // bee's speed constant.
                    velocity = Vector2.Transform(new Vector2(0, -speed), Matrix.CreateRotationZ(rotation));
                }
            }
            if (timer > 200)
            {
                // On every frame after 200, lifeSpanCount is set to 10 and lifeSpan to 5, the same
                // pair of values each time.
                lifeSpanCount = 10;
                lifeSpan = 5;
            }
            Animate();
        }
    }
}
