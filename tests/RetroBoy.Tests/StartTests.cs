/*
 * Drives Retro Boy with real key presses from the title to the select screen. It checks that
 * Right, Down and Up move the selected slot, that choosing slot 2 raises the screen's error and
 * opens no game, and that slot 0 then opens a Break game.
 */
using Microsoft.Xna.Framework.Input;
using Sample;
using Xunit;
using static GameTests.GameDriver;

namespace GameTests
{
    public class StartTests
    {
        //R1: title, select screen, moving over the slots; in trial the third game is refused, the first starts
        [Fact]
        public void SelectScreenRefusesTrialGamesAndStartsBreakout()
        {
            using (Game1 game = Run<Game1>())
            {
                SelectScreen select = Get<SelectScreen>(game, "selectScreen");

                Press(game, Keys.Enter);
                Until(game, () => !select.isBusy());

                Press(game, Keys.Right);
                Press(game, Keys.Right);
                Press(game, Keys.Right);
                // Three Rights end on slot 2 and one Down adds 3, so the slots run in rows of
                // three, as Choose in RetroBoy also assumes.
                Assert.Equal(2, select.GameNum());
                Press(game, Keys.Down);
                Assert.Equal(5, select.GameNum());
                Press(game, Keys.Up);
                Press(game, Keys.A);
                Assert.True(Get<bool>(select, "error"));
                Assert.Null(Get<GameScreen>(game, "game"));

                // A second A dismisses the error before the cursor moves on.
                Press(game, Keys.A);
                Assert.False(Get<bool>(select, "error"));
                Press(game, Keys.Left);
                Press(game, Keys.Left);
                Press(game, Keys.A);
                Until(game, () => Get<GameScreen>(game, "game") != null);
                Assert.IsType<Break>(Get<GameScreen>(game, "game"));
            }
        }
    }
}
