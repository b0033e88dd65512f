/*
 * Models an obstacle as two coloured rectangles entering at x 850 and sliding left 4 pixels per
 * update, with a 100-pixel gap between them. birdStop classifies how the bird touches either
 * rectangle. Draw tints both parts with the colour chosen at construction.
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
    class Wall
    {
        private Rectangle topWall;
        private Rectangle bottomWall;
        private Texture2D wallTex;

        private Color col = Color.LightSeaGreen;

        int speed = 4;

        public Wall(Texture2D wallTex, int y, int colorNum)
        {
            int wallGapNum = 50;

            this.wallTex = wallTex;
            // This rectangle spans from y - 50 down to y 500, since its height is 550 - y. With y
            // = 350 it covers 300 to 500.
            topWall = new Rectangle(850, y - wallGapNum, wallTex.Width, 600 - y + wallGapNum - 100);
            // This rectangle spans from y 100 down to y - 150, since its height is y - 250. With y
            // = 350 it covers 100 to 200, leaving a 100-pixel gap from 200 to 300.
            bottomWall = new Rectangle(850, 100, wallTex.Width, y - 200 + wallGapNum - 100);

            // Colour numbers 1 to 4 and 6 to 9 map onto the same four tints in order. 0, 5 and any
            // other value give LightSeaGreen.
            col = Color.LightSeaGreen;
            if (colorNum == 1)
                col = Color.OrangeRed;
            else if (colorNum == 2)
                col = Color.MediumPurple;
            else if (colorNum == 3)
                col = Color.Yellow;
            else if (colorNum == 4)
                col = Color.SpringGreen;
            else if (colorNum == 5)
                col = Color.LightSeaGreen;
            else if (colorNum == 6)
                col = Color.OrangeRed;
            else if (colorNum == 7)
                col = Color.MediumPurple;
            else if (colorNum == 8)
                col = Color.Yellow;
            else if (colorNum == 9)
                col = Color.SpringGreen;
        }

        public int X
        {
            get { return bottomWall.X; }
        }

        public void Update(int levelNum)
        {
            topWall.X -= speed;
            bottomWall.X -= speed;
        }

        /// <summary>
        /// The bird's box runs from X - 30 to X + width - 30 horizontally, with its top at Y - 20.
        /// The method returns 3 if the bird overlaps the lower rectangle by more than 5 pixels, 2
        /// for the upper rectangle, 1 if the bird's right edge sits 1 to 5 pixels past the front of
        /// a rectangle it vertically overlaps, and 0 otherwise. The checks run in that order.
        /// </summary>
        public int birdStop(FlappyChar bird)
        {
            if (bird.X + bird.Texture.Width - 30 - topWall.X > 5 && bird.Y - 20 + bird.Texture.Height > topWall.Y && bird.X - 30 < topWall.X + topWall.Width)
                return 3;
            else if (bird.X + bird.Texture.Width - 30 - bottomWall.X > 5 && bird.Y - 20 < bottomWall.Y + bottomWall.Height && bird.X - 30 < bottomWall.X + bottomWall.Width)
                return 2;
            else if ((bird.X + bird.Texture.Width - 30 > bottomWall.X && bird.Y - 20 < bottomWall.Y + bottomWall.Height && (bird.X + bird.Texture.Width - 30) - bottomWall.X < 6) ||
                (bird.X + bird.Texture.Width - 30 > topWall.X && bird.Y - 20 + bird.Texture.Height > topWall.Y && (bird.X + bird.Texture.Width - 30) - topWall.X < 6))
                return 1;
            return 0;
        }

        public void Draw(SpriteBatch spriteBatch)
        {
            spriteBatch.Draw(wallTex, topWall, col);
            spriteBatch.Draw(wallTex, bottomWall, col);
        }
    }
}
