/*
 * Plays a banner animation. One of the Show methods picks a strip of the banner sheet and a hold
 * time. Each isBusy call then advances one frame: the banner rises from y 485 to a resting height
 * while bands grow in from both screen edges, holds for maxCount calls, then leaves upward while
 * the bands shrink. Draw renders whatever frame the shared fields describe, so isBusy must run
 * once per frame for anything to move.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Input.Touch;
using Microsoft.Xna.Framework.Audio;

namespace Sample
{
    class BattleShow
    {
        Texture2D texs;
        Texture2D blankTex;
        bool showStuff = false;
        /// <summary>
        /// Source strip within texs; its height also sets the banner's resting height and the band
        /// heights in Draw.
        /// </summary>
        Rectangle rect = new Rectangle(0, 0, 0, 0);
        /// <summary>
        /// isBusy puts back this exact start point when the animation ends.
        /// </summary>
        Vector2 position = new Vector2(16 + 240, 400 + 85);
        float speed = 8;
        int count = 0;
        int maxCount = 100;
        /// <summary>
        /// Widths of the inner white bands (xMod) and the outer bands (xMod2), measured from each
        /// screen edge.
        /// </summary>
        int xMod = 0;
        int xMod2 = 0;

        public BattleShow(Texture2D texs, Texture2D blankTex)
        {
            this.texs = texs;
            this.blankTex = blankTex;
        }

        public bool isBusy()
        {
            if (showStuff)
            {
                // Rise example: rect height 47 gives a target of 185 - 23 = 162. From 485 at 8 per
                // call it takes 41 calls and stops at 157, with xMod at 410 and xMod2 at 328.
                if (position.Y > (185 - rect.Height / 2))
                {
                    position.Y -= speed;
                    xMod += (int)speed + 2;
                    xMod2 += (int)speed;
                }
                else
                {
                    count++;
                    // With maxCount 100, the banner holds still for 100 calls, and the 101st call
                    // starts the exit.
                    if (count > maxCount)
                    {
                        position.Y -= speed;
                        xMod -= (int)speed;
                        xMod2 -= (int)speed;

                        // Both conditions must hold. In the 47-high example Y passes -52 after 27
                        // exit calls, but xMod (410, shrinking by 8) only goes below zero after
                        // 52, so the bands decide when the animation ends.
                        if(position.Y < -5 - rect.Height && xMod < 0)
                        {
                            count = 0;
                            xMod = 0;
                            xMod2 = 0;
                            showStuff = false;
                            position = new Vector2(16 + 240, 400 + 85);

                            return false;
                        }

                    }
                }
                return true;
            }
            else
                return false;
        }
        /// <summary>
        /// Each Show method only sets the strip, the hold time and showStuff, so calling one
        /// mid-animation swaps the banner without restarting position or count.
        /// </summary>
        public void ShowPlayerTurn()
        {
            rect = new Rectangle(0, 0, 295, 47);
            showStuff = true;
            maxCount = 100;
        }
        public void ShowOpoTurn()
        {
            rect = new Rectangle(0, 47, 295, 101);
            showStuff = true;
            maxCount = 100;
        }
        public void ShowWon()
        {
            rect = new Rectangle(0, 148, 295, 48);
            showStuff = true;
            maxCount = 300;
        }
        public void ShowLose()
        {
            rect = new Rectangle(0, 196, 295, 48);
            showStuff = true;
            maxCount = 325;
        }
        public void ShowRound1()
        {
            rect = new Rectangle(0, 244, 295, 48);
            showStuff = true;
            maxCount = 125;
        }
        public void ShowRound2()
        {
            rect = new Rectangle(0, 292, 295, 48);
            showStuff = true;
            maxCount = 125;
        }
        public void ShowFinalRound()
        {
            rect = new Rectangle(0, 340, 295, 48);
            showStuff = true;
            maxCount = 125;
        }
        public void ShowRoundLost()
        {
            rect = new Rectangle(0, 388, 295, 48);
            showStuff = true;
            maxCount = 200;
        }
        public void ShowRoundWon()
        {
            rect = new Rectangle(0, 436, 295, 48);
            showStuff = true;
            maxCount = 200;
        }

        public void Draw(SpriteBatch sb)
        {
            // Draw order matters: outer white, then black 5 pixels smaller on each side, then
            // inner white. Later draws cover earlier ones and leave a white rim around the black
            // band. The bands' vertical placement depends only on rect.Height, not on position.
            sb.Draw(blankTex, new Rectangle(0, 185 - rect.Height / 2 - 30 - 3, xMod2, rect.Height + 60), Color.White);
            // Right-hand copies start at 800 minus their width, so they grow leftward from the
            // right edge.
            sb.Draw(blankTex, new Rectangle(800 - xMod2, 185 - rect.Height / 2 - 30 - 3, xMod2, rect.Height + 60), Color.White);
            sb.Draw(blankTex, new Rectangle(0, 185 - rect.Height / 2 - 25 - 3, xMod2, rect.Height + 50), Color.Black);
            sb.Draw(blankTex, new Rectangle(800 - xMod2, 185 - rect.Height / 2 - 25 - 3, xMod2, rect.Height + 50), Color.Black);
            sb.Draw(blankTex, new Rectangle(0, 185 - rect.Height / 2 - 10 - 3, xMod, rect.Height + 20), Color.White);
            sb.Draw(blankTex, new Rectangle(800 - xMod, 185 - rect.Height / 2 - 10 - 3, xMod, rect.Height + 20), Color.White);
            // The banner is drawn last so it sits over the bands; its X stays 256 throughout.
            sb.Draw(texs,
                    position, rect, Color.White);
        }
    }
}
