/*
 * Drives the deck editor with simulated key presses on a fresh save, checking the deck and box
 * counts after each move. The deck starts at 18 tiles.
 */
using System.Linq;
using Microsoft.Xna.Framework.Input;
using Sample;
using Xunit;
using static GameTests.GameDriver;

namespace GameTests
{
    public class DeckEditorTests
    {
        //I9: a tile goes from the deck to the box and back; the editor refuses to close while the
        //deck is short, and refuses a tile into a full deck
        [Fact]
        public void SwitchTilesBetweenDeckAndBox()
        {
            UseFreshSaveRoot();
            using (Game1 game = Indiemon.NewGame(0))
            {
                Player player = Indiemon.Player(game);
                string first = player.getDeck.Tiles[0].Name;
                Indiemon.MainMenuItem(game, 1);
                DeckEditor editor = Get<DeckEditor>(game, "MENUdeckEditor");
                Until(game, () => editor.isBusy() && !Get<MainMenu>(game, "mainMenu").isBusy());
                Frames(game, 1);

                // A on the first deck slot moves that tile to the end of the box: the deck drops
                // from 18 to 17.
                Press(game, Keys.A);
                Assert.Equal(17, player.getDeck.Tiles.Count);
                Assert.Equal(first, player.BoxCards.Last().Name);

                // B with 17 tiles in the deck shows an error instead of closing, and A clears it.
                Press(game, Keys.B);
                Assert.True(editor.hasError());
                Press(game, Keys.A);
                Assert.False(editor.hasError());

                // Y moves to the box and three Downs reach its fourth entry, the moved tile, so
                // the box holds 4 before it goes back and 3 after.
                Press(game, Keys.Y);
                for (int i = 0; i < 3; i++)
                    Press(game, Keys.Down);
                Press(game, Keys.A);
                Assert.Equal(18, player.getDeck.Tiles.Count);
                Assert.Equal(first, player.getDeck.Tiles.Last().Name);
                Assert.Equal(3, player.BoxCards.Count);

                // Up picks another box tile, but the deck is full at 18, so A shows an error and
                // nothing moves.
                Press(game, Keys.Up);
                Press(game, Keys.A);
                Assert.True(editor.hasError());
                Assert.Equal(18, player.getDeck.Tiles.Count);
                Press(game, Keys.A);

                Press(game, Keys.B);
                Indiemon.WaitForMainMenu(game);
            }
        }
    }
}
