using System;
using System.Reflection;
using System.Runtime.InteropServices;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;

namespace GameTests
{
    //Game controllers for the tests: the gamepad stand-in's SDL virtual pads, handed to MonoGame
    //as its event loop would, and pressed from the test
    static unsafe class TestPads
    {
        public const int A = 0, B = 1, X = 2, Y = 3, Start = 6, DPadDown = 12, DPadRight = 14;

        static VirtualPads pads;
        static delegate* unmanaged<void> joystickUpdate;

        //Attaches two pads to a game that has run its first frame
        public static void Attach()
        {
            pads = VirtualPads.WhenControllersStart(2);
            Type sdl = typeof(Game).Assembly.GetType("Sdl");
            joystickUpdate = (delegate* unmanaged<void>)NativeLibrary.GetExport((IntPtr)sdl.GetField("NativeLibrary").GetValue(null), "SDL_JoystickUpdate");
            joystickUpdate();
            typeof(Joystick).GetMethod("AddDevices", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null);
        }

        public static void Hold(int pad, int button, bool down)
        {
            pads.SetButton(pad, button, down);
            joystickUpdate();
        }

        //The left stick moves, the right one aims; x and y are -1, 0 or 1, y down
        public static void Stick(int pad, int x, int y)
        {
            pads.SetStick(pad, 0, x, y);
            joystickUpdate();
        }

        public static void Aim(int pad, int x, int y)
        {
            pads.SetStick(pad, 1, x, y);
            joystickUpdate();
        }

        //Presses a button for two frames and lets it go for two
        public static void Press(Game game, int button, int pad = 0)
        {
            Hold(pad, button, true);
            GameDriver.Frames(game, 2);
            Hold(pad, button, false);
            GameDriver.Frames(game, 2);
        }
    }
}
