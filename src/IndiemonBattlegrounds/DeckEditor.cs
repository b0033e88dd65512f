/*
 * Lets a player move cards between an 18-card deck and a box of spare cards, shown as lists of six
 * rows per page. Open binds the player and resets the cursor; setIcon moves the cursor by row or
 * page, Switch toggles between the deck and box views, PressedX transfers the selected card, and
 * Draw renders the active view. Transfer and drawing both locate the selected card as menuNum +
 * pageNum * 6. A rejected transfer stores a code in errorNum, which Draw shows as an overlay until
 * removeError clears it. Open must be called before PressedX, canClose or drawing an open menu,
 * since these read player.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Input.Touch;
using Microsoft.Xna.Framework.Media;
using Microsoft.Xna.Framework.Audio;

namespace Sample
{
    class DeckEditor
    {
        Player player;
        Texture2D[] texs;
        SpriteFont font;
        MainMenuIcon icon;
        SoundBank soundbank;

        /// <summary>
        /// True shows the deck list and false shows the box; Open does not reset it, so the last
        /// view is kept between openings.
        /// </summary>
        bool inDeck = true;

        /// <summary>
        /// Zero-based page of six cards; the deck view stops at page 2, while the box view's limit
        /// depends on how many cards it holds.
        /// </summary>
        int pageNum = 0;
        /// <summary>
        /// Cursor row within the page, kept between 0 and 5 by setIcon even when that row holds no
        /// card.
        /// </summary>
        int menuNum = 0;
        bool menuOpen = false;

        /// <summary>
        /// Zero means no error; any other value n selects the overlay texture texs[8 + n] in Draw.
        /// </summary>
        int errorNum = 0;

        public DeckEditor(Texture2D[] texs, SpriteFont font, SoundBank soundbank)
        {
            this.texs = texs;
            this.font = font;

            // Open replaces this with a fresh instance each time the menu opens.
            icon = new MainMenuIcon(texs[8]);

            this.soundbank = soundbank;
        }

        /// <summary>
        /// Reports the same flag as isOpen.
        /// </summary>
        public bool isBusy()
        {
            return menuOpen;
        }

        public bool hasError()
        {
            return errorNum != 0;
        }

        public bool isOpen()
        {
            return menuOpen;
        }

        public void removeError()
        {
            errorNum = 0;
        }

        public void Open(Player player)
        {
            menuOpen = true;

            this.player = player;

            pageNum = 0;
            menuNum = 0;

            icon = new MainMenuIcon(texs[8]);
        }

        public void Close()
        {
            menuOpen = false;
        }
        /// <summary>
        /// Only a deck of exactly 18 cards allows closing.
        /// </summary>
        public bool canClose()
        {
            return player.getDeck.Tiles.Count == 18;
        }

        /// <summary>
        /// Plays the error cue as well, matching what PressedX does when it rejects a card.
        /// </summary>
        public void setError(int errorNum)
        {
            this.errorNum = errorNum;
            soundbank.PlayCue("error");
        }

        /// <summary>
        /// -1 and +1 move the row, -2 and +2 move the page. For the box, the last page index is
        /// Count / 6 - 1 when Count is a nonzero multiple of six, else Count / 6: 12 cards give
        /// last page 1, 13 give page 2, and 0 cards give page 0, so the page cannot advance.
        /// </summary>
        public void setIcon(int num)
        {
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
            else if (inDeck && num == 2 && pageNum != 2)
            {
                pageNum++;
                soundbank.PlayCue("whoosh");
            }
            else if (!inDeck && num == 2)
            {
                if (player.BoxCards.Count % 6 == 0 && player.BoxCards.Count != 0)
                {
                    if (pageNum != (player.BoxCards.Count / 6) - 1)
                    {
                        pageNum++;
                        soundbank.PlayCue("whoosh");
                    }
                }
                else
                {
                    if (pageNum != (player.BoxCards.Count / 6))
                    {
                        pageNum++;
                        soundbank.PlayCue("whoosh");
                    }
                }
            }
            // Runs on every call, even when the input changed nothing.
            icon.setIconPositionDeck(menuNum);
        }

        /// <summary>
        /// Page and row are reset because the same position may not exist in the other list.
        /// </summary>
        public void Switch()
        {
            inDeck = !inDeck;
            pageNum = 0;
            menuNum = 0;
            icon.setIconPositionDeck(0);

            soundbank.PlayCue("select");
        }

        /// <summary>
        /// Deck to box succeeds whenever the row holds a card. Box to deck needs fewer than 18 deck
        /// cards (error 2) and fewer than two deck cards with the same Name (error 3), so with two
        /// "X" cards in the deck a third is rejected.
        /// </summary>
        public void PressedX()
        {
            if (inDeck)
            {
                if (player.getDeck.Tiles.Count > menuNum + (pageNum * 6))
                {
                    // Copies the reference to the box before removing it from the deck at the same
                    // index.
                    player.BoxCards.Add(player.getDeck.Tiles[menuNum + (pageNum * 6)]);
                    player.getDeck.Tiles.RemoveAt(menuNum + (pageNum * 6));
                    soundbank.PlayCue("enter");
                }
            }
            else
            {
                if (player.BoxCards.Count > menuNum + (pageNum * 6))
                {
                    if (player.getDeck.Tiles.Count < 18)
                    {
                        int numberOfTiles = 0;
                        String check = player.BoxCards[menuNum + (pageNum * 6)].Name;
                        for (int i = 0; i < player.getDeck.Tiles.Count; i++)
                        {
                            if (player.getDeck.Tiles[i].Name.Equals(check))
                                numberOfTiles++;
                        }
                        if (numberOfTiles < 2)
                        {
                            player.getDeck.Tiles.Add(player.BoxCards[menuNum + (pageNum * 6)]);
                            player.BoxCards.RemoveAt(menuNum + (pageNum * 6));
                            // Steps back a page if the removal emptied the last one: 7 cards on
                            // page 1 drop to 6, whose last page is 0, so pageNum becomes 0.
                            // menuNum is left unchanged.
                            if (player.BoxCards.Count % 6 == 0 && player.BoxCards.Count != 0)
                            {
                                if (pageNum - 1 == (player.BoxCards.Count / 6) - 1) pageNum--;
                            }
                            else
                            {
                                if (pageNum - 1 == (player.BoxCards.Count / 6)) pageNum--; 
                            }
                            soundbank.PlayCue("enter");
                        }
                        else
                        {
                            errorNum = 3;
                            soundbank.PlayCue("error");
                        }
                    }
                    else
                    {
                        errorNum = 2;
                        soundbank.PlayCue("error");
                    }
                }
            }
        }
        public Player getPlayer()
        {
            return player;
        }

        /// <summary>
        /// The error overlay is drawn after the menu and even while the menu is closed.
        /// </summary>
        public void Draw(SpriteBatch sb)
        {
            if (menuOpen)
            {
                sb.Draw(texs[0], new Rectangle(0, 0, 800, 480), Color.White);
                if (inDeck)
                    DrawDeck(sb);
                else
                    DrawBox(sb);
                icon.DrawDeck(sb);
            }
            if (errorNum != 0)
                sb.Draw(texs[9 + errorNum - 1], new Vector2(314, 176), Color.White);
        }

        public void DrawDeck(SpriteBatch sb)
        {
            sb.Draw(texs[1], new Rectangle(78, 37, 90, 29), Color.White);
            sb.Draw(texs[2], new Rectangle(557, 55, 148, 30), Color.White);
            sb.Draw(texs[3], new Rectangle(524, 346, 182, 52), Color.White);
            // The cursor highlight sits 6 pixels above each text row, with rows spaced 40 pixels
            // apart.
            sb.Draw(texs[7], new Vector2(73, 97 + (menuNum * 40)), Color.White);
            for (int i = 0; i < 6 && i + (pageNum * 6) < player.getDeck.Tiles.Count; i++)
            {
                sb.DrawString(font, player.getDeck.Tiles[i + (pageNum * 6)].Name, new Vector2(82, 103 + (i * 40)), Color.White);
                // The deck price is 70% of Value, truncated by the int cast: Value 15 gives 10.5,
                // shown as 10G.
                sb.DrawString(font, (int)(player.getDeck.Tiles[i + (pageNum * 6)].Value * 0.7f) + "G", new Vector2(294, 103 + (i * 40)), Color.White);
            }
            if (menuNum + (pageNum * 6) < player.getDeck.Tiles.Count)
                player.getDeck.Tiles[menuNum + (pageNum * 6)].DrawReward(sb, new Vector2(555, 195));
            // The deck always shows three pages, matching the 18-card limit.
            sb.DrawString(font, (pageNum + 1) + " of 3", new Vector2(104, 357), Color.White);
        }

        public void DrawBox(SpriteBatch sb)
        {
            sb.Draw(texs[4], new Rectangle(78, 37, 69, 29), Color.White);
            sb.Draw(texs[5], new Rectangle(548, 55, 157, 30), Color.White);
            sb.Draw(texs[6], new Rectangle(519, 346, 193, 52), Color.White);
            sb.Draw(texs[7], new Vector2(73, 97 + (menuNum * 40)), Color.White);
            for (int i = 0; i < 6 && i + (pageNum * 6) < player.BoxCards.Count; i++)
            {
                sb.DrawString(font, player.BoxCards[i + (pageNum * 6)].Name, new Vector2(82, 103 + (i * 40)), Color.White);
                // Box prices use 45% of Value instead, so Value 100 shows 45G.
                sb.DrawString(font, (int)( player.BoxCards[i + (pageNum * 6)].Value * 0.45f) + "G", new Vector2(294, 103 + (i * 40)), Color.White);
            }
            if (menuNum + (pageNum * 6) < player.BoxCards.Count)
                player.BoxCards[menuNum + (pageNum * 6)].DrawReward(sb, new Vector2(555, 195));
            // Uses the same page count as setIcon: 12 cards show "of 2", 13 show "of 3", and an
            // empty box shows "1 of 1".
            if (player.BoxCards.Count % 6 == 0 && player.BoxCards.Count != 0)
                sb.DrawString(font, (pageNum + 1) + " of " + (player.BoxCards.Count / 6), new Vector2(104, 357), Color.White);
            else
                sb.DrawString(font, (pageNum + 1) + " of " + (player.BoxCards.Count / 6 + 1), new Vector2(104, 357), Color.White);
        }
    }
}
