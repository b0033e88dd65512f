/*
 * Runs the booster shop screen. Open binds a player and the BoosterPacks, setIcon moves the
 * selection among three packs, and PressedX buys the selected pack and raises a panel showing the
 * three new cards. Both that panel and the not-enough-gold message count as errors, dismissed
 * through removeError. isBusy, via isNewTileBusy, moves the panel, so it must be called each
 * frame.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Input.Touch;
using Microsoft.Xna.Framework.Audio;

namespace Sample
{
    class ShopBooster
    {
        private Player player;
        private int menuNum = 0;
        private bool menuOpen = false;
        private Texture2D[] texs;
        private Vector2 position = new Vector2(95 + 1, 55);
        private SpriteFont font;
        private MainMenuIcon icon;
        private BoosterPacks boosterPacks;
        /// <summary>
        /// 0 means no message. PressedX sets 1 when gold is short, and Draw shows texs[4] for any
        /// nonzero value.
        /// </summary>
        private int errorNum = 0;
        /// <summary>
        /// Rests hidden at y 480 and rises to 130 while newTiles is set.
        /// </summary>
        private Vector2 newTilePosition = new Vector2(98 + 52, 480);
        private bool newTiles = false;
        private SoundBank soundbank;

        public ShopBooster(Texture2D[] texs, SpriteFont font, SoundBank soundbank)
        {
            this.texs = texs;
            this.font = font;
            icon = new MainMenuIcon(texs[2], texs[3]);
            this.soundbank = soundbank;
        }
        
        public bool isBusy()
        {
            // isNewTileBusy runs first on every call, so the panel keeps sliding down even after
            // Close; menuOpen alone keeps this true.
            return isNewTileBusy() || menuOpen;
        }

        //Open the shop
        public void Open(Player player, BoosterPacks boosterPacks)
        {
            menuOpen = true;
            this.player = player;
            this.boosterPacks = boosterPacks;
            icon.setIconPosition(new Vector2(96 - 30, 185));
            position = new Vector2(96, 55);
            menuNum = 0;
            soundbank.PlayCue("select");
        }
        public void Close()
        {
            menuOpen = false;
        }

        public void setIcon(int num)
        {
            // The selection is locked while the reveal panel is anywhere above its rest point.
            if (newTilePosition.Y == 480)
            {
                // Clamped to 0 to 2; presses past an end do nothing and play no sound.
                if (num == 1 && menuNum != 2)
                {
                    menuNum += 1;
                    soundbank.PlayCue("move");
                }
                else if(num == -1 && menuNum != 0)
                {
                    menuNum -= 1;
                    soundbank.PlayCue("move");
                }
                setPosition();
            }
        }

        //Check for error, if def no enough cash
        public bool hasError() { return errorNum != 0 || newTilePosition.Y == 130; }
        public void setError(int errorNum) { this.errorNum = errorNum; }
        /// <summary>
        /// Clearing newTiles makes isNewTileBusy slide the panel back down on following calls.
        /// </summary>
        public void removeError() { if (newTilePosition.Y == 130) newTiles = false; errorNum = 0; }

        public void setPosition()
        {
            // Highlight X is 96, 308 or 519 for menuNum 0, 1 or 2, and the icon sits 30 pixels
            // left of it at y 185.
            int defaultPos = 30;
            //Set Position depending on Num
            if (menuNum == 0)
            {
                position = new Vector2(96, 55);
                icon.setIconPosition(new Vector2(96 - defaultPos, 185));
            }
            else if(menuNum == 1)
            {
                position = new Vector2(96 * 3 + 20, 55);
                icon.setIconPosition(new Vector2(96 * 3 + 20 - defaultPos, 185));
            }
            else if(menuNum == 2)
            {
                position = new Vector2(96 * 5 + 39 , 55);
                icon.setIconPosition(new Vector2(96 * 5 + 39 - defaultPos, 185));
            }
        }

        public void PressedX()
        {
            // While a reveal is up further presses are ignored, so each reveal shows exactly one
            // purchase.
            if (!newTiles)
            {
                // The purchase goes through when gold equals the price exactly.
                if (!(player.Gold < boosterPacks.Prices()[menuNum]))
                {
                    player.Gold -= boosterPacks.Prices()[menuNum];
                    List<IndiemonTile> pack = boosterPacks.getPack(menuNum);
                    // The pack is appended at the end of BoxCards; Draw relies on this to show it
                    // as the last three entries.
                    for (int i = 0; i < pack.Count; i++)
                        player.BoxCards.Add(pack[i]);
                    newTiles = true;
                    soundbank.PlayCue("buy");
                }
                else
                {
                    errorNum = 1;
                    soundbank.PlayCue("error");
                }
            }
        }

        //Get State of the shop
        public bool isOpen() { return menuOpen; }
        public Player getPlayer() { return player; }
        public bool isNewTileBusy() 
        {
            if(newTiles)
            {
                // 480 to 130 is 35 steps of 10, so the equality checks are reached.
                if (!(newTilePosition.Y == 130))
                    newTilePosition.Y -= 10;
                // Stays true at rest while newTiles holds, keeping the shop busy until
                // removeError.
                return true;
            }
            else
            {
               if (!(newTilePosition.Y == 480))
               {
                   newTilePosition.Y += 10;
                   return true;
               }
               return false;
            }
        }

        public void Draw(SpriteBatch sb)
        {
            if (menuOpen)
            {
                int locX = 204;
                sb.Draw(texs[0], new Rectangle(0, 0, 800, 480), Color.White);
                sb.Draw(texs[1], new Vector2(position.X - 3, position.Y - 3), Color.White);
                sb.DrawString(font, boosterPacks.Prices()[0] + "G", new Vector2(95 + 60, 344), Color.White);
                sb.DrawString(font, boosterPacks.Prices()[1] + "G", new Vector2(95 + 274, 344), Color.White);
                sb.DrawString(font, boosterPacks.Prices()[2] + "G", new Vector2(95 + 485, 344), Color.White);
                // texs[6] marks each pack whose current price differs from the base, which NewDay
                // only does through a discount.
                if (!(boosterPacks.Prices()[0] == boosterPacks.Price()))
                    sb.Draw(texs[6], new Vector2(locX, 29), Color.White);
                if (!(boosterPacks.Prices()[1] == boosterPacks.Price()))
                    sb.Draw(texs[6], new Vector2(locX + 212, 29), Color.White);
                if (!(boosterPacks.Prices()[2] == boosterPacks.Price()))
                    sb.Draw(texs[6], new Vector2(locX + 423, 29), Color.White);

                icon.DrawShopBooster(sb);

                //Draw Gold
                sb.DrawString(font, player.Gold + "G", new Vector2(70, 409), Color.White);

                //Draw Newtiles
                sb.Draw(texs[5], newTilePosition, Color.White);
                // Shows the three newest box cards, which after a purchase are that pack; they are
                // drawn even while the panel sits hidden at 480.
                if (player.BoxCards.Count > 2)
                {
                    player.BoxCards[player.BoxCards.Count - 3].DrawReward(sb, new Vector2(newTilePosition.X + 36, newTilePosition.Y + 64));
                    player.BoxCards[player.BoxCards.Count - 2].DrawReward(sb, new Vector2(newTilePosition.X + 190, newTilePosition.Y + 64));
                    player.BoxCards[player.BoxCards.Count - 1].DrawReward(sb, new Vector2(newTilePosition.X + 344, newTilePosition.Y + 64));
                }

                //Draw Error
                if (errorNum != 0)
                    sb.Draw(texs[4], new Vector2(297, 105), Color.White);

            }
        }
    }
}
