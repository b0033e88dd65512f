/*
 * A pickup that moves with the player's movement vector, bobs up and down, and after 400 updates
 * starts flashing until it flags itself for deletion. itemNum picks a cell of a shared sprite
 * sheet, and position holds that cell's top-left corner. The flashing counters advance in Draw,
 * not in Update, so removal depends on Draw being called.
 */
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
    class Item
    {
        private Texture2D tex;
        private int itemNum;

        private Vector2 position;
        private Rectangle rect;

        private int deleteTimer = 0;
        private bool flash = false;
        private int flashTimer = 0;
        private bool delete = false;

        private bool moveUp = true;
        private float offSet = 0;

        private int lifeSpan = 400;

        public Item(Texture2D tex, int itemNum, Vector2 center)
        {
            this.tex = tex;
            this.itemNum = itemNum;
            SetRect();

            // The given centre becomes a top-left corner using the rect just chosen, so SetRect
            // must run first.
            this.position = new Vector2(center.X - (rect.Width / 2), center.Y - (rect.Height / 2));
        }

        public Vector2 Center()
        {
            return new Vector2(position.X + rect.Width / 2, position.Y + rect.Height / 2);
        }

        public void SetRect()
        {
            // Numbers 0 to 3 pick their own cells; any other value, negative ones included, uses
            // the cell at x 131.
            if (itemNum == 0)
                rect = new Rectangle(0, 0, 35, 39);
            else if (itemNum == 1)
                rect = new Rectangle(35, 0, 35, 37);
            else if (itemNum == 2)
                rect = new Rectangle(71, 0, 30, 30);
            else if (itemNum == 3)
                rect = new Rectangle(101, 0, 30, 30);
            else
                rect = new Rectangle(131, 0, 30, 30);
        }

        /// <summary>
        /// Built from position alone, so the collision box ignores the bobbing offset.
        /// </summary>
        public Rectangle GetColRect()
        {
            return new Rectangle((int)position.X, (int)position.Y, rect.Width, rect.Height);
        }

        public int ItemNum()
        {
            return itemNum;
        }

        public bool DELETE()
        {
            return delete;
        }

        public void Update(Vector2 playerMoveVel)
        {
            // Shifts by the player's movement vector on every update, whether or not the item is
            // flashing.
            position += playerMoveVel;
            if (!flash)
            {
                lifeSpan--;
                if (lifeSpan < 0)
                    flash = true;
            }
            // Bobbing: rises 1.25 per frame until past 20 (21.25 after 17 frames), then falls 1.5
            // per frame until below 0 (-1.25 after 15 frames).
            if (moveUp)
            {
                offSet += 1.25f; 
                if (offSet > 20)
                {
                    moveUp = false;
                }
            } else {
                offSet -= 1.5f; 
                if (offSet < 0)
                {
                    moveUp = true;
                }
            }
        }

        public void Draw(SpriteBatch sb)
        {
            Vector2 drawPos = new Vector2(this.position.X, position.Y - offSet);
            if (flash)
            {
                deleteTimer++;
                flashTimer++;
                // flashTimer runs from 1 to 31: values 1 to 23 draw white and 24 to 31 draw
                // dimmed, a 31-draw blink cycle.
                if (flashTimer > 23)
                    sb.Draw(tex, drawPos, rect, new Color(100, 100, 100, 100));
                else
                    sb.Draw(tex, drawPos, rect, Color.White);
                if (flashTimer > 30)
                    flashTimer = 0;
                // After 151 flashing draws the item marks itself for deletion, which DELETE
                // reports.
                if (deleteTimer > 150)
                    delete = true;
            }
            else
                sb.Draw(tex, drawPos, rect, Color.White);
        }
    }
}
