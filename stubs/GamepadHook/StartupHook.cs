// Stand-in for a gamepad (a device these machines don't have). A .NET startup hook, loaded with
// DOTNET_STARTUP_HOOKS=<path of GamepadHook.dll>: once MonoGame has started SDL's game controller
// subsystem, it attaches two SDL virtual game controllers, which MonoGame reports as
// PlayerIndex.One and Two, and keeps their buttons and axes set from the keyboard as SDL sees it.
// README.md lists the keys.
using System;
using System.Threading;

internal class StartupHook
{
    //SDL scancodes. The keys are ones that no game reads from the keyboard, so that a key
    //never works both as itself and as a pad button.
    const int C = 6, E = 8, F = 9, G = 10, H = 11, I = 12, J = 13, K = 14, L = 15, M = 16, N = 17,
        O = 18, P = 19, R = 21, T = 23, U = 24, V = 25, Z = 29, Two = 31, Four = 33, Six = 35, Eight = 37,
        Backspace = 42, Space = 44, Semicolon = 51, Comma = 54, Period = 55, Slash = 56,
        F1 = 58, F2 = 59, F3 = 60, F4 = 61, Home = 74, PageUp = 75, Delete = 76, End = 77, PageDown = 78,
        KpPlus = 87, KpEnter = 88, Kp1 = 89, Kp3 = 91, Kp4 = 92, Kp5 = 93, Kp6 = 94, Kp7 = 95, Kp8 = 96,
        Kp9 = 97, Kp0 = 98, KpPeriod = 99, None = 0;

    //Per pad: the keys of buttons a, b, x, y, back, guide, start, leftstick, rightstick,
    //leftshoulder, rightshoulder, dpup, dpdown, dpleft, dpright
    static readonly int[][] buttonKeys =
    {
        new[] { Z, C, V, N, Backspace, Home, Space, U, M, O, P, Eight, Two, Four, Six },
        new[] { Comma, Period, Slash, Semicolon, KpPlus, None, KpEnter, Kp0, KpPeriod, Kp7, Kp9, F1, F2, F3, F4 },
    };

    //Per pad: the keys of left stick up, left, down, right, right stick up, left, down, right,
    //left trigger and right trigger
    static readonly int[][] axisKeys =
    {
        new[] { T, F, G, H, I, J, K, L, E, R },
        new[] { Kp8, Kp4, Kp5, Kp6, PageUp, Delete, PageDown, End, Kp1, Kp3 },
    };

    public static void Initialize()
    {
        new Thread(Run) { IsBackground = true, Name = "GamepadHook" }.Start();
    }

    static unsafe void Run()
    {
        VirtualPads pads = VirtualPads.WhenControllersStart(buttonKeys.Length);
        while (true)
        {
            byte* keys = pads.KeyboardState();
            for (int p = 0; p < buttonKeys.Length; p++)
            {
                for (int b = 0; b < buttonKeys[p].Length; b++)
                    pads.SetButton(p, b, buttonKeys[p][b] != None && keys[buttonKeys[p][b]] != 0);

                int[] k = axisKeys[p];
                pads.SetStick(p, 0, Direction(keys, k[3], k[1]), Direction(keys, k[2], k[0]));
                pads.SetStick(p, 1, Direction(keys, k[7], k[5]), Direction(keys, k[6], k[4]));
                pads.SetTriggers(p, keys[k[8]] != 0, keys[k[9]] != 0);
            }
            Thread.Sleep(5);
        }
    }

    static unsafe int Direction(byte* keys, int positive, int negative)
    {
        return (keys[positive] != 0 ? 1 : 0) - (keys[negative] != 0 ? 1 : 0);
    }
}
