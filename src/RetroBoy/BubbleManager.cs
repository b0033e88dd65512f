/*
 * Spawns bubbles at random intervals and keeps them updated, drawn and culled. Removal checks only
 * the y that Bubble.Draw raises, so bubbles leave the list only if Draw runs alongside Update.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace Sample
{
    class BubbleManager
    {
        private Texture2D bubbleTex;

        private int maxNum;

        private List<Bubble> bubbles = new List<Bubble>();
        private int count = 0;
        private Random rndGen = new Random();

        public BubbleManager(Texture2D bubbleTex)
        {
            this.bubbleTex = bubbleTex;
            // The spawn interval is drawn from [10, 30) frames and redrawn after each spawn.
            maxNum = rndGen.Next(10, 30);
        }

        public void Update()
        {
            count++;
            // Because count is incremented first, a new bubble appears on the maxNum-th call.
            if (count == maxNum)
            {
                count = 0;
                maxNum = rndGen.Next(10, 30);
                bubbles.Add(new Bubble(bubbleTex));
            }

            for (int i = 0; i < bubbles.Count; i++)
            {
                bubbles[i].Update();
                // Culls a bubble once it has risen above y -40. The i-- compensates for the
                // removal.
                if (bubbles[i].GetPosition().Y < -40)
                {
                    bubbles.RemoveAt(i);
                    i--;
                }
            }
        }

        public void Draw(SpriteBatch sb)
        {
            for (int i = 0; i < bubbles.Count; i++)
            {
                bubbles[i].Draw(sb);
            }
        }
    }
}
