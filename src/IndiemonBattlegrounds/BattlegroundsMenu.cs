/*
 * Runs a paged selection screen of pages 0 to 6, each offering three choices, with a fade between
 * pages. Update takes a direction code and either moves the choice within a page or starts a page
 * change. While a change is pending, isBusy (or the identical isBusy2) must be called each frame
 * to run the fade, and the page switches at its peak. Draw renders the page, arrows, counters and
 * the overlay tinted by the fade value.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Input.Touch;
using Microsoft.Xna.Framework.Audio;
namespace Sample
{
    class BattlegroundsMenu
    {
        Texture2D[] texs;
        BattlegroundsMenuIcon icon;
        SpriteFont font;
        SoundBank soundbank;

        /// <summary>
        /// Current page, 0 to 6; page 6 shows one choice and blocks forward paging and choice
        /// movement.
        /// </summary>
        int battleGroundsNum = 0;
        int menuNum = 0;

        /// <summary>
        /// Fade state: transition climbs past 300 while transitionUp holds, then falls back to 0;
        /// tempBattlegroundNum keeps the pending page step (+1 or -1) until the peak.
        /// </summary>
        bool transitionNewBattleground = false;
        bool transitionUp = true;
        int transition = 0;
        int tempBattlegroundNum = 0;

        int wins = 0;
        int losses = 0;
        int playerGold = 0;

        public BattlegroundsMenu(Texture2D[] texs, SpriteFont font, SoundBank soundbank)
        {
            this.texs = texs;
            icon = new BattlegroundsMenuIcon(texs[1]);
            this.font = font;
            this.soundbank = soundbank;
        }

        public int menuBattlegroundsNum()
        {
            // Flat choice index counting a pending step: page 2, choice 1 gives 7, and during a
            // forward fade from page 2 it gives (2+1)*3+0 = 9, since menuNum was reset.
            return (battleGroundsNum + tempBattlegroundNum)*3+menuNum;
        }

        public bool isBusy()
        {
            // At +15 per call the value first exceeds 300 on the 21st call (315); there the step
            // is applied and cleared so it is not counted twice, then the value drops by 15 until
            // below zero, is clamped to 0 and the flags reset.
            if (transitionNewBattleground)
            {
                if (transitionUp)
                {
                    transition += 15;
                    if (transition > 300)
                    {
                        transitionUp = false;
                        battleGroundsNum += tempBattlegroundNum;
                        // On the last page the icon is set to 1 while menuNum stays 0.
                        if (battleGroundsNum == 6)
                            icon.SetIcon(1);
                        else
                            icon.SetIcon(0);
                        tempBattlegroundNum = 0;
                    }
                }
                else
                {
                    transition -= 15;
                    if (transition < 0)
                    {
                        transition = 0;
                        transitionNewBattleground = false;
                        transitionUp = true;
                    }
                }
            }
            return transitionNewBattleground;
        }

        public bool isBusy2()
        {
            // Same steps and result as isBusy; calling both in one frame advances the fade twice.
            if (transitionNewBattleground)
            {
                if (transitionUp)
                {
                    transition += 15;
                    if (transition > 300)
                    {
                        transitionUp = false;
                        battleGroundsNum += tempBattlegroundNum;
                        if (battleGroundsNum == 6)
                            icon.SetIcon(1);
                        else
                            icon.SetIcon(0);
                        tempBattlegroundNum = 0;
                    }
                }
                else
                {
                    transition -= 15;
                    if (transition < 0)
                    {
                        transition = 0;
                        transitionNewBattleground = false;
                        transitionUp = true;
                    }
                }
            }
            return transitionNewBattleground;
        }

        public bool Allowed(int[] wins)
        {
            bool allowed = true;
            // Page 1 reads wins[3] to wins[5]; any zero entry means not allowed. On page 6 the
            // index reaches 19, which returns false before indexing.
            for (int i = battleGroundsNum * 3; i < battleGroundsNum * 3 + 3; i++)
            {
                if (i > 18)
                    return false;
                if (wins[i] == 0)
                    allowed = false;
            }
            return allowed;
        }

        public void Update(int num, int[] wins)
        {
            // 3 requests the next page, -3 the previous, and any other value is a step added to
            // menuNum.
            if (num == 3)
            {
                if (battleGroundsNum != 6)
                {
                    // Forward paging needs every choice on this page won; the page itself changes
                    // later, in isBusy.
                    if (Allowed(wins))
                    {
                        soundbank.PlayCue("whoosh");
                        transitionNewBattleground = true;
                        menuNum = 0;
                        tempBattlegroundNum = 1;
                    }
                }
            }
            else if (num == -3)
            {
                if (battleGroundsNum != 0)
                {
                    soundbank.PlayCue("whoosh");
                    transitionNewBattleground = true;
                    menuNum = 0;
                    tempBattlegroundNum = -1;
                }
            }
            else
            {
                // A step that would leave 0 to 2, or any step on page 6, is ignored with no sound.
                if (menuNum + num >= 0 && menuNum + num <= 2 && battleGroundsNum != 6)
                {
                    soundbank.PlayCue("move");
                    menuNum += num;
                    icon.SetIcon(menuNum);
                }
            }
        }

        public void UpdatePlayerGold(int playerGold)
        {
            this.playerGold = playerGold;
        }

        public void setWinsLosses(int wins, int losses, int playerGold)
        {
            this.wins = wins;
            this.losses = losses;
            this.playerGold = playerGold;
        }

        public void Draw(SpriteBatch sb, int[] wins)
        {
            sb.Draw(texs[0], new Rectangle(0, 0, 800, 480), Color.White);
            //img, x, y, width, height, color

            sb.Draw(texs[23], new Rectangle(335, 60, 131, 36), Color.White);
            sb.Draw(texs[2], new Rectangle(298, 101, 204, 102), Color.White);
            sb.Draw(texs[29], new Rectangle(40, 410, 103, 30), Color.White);


            if (battleGroundsNum != 0)
            {
                sb.Draw(texs[24], new Rectangle(70, 42, 56, 41), Color.White);
                sb.Draw(texs[26], new Rectangle(73, 86, 50, 50), Color.White);
            }
            if (battleGroundsNum != 6)
            {
                sb.Draw(texs[27], new Rectangle(677, 86, 50, 50), Color.White);
                if (Allowed(wins))
                    sb.Draw(texs[25], new Rectangle(673, 42, 56, 41), Color.White);
                else
                    sb.Draw(texs[28], new Rectangle(627, 86, 50, 50), Color.White);

                // Choice textures come in groups of three from index 4, so page p uses texs[4+3p]
                // to texs[6+3p].
                sb.Draw(texs[4 + battleGroundsNum * 3], new Rectangle(130, 195, 150, 173), Color.White);
                sb.Draw(texs[4 + battleGroundsNum * 3 + 1], new Rectangle(326, 224, 150, 173), Color.White);
                sb.Draw(texs[4 + battleGroundsNum * 3 + 2], new Rectangle(520, 195, 150, 173), Color.White);
            }
            else
                sb.Draw(texs[4 + battleGroundsNum * 3], new Rectangle(326, 224, 150, 173), Color.White);

            sb.DrawString(font, playerGold + "G", new Vector2(347, 61), Color.White);
            sb.DrawString(font, this.wins.ToString(), new Vector2(375, 110), Color.White);
            sb.DrawString(font, losses.ToString(), new Vector2(375, 160), Color.White);

            icon.Draw(sb);

            // Drawn last so the fade covers everything; with all channels set to transition, the
            // overlay is invisible at 0 and fully opaque from 255 up to the peak.
            sb.Draw(texs[3], new Rectangle(0, 0, 800, 480), new Color(transition, transition, transition, transition));
        }
    }
}
