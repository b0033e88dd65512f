/*
 * Runs the game from its first frame and checks that the logo plays before the title screen, that
 * music is playing once the logo ends, and that Up and Down move the title menu's choice.
 */
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using Sample;
using Xunit;
using static GameTests.GameDriver;

namespace GameTests
{
    public class StartTests
    {
        //I1: the logo plays, then the title screen with its music and its menu
        [Fact]
        public void LogoThenTitleScreenWithMusic()
        {
            UseFreshSaveRoot();
            using (Game1 game = Run<Game1>())
            {
                VelvaniaVGLogo logo = Get<VelvaniaVGLogo>(game, "logo");
                Assert.False(logo.IntroOver());

                Until(game, () => logo.IntroOver());
                Assert.True(Get<bool>(game, "titleScreen"));
                Assert.Equal(MediaState.Playing, MediaPlayer.State);

                // One Down gives 1. Two more Downs stop at 2, so the choice never goes past the
                // last item, and Up brings it back to 1.
                Press(game, Keys.Down);
                Assert.Equal(1, Get<int>(game, "titleScreenNum"));
                Press(game, Keys.Down);
                Press(game, Keys.Down);
                Assert.Equal(2, Get<int>(game, "titleScreenNum"));
                Press(game, Keys.Up);
                Assert.Equal(1, Get<int>(game, "titleScreenNum"));
            }
        }
    }
}
