/*
 * Draws one text label cut from a sprite sheet, rising and fading above the point where an item
 * was taken. Update shifts it by the player's move velocity. Draw both renders it and moves the
 * animation forward, then marks it for deletion once it has risen far enough.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace ZombiePixels4
{
    class ItemAfterEffect
    {
        Vector2 position;
        Texture2D tex;
        Rectangle rect;
        bool delete = false;
        int offset = 0;

        public ItemAfterEffect(Texture2D tex, Vector2 center, int num)
        {
            this.tex = tex;
            // Each label is a 101×23 row; num 2 selects the row starting at y = 41 + 46 = 87.
            rect = new Rectangle(0, 41 + 23 * num, 101, 23);
            // Subtracting half the size centres the label on the given point.
            position = new Vector2(center.X - rect.Width / 2, center.Y - rect.Height / 2);
        }

        public void Update(Vector2 playerMoveVel)
        {
            position += playerMoveVel;
        }

        public bool DELETE()
        {
            return delete;
        }

        public void Draw(SpriteBatch sb)
        {
            if (offset != -1)
            {
                // The label sits 20 pixels above its position plus the current rise. Colour and
                // alpha fall by 3 for every unit of offset beyond 10, so offset 80 gives 45.
                sb.Draw(tex, new Vector2(position.X, position.Y - 20 - offset), rect, new Color(255 - (offset - 10) * 3, 255 - (offset - 10) * 3, 255 - (offset - 10) * 3, 255 - (offset - 10) * 3));

                // The offset grows on each draw, so it tracks frames drawn rather than Update
                // calls. After 27 draws it reaches 81 and the label is marked for deletion.
                offset += 3;

                if (offset > 80)
                {
                    delete = true;
                }
            }

        }
    }
}
