/*
 * Slides a pause panel between y 480 and y 150, 10 pixels per isBusy call, and tracks which of two
 * options, 0 or 1, the menu icon highlights on it.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Input.Touch;
using Microsoft.Xna.Framework.Audio;

namespace Sample
{
    class PauseScreen
    {
        MainMenuIcon icon;
        Vector2 position;
        bool isOpen = false;
        int num = 0;
        Texture2D tex, iconR, iconL;
        SoundBank soundbank;
        

        public PauseScreen(Texture2D tex, Texture2D iconR, Texture2D iconL, SoundBank soundbank)
        {
            icon = new MainMenuIcon(iconR, iconL);
            this.tex = tex;
            position = new Vector2(400 - tex.Width / 2, 480);
            this.soundbank = soundbank;
            this.iconR = iconR;
            this.iconL = iconL;
        }

        public bool isBusy()
        {
            // The 330-pixel gap is 33 steps of 10, so the exact comparisons are reached. Opening
            // or closing mid-slide just reverses direction from a multiple of 10.
            if (isOpen && position.Y != 150)
            {
                position.Y -= 10; return true;
            }
            else if (!isOpen && position.Y != 480)
            {
                position.Y += 10; return true;
            }
            // When open and settled this still returns true, so callers stay paused until Close
            // and the slide back down finish.
            return isOpen;
        }
        public bool CanControl() { return isOpen && position.Y == 150; }
        public void Open() 
        {
            isOpen = true; num = 0; 
            icon = new MainMenuIcon(iconR, iconL);
            soundbank.PlayCue("pause");
        }
        public void Close() 
        { 
            isOpen = false;
            num = 0;
        }
        public int getNum() { return num; }
        public void Move(int num) 
        {
            // num only moves between 0 and 1; a press past either end is ignored and plays no
            // sound.
            if (num == -1 && this.num == 1) { this.num += num; soundbank.PlayCue("move"); }
            else if (num == 1 && this.num == 0) { this.num += num; soundbank.PlayCue("move"); }
        }

        public void Draw(SpriteBatch sb)
        {
            sb.Draw(tex, position, Color.White);
            if (isOpen && position.Y == 150)
                icon.DrawPause(sb, num);
        }
    }
}
