/*
 * Shows tutorial overlays from one texture, each one active while its timer is non-zero. ShowIntro
 * starts a 200-frame intro that hands over to a 400-frame stats panel with swinging arrows.
 * ShowSwitchAtks starts a separate 200-frame hint. Update advances only the first active timer in
 * the order intro, stats, hint, and Draw picks the overlay the same way.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Input.Touch;
using Microsoft.Xna.Framework.Media;

namespace ZombiePixels4
{
    class Tutorial
    {
        private Texture2D tex;
        /// <summary>
        /// Source rectangles in the shared texture, one for each overlay element.
        /// </summary>
        private Rectangle rectArrow = new Rectangle(100, 1, 40, 24);
        private Rectangle rectNames = new Rectangle(143, 0, 243, 111);
        private Rectangle rectHowToAtk = new Rectangle(0, 153, 401, 67);
        private Rectangle rectSwitchAtk = new Rectangle(0, 113, 401, 40);

        private int arrowsOffset = 0;
        private bool arrowsLeft = true;

        private int timerShowIntro = 0;
        private int timerShowStats = 0;
        private int timerSwitchAtk = 0;

        public Tutorial(Texture2D tex)
        {
            this.tex = tex;
        }

        /// <summary>
        /// True while any overlay timer is running, including a hint that is waiting behind the
        /// intro or stats.
        /// </summary>
        public bool isBusy()
        {
            return (timerShowIntro != 0 || timerShowStats != 0 || timerSwitchAtk != 0);
        }

        public void Update()
        {
            if (timerShowIntro != 0)
            {
                timerShowIntro++;
                if (timerShowIntro > 200)
                {
                    timerShowIntro = 0;
                    // Hands over to the stats panel by starting its timer at 1.
                    timerShowStats++;
                }
            }
            else if (timerShowStats != 0)
            {
                timerShowStats++;
                // The arrows move one pixel per frame and turn around once past 7 in either
                // direction, so they swing between -8 and 8.
                if (arrowsLeft)
                    arrowsOffset -= 1;
                else
                    arrowsOffset += 1;
                if (arrowsOffset > 7)
                    arrowsLeft = true;
                if (arrowsOffset < -7)
                    arrowsLeft = false;
                if (timerShowStats > 400)
                    timerShowStats = 0;
            }
            else if (timerSwitchAtk != 0)
            {
                timerSwitchAtk++;
                if (timerSwitchAtk > 200)
                    timerSwitchAtk = 0;
            }
        }

        /// <summary>
        /// From 0 this sets the timer to 1; calling it while the intro is already running just
        /// moves it on by one frame.
        /// </summary>
        public void ShowIntro()
        {
            timerShowIntro++;
        }

        public void ShowSwitchAtks()
        {
            timerSwitchAtk++;
        }

        public void Reset()
        {
            timerShowIntro = 0;
            timerShowStats = 0;
            timerSwitchAtk = 0;
            arrowsOffset = 0;
            arrowsLeft = true;
        }

        public void Draw(SpriteBatch sb)
        {
            if (timerShowIntro != 0)
            {
                DrawElement(sb, rectHowToAtk, new Vector2(227, 220));
            }
            else if (timerShowStats != 0)
            {
                // Moves the stats panel and its three arrows up 40 pixels, which puts the arrows
                // at heights 60, 91 and 122.
                int offSet = 40;

                DrawElement(sb, rectNames, new Vector2(190, 92 - offSet));
                DrawElement(sb, rectArrow, new Vector2(140 + arrowsOffset, 100 - offSet));
                DrawElement(sb, rectArrow, new Vector2(140 + arrowsOffset, 131 - offSet));
                DrawElement(sb, rectArrow, new Vector2(140 + arrowsOffset, 162 - offSet));
            }
            else if (timerSwitchAtk != 0)
            {
                DrawElement(sb, rectSwitchAtk, new Vector2(227, 220));
            }
        }

        public void DrawElement(SpriteBatch sb, Rectangle rect, Vector2 pos)
        {
            sb.Draw(tex, pos, rect, Color.White);
        }
    }
}
