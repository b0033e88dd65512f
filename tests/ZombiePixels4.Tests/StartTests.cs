/*
 * Runs the game through the logo intro to the main menu, presses Start on the attached test pads,
 * then checks that the game reaches character select with the save device ready.
 */
using EasyStorage;
using Xunit;
using ZombiePixels4;
using static GameTests.GameDriver;

namespace GameTests
{
    public class StartTests
    {
        //Z1: the logo, the title, then Start opens the save device and the roster
        [Fact]
        public void LogoTitleThenStartOpensRoster()
        {
            UseFreshSaveRoot();
            using (Game1 game = Run<Game1>())
            {
                TestPads.Attach();
                VelvaniaVGLogo logo = Get<VelvaniaVGLogo>(game, "logo");
                Until(game, () => logo.IntroOver());
                Assert.Equal("mainMenu", Get<object>(game, "gameState").ToString());

                TestPads.Press(game, TestPads.Start);
                // Start alone need not switch state that frame, so frames keep running until
                // character select appears.
                Until(game, () => Get<object>(game, "gameState").ToString() == "characterSelect");
                Assert.True(Get<IAsyncSaveDevice>(game, "saveDevice").IsReady);
            }
        }
    }
}
