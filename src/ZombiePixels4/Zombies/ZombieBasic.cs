/*
 * Sets up a zombie with a 30 by 40 frame, a centred pivot and a speed bonus from a random roll and
 * the wave number. Its collision box is narrower than the frame and depends on its facing.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace ZombiePixels4
{
    /// <summary>
    /// Basic zombie, child of Zombie class.
    /// </summary>
    class ZombieBasic : Zombie
    {
        public ZombieBasic(Texture2D tex, Vector2 position, Random rnd, int roundWave) : base(tex, position)
        {
            float random = rnd.Next(0,40);

            origin = new Vector2(30, 40) / 2;
            rect = new Rectangle(0, 0, 30, 40);

            // Both divisions are fractional: a roll of 25 on wave 10 adds 0.25 + 0.10 = 0.35 to
            // the inherited speed.
            speed += random / 100 + roundWave / 100f;
        }
        // For setting zombie health depending on round.
        public ZombieBasic(Texture2D tex, Vector2 position, Random rnd, int health, int roundWave) : base(tex, position)
        {
            float random = rnd.Next(0, 40);

            origin = new Vector2(30, 40) / 2;
            rect = new Rectangle(0, 0, 30, 40);
            this.health = health;

            speed += random / 100 + roundWave / 100f;
        }

        public override Rectangle GetColRect()
        {
            int dir = Direction(rotation);
            // With the 30 by 40 rect, direction 0 or 3 gives a 22 by 38 box at X+4, Y+1; any other
            // direction gives 26 by 38 at X+2, Y+1.
            if (dir == 0 || dir == 3)
                return new Rectangle((int)position.X + 1 + (rect.Width - 24) / 2, (int)position.Y + 1 + (rect.Height - 40) / 2,
                                 22, 38);
            else
                return new Rectangle((int)position.X + 1 + (rect.Width - 28) / 2, (int)position.Y + 1 + (rect.Height - 40) / 2,
                                 26, 38);
        }
    }
}
