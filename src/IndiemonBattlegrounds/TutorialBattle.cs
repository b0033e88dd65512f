/*
 * Shows a ten-page tutorial overlay paged with A and the left bumper, then fades it out. fadeOut
 * is 255 while the overlay is fully shown; Close starts the fade, and isBusy, called each frame,
 * carries it to zero. Draw tints the page and flashes an A prompt.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Audio;
namespace Sample
{
    class TutorialBattle
    {
        private Texture2D[] texs;

        private SoundBank soundbank;
        private int pageNum = 0; 
        private bool menuOpen = false; 

        /// <summary>
        /// 255 means shown and ready for input; 0 means the fade has finished.
        /// </summary>
        private int fadeOut = 255;

        private int aFlashTimer = 0; 

        public TutorialBattle(Texture2D[] texs, SoundBank soundbank)
        {
            this.texs = texs; 
            this.soundbank = soundbank;
        }

        /// <summary>
        /// Steps the fade by 2 per call, so from 250 it takes 125 calls to reach 0. That last call
        /// still returns true, and later calls return menuOpen.
        /// </summary>
        public bool isBusy()
        {
            if (fadeOut != 0 && fadeOut != 255)
            {
                fadeOut -= 2;
                if (fadeOut < 1)
                {
                    menuOpen = false;
                    pageNum = 0; 
                }
                return true;
            }
            else
                return menuOpen;
        }

        public void Open()
        {
            menuOpen = true; 
            fadeOut = 255;
        }
        public void Close()
        {
            // Only starts a fade from the full state, so repeated calls don't restart or speed it.
            if (fadeOut == 255)
                fadeOut -= 5;
        }
        public bool isOpen()
        {
            return menuOpen; 
        }
        public void PressedA()
        {
            if (fadeOut == 255)
            {
                pageNum++;

                soundbank.PlayCue("select"); 

                // Steps back to page 9 so the last page stays on screen while it fades; isBusy
                // resets pageNum to 0 once the fade ends.
                if(pageNum == 10)
                {
                    pageNum--;
                    Close(); 
                }
            }
        }
        public void PressedLeftBumper()
        {
            if(pageNum > 0)
                pageNum--; 
        }
        public void Draw(SpriteBatch sb)
        {
            if (menuOpen)
            {
                // Tinting RGB and alpha alike darkens the page as it turns transparent.
                sb.Draw(texs[pageNum], new Rectangle(0, 0, 800, 480), new Color(fadeOut, fadeOut, fadeOut, fadeOut));

                if (fadeOut == 255)
                {
                    // Counts 1 to 23 draw the prompt, 24 to 30 hide it, then the count resets, so
                    // texs needs at least 11 entries.
                    aFlashTimer++;
                    if (aFlashTimer < 24)
                        sb.Draw(texs[10], new Vector2(700, 400), Color.White); 
                    if (aFlashTimer == 30)
                        aFlashTimer = 0; 
                }
            }
        }
    }
}
