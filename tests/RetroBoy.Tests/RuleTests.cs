using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Sample;
using Xunit;
using static GameTests.GameDriver;

namespace GameTests
{
    //The Spaceship formation's enemies: the sway, the dive and the way back
    public class RuleTests
    {
        static Texture2D[] SpaceshipTextures(Game1 game)
        {
            // Index 4 holds the Spaceship's textures.
            return Get<Texture2D[][]>(game, "gameTexs")[4];
        }

        //Idle, the formation sways 20 pixels either side of where it was placed, all in step
        [Fact]
        public void FormationSwaysInStep()
        {
            using (Game1 game = RetroBoy.Start())
            {
                Texture2D[] texs = SpaceshipTextures(game);
                // Two enemies placed 40 and 30 pixels apart must stay 40 apart and keep their
                // height.
                Enemy one = new Enemy1(texs[5], new Vector2(45, 30), texs[7]), two = new Enemy2(texs[6], new Vector2(85, 60), texs[7]);
                float min = 45, max = 45;
                // 400 updates let the sway reach both ends.
                for (int i = 0; i < 400; i++)
                {
                    one.Update();
                    two.Update();
                    min = System.Math.Min(min, one.getRect().X);
                    max = System.Math.Max(max, one.getRect().X);
                    Assert.Equal(one.getRect().X + 40, two.getRect().X);
                    Assert.Equal(60, two.getRect().Y);
                }
                // Placed at 45, the sway reaches 25 and 65: 20 either side.
                Assert.Equal(25, min);
                Assert.Equal(65, max);
            }
        }

        //A diving Enemy1 goes down the screen, shoots once on the way, can't be sent again while
        //away, and comes back into its place in the formation, which kept swaying meanwhile
        [Fact]
        public void DiveShootAndReturnToPlace()
        {
            using (Game1 game = RetroBoy.Start())
            {
                Texture2D[] texs = SpaceshipTextures(game);
                // Two enemies at the same place; only one is sent, and the other shows where the
                // formation has moved.
                Enemy diver = new Enemy1(texs[5], new Vector2(125, 60), texs[7]), stay = new Enemy1(texs[5], new Vector2(125, 60), texs[7]);
                Assert.True(diver.canAttack());
                diver.Attack();
                Assert.False(diver.canAttack());

                int shots = 0;
                bool wentDown = false;
                for (int i = 0; i < 2000 && !diver.canAttack(); i++)
                {
                    // Sending it again while it is away must not restart the dive.
                    diver.Attack();
                    diver.Update();
                    stay.Update();
                    wentDown |= diver.getRect().Y > 300;
                    // Reading the shot clears it, so one shot is counted once.
                    if (diver.Shot())
                    {
                        Bullet shot = diver.getShot();
                        Assert.False(diver.Shot());
                        Assert.True(shot.getRect().Y > diver.getRect().Y);
                        shots++;
                    }
                }
                Assert.True(wentDown);
                Assert.True(shots >= 1);
                Assert.True(diver.canAttack());
                // One more update after coming back puts it exactly where its unsent twin is.
                diver.Update();
                stay.Update();
                Assert.Equal(stay.getRect(), diver.getRect());
            }
        }
    }
}
