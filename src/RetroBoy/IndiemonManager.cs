/*
 * Runs a level where Indiemon enemies and coins spawn at random intervals and the bird dies on
 * touching an enemy or the ground. Update reuses the base Manager's hit-box offsets and coin
 * handling and stores the bird. Draw then paints the enemies and tests each against that stored
 * bird, so Update has to run before the first Draw.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace Sample
{
    class IndiemonManager : Manager
    {
        private Texture2D indiemonTex;
        private Texture2D electricTex;

        private FlappyChar bird;
        private List<Indiemon> indiemon = new List<Indiemon>();
        /// <summary>
        /// Starting one below the threshold makes the first spawn happen on the second update
        /// (count 50 is not above 50, but 51 is).
        /// </summary>
        private int count = 49;
        private int createCountNum = 50;

        public IndiemonManager(Texture2D indiemonTex, Texture2D electricTex, Texture2D coinTex, Texture2D coinTex2)
        {
            this.indiemonTex = indiemonTex;
            this.electricTex = electricTex;
            this.coinTex = coinTex;
            this.coinTex2 = coinTex2;
        }

        public override void Update(FlappyChar bird, bool inverse)
        {
            base.Update(bird, inverse);
            EnemyUpdate();
            UpdateCoinsOnly(bird, inverse);

            this.bird = bird;
            // Reaching the ground is handled in two stages. The first frame below y 515 only kills
            // the bird, and the next frame ends the game.
            if (bird.getBirdRect().Y + bird.getBirdRect().Height > 515)
            {
                if (birdDie)
                    gameOver = true;
                else
                    birdDie = true;
            }
        }

        public void EnemyUpdate()
        {
            count++;
            if (count > createCountNum)
            {
                count = 0;
                indiemon.Add(new Indiemon(indiemonTex, electricTex));
                // After the first spawn, gaps are drawn from [50, 100), and a spawn fires after
                // createCountNum + 1 updates.
                createCountNum = rndGen.Next(50, 100);

                // Each enemy spawn also spawns one coin at y 0 to 449 (rndNum 100 to 549 minus
                // 100). It uses the alternate texture when maxCoins is set.
                if(maxCoins)
                    coins.Add(new Coin(coinTex2, rndGen.Next(100, 550), false, levelType));
                else
                    coins.Add(new Coin(coinTex, rndGen.Next(100, 550), false, levelType));
            }
        }

        public override void Draw(SpriteBatch spriteBatch, bool inverse)
        {
            base.Draw(spriteBatch, inverse);
            int i = 0;
            while (i < indiemon.Count)
            {
                indiemon[i].Draw(spriteBatch);
                // Enemy collision is tested during Draw, using the offsets chosen by SUBTRACTSTUFF
                // for the current bird type. An enemy that hit the bird is kept rather than
                // culled.
                if (indiemon[i].hitBird(bird, subtractx, subtracty, subtractH))
                {
                    birdDie = true;
                }
                else if (indiemon[i].X() < -50)
                {
                    indiemon.RemoveAt(i);
                    // The decrement cancels the i++ below, so the element shifted into slot i is
                    // examined next.
                    i--;
                }
                i++;
            }
        }
    }
}
