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
    class WaveCompleteSign
    {
        private Texture2D tex;
        private Vector2 position;
        private bool play = false;
        private int timer = 0;

        /// <summary>
        /// Creates the wave complete sign
        /// </summary>
        /// <param name="tex">Texture to display it</param>
        public WaveCompleteSign(Texture2D tex)
        {
            this.tex = tex;
            // Centred on x = 400 and starting just above the top edge, so it stays hidden until
            // played.
            position = new Vector2(400 - (tex.Width / 2), -tex.Height);
        }

        /// <summary>
        /// Used to play the animation
        /// </summary>
        public void Play()
        {
            play = true;
        }

        /// <summary>
        /// Used to hide the sign
        /// </summary>
        public void Hide()
        {
            play = false;
        }

        /// <summary>
        /// Update it
        /// </summary>
        public void Update()
        {
            // When not playing, it retreats 10 pixels per update until it is back at or above its
            // hidden start.
            if (play)
            {
                // Slides in 10 pixels per update and stops at the first y of 120 or more.
                if (position.Y < 120)
                    position.Y += 10;
                else
                {
                    timer++;

                    // Holds for 126 updates once in place, then slides out by itself.
                    if (timer > 125)
                    {
                        timer = 0;
                        play = false;
                    }
                }
            }
            else if (position.Y > -tex.Height)
                position.Y -= 10;
        }

        /// <summary>
        /// Draw it
        /// </summary>
        /// <param name="sb">SpriteBatch to use</param>
        public void Draw(SpriteBatch sb)
        {
            sb.Draw(tex, position, Color.White);
        }
    }
}
