/*
 * A sprite created with a downward velocity of (0, 1). Each update rebuilds two colors from
 * colorFactor and sets Delete after 25 updates. Its own Draw renders nothing.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace Sample
{
    class Point : Sprite
    {
        Color col;
        Color col2;
        int c = 255;
        bool hitGround = false;
        int count = 0;
        bool delete = false;
        public Point(Texture2D tex, Vector2 pos)
            : base(tex, pos)
        {
            velocity = new Vector2(0, 1);


            
        }
        public int colorFactor
        {
            get { return c; }
            set { c = value; }
        }

        public Color theColor
        {
            get
            {
                return this.col;
            }
        }
        public Color theColor2
        {
            get
            {
                return this.col2;
            }
        }

        public bool Delete
        {
            get { return delete; }
            set { delete = value; }
        }

        public override void Update()
        {
            // Each channel is a base tone minus (255 - c), so lowering colorFactor darkens both
            // colors and lowers alpha together; at c 255, col is (185, 191, 115, 255).
            col = new Color(c - 255 + 185, c - 255 + 191, c - 255 + 115, c);
            col2 = new Color(c - 255 + 133, c - 255 + 138, c - 255 + 64, c);
            // count is never reset, so Delete turns true on the 26th update and stays true.
            count++;
            if (count > 25)
                delete = true;
            base.Update();
        }

        public override void Draw(SpriteBatch spriteBatch)
        {
        }
    }
}
