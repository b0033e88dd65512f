/*
 * Shows one character's speech panel that slides in from the right edge, waits while it is read,
 * and then slides back out. Show, or SetDialogs followed by ShowWon or ShowLost, picks the
 * portrait rectangle and the text and starts the slide-in. isBusy must be called once per frame,
 * because it is what moves the panel and switches the show, reading and hide flags. Hide or
 * HideKill starts the slide-out. Draw renders the background, portrait and text only while isAlive
 * is set.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Graphics;

namespace Sample
{
    class CharacterTalk
    {
        //Reference point: 335,50
        Rectangle rect;
        /// <summary>
        /// Y stays at 300. X starts at 800, just past the 800-pixel-wide background, and is reset
        /// to 800 after every slide-out.
        /// </summary>
        Vector2 position = new Vector2(800, 300);

        Texture2D characters;
        Texture2D dialogTex;
        Texture2D bg;
        SpriteFont font;
        string[] dialog;
        /// <summary>
        /// The value 10 is a marker meaning "draw dialog[0]"; 0 and 1 index the won and lost lines.
        /// </summary>
        int dialogNum = 10;
        bool hide = false;
        bool show = false;
        bool reading = false;
        bool isAlive = false;
        bool hideKill = false;

        public CharacterTalk(Texture2D characters, Texture2D dialogTex, SpriteFont font, Texture2D bg)
        {
            this.characters = characters;
            this.dialogTex = dialogTex;
            this.font = font;
            this.bg = bg;
        }

        /// <summary>
        /// Moves the panel 20 pixels per call, checking after each 10-pixel step so the exact ==
        /// test is not skipped over. On the way in from 800, the 38th call hits 50 after its first
        /// step and switches to reading. On the way out from 50, the 43rd call reaches 900 and
        /// snaps back to 800. While reading, the panel stays put and the method returns true.
        /// </summary>
        public bool isBusy()
        {
            if (show)
            {
                position.X -= 10;
                if (position.X == 50)
                {
                    show = false;
                    reading = true;
                    return true;
                }
                else
                {
                    position.X -= 10;
                    if (position.X == 50)
                    {
                        show = false;
                        reading = true;
                    }
                    return true;
                }
            }
            else if (hide)
            {
                position.X += 10;
                if (position.X == 900)
                {
                    position.X = 800;
                    hide = false;
                    if (hideKill)
                    {
                        hideKill = false;
                        isAlive = false;
                    }
                    return true;
                }
                else
                {
                    position.X += 10;
                    if (position.X == 900)
                    {
                        position.X = 800;
                        hide = false;
                        if (hideKill)
                        {
                            hideKill = false;
                            isAlive = false;
                        }
                    }
                    return true;
                }
            }
            else if (reading)
                return true;
            return false;
        }

        /// <summary>
        /// Tests the same flags as isBusy but never moves the panel or changes state.
        /// </summary>
        public bool isBusy2()
        {
            if (show)
            {

                return true;
            }
            else if (hide)
            {

                return true;
            }
            else if (reading)
                return true;
            return false;
        }

        /// <summary>
        /// Sets dialogNum to the marker, so only the first string of the array is ever drawn.
        /// </summary>
        public void Show(Rectangle rect, string[] dialog)
        {

            this.dialog = dialog;
            this.rect = rect;
            dialogNum = 10;
            show = true;
            isAlive = true;

        }

        public void Show(Rectangle rect, string dialog)
        {
            this.dialog = new string[] { dialog };
            this.rect = rect;
            dialogNum = 10;
            show = true;
            isAlive = true;

        }


        /// <summary>
        /// Only stores the two lines and the rectangle; it does not start showing. ShowWon and
        /// ShowLost depend on this two-element array being in place first.
        /// </summary>
        public void SetDialogs(string win, string lose, Rectangle rect)
        {
            this.dialog = new string[] { win, lose };
            this.rect = rect;
        }

        public void ShowWon()
        {
            this.dialogNum = 0;
            this.show = true;
            this.isAlive = true;
        }

        public void ShowLost()
        {
            this.dialogNum = 1;
            this.show = true;
            this.isAlive = true;
        }

        public void Hide()
        {
            hide = true;
            reading = false;
        }

        /// <summary>
        /// Same as Hide, but once the slide-out reaches 900, isBusy also clears isAlive so Draw
        /// stops rendering.
        /// </summary>
        public void HideKill()
        {
            hide = true;
            reading = false;
            hideKill = true;
        }

        public bool isReading()
        {
            return reading;
        }

        /// <summary>
        /// Stops drawing at once, with no slide-out and no change to the animation flags.
        /// </summary>
        public void Kill()
        {
            this.isAlive = false;
        }

        /// <summary>
        /// Draws the full-screen background first. The portrait's left edge sits 335 pixels right
        /// of the panel's X at a fixed y of 50, so it slides along with the panel, and the text is
        /// inset 10 pixels into the panel.
        /// </summary>
        public void Draw(SpriteBatch sb)
        {
            if (isAlive)
            {
                sb.Draw(bg, new Rectangle(0, 0, 800, 480), Color.White);
                sb.Draw(characters, new Vector2(position.X + 335, 50), rect, Color.White);
                sb.Draw(dialogTex, position, new Rectangle(0, 0, dialogTex.Width, dialogTex.Height), Color.White);


                sb.Draw(dialogTex, position, new Rectangle(0, 0, dialogTex.Width, dialogTex.Height), Color.White);

                if (dialogNum == 10)
                    sb.DrawString(font, dialog[0], new Vector2(position.X + 10, position.Y + 10), Color.White);
                else
                    sb.DrawString(font, dialog[dialogNum], new Vector2(position.X + 10, position.Y + 10), Color.White);


            }

        }
    }
}
