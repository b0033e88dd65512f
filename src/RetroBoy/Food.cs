/*
 * Places a food sprite on a random 16-pixel grid cell that does not sit on the given head or body
 * sprites.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace Sample
{
    class Food : Sprite
    {
        Random rnd = new Random();
        Random rnd2 = new Random();

        public Food(Texture2D texture, Vector2 pos)
            : base(texture, pos)
        {
        }

        public void newSpot(Sprite head, List<Body> bodies)
        {
            List<Sprite> check = new List<Sprite>();
            check.Add(head);

            for (int c = 0; c < bodies.Count; c++)
            {
                check.Add(bodies[c]);
            }

            bool a = false;
            while (!a)
            {
                a = true;
                // Next(2, 23) yields cells 2 to 22, so X and Y range from 32 to 352. base.Update
                // refreshes the center before the distance test. Any sprite center closer than 16
                // rejects the spot, and the loop ends only when a spot clears every sprite.
                position = new Vector2(rnd.Next(2, 23) * 16, rnd.Next(2, 23) * 16);

                base.Update();

                for (int b = 0; b < check.Count; b++)
                {
                    if (Vector2.Distance(center, check[b].Center) < 16)
                    {
                        a = false;
                    }
                }
            }
        }  
    }
}
