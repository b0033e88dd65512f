using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using System;
using System.Collections.Generic;

namespace ZombiePixels4
{
    /// <summary>
    /// Manages pickup items in game.
    /// </summary>
    class ItemManager
    {
        private Texture2D tex;
        private Random rnd = new Random();

        private List<Item> items = new List<Item>();
        private List<ItemAfterEffect> itemAfterEffects = new List<ItemAfterEffect>();

        public ItemManager(Texture2D tex)
        {
            this.tex = tex;
        }
        /// <summary>
        /// Update items and itemAfterEffects.
        /// </summary>
        /// <param name="playerMoveVel">Needed for scrolling</param>
        public void Update(Vector2 playerMoveVel)
        {
            // Step back after RemoveAt so the entry that shifted into slot i is not skipped.
            for (int i = 0; i < items.Count; i++)
            {
                items[i].Update(playerMoveVel);
                if (items[i].DELETE())
                {
                    items.RemoveAt(i);
                    i--;
                }
            }

            for (int i = 0; i < itemAfterEffects.Count; i++)
            {
                itemAfterEffects[i].Update(playerMoveVel);
                if (itemAfterEffects[i].DELETE())
                {
                    itemAfterEffects.RemoveAt(i);
                    i--;
                }
            }
        }

        public void Reset()
        {
            items.Clear();
            itemAfterEffects.Clear();
        }

        /// <summary>
        /// Create an item in the center.
        /// </summary>
        /// <param name="center"></param>
        public void CreateItem(Vector2 center)
        {
            // Next(0, 100) gives 0..99, so the odds are item 0 29%, item 1 30%, item 2 15%, item 3
            // 20%, item 4 6%.
            int itemNum = rnd.Next(0, 100); //Randomly genreates number for different type of item.

            if (itemNum > 70) itemNum = 0;
            else if (itemNum > 40) itemNum = 1;
            else if (itemNum > 25) itemNum = 2;
            else if (itemNum > 5) itemNum = 3;
            else itemNum = 4;

            items.Add(new Item(tex, itemNum, center));
        }
        /// <summary>
        /// Check player for collision with item and depending on item, return a number representing the item picked up (if anything)
        /// </summary>
        /// <param name="playerColRect">Player's collision rectangle</param>
        /// <returns>-1 if nothing picked up. 0 through 4 if item number picked up.</returns>
        public int CollideWithItem(Rectangle playerColRect)
        {
            // Returns on the first overlap, so at most one item is picked per call. Others under
            // the player wait for the next call.
            for (int i = 0; i < items.Count; i++)
            {
                if (playerColRect.Intersects(items[i].GetColRect()))
                {
                    int itemPicked = items[i].ItemNum();
                    // The after effect is made from the item's centre before the item is removed.
                    itemAfterEffects.Add(new ItemAfterEffect(tex, items[i].Center(), itemPicked));
                    items.RemoveAt(i);

                    return itemPicked;
                }
            }

            return -1;
        }

        public void Draw(SpriteBatch sb)
        {
            for (int i = 0; i < items.Count; i++)
                items[i].Draw(sb);

            // After effects are drawn after items, so they appear on top.
            for (int i = 0; i < itemAfterEffects.Count; i++)
                itemAfterEffects[i].Draw(sb);
        }
    }
}
