/*
 * Draws a pair of bobbing icons at one of six menu slots arranged in two rows of three. SetIconNum
 * picks the slot and restarts the bob, and each Draw steps the bob before drawing.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Audio;

namespace Sample
{
    class MenuIcons
    {
        Texture2D tex1;
        Texture2D tex2;

        Vector2 pos = new Vector2(35, 30);
        Vector2 pos2 = new Vector2(259, 164);

        int offSet = 15;
        bool offsetUp = true;

        public MenuIcons(Texture2D tex1, Texture2D tex2)
        {
            this.tex1 = tex1;
            this.tex2 = tex2;
        }

        public void SetIconNum(int num)
        {
            // Values outside 0 to 5 keep the current positions but still reset the bob to 0 moving
            // up.
            if (num == 0)
            {
                pos = new Vector2(35, 30);
                pos2 = new Vector2(259, 164);
            }
            else if (num == 1)
            {
                pos = new Vector2(284, 30);
                pos2 = new Vector2(509, 164);
            }
            else if (num == 2)
            {
                pos = new Vector2(534, 30);
                pos2 = new Vector2(759, 164);
            }
            else if (num == 3)
            {
                pos = new Vector2(35, 256);
                pos2 = new Vector2(259, 390);
            }
            else if (num == 4)
            {
                pos = new Vector2(284, 256);
                pos2 = new Vector2(509, 390);
            }
            else if (num == 5)
            {
                pos = new Vector2(534, 256);
                pos2 = new Vector2(759, 390);
            }

            offSet = 0;
            offsetUp = true;
        }

        /// <summary>
        /// The offset moves 4 pixels per call and flips direction after passing 45 or -15. Starting
        /// from 0 it climbs to 48, then falls to -16, so it stays between -16 and 48.
        /// </summary>
        public void Offset()
        {
            if (offsetUp)
                offSet += 4;
            else
                offSet -= 4;

            if (offSet > 45 || offSet < -15)
                offsetUp = !offsetUp;
        }

        public void Draw(SpriteBatch sb)
        {
            Offset();

            sb.Draw(tex1, new Vector2(pos.X, pos.Y + offSet), Color.White);
            // tex2 moves opposite to tex1. Since tex1 sits above tex2, the two icons close in and
            // spread apart together.
            sb.Draw(tex2, new Vector2(pos2.X, pos2.Y - offSet), Color.White);
        }
    }
}
