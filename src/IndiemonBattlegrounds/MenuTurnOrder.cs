/*
 * Runs a pick-a-card panel that decides turn order. The panel slides up from below the screen, the
 * player moves a cursor between two face-down cards and confirms, the cards flip face up, and
 * after a pause the panel slides off the top. isBusy is meant to be called once per frame. It
 * advances whichever phase is active and returns false only once intro, outro and selection are
 * all finished. The constructor fixes which card texture sits in which slot, and PlayersTurn reads
 * the confirmed slot against that layout.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Audio;

namespace Sample
{
    class MenuTurnOrder
    {
        Texture2D[] texs;
        BattlegroundsMenuIcon icon;
        /// <summary>
        /// Top-left of the panel. It starts at Y 480 and only Intro and Outro move it; the cards
        /// and cursor are drawn relative to it.
        /// </summary>
        Vector2 position = new Vector2(222, 480);
        /// <summary>
        /// Cursor slot: 0 is the left card and 1 the right, and Controls keeps it in that range.
        /// </summary>
        int selectingNum = 0;
        bool selecting = false;
        bool intro = true;
        bool outro = false;
        bool done = false;
        KeyboardState prevKeys = Keyboard.GetState();
        GamePadState prevPad;
        /// <summary>
        /// Texture indices for the left and right card faces. PlayersTurn treats texture 3 as the
        /// player's card, and passing first puts it on the left.
        /// </summary>
        int card1 = 4;
        int card2 = 3;
        /// <summary>
        /// Frames that Outro counts before the panel starts leaving. Hide presets it past the
        /// threshold to skip the pause.
        /// </summary>
        int delay = 0;
        PlayerIndex index;
        SoundBank soundbank;
        public MenuTurnOrder(Texture2D[] texs, bool first, PlayerIndex index, SoundBank soundbank)
        {
            this.texs = texs;
            icon = new BattlegroundsMenuIcon(texs[0], new Vector2(325, 314));
            if (first)
            {
                card1 = 3;
                card2 = 4;
            }
            this.index = index;
            this.soundbank = soundbank;
            prevPad = GamePad.GetState(index);
        }
        /// <summary>
        /// The checks run in this order, so an intro in progress takes priority over an outro even
        /// if Hide set outro early.
        /// </summary>
        public bool isBusy()
        {
            if (intro)
            {
                Intro();
                return true;
            }
            else if (outro)
            {
                Outro();
                return true;
            }
            else if (selecting)
            {
                Controls();
                return true;
            }
         
            return false;
        }
        public void setPlayerIndex(PlayerIndex index)
        {
            this.index = index;
        }
        public void Intro()
        {
            // Moves up 10 per call, reaching exactly 150 from 480 after 33 calls. The equality
            // test needs the distance to be a multiple of 10.
            position.Y -= 10;
            if (position.Y == 150)
            {
                intro = false;
                selecting = true;
            }
        }
        public void Outro()
        {
            selecting = false;
            // Selection ends on the first outro frame. The revealed cards stay put for 140 frames,
            // then from delay 141 the panel rises 10 per frame, taking 36 frames to go from 150 to
            // the -210 clamp.
            delay++;
            if (delay > 140)
            {
                position.Y -= 10;
                if (position.Y <= -210)
                {
                    position.Y = -210;
                    outro = false;
                    done = true;
                }
            }

        }
        public void Controls()
        {
            KeyboardState key = Keyboard.GetState();
            GamePadState pad = GamePad.GetState(index);
            // Each input fires only on the press edge, down now and up in the previous snapshot,
            // so holding a key or stick moves the cursor once.
            if ((key.IsKeyDown(Keys.Left) && prevKeys.IsKeyUp(Keys.Left)) || (pad.IsButtonDown(Buttons.DPadLeft) && prevPad.IsButtonUp(Buttons.DPadLeft)) || (pad.IsButtonDown(Buttons.LeftThumbstickLeft) && prevPad.IsButtonUp(Buttons.LeftThumbstickLeft)))
            {
                if (selectingNum == 1)
                {
                    selectingNum--;
                    soundbank.PlayCue("move");
                    icon.SetIcon(new Vector2(327, 314));
                }
            }
            else if ((key.IsKeyDown(Keys.Right) && prevKeys.IsKeyUp(Keys.Right)) || (pad.IsButtonDown(Buttons.DPadRight) && prevPad.IsButtonUp(Buttons.DPadRight)) || (pad.IsButtonDown(Buttons.LeftThumbstickRight) && prevPad.IsButtonUp(Buttons.LeftThumbstickRight)))
            {
                if (selectingNum == 0)
                {
                    selectingNum++;
                    soundbank.PlayCue("move");
                    icon.SetIcon(new Vector2(468, 314));
                }
            }
            else if ((key.IsKeyDown(Keys.A) && prevKeys.IsKeyUp(Keys.A)) || (pad.IsButtonDown(Buttons.A) && prevPad.IsButtonUp(Buttons.A)))
            {
                selecting = false;
                outro = true;
                soundbank.PlayCue("select");
            }
            // Snapshots are saved on every call so the next call can detect new presses.
            prevKeys = key;
            prevPad = pad;
        }
        /// <summary>
        /// Starts leaving at once, because 150 is already past the 140 pause. The icon is drawn
        /// only while delay is under 140, so it also disappears immediately.
        /// </summary>
        public void Hide()
        {
            outro = true;
            selecting = false;
            delay = 150;
        }
        public bool PlayersTurn()
        {
            // Example: when constructed with first true, card1 is 3, so choosing the left slot
            // returns true; with first false, the right slot does.
            if ((card1 == 3 && selectingNum == 0) || (card2 == 3 && selectingNum == 1))
                return true;
            else return false;
        }
        public void Draw(SpriteBatch sb)
        {
            sb.Draw(texs[1], position, new Rectangle(0, 0, 356, 206), Color.White);
            // Both cards show face-down texture 2 until the outro, and then their real faces are
            // revealed.
            if (outro)
            {
                sb.Draw(texs[card1], new Vector2(position.X + 70, position.Y + 54), new Rectangle(0, 0, 83, 108), Color.White);
                sb.Draw(texs[card2], new Vector2(position.X + 211, position.Y + 54), new Rectangle(0, 0, 83, 108), Color.White);
            }
            else
            {
                sb.Draw(texs[2], new Vector2(position.X + 70, position.Y + 54), new Rectangle(0, 0, 83, 108), Color.White);
                sb.Draw(texs[2], new Vector2(position.X + 211, position.Y + 54), new Rectangle(0, 0, 83, 108), Color.White);
            }
            // The cursor stays visible during the reveal pause and disappears once delay reaches
            // 140, one frame before the panel starts moving.
            if (selecting || (outro && delay < 140))
                icon.Draw(sb);
        }
    }
}
