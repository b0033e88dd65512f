/*
 * Represents a collectible coin animated from a seven-frame horizontal sprite sheet. It spawns
 * just off one edge of the screen, scrolls with the level, and exposes a shrunken hit box to the
 * managers.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace Sample
{
    class Coin
    {
        private Texture2D tex;
        private Vector2 position;
        private Rectangle imageRect;
        int aniCount = 0;
        int aniEnd = 7;
        int speed = 3; 

        public Rectangle getColRect()
        {
            // The hit box is inset by 12 pixels on every side of one frame. For a 40-pixel frame
            // that gives a 16 by 16 box.
            return new Rectangle((int)position.X + 12, (int)position.Y + 12, imageRect.Width - 24, imageRect.Height - 24);
        }

        public Vector2 Position
        {
            get { return position; }
        }
        int levelType = 0;

        public Coin(Texture2D tex, int rndNum, bool inverse, int levelType)
        {
            int bonusNum = 0;
            // Level type 2 scrolls right, so its coins start on the left at x -88. Type 3 starts
            // at x 922 and others at x 847. The Y is shifted up by 100 from rndNum.
            if (levelType == 2)
                bonusNum = 15;
            else if (levelType == 3)
                bonusNum = 75;

            this.tex = tex;
            if(levelType == 2)
                position = new Vector2(-103 + bonusNum, rndNum - 100);
            else
                position = new Vector2(847 + bonusNum, rndNum - 100);
            imageRect = new Rectangle(0, 0, tex.Width / 7, tex.Height);
            this.levelType = levelType;
        }

        /// <summary>
        /// This constructor leaves levelType at 0, so these coins move left at speed 3.
        /// </summary>
        public Coin(Texture2D tex, Vector2 position)
        {
            this.position = position;
            this.tex = tex;
            imageRect = new Rectangle(0, 0, tex.Width / 7, tex.Height);
        }

        public void Update(bool move, bool inverse)
        {
            if (levelType == 3)
                speed = 4;
            else
                speed = 3;

            if (move)
            {
                if(levelType == 2) //inverse
                    position.X += speed;
                else
                    position.X -= speed;
            }

            aniCount++;
            if (aniCount == aniEnd)
            {
                aniCount = 0;

                // The animation advances one frame every seven updates. Past the last frame it
                // wraps to frame 1, not frame 0. For example, a 280-wide sheet gives 40-wide
                // frames, and X 280 is at least 270, so it resets to 40.
                imageRect.X += imageRect.Width;
                if (imageRect.X >= tex.Width - 10)
                    imageRect.X = imageRect.Width;
            }
        }

        public void Draw(SpriteBatch sb)
        {
            sb.Draw(tex, position, imageRect, Color.White);
        }

        /// <summary>
        /// Calls Update without moving, so the coin keeps animating in place. It draws centred on
        /// the frame, at full size when the second argument is 21 and at three-quarter size
        /// otherwise.
        /// </summary>
        public void Draw(SpriteBatch sb, int DontUse)
        {
            Update(false, false);
            Vector2 posTemp = new Vector2(position.X + (tex.Width / 7 / 2), position.Y + (tex.Height / 2));
            if (DontUse == 21)
                sb.Draw(tex, posTemp, imageRect, Color.White, 0, new Vector2(tex.Width / 7 / 2, tex.Height / 2), 1, SpriteEffects.None, 0);
            else
                sb.Draw(tex, posTemp, imageRect, Color.White, 0, new Vector2(tex.Width / 7 / 2, tex.Height / 2), .75f, SpriteEffects.None, 0);
        }
    }
}
