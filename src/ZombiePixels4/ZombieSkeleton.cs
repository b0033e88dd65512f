/*
 * A skeleton enemy with a 31 by 48 frame, whose speed grows with the wave number and whose
 * collision box depends on the way it faces.
 */
using System;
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
    class ZombieSkeleton : Zombie
    {
        /// <summary>
        /// ZombieSkeleton Ctor
        /// </summary>
        public ZombieSkeleton(Texture2D tex, Vector2 position, Random rnd, int roundWave, int extraHealth) :
            base(tex, position)
        {

            // Next(0, 30) returns 0 to 29, which adds between 0 and 0.29 to speed below.
            float random = rnd.Next(0, 30);

            origin = new Vector2(31, 48) / 2;
            rect = new Rectangle(0, 0, 31, 48);
            // Example: a random value of 12 on wave 5 gives 0.5 + 0.12 + 0.05 = 0.67.
            speed = 0.5f + random / 100 + (roundWave / 100f);
            health = 3 + extraHealth;
        }

        public override Rectangle GetColRect()
        {
            // Direction 0 or 3 uses a 20 by 45 box at offset (5, 1); other directions use a 28 by
            // 46 box at (1, 1). The offsets come from integer halving of the spare width and
            // height.
            int dir = Direction(rotation);
            if (dir == 0 || dir == 3)
                return new Rectangle((int)position.X + 1 + (rect.Width - 22) / 2, (int)position.Y + 1 + (rect.Height - 47) / 2, 20, 45);
            else
                return new Rectangle((int)position.X + 1 + (rect.Width - 30) / 2, (int)position.Y + 1 + (rect.Height - 48) / 2, 28, 46);
        }
    }
}
