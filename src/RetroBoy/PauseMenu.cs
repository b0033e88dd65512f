/*
 * Slides a pause panel up to a centered stop and back down again. It tracks a selection index
 * shown by a pause icon, and can show a credits image in place of the panel. Open and Close only
 * start a slide, so Update must run each frame to move it. isOpen turns true only when the opening
 * slide ends and false only when the closing slide ends.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Audio;

namespace Sample
{
    class PauseMenu
    {
        Texture2D tex;
        Vector2 pos;

        PauseIcon icon;

        Texture2D creditsTex;

        bool opening = false;
        bool closing = false;

        bool open = false;

        int num = 0;

        bool credits = false;

        public PauseMenu(Texture2D tex, Texture2D pauseIcon, Texture2D creditsTex)
        {
            this.tex = tex;
            this.creditsTex = creditsTex;
            
            // The panel starts at y 480, below its centered resting spot.
            pos = new Vector2(400 - tex.Width / 2, 480);

            icon = new PauseIcon(pauseIcon);
        }

        public bool isBusy()
        {
            return opening || closing;
        }

        public int GetNum()
        {
            return num;
        }

        public void Open()
        {
            opening = true;
            num = 0;
            icon.SetNum(num);
        }

        public void Close()
        {
            closing = true;
        }

        public bool isOpen()
        {
            return open;
        }

        public void Update()
        {
            if (opening)
            {
                // The panel moves 10 pixels per update and stops only on an exact match, so the
                // start Y must be a whole number of steps from the target. With height 200, the
                // target is 140, reached from 480 after 34 updates.
                if (pos.Y != 240 - tex.Height / 2)
                {
                    pos.Y -= 10;
                }
                else
                {
                    opening = false;
                    open = true;
                }
            }
            else if (closing)
            {
                if (pos.Y != 500)
                {
                    pos.Y += 10;
                }
                else
                {
                    closing = false;
                    open = false;
                }
            }
        }

        public void SetIcon(int num)
        {
            // Adds a relative step to the selection with no bounds check, so callers must keep it
            // in range.
            this.num += num;
            icon.SetNum(this.num);
        }

        public void ShowCredits()
        {
            credits = true;
        }

        public void HideCredits()
        {
            credits = false;
        }

        public bool IsShowingCredits()
        {
            return credits;
        }

        public void Draw(SpriteBatch sb)
        {
            // While credits are shown, the centered credits image replaces both the panel and its
            // icon.
            if (credits)
                sb.Draw(creditsTex, new Vector2(400 - creditsTex.Width / 2, 240 - creditsTex.Height / 2), Color.White);
            else
            {
                sb.Draw(tex, pos, Color.White);
                icon.Draw(sb, pos);
            }
        }
    }
}
