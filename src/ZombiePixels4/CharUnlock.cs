/*
 * Shows an unlock image for a fixed number of frames: Show starts a counter, and each Draw call
 * draws the image centred on x = 400 and advances the counter until it passes 150 and resets to
 * zero.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using System.Xml.Serialization;
using EasyStorage;
using System.IO.IsolatedStorage;

namespace ZombiePixels4
{
    class CharUnlock
    {
        private Texture2D tex;
        private int showTimer = 0;

        public CharUnlock(Texture2D tex)
        {
            this.tex = tex;
        }

        public void Show()
        {
            // Calling Show again while the image is up only advances the counter, which shortens
            // the remaining display time.
            showTimer++;
        }

        public void Reset()
        {
            showTimer = 0;
        }

        public void Draw(SpriteBatch sb)
        {
            // A zero counter means hidden; after Show sets it to 1, the image is drawn on 150 Draw
            // calls before it resets.
            if (showTimer != 0)
            {
                sb.Draw(tex, new Vector2(400 - (tex.Width / 2), 380), Color.White);
                showTimer++;
                if (showTimer > 150)
                    showTimer = 0;
            }
        }
    }
}
