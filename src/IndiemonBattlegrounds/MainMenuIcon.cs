/*
 * Draws a selection marker, usually a pair of textures either side of a menu row, that bobs
 * sideways each frame. One offset, shared by every draw method, is added to the first texture's x
 * and subtracted from the second's, so the pair moves toward and away from each other. Position is
 * set by stepping from the previous row, by absolute coordinates, or by the row passed to Draw and
 * DrawPause.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;
namespace Sample
{
    class MainMenuIcon
    {
        private Texture2D tex;
        private Texture2D tex2;
        private Vector2 position = new Vector2(275, 175 + 50);
        /// <summary>
        /// Last row stepped to; the stepping methods compare against it to choose a direction.
        /// </summary>
        int prevNum = 0;
        /// <summary>
        /// Shared by all draw methods, so calling more than one per frame speeds up the bobbing.
        /// </summary>
        float offset = 0;
        bool offsetUp = false;

        public MainMenuIcon(Texture2D tex, Texture2D tex2)
        {
            this.tex = tex;
            this.tex2 = tex2;
        }

        /// <summary>
        /// Single-texture form leaves tex2 unset and starts at (400, 110), the spot
        /// setIconPositionDeck returns to on row 0.
        /// </summary>
        public MainMenuIcon(Texture2D tex)
        {
            this.tex = tex;
            position = new Vector2(275 + 125, 110);
        }

        public void setIconPosition(int num)
        {
            // Only the direction counts: going from row 0 to row 2 moves one 35-pixel step.
            if (num > prevNum)
            {
                position.Y += 35;
            }
            else if (num < prevNum)
            {
                position.Y -= 35;
            }
            prevNum = num;
        }

        public void setIconPositionDeck(int num)
        {
            if (num > prevNum)
            {
                position.Y += 40;
            }
            else if (num < prevNum)
            {
                position.Y -= 40;
            }
            // Row 0 snaps back to the fixed start, undoing drift from repeated steps.
            if (num == 0)
                position = new Vector2(275 + 125, 110);

            prevNum = num;
        }

        public void setIconPosition(int num, float yVal)
        {
            // Records num so later stepped moves compare against it.
            position.Y = yVal;
            prevNum = num;
        }

        public void setIconPosition(Vector2 position)
        {
            this.position = position;

        }

        public void reset()
        {
            prevNum = 0;
            position = new Vector2(275, 175+50);
        }

        public void Draw(SpriteBatch sb)
        {
            // From 0 moving down: -1.5, -3 ... -7.5 crosses -7 and turns; rising, it passes 9 only
            // at 10.5, so offset ranges from -7.5 to 10.5.
            if (offsetUp)
            {
                offset += 1.5f;
                if (offset > 9) offsetUp = false;
            }
            else
            {
                offset -= 1.5f;
                if (offset < -7) offsetUp = true;
            }

            sb.Draw(tex, new Vector2(position.X + offset, position.Y), Color.White);
            sb.Draw(tex2, new Vector2(position.X - offset + 225, position.Y), Color.White);
        }

        public void DrawDeck(SpriteBatch sb)
        {
            if (offsetUp)
            {
                offset += 1.5f;
                if (offset > 9) offsetUp = false;
            }
            else
            {
                offset -= 1.5f;
                if (offset < -7) offsetUp = true;
            }

            sb.Draw(tex, new Vector2(position.X + offset, position.Y), Color.White);
        }

        /// <summary>
        /// Same bounce as Draw with a 186-pixel gap; DrawShopBooster uses 220.
        /// </summary>
        public void DrawShopTile(SpriteBatch sb)
        {
            if (offsetUp)
            {
                offset += 1.5f;
                if (offset > 9) offsetUp = false;
            }
            else
            {
                offset -= 1.5f;
                if (offset < -7) offsetUp = true;
            }

            sb.Draw(tex, new Vector2(position.X + offset, position.Y), Color.White);
            sb.Draw(tex2, new Vector2(position.X - offset + 186, position.Y), Color.White);
        }

        public void DrawShopBooster(SpriteBatch sb)
        {
            if (offsetUp)
            {
                offset += 1.5f;
                if (offset > 9) offsetUp = false;
            }
            else
            {
                offset -= 1.5f;
                if (offset < -7) offsetUp = true;
            }

            sb.Draw(tex, new Vector2(position.X + offset, position.Y), Color.White);
            sb.Draw(tex2, new Vector2(position.X - offset + 220, position.Y), Color.White);
        }

        public void Draw(SpriteBatch sb, int num)
        {
            int baseline = 275; int baselineVertical = 175;
            // Rows 0 to 2 sit 35 pixels apart from y 175; other values keep the previous position.
            if (num == 0)
                position = new Vector2(baseline, baselineVertical);
            else if (num == 1)
                position = new Vector2(baseline, baselineVertical + 35);
            else if (num == 2)
                position = new Vector2(baseline, baselineVertical + 70);

            if (offsetUp)
            {
                offset += 1.5f;
                if (offset > 9) offsetUp = false;
            }
            else
            {
                offset -= 1.5f;
                if (offset < -7) offsetUp = true;
            }

            sb.Draw(tex, new Vector2(position.X + offset, position.Y), Color.White);
            sb.Draw(tex2, new Vector2(position.X - offset + 230, position.Y), Color.White);
        }

        public void DrawPause(SpriteBatch sb, int num)
        {
            int baseline = 275; int baselineVertical = 220;
            // Two rows 40 pixels apart from y 220; other values keep the position.
            if (num == 0)
                position = new Vector2(baseline, baselineVertical);
            else if (num == 1)
                position = new Vector2(baseline, baselineVertical + 40);


            if (offsetUp)
            {
                offset += 1.5f;
                if (offset > 9) offsetUp = false;
            }
            else
            {
                offset -= 1.5f;
                if (offset < -7) offsetUp = true;
            }

            sb.Draw(tex, new Vector2(position.X + offset, position.Y), Color.White);
            sb.Draw(tex2, new Vector2(position.X - offset + 230, position.Y), Color.White);
        }
    }
}
