/*
 * Plays a one-shot 12-frame explosion animation at a fixed point. Draw drives Update itself, so
 * the animation runs only while the object is being drawn. KILL tells the owner when to drop it.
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
    class RockExplode
    {
        private Texture2D tex;
        private Vector2 position;
        private Rectangle imageRect;
        Vector2 origin;
        int aniCount = 0;
        int aniEnd = 3;
        int speed = 3;
        int modNum = 0;
        int modNum2 = 0;
        bool kill = false;

        public RockExplode(Texture2D tex, Vector2 position)
        {
            this.tex = tex;
            this.position = position;
            // One frame is a twelfth of the texture width. The origin is the frame centre.
            imageRect = new Rectangle(0, 0, tex.Width / 12, tex.Height);
            this.origin = new Vector2(tex.Width / 12 / 2, tex.Height / 2);
        }

        public bool KILL
        { 
            get {return kill;} 
        }

        public void Update()
        {
            // kill is checked before this call's step, so it turns true on the call after modNum
            // reaches 12. That happens on the 36th call, so kill is set on the 37th.
            if (modNum == 12)
                kill = true;

            aniCount++;
            // The frame advances every three calls and wraps back to frame 1, not frame 0.
            if (aniCount > aniEnd - 1)
            {
                aniCount = 0;

                imageRect.X += imageRect.Width;
                if (imageRect.X >= tex.Width - 10)
                    imageRect.X = imageRect.Width;

                modNum++;
            }
        }

        public void Draw(SpriteBatch sb)
        {
            Update();
            float scale = 1;
            // Centres the frame on the position and then shifts it 35 left and 25 up.
            sb.Draw(tex, new Vector2(position.X + (tex.Width / 12 / 2) - 35, position.Y + (tex.Height / 2) - 25), imageRect, Color.White, 0, origin, scale, SpriteEffects.None, 0);
        }
    }
}
