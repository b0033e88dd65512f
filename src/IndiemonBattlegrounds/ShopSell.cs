/*
 * Shows the player's stored cards (BoxCards) six to a page and lets the player sell the
 * highlighted one for 45% of its Value, rounded down. Open must be called first, because it
 * supplies the Player that every other method reads, and it resets the cursor, page and icon.
 * Input code calls setIcon to move the cursor or change page and PressedX to sell. Draw renders
 * the list, the price column, the page counter and a preview of the highlighted card while the
 * menu is open, and isBusy and isOpen both report that open flag.
 */
using System;
using System.Linq;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;

namespace Sample
{
    class ShopSell
    {
        //shows up when the player looks at his bank
        //it shows all of the stuff in the bank, 6 per page
        //he can enter the page he wants to see, he can sell cards for 45% now
        //then he can exit
        Player player;
        Texture2D[] texs;
        SpriteFont font;
        MainMenuIcon icon;
        SoundBank soundbank;
        /// <summary>
        /// Zero-based page number. The card under the cursor is BoxCards[menuNum + pageNum * 6].
        /// </summary>
        int pageNum = 0;
        /// <summary>
        /// Row 0 to 5 on the current page. It can rest on an empty row of the last page, and
        /// PressedX and DrawBox both check for that.
        /// </summary>
        int menuNum = 0;
        bool menuOpen = false;
        public ShopSell(Texture2D[] texs, SpriteFont font, SoundBank soundbank)
        {
            this.texs = texs;
            this.font = font;
            icon = new MainMenuIcon(texs[3]);
            this.soundbank = soundbank;
        }
        public bool isBusy()
        {
            return menuOpen;
        }
        public void Open(Player player)
        {
            menuOpen = true;
            this.player = player;
            soundbank.PlayCue("select");
            menuNum = 0;
            pageNum = 0;
            icon = new MainMenuIcon(texs[3]); //resets the icon
        }
        public void Close()
        {
            menuOpen = false;
        }
        //-1 = up, 1 = down, -2 = previous page, 2 = next page
        public void setIcon(int num)
        {
            // Only one branch runs per call. Any other num, or a move past an edge, changes
            // nothing, but the icon is still repositioned below.
            if (num == -1 && menuNum != 0)
            {
                menuNum--;
                soundbank.PlayCue("move");
            }
            else if (num == 1 && menuNum != 5)
            {
                menuNum++;
                soundbank.PlayCue("move");
            }
            else if (num == -2 && pageNum != 0)
            {
                pageNum--;
                soundbank.PlayCue("whoosh");
            }
            else if (num == 2)
            {
                // Page count is Count / 6 when Count is a nonzero multiple of 6, and Count / 6 + 1
                // otherwise. So 12 cards give pages 0 to 1, 13 give 0 to 2, and 0 cards still give
                // one page, and next page stops at the last one.
                if (player.BoxCards.Count % 6 == 0 && player.BoxCards.Count != 0)
                {
                    if (pageNum != player.BoxCards.Count / 6 - 1)
                    {
                        pageNum++;
                        soundbank.PlayCue("whoosh");
                    }
                }
                else if (pageNum != player.BoxCards.Count / 6)
                {
                    pageNum++;
                    soundbank.PlayCue("whoosh");
                }
            }
            icon.setIconPositionDeck(menuNum);
        }
        public void PressedX()
        {
            if (player.BoxCards.Count > menuNum + pageNum * 6)
            {
                // The cast truncates, so a Value of 99 pays 44 gold rather than 44.55.
                player.Gold += (int)(player.BoxCards[menuNum + pageNum * 6].Value * .45f);
                player.BoxCards.RemoveAt(menuNum + pageNum * 6);
                soundbank.PlayCue("enter");
            
                // If the sale emptied the current page, step back one page. Example: with 13 cards
                // and the cursor on page 2, selling card 12 leaves 12 cards, whose last page is 1,
                // so pageNum drops from 2 to 1. The cursor row is left unchanged.
                if (player.BoxCards.Count % 6 == 0 && player.BoxCards.Count != 0)
                {
                    if ((pageNum - 1) == player.BoxCards.Count / 6 - 1)
                        pageNum--;
                }
                else if ((pageNum - 1) == player.BoxCards.Count / 6)
                    pageNum--;
            }
        }
        public bool isOpen()
        {
            return menuOpen;
        }
        public Player getPlayer()
        {
            return player;
        }
        public void Draw(SpriteBatch sb)
        {
            if (menuOpen) //if the user is currently shopping, then it draws the constant menu and the bank menu and the arrows
            {
                sb.Draw(texs[0], new Rectangle(0, 0, 800, 480), Color.White);
                DrawBox(sb);
                icon.DrawDeck(sb);
            }
        }
        public void DrawBox(SpriteBatch sb)
        {
            sb.Draw(texs[1], new Rectangle(78, 37, 69, 29), Color.White); //the banner that says Player One or whatever's name
            sb.Draw(texs[4], new Rectangle(519, 346, 193, 52), Color.White); //the 45% box

            // The highlight bar follows the cursor row at 40 pixels per row, matching the spacing
            // of the text rows below.
            sb.Draw(texs[2], new Vector2(73, 97 + menuNum * 40), Color.White);

            // Stops after six rows or at the end of the list, so a partial last page draws fewer.
            // Prices use the same truncated 45% as PressedX.
            for(int i = 0; i < 6 && i + pageNum*6 < player.BoxCards.Count; i++)
            {
                sb.DrawString(font, player.BoxCards[i + pageNum*6].Name, new Vector2(82, 103 + i * 40), Color.White);
                sb.DrawString(font, ((int)(player.BoxCards[i + pageNum * 6].Value * .45f)) + "G", new Vector2(294, 103 + i * 40), Color.White);
            }
            // Only a real card gets a preview, so an empty cursor row shows nothing here.
            if (menuNum + pageNum*6 < player.BoxCards.Count)
                player.BoxCards[menuNum + pageNum*6].DrawReward(sb, new Vector2(555, 195));

            // The page total uses the same rule as next page in setIcon, so with no cards it reads
            // 1 of 1.
            if (player.BoxCards.Count % 6 == 0 && player.BoxCards.Count != 0)
                sb.DrawString(font, (pageNum + 1) + " of " + ((int)(player.BoxCards.Count) / 6), new Vector2(104, 357), Color.White);
            else
                sb.DrawString(font, (pageNum + 1) + " of " + ((int)(player.BoxCards.Count) / 6 + 1), new Vector2(104, 357), Color.White);
        }
    }
}
