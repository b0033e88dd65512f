/*
 * Runs the two end-of-game screens and the fade back to the main menu. PlayGameOver starts a
 * fade-in of one texture region, and PlayWonGame starts a banner sliding up. Update keeps either
 * effect moving until it finishes, then polls Start on one or two pads. After Start, a black
 * overlay thickens until MainMenu reports true.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace ZombiePixels4
{
    class EndGameEffects
    {
        //Basic
        Texture2D tex;
        Texture2D blankTex;
        /// <summary>
        /// Both pad indexes must be set through SetIndexs before Update polls them, and Reset
        /// clears p2 so the two-pad overload has to be called again.
        /// </summary>
        PlayerIndex indexP1;
        PlayerIndex indexP2;

        //Win game
        Vector2 pos;
        bool p2 = false;
        bool mainMenu = false;
        bool isBusy = false;
        int transitionNum = 0;

        //Game Over
        Rectangle rectGameOver = new Rectangle(0, 0, 248, 56);
        int fadeIn = 0;

        //Won Game
        Rectangle rectWonGame = new Rectangle(0, 65, 248, 56);

        public EndGameEffects(Texture2D tex, Texture2D blankTex)
        {
            this.tex = tex;
            this.blankTex = blankTex;

            // The X value centres the texture on an 800-wide screen. Y 480 places the banner at
            // the bottom edge, where Update does not move it.
            pos = new Vector2(400 - tex.Width / 2, 480);

        }

        public void SetIndexs(PlayerIndex indexP1)
        {
            this.indexP1 = indexP1;
        }
        public void SetIndexs(PlayerIndex indexP1, PlayerIndex indexP2)
        {
            this.indexP1 = indexP1;
            this.indexP2 = indexP2;
            p2 = true;
        }

        public bool IsBusy()
        {
            return isBusy;
        }
        public bool MainMenu()
        {
            // transitionNum grows by 10 per Update once Start is pressed, so this turns true after
            // 27 updates.
            return (mainMenu && transitionNum >= 270);
        }

        public void PlayWonGame()
        {
            // Moving the banner to 475 puts it inside Update's 180 to 480 range, which is what
            // starts the slide; left at 480 it would never move.
            pos.Y -= 5;
            isBusy = true;
        }

        public void PlayGameOver()
        {
            // fadeIn is raised from 0 to 5 because Update only keeps fading while fadeIn is
            // non-zero.
            fadeIn += 5;
            isBusy = true;
        }

        public void Update()
        {
            // Steps of 5 from 5 land exactly on 255. The banner moves from 475 to 180 in 59 steps.
            if (fadeIn < 255 && fadeIn != 0) fadeIn += 5;
            if (pos.Y > 180 && pos.Y < 480)
            {
                pos.Y -= 5;
            }

            if (mainMenu) transitionNum += 10;

            // Start is only accepted once one of the effects has finished.
            if (fadeIn >= 255 || pos.Y <= 180) Controls();
        }

        public void Controls()
        {
            if (GamePad.GetState(indexP1).IsButtonDown(Buttons.Start)) mainMenu = true;

            if (p2)
            {
                if (GamePad.GetState(indexP2).IsButtonDown(Buttons.Start)) mainMenu = true;
            }
        }

        public void Draw(SpriteBatch sb)
        {
            // The game-over region is always drawn, with fadeIn as its colour, so it stays
            // invisible until PlayGameOver runs.
            sb.Draw(tex, new Vector2(400 - tex.Width / 2, 180), rectGameOver, new Color(fadeIn, fadeIn, fadeIn, fadeIn));
            sb.Draw(tex, pos, rectWonGame, Color.White);

            // The overlay alpha is transitionNum, so the screen darkens while MainMenu() is still
            // false.
            if (mainMenu)
                sb.Draw(blankTex, new Rectangle(0, 0, 800, 480), new Color(0, 0, 0, transitionNum));
        }

        public void Reset()
        {
            fadeIn = 0;
            pos = new Vector2(400 - tex.Width / 2, 480);
            isBusy = false;
            transitionNum = 0;
            mainMenu = false;
            p2 = false;
        }
    }
}
