/*
 * Builds and scrolls the ground strip of tiles along y 500 to 600, and for level type 3 also a
 * fixed band at y 100. The constructor lays out the starting tiles for the level type, Update
 * scrolls them and recycles them, and Draw paints whatever is in the list. Level types 0 and 4
 * scroll left with 50-pixel tiles, type 5 scrolls left with 70-pixel tiles, type 2 scrolls right,
 * and type 3 stays still.
 */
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
    class Bottom
    {
        private Texture2D tex;
        private List<Rectangle> rects = new List<Rectangle>();
        private int levelType = 0;

        public Bottom(Texture2D tex, int levelType)
        {
            this.tex = tex;
            this.levelType = levelType;
            // Eighteen 50-wide tiles starting at -50 span x -50 to 850. That covers the 800-pixel
            // view with one tile of margin on each side.
            if (levelType == 0 || levelType == 2 || levelType == 4)
            {
                for (int i = 0; i < 18; i++)
                    rects.Add(new Rectangle(-50 + (i * 50), 500, 50, 100));
            }
            else if (levelType == 5)
            {
                for (int i = 0; i < 18; i++)
                    rects.Add(new Rectangle(-70 + (i * 70), 500, 70, 100));
            }
            else if (levelType == 3)
            {
                // Level type 3 gets two static full-width bands, one at the ground and one at y
                // 100. Update never moves them.
                rects.Add(new Rectangle(0, 500, 800, 100));
                rects.Add(new Rectangle(0, 100, 800, 100));
            }
        }

        public void Update()
        {
            if (levelType == 0 || levelType == 2 || levelType == 4 || levelType == 5)
                BasicUpdate();
        }

        /// <summary>
        /// Rebuilds each rectangle, because Rectangle is a struct and list elements can't be
        /// changed in place. It removes tiles that have left the screen and appends one new tile
        /// per frame while the last tile in the list is still short of the spawn edge.
        /// </summary>
        public void BasicUpdate()
        {
            if (levelType != 2 && levelType != 5)
            {
                for (int i = 0; i < rects.Count; i++)
                {
                    rects[i] = new Rectangle(rects[i].X - 3, rects[i].Y, rects[i].Width, rects[i].Height);
                    // With 50-wide tiles this removes a tile once X falls below -150. The i--
                    // keeps the loop from skipping the next entry after RemoveAt.
                    if (rects[i].X + 50 < -100)
                    {
                        rects.RemoveAt(i);
                        i--;
                    }
                }

                // The new tile goes directly after the last list entry, so the strip stays
                // gapless. Once the tiles are built, this step needs at least one tile in the
                // list.
                if (rects[rects.Count - 1].X < 850)
                    rects.Add(new Rectangle(rects[rects.Count - 1].X + 50, 500, 50, 100));
            }
            else if (levelType == 2) //invert
            {
                for (int i = 0; i < rects.Count; i++)
                {
                    rects[i] = new Rectangle(rects[i].X + 3, rects[i].Y, rects[i].Width, rects[i].Height);
                    if (rects[i].X > 900)
                    {
                        rects.RemoveAt(i);
                        i--;
                    }
                }

                // The rightward variant appends 50 pixels to the left of the last list entry
                // instead of to its right.
                if (rects[rects.Count - 1].X > -100)
                    rects.Add(new Rectangle(rects[rects.Count - 1].X - 50, 500, 50, 100));
            }
            else
            {
                for (int i = 0; i < rects.Count; i++)
                {
                    rects[i] = new Rectangle(rects[i].X - 3, rects[i].Y, rects[i].Width, rects[i].Height);
                    // Uses the same culling rule with the 70-pixel width, so a tile is removed
                    // below X -170.
                    if (rects[i].X + 70 < -100)
                    {
                        rects.RemoveAt(i);
                        i--;
                    }
                }

                if (rects[rects.Count - 1].X < 870)
                    rects.Add(new Rectangle(rects[rects.Count - 1].X + 70, 500, 70, 100));
            }
        }

        public void Draw(SpriteBatch sb)
        {
            if (levelType == 0 || levelType == 2 || levelType == 3 || levelType == 4 || levelType == 5)
                BasicDraw(sb);
        }

        public void BasicDraw(SpriteBatch sb)
        {
            for (int i = 0; i < rects.Count; i++)
                sb.Draw(tex, rects[i], Color.White);
        }
    }
}
