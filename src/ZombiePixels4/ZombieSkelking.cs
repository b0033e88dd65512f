/*
 * A zombie type with a 31 by 46 frame whose speed comes from a random roll plus the wave number
 * and whose health grows with extraHealth. GetColRect picks a smaller collision box than the
 * frame, sized by the facing that Direction reports.
 */
using System;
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

namespace ZombiePixels4
{
    class ZombieSkelking : Zombie
    {
        public ZombieSkelking(Texture2D tex, Vector2 position, Random rnd, int roundWave, int extraHealth)
            : base(tex, position)
        {
            // Next(75, 100) excludes the upper bound, so the roll is 75 to 99.
            float secondarySpeed = rnd.Next(75, 100);
            origin = new Vector2(31, 46) / 2;

            rect = new Rectangle(0, 0, 31, 46);

            // Example: a roll of 80 on wave 5 gives 1 + 0.80 + 0.05 = 1.85.
            speed = 1 + (secondarySpeed / 100) + (roundWave / 100f);

            health = 1 + extraHealth;
        }
        public override Rectangle GetColRect()
        {
            int curRot = base.Direction(rotation);

            // Facings 0 and 3 get the narrowest box, 2 the largest, and every other value a middle
            // size; facing 0 gives x offset 1 + (31 - 22) / 2 = 5 and y offset 2 for a 20 by 42
            // box.
            if (curRot == 0 || curRot == 3)
                return new Rectangle((int)position.X + 1 + (rect.Width - 22) / 2, (int)position.Y + 1 + (rect.Height - 44) / 2, 20, 42);
            else if (curRot == 2)
                return new Rectangle((int)position.X + 1 + (rect.Width - 31) / 2, (int)position.Y + 1 + (rect.Height - 46) / 2, 29, 44);
            else
                return new Rectangle((int)position.X + 1 + (rect.Width - 30) / 2, (int)position.Y + 1 + (rect.Height - 44) / 2, 28, 42);
        }
    }
}
