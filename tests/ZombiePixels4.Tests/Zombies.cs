using System;
using System.Linq;
using Microsoft.Xna.Framework;
using Xunit;
using ZombiePixels4;
using static GameTests.GameDriver;

namespace GameTests
{
    //Takes Zombie Pixels 4 from its start to the places the jobs begin, on the gamepads
    static class Zombies
    {
        public static Game1 Start()
        {
            Game1 game = Run<Game1>();
            TestPads.Attach();
            VelvaniaVGLogo logo = Get<VelvaniaVGLogo>(game, "logo");
            // The game is returned only after the logo, so the first input reaches the title.
            Until(game, () => logo.IntroOver());
            return game;
        }

        public static string State(Game1 game)
        {
            return Get<object>(game, "gameState").ToString();
        }

        //Title, Start, and the roster once it has come in
        public static Game1 Roster()
        {
            Game1 game = Start();
            OpenRoster(game);
            return game;
        }

        //Start on the title once it has come in, and the roster once it has come in
        public static void OpenRoster(Game1 game)
        {
            // Start is pressed only after the title has come in, and the caller's input waits for
            // the roster to come in and one more frame.
            Until(game, () => Get<int>(Get<MainMenu>(game, "mainMenu"), "transIn") == 0);
            TestPads.Press(game, TestPads.Start);
            Until(game, () => State(game) == "characterSelect");
            Until(game, () => Get<int>(Get<RosterMenu>(game, "rosterMenu"), "transIn") == 0);
            Frames(game, 1);
        }

        //Holds a pad's left stick for a number of frames
        public static void MoveStick(Game1 game, int pad, int x, int y, int frames)
        {
            TestPads.Stick(pad, x, y);
            Frames(game, frames);
            // The stick is centred and one frame run, so the release is seen before the next
            // input.
            TestPads.Stick(pad, 0, 0);
            Frames(game, 1);
        }

        //Player one takes Fairde (roster place 0): up from the start, then right
        public static void ChooseFairde(Game1 game)
        {
            // 50 frames up and 17 right fit the roster's layout and cursor speed, and the pick is
            // asserted to catch a drift.
            MoveStick(game, 0, 0, -1, 50);
            MoveStick(game, 0, 1, 0, 17);
            TestPads.Press(game, TestPads.A);
            Assert.Equal(0, Get<RosterMenu>(game, "rosterMenu").GetPlayer1Num());
        }

        //Aims each player's right stick at the nearest zombie, and steps away from it when it comes
        //close, every few frames, until the wave is over or the game ends; returns the most zombies
        //seen at once
        public static int FightWave(Game1 game, int maxFrames = 20000)
        {
            GameplayManager gameplay = Get<GameplayManager>(game, "gameplay");
            ZombieManager zombies = Get<ZombieManager>(gameplay, "zombieManager");
            EndGameEffects end = Get<EndGameEffects>(gameplay, "endGame");
            Player[] players = { Get<Player>(gameplay, "p1"), Get<Player>(gameplay, "p2") };
            int most = 0;
            // The first 600 frames run even with no wave going, since the wave may not have
            // started yet. The loop steps 4 frames at a time.
            for (int frame = 0; frame < maxFrames && !end.IsBusy() && (frame < 600 || zombies.WaveGoing()); frame += 4)
            {
                // A one-player game has no p2, so the loop stops at player one.
                for (int p = 0; p < 2 && players[p] != null; p++)
                {
                    Zombie target = zombies.Zombies.OrderBy(z => Vector2.Distance(z.GetCenter(), players[p].Center())).FirstOrDefault();
                    Vector2 d = target == null ? Vector2.Zero : target.GetCenter() - players[p].Center();
                    // An axis counts when it is over half the other. d = (30, -100) aims (0, -1),
                    // and d = (80, -100) aims (1, -1).
                    int x = Math.Abs(d.X) > Math.Abs(d.Y) / 2 ? Math.Sign(d.X) : 0, y = Math.Abs(d.Y) > Math.Abs(d.X) / 2 ? Math.Sign(d.Y) : 0;
                    TestPads.Aim(p, x, y);
                    // Within 100 units the player walks directly away from where he aims.
                    if (d.Length() < 100)
                        TestPads.Stick(p, -x, -y);
                    else
                        TestPads.Stick(p, 0, 0);
                }
                Frames(game, 4);
                most = Math.Max(most, zombies.Zombies.Count);
            }
            // Both pads are released, so later steps start from neutral sticks.
            TestPads.Aim(0, 0, 0);
            TestPads.Aim(1, 0, 0);
            TestPads.Stick(0, 0, 0);
            TestPads.Stick(1, 0, 0);
            return most;
        }

        //One player, Fairde, on the first map
        public static Game1 PlayAsFairde()
        {
            Game1 game = Roster();
            ChooseFairde(game);
            PlayFirstMap(game);
            return game;
        }

        //From the roster with the players chosen: Start, then the first map
        public static void PlayFirstMap(Game1 game)
        {
            TestPads.Press(game, TestPads.Start);
            Until(game, () => State(game) == "levelSelect");
            // Level select waits for its transition to end and one more frame before A.
            Until(game, () => Get<int>(Get<LevelSelect>(game, "levelSelect"), "transitionNum") == 0);
            Frames(game, 1);
            TestPads.Press(game, TestPads.A);
            Until(game, () => State(game) == "playingGame");
        }
    }
}
