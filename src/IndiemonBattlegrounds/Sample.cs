/*
 * Handles three parts of the game: a sliding element-guide panel, a holder for an enemy's battle
 * data, and a tile shop where the player buys tiles with gold. The guide panel animates only
 * through repeated isBusy calls, which step its position toward the open or closed spot.
 * ShopTileList builds three fixed groups of eight tiles, and one of them is passed to
 * ShopTileBuy.SetTiles. ShopTileBuy then shows those tiles in a 2-by-4 grid, moves a selection
 * over them, and prices each tile by its slot. A purchase takes gold from the player given to Open
 * and adds the tile to that player's BoxCards.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using System.Collections.Generic;

namespace Sample
{
    class ElementGuide
    {
        //Pressing X on either the mon or a card in your deck opens this info page
        //When open, a guide on the elements shows at the top of the screen, allowing the player to see what the respective positions in the button
        //sequences stand for
        Vector2 position;
        Texture2D tex;
        /// <summary>
        /// isOpen is the direction the panel is heading; position only catches up to it, 10 pixels
        /// per isBusy call.
        /// </summary>
        bool isOpen = false;
        int num = 0;
        public ElementGuide(Texture2D tex)
        {
            this.tex = tex;
            // Centers the panel on an 800-pixel-wide screen and parks it fully above the top edge
            // with a 6-pixel gap; a 300-wide texture gives x = 250.
            position = new Vector2(400 - tex.Width / 2, -tex.Height - 6);
        }
        public bool CanControl() //Is the element guide all the way down, so that players can control it
        {
            // Needs the panel to be open and resting at exactly y = 80, so it is false for the
            // whole time the panel is still sliding down.
            return(isOpen && position.Y == 80);
        }
        /// <summary>
        /// Calling this also moves the panel one step, so it must be called once per frame for the
        /// slide to happen.
        /// </summary>
        public bool isBusy() //Is the element guide currently scrolling up or down
        {
            if (isOpen)
            {
                if (position.Y != 80)
                {
                    position.Y += 10;
                    return true;
                }
            }
            else
            {
                if (position.Y != -tex.Height - 6)
                {
                    position.Y -= 10;
                    return true;
                }
            }
            // Reached only when the panel is at rest: it stays busy while it sits open and stops
            // being busy once it is fully hidden.
            return isOpen;
        }
        public void Open()
        {
            isOpen = true;
        }
        public void Close()
        {
            isOpen = false;
            num = 0;
        }
        public void Draw(SpriteBatch sb)
        {
            sb.Draw(tex, position, Color.White);
        }
    }
    /// <summary>
    /// Holds the data for one opponent; the getters return the same objects given to the
    /// constructor.
    /// </summary>
    class Enemy
    {
        //An enemy for the player to battle
        int AILevel;
        int cashReward;
        Texture2D arenaTex;
        Deck deck;
        CharacterDialog dialogs;
        Song song;
        public Enemy(Deck deck, int AILevel, int cashReward, Texture2D arenaTex, CharacterDialog dialogs, Song song)
        {
            this.deck = deck;
            this.AILevel = AILevel;
            this.cashReward = cashReward;
            this.arenaTex = arenaTex;
            this.dialogs = dialogs;
            this.song = song;
        }
        public Deck GetDeck()
        {
            return deck;
        }
        public int GetAILevel()
        {
            return AILevel;
        }
        public int GetCashReward()
        {
            return cashReward;
        }
        public Texture2D GetArenaTex()
        {
            return arenaTex;
        }
        public Song getSong()
        {
            return song;
        }
        public CharacterDialog GetDialogs()
        {
            return dialogs;
        }
    }
    /// <summary>
    /// Each GetTiles method builds a new list of eight tiles in a fixed slot order, which matches
    /// the eight slots that ShopTileBuy indexes.
    /// </summary>
    class ShopTileList
    {
        TileList tileList;
        public ShopTileList(TileList tileList)
        {
            this.tileList = tileList;
        }

        public List<IndiemonTile> GetTiles1()
        {
            List<IndiemonTile> li = new List<IndiemonTile>();
            li.Add(tileList.getFlocub());
            li.Add(tileList.getExo());
            li.Add(tileList.getShadavus());
            li.Add(tileList.getCresafeline());
            li.Add(tileList.getOpticeps());
            li.Add(tileList.getAntect());
            li.Add(tileList.getMireram());
            li.Add(tileList.getRavagrizz());
            return li;
        }
        public List<IndiemonTile> GetTiles2()
        {
            List<IndiemonTile> li = new List<IndiemonTile>();
            li.Add(tileList.getTedabear());
            li.Add(tileList.getPanisquid());
            li.Add(tileList.getPoshade());
            li.Add(tileList.getOptogo());
            li.Add(tileList.getParavine());
            li.Add(tileList.getRapiwolf());
            li.Add(tileList.getSteamander());
            li.Add(tileList.getFlaroose());
        return li;
        }
        public List<IndiemonTile> GetTiles3()
        {
            List<IndiemonTile> li = new List<IndiemonTile>();
            li.Add(tileList.getDux());
            li.Add(tileList.getRubem());
            li.Add(tileList.getVarleaf());
            li.Add(tileList.getRosario());
            li.Add(tileList.getSpira());
            li.Add(tileList.getElecama());
            li.Add(tileList.getStoropo());
            li.Add(tileList.getDromine());
            return li;
        }
    }
    class ShopTileBuy
    {
        //Tile shop menu, the player picks one of eight tiles and buys it with gold,
        //the price of a tile depends on the slot it is shown in
        Player player;
        /// <summary>
        /// Slots used by this class: 0 is the background, 1 the selection frame, 2 a layer drawn
        /// over the tiles, 3 and 4 the menu icon, and 5 the not-enough-gold message.
        /// </summary>
        Texture2D[] texs;
        SpriteFont font;
        List<IndiemonTile> tilesForSale;
        MainMenuIcon icon;
        SoundBank soundbank;
        /// <summary>
        /// Selected slot 0 to 7, counted row by row: 0 to 3 are the top row and 4 to 7 the bottom
        /// row.
        /// </summary>
        int menuNum = 0;
        bool menuOpen = false;
        /// <summary>
        /// Top-left corner of the selected slot; Draw places the selection frame from it.
        /// </summary>
        Vector2 position = new Vector2(63, 45);
        /// <summary>
        /// Nonzero while the not-enough-gold message should show; only PressedX sets it, and only
        /// removeError or setError clears it.
        /// </summary>
        int errorNum = 0;
        public ShopTileBuy(Texture2D[] texs, SpriteFont font, SoundBank soundbank)
        {
            this.texs = texs;
            this.font = font;
            icon = new MainMenuIcon(texs[3], texs[4]);
            icon.setIconPosition(new Vector2(33, 105)); 
            this.soundbank = soundbank;
        }

        public bool isBusy()
        {
            return menuOpen;
        }
        /// <summary>
        /// Resets the selection to slot 0 each time, but leaves errorNum as it was.
        /// </summary>
        public void Open(Player player)
        {
            menuOpen = true;
            this.player = player;
            icon.setIconPosition(new Vector2(33, 105));
            position = new Vector2(63, 45);
            menuNum = 0;
            soundbank.PlayCue("select");
        }
        /// <summary>
        /// Must be given at least eight tiles before Draw or PressedX, since those read indexes 0
        /// to 7 directly.
        /// </summary>
        public void SetTiles(List<IndiemonTile> tilesForSale)
        {
            this.tilesForSale = tilesForSale;
        }
        public void Close()
        {
            menuOpen = false;
        }

        /// <summary>
        /// Takes 1 for right, -1 for left, 2 for down and -2 for up; for example, slot 3 with 1
        /// goes to 4 at the start of the bottom row, and slot 2 with 2 goes to 6.
        /// </summary>
        public void setIcon(int num) //Moves the selection in the tile shop grid
        {
            if (num == 1 && menuNum != 7)
            {
                menuNum += 1;
                soundbank.PlayCue("move");
            }
            else if (num == -1 && menuNum != 0)
            {
                menuNum -= 1;
                soundbank.PlayCue("move");
            }
            else if (num == 2 && menuNum < 4)
            {
                menuNum += 4;
                soundbank.PlayCue("move");
            }
            else if (num == -2 && menuNum > 3)
            {
                menuNum -= 4;
                soundbank.PlayCue("move");
            }
            // Runs even when the input caused no move, for example right from slot 7, and just
            // rebuilds the same position.
            setPosition();
        }
        public bool hasError() //Refers to whether or not player doesn't have enough coins to buy the tile
        {
            return (errorNum != 0);
        }
        public void setError(int errorNum)
        {
            this.errorNum = errorNum;
        }
        public void removeError()
        {
            errorNum = 0;
        }
        public void setPosition()
        {
            // Columns sit 175 pixels apart at x = 63, 238, 413 and 588, with rows at y = 45 and
            // 224; the icon goes 30 pixels left of its column, at y = 105 or 285.
            int xDist = 30;
            if (menuNum == 0)
            {
                position = new Vector2(63, 45);
                icon.setIconPosition(new Vector2(63 - xDist, 105));
            }
            else if (menuNum == 1)
            {
                position = new Vector2(238, 45);
                icon.setIconPosition(new Vector2(238 - xDist, 105));
            }
            else if (menuNum == 2)
            {
                position = new Vector2(413, 45);
                icon.setIconPosition(new Vector2(413 - xDist, 105));
            }
            else if (menuNum == 3)
            {
                position = new Vector2(588, 45);
                icon.setIconPosition(new Vector2(588 - xDist, 105));
            }
            else if (menuNum == 4)
            {
                position = new Vector2(63, 224);
                icon.setIconPosition(new Vector2(63 - xDist, 285));
            }
            else if (menuNum == 5)
            {
                position = new Vector2(238, 224);
                icon.setIconPosition(new Vector2(238 - xDist, 285));
            }
            else if (menuNum == 6)
            {
                position = new Vector2(413, 224);
                icon.setIconPosition(new Vector2(413 - xDist, 285));
            }
            else if (menuNum == 7)
            {
                position = new Vector2(588, 224);
                icon.setIconPosition(new Vector2(588 - xDist, 285));
            }
        }
        public void PressedX()//Triggered when X is pressed in the tile store
        {
            // Price is the tile's Value times the slot multiplier, cut down to a whole number; a
            // Value of 7 in slot 1 gives 8.4, so the price is 8.
            if(player.Gold >= (int)(tilesForSale[menuNum].Value * PriceMultiplier()))
            {
                player.Gold -= (int)(tilesForSale[menuNum].Value * PriceMultiplier());
                player.BoxCards.Add(tilesForSale[menuNum]);
                soundbank.PlayCue("buy");
            }
            else
            {
                // Sets the flag instead of buying, so the gold and BoxCards stay the same.
                errorNum = 1;
                soundbank.PlayCue("error");
            }
        }
        public bool isOpen()
        {
            return menuOpen;
        }
        /// <summary>
        /// Prices go up along each row, and the bottom row starts at double; a Value of 25 costs 25
        /// in slot 0, 40 in slot 3 and 50 in slot 4.
        /// </summary>
        public float PriceMultiplier() //Price multiplier of the tile depending on its slot in the shop
        {
            if (menuNum == 0)
                return 1f;
            else if (menuNum == 1)
                return 1.2f;
            else if (menuNum == 2)
                return 1.4f;
            else if (menuNum == 3)
                return 1.6f;
            else if (menuNum == 4)
                return 2f;
            else if (menuNum == 5)
                return 2.2f;
            else if (menuNum == 6)
                return 2.4f;
            else
                return 2.6f;
        }
        public Player getPlayer()
        {
            return player;
        }
        public void Draw(SpriteBatch sb)
        {
            if (menuOpen)
            {
                // Order matters, as each draw covers the one before: background, then the tiles,
                // then the texs[2] layer, then the frame, prices, icon, gold and the error message
                // on top.
                sb.Draw(texs[0], new Rectangle(0, 0, 800, 480), Color.White); //Tile shop background
                DrawTiles(sb);
                sb.Draw(texs[2], new Rectangle(0, 0, 800, 480), Color.White);
                //rectangular icon
                sb.Draw(texs[1], new Vector2(position.X - 3, position.Y - 3), Color.White);
                DrawPrices(sb);
                icon.DrawShopTile(sb);
                sb.DrawString(font, player.Gold + "G", new Vector2(70, 409), Color.White);
                if (errorNum != 0) //Draws error if this is true
                    sb.Draw(texs[5], new Vector2(314, 176), Color.White);
            }
        }
        public void DrawTiles(SpriteBatch sb)
        {
            //Draws the tiles for the tile menu, their sizes are going to be different depending on the element they have
            tilesForSale[0].DrawReward(sb, new Vector2(78, 58));
            // Each tile is drawn 15 pixels right of its slot's x and 13 pixels below its y, using
            // the same grid as setPosition.
            tilesForSale[1].DrawReward(sb, new Vector2(253, 58));
            tilesForSale[2].DrawReward(sb, new Vector2(428, 58));
            tilesForSale[3].DrawReward(sb, new Vector2(603, 58));
            tilesForSale[4].DrawReward(sb, new Vector2(78, 237));
            tilesForSale[5].DrawReward(sb, new Vector2(253, 237));
            tilesForSale[6].DrawReward(sb, new Vector2(428, 237));
            tilesForSale[7].DrawReward(sb, new Vector2(603, 237));
        }
        public void DrawPrices(SpriteBatch sb)
        {
            //Draws the prices for the tiles in the tile shop menu
            sb.DrawString(font, ((int)(tilesForSale[0].Value * 1f)) + "G", new Vector2(95, 184), Color.White);
            sb.DrawString(font, ((int)(tilesForSale[1].Value * 1.2f)) + "G", new Vector2(270, 184), Color.White);
            sb.DrawString(font, ((int)(tilesForSale[2].Value * 1.4f)) + "G", new Vector2(445, 184), Color.White);
            sb.DrawString(font, ((int)(tilesForSale[3].Value * 1.6f)) + "G", new Vector2(620, 184), Color.White);
            sb.DrawString(font, ((int)(tilesForSale[4].Value * 2f)) + "G", new Vector2(95, 363), Color.White);
            sb.DrawString(font, ((int)(tilesForSale[5].Value * 2.2f)) + "G", new Vector2(270, 363), Color.White);
            sb.DrawString(font, ((int)(tilesForSale[6].Value * 2.4f)) + "G", new Vector2(445, 363), Color.White);
            sb.DrawString(font, ((int)(tilesForSale[7].Value * 2.6f)) + "G", new Vector2(620, 363), Color.White);
        }
    }
}
