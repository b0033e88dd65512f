/*
 * Serves as the base for the level managers. It holds the shared coin list, collection effects,
 * score and the bird-dead and game-over flags. Subclasses call base.Update so SUBTRACTSTUFF picks
 * the bird type's hit-box offsets, then call UpdateCoinsOnly to move and collect coins, and
 * base.Draw to paint effects and coins. givePipeTextures and Draw2 do nothing here and exist only
 * as override points.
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
    class Manager
    {
        protected Texture2D coinTex;
        protected Texture2D coinTex2;

        protected Random rndGen = new Random();
        protected bool gameOver = false;
        protected bool birdDie = false;
        protected int score = 0;
        protected List<Coin> coins = new List<Coin>();
        protected List<CoinEffect> coinEffects = new List<CoinEffect>();

        /// <summary>
        /// These per-bird-type offsets are set by SUBTRACTSTUFF and handed to subclass collision
        /// tests.
        /// </summary>
        protected int subtractx = 0;
        protected int subtracty = 0;
        protected int subtractH = 0;

        protected int levelType = 0;

        /// <summary>
        /// When set, new coins and collection bursts use coinTex2 instead of coinTex.
        /// </summary>
        protected bool maxCoins = false;

        public Manager()
        {

        }

        public bool GameOver
        {
            get { return gameOver; }
            set { gameOver = value; }
        }

        public bool MaxCoins
        {
            get { return maxCoins; }
            set { maxCoins = value; }
        }

        public int Score
        {
            get { return score; }
        }

        public bool BirdDie
        {
            get { return birdDie; }
            set { birdDie = value; }
        }

        public int LevelType
        {
            get { return levelType; }
            set { levelType = value; }
        }

        public virtual void givePipeTextures(Texture2D pipeTopTex, Texture2D pipeBottomTex, Texture2D shroomTex)
        {
        }

        /// <summary>
        /// Coins and effects move only while the bird is alive. Collection and off-screen culling
        /// are also skipped once birdDie is set, so coins freeze in place after death.
        /// </summary>
        public virtual void UpdateCoinsOnly(FlappyChar bird, bool inverse)
        {
            for (int i = 0; i < coins.Count; i++)
            {
                coins[i].Update(!birdDie, inverse);
                if(!birdDie)
                {
                    // The bird's box is its position moved back by 31 and 22 pixels, sized to its
                    // whole texture, and tested against the coin's inset hit box.
                    if (coins[i].getColRect().Intersects(new Rectangle((int)bird.Position.X - 31, (int)bird.Position.Y - 22, bird.Texture.Width, bird.Texture.Height)))
                    {
                        // The burst is centred on the coin by adding half a frame width and half
                        // the height. Those sizes are taken from coinTex even when coinTex2 is
                        // drawn.
                        if (maxCoins)
                            coinEffects.Add(new CoinEffect(coinTex2, new Vector2(coins[i].Position.X + (coinTex.Width / 7 / 2), coins[i].Position.Y + ((coinTex.Height) / 2))));
                        else
                            coinEffects.Add(new CoinEffect(coinTex, new Vector2(coins[i].Position.X + (coinTex.Width / 7 / 2), coins[i].Position.Y + ((coinTex.Height) / 2))));

                        coins.RemoveAt(i);
                        // Each collected coin adds exactly one point, and i-- keeps the loop
                        // aligned after the removal.
                        score++;
                        i--;
                    }
                    else if (coins[i].getColRect().X < -100)
                    {
                        coins.RemoveAt(i);
                        i--;
                    }
                }
            }
            for (int i = 0; i < coinEffects.Count; i++)
            {
                // Effects are removed here once KILL is set. Removal only happens through this
                // method.
                coinEffects[i].Update(!birdDie, inverse);
                if (coinEffects[i].KILL)
                {
                    coinEffects.RemoveAt(i);
                    i--;
                }
            }
        }

        public virtual void Update(FlappyChar bird, bool inverse)
        {
            SUBTRACTSTUFF(bird);
        }

        /// <summary>
        /// Chooses the hit-box adjustments for each bird type 0 to 17. Any other type keeps
        /// whatever values were set last, starting from 0.
        /// </summary>
        public void SUBTRACTSTUFF(FlappyChar bird)
        {
            if (bird.Type == 0)
            {
                subtractx = 14;
                subtracty = 3;
                subtractH = 0;
            }
            else if (bird.Type == 1)
            {
                subtractx = 14;
                subtracty = 14;
                subtractH = 0;
            }
            else if (bird.Type == 2)
            {
                subtractx = 12;
                subtracty = -6;
                subtractH = 0;
            }
            else if (bird.Type == 3)
            {
                subtractx = 2;
                subtracty = -2;
                subtractH = 0;
            }
            else if (bird.Type == 4)
            {
                subtractx = 18;
                subtracty = -7;
                subtractH = 3;
            }
            else if (bird.Type == 5)
            {
                subtractx = 19;
                subtracty = 4;
                subtractH = 0;
            }
            else if (bird.Type == 6)
            {
                subtractx = -4;
                subtracty = 0;
                subtractH = 0;
            }
            else if (bird.Type == 7)
            {
                subtractx = 24;
                subtracty = 0;
                subtractH = 0;
            }
            else if (bird.Type == 8)
            {
                subtractx = 16;
                subtracty = 8;
                subtractH = 0;
            }
            else if (bird.Type == 9)
            {
                subtractx = 40;
                subtracty = 2;
                subtractH = 18;
            }
            else if (bird.Type == 10)
            {
                subtractx = 24;
                subtracty = 4;
                subtractH = 3;
            }
            else if (bird.Type == 11)
            {
                subtractx = 8;
                subtracty = 2;
                subtractH = 3;
            }
            else if (bird.Type == 12)
            {
                subtractx = 26;
                subtracty = 0;
                subtractH = 20;
            }
            else if (bird.Type == 13)
            {
                subtractx = 30;
                subtracty = 12;
                subtractH = 6;
            }
            else if (bird.Type == 14)
            {
                subtractx = 10;
                subtracty = 0;
                subtractH = 7;
            }
            else if (bird.Type == 15)
            {
                subtractx = 30;
                subtracty = -6;
                subtractH = 0;
            }
            else if (bird.Type == 16)
            {
                subtractx = 34;
                subtracty = 4;
                subtractH = 8;
            }
            else if (bird.Type == 17)
            {
                subtractx = 0;
                subtracty = 0;
                subtractH = 0;
            }
        }

        public virtual void Draw(SpriteBatch spriteBatch, bool inverse)
        {
            // Effects are drawn before coins, so coins appear on top. After game over, the
            // overloads taking 21 are used, and these advance each animation themselves.
            for (int i = 0; i < coinEffects.Count; i++)
            {
                if(!gameOver)
                    coinEffects[i].Draw(spriteBatch, inverse);
                else
                    coinEffects[i].Draw(spriteBatch, inverse, 21);
            }
            for (int i = 0; i < coins.Count; i++)
            {
                if(!gameOver)
                    coins[i].Draw(spriteBatch);
                else
                    coins[i].Draw(spriteBatch, 21);
            }
        }

        public virtual void Draw2(SpriteBatch spriteBatch, bool temp)
        {
        }
    }
}
