using System.Linq;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Sample;
using Xunit;
using static GameTests.GameDriver;

namespace GameTests
{
    public class ShopTests
    {
        //Main menu Shop, then the shop's item: 0 tiles, 1 booster packs, 2 sell
        static void OpenShop(Game1 game, int item)
        {
            MainMenu menu = Get<MainMenu>(game, "mainMenu");
            Indiemon.MainMenuItem(game, 2);
            // Waits out the move into the shop, until the menu gives up control to the shop's own
            // list.
            Until(game, () => menu.InShop() && !menu.canControl());
            Frames(game, 1);
            Indiemon.MainMenuItem(game, item);
            Until(game, () => !menu.isBusy());
            Frames(game, 1);
        }

        //I10: the second day's list with its prices, two tiles bought at their slot's price, then one
        //refused for want of gold
        [Fact]
        public void BuyTilesUntilGoldRunsShort()
        {
            UseFreshSaveRoot();
            using (Game1 game = Indiemon.NewGame(0))
            {
                Player player = Indiemon.Player(game);
                player.Gold = 150;
                // ShopDay 1 picks the second day's list, the one GetTiles2 returns.
                player.ShopDay = 1;
                OpenShop(game, 0);
                ShopTileBuy shop = Get<ShopTileBuy>(game, "shopTileBuy");
                var tiles = Get<System.Collections.Generic.List<IndiemonTile>>(shop, "tilesForSale");
                Assert.Equal(Get<ShopTileList>(game, "shopTileList").GetTiles2().Select(t => t.Name), tiles.Select(t => t.Name));

                //The prices read as XNA's runtime printed them, 240G and not 240.00002G: a glyph a character
                SpriteBatch sb = new SpriteBatch(game.GraphicsDevice);
                sb.Begin();
                shop.DrawPrices(sb);
                // The batch counts one item per glyph. These eight prices make 29 glyphs, so a
                // price printed with decimals would raise the count.
                Assert.Equal("20G72G63G112G150G176G240G208G".Length, Get<int>(Get<object>(sb, "_batcher"), "_batchItemCount"));
                sb.End();

                Press(game, Keys.X);
                Press(game, Keys.Right);
                Press(game, Keys.X);
                // The second slot costs 1.2 times the value, truncated: a value of 60 costs 72.
                int spent = tiles[0].Value + (int)(tiles[1].Value * 1.2f);
                Assert.Equal(150 - spent, player.Gold);
                // A new game's box starts with three tiles, so the bought ones follow them in
                // buying order.
                Assert.Equal(new[] { tiles[0].Name, tiles[1].Name }, player.BoxCards.Skip(3).Select(t => t.Name));

                // Down then Right twice goes from slot 1 to slot 7, which puts four slots in a
                // row.
                Press(game, Keys.Down);
                Press(game, Keys.Right);
                Press(game, Keys.Right);
                // Slot 7 costs 2.6 times the value, truncated. The gold is left one short: a value
                // of 80 costs 208, so gold is 207.
                player.Gold = (int)(tiles[7].Value * 2.6f) - 1;
                Press(game, Keys.X);
                Assert.True(shop.hasError());
                // The three starting tiles and the two bought ones; the refused buy adds none.
                Assert.Equal(5, player.BoxCards.Count);
                Press(game, Keys.A);
                Assert.False(shop.hasError());

                // B leaves the tile list for the main menu's shop items.
                Press(game, Keys.B);
                Until(game, () => Get<MainMenu>(game, "mainMenu").InShop() && !Get<MainMenu>(game, "mainMenu").canControl());
            }
        }

        //I11: a booster pack is refused without its price, and bought with it: three tiles more
        [Fact]
        public void BuyBoosterPack()
        {
            UseFreshSaveRoot();
            using (Game1 game = Indiemon.NewGame(0))
            {
                Player player = Indiemon.Player(game);
                OpenShop(game, 1);
                ShopBooster shop = Get<ShopBooster>(game, "shopBooster");
                int price = Get<BoosterPacks>(game, "boosterPacks").Prices()[0];

                // One short of the price; the box keeps its starting three.
                player.Gold = price - 1;
                Press(game, Keys.X);
                Assert.True(shop.hasError());
                Assert.Equal(3, player.BoxCards.Count);
                Press(game, Keys.A);

                // Bought, the gold drops to 10 and the box goes from 3 to 6.
                player.Gold = price + 10;
                Press(game, Keys.X);
                Assert.Equal(10, player.Gold);
                Assert.Equal(6, player.BoxCards.Count);
                // After a purchase hasError turns true again, and A clears it like a refusal.
                Until(game, () => shop.hasError());
                Press(game, Keys.A);
                Until(game, () => !shop.hasError());
            }
        }

        //I12: selling a tile of the box pays 45% of its value
        [Fact]
        public void SellTiles()
        {
            UseFreshSaveRoot();
            using (Game1 game = Indiemon.NewGame(0))
            {
                Player player = Indiemon.Player(game);
                OpenShop(game, 2);
                // A new game starts with 100 gold. Down picks the box's second tile.
                int value = player.BoxCards[1].Value;
                Press(game, Keys.Down);
                Press(game, Keys.X);
                // 45% truncated: a value of 50 pays 22.
                Assert.Equal(100 + (int)(value * .45f), player.Gold);
                // Only the middle tile of the three is gone.
                Assert.Equal(new[] { "Dux", "Petihop" }, player.BoxCards.Select(t => t.Name));
            }
        }
    }
}
