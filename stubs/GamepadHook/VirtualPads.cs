// Part of the gamepad stand-in (see StartupHook.cs): SDL virtual game controllers, driven
// through the very SDL library that MonoGame loaded.
using System;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;

internal unsafe class VirtualPads
{
    const int JoystickTypeGameController = 1, InitGameController = 0x2000, AxisMax = 32767, AxisMin = -32768;

    readonly delegate* unmanaged<int, byte*> getKeyboardState;
    readonly delegate* unmanaged<IntPtr, int, byte, int> setButton;
    readonly delegate* unmanaged<IntPtr, int, short, int> setAxis;
    readonly IntPtr[] joysticks;

    VirtualPads(IntPtr sdl, int count)
    {
        var attach = (delegate* unmanaged<int, int, int, int, int>)NativeLibrary.GetExport(sdl, "SDL_JoystickAttachVirtual");
        var open = (delegate* unmanaged<int, IntPtr>)NativeLibrary.GetExport(sdl, "SDL_JoystickOpen");
        getKeyboardState = (delegate* unmanaged<int, byte*>)NativeLibrary.GetExport(sdl, "SDL_GetKeyboardState");
        setButton = (delegate* unmanaged<IntPtr, int, byte, int>)NativeLibrary.GetExport(sdl, "SDL_JoystickSetVirtualButton");
        setAxis = (delegate* unmanaged<IntPtr, int, short, int>)NativeLibrary.GetExport(sdl, "SDL_JoystickSetVirtualAxis");

        joysticks = new IntPtr[count];
        for (int p = 0; p < count; p++)
        {
            joysticks[p] = open(attach(JoystickTypeGameController, 6, 15, 0));
            SetTriggers(p, false, false);
        }
    }

    //Waits until MonoGame has loaded SDL and started its game controller subsystem,
    //then attaches the pads
    public static VirtualPads WhenControllersStart(int count)
    {
        while (true)
        {
            Assembly monoGame = AppDomain.CurrentDomain.GetAssemblies().FirstOrDefault(a => a.GetName().Name == "MonoGame.Framework");
            Type sdlType = monoGame == null ? null : monoGame.GetType("Sdl");
            if (sdlType != null)
            {
                IntPtr sdl = (IntPtr)sdlType.GetField("NativeLibrary").GetValue(null);
                var wasInit = (delegate* unmanaged<uint, uint>)NativeLibrary.GetExport(sdl, "SDL_WasInit");
                if ((wasInit(InitGameController) & InitGameController) != 0)
                    return new VirtualPads(sdl, count);
            }
            Thread.Sleep(50);
        }
    }

    public byte* KeyboardState()
    {
        return getKeyboardState(0);
    }

    //Buttons in SDL's order: a, b, x, y, back, guide, start, leftstick, rightstick,
    //leftshoulder, rightshoulder, dpup, dpdown, dpleft, dpright
    public void SetButton(int pad, int button, bool down)
    {
        setButton(joysticks[pad], button, (byte)(down ? 1 : 0));
    }

    //Stick 0 is the left, 1 the right; x and y are -1, 0 or 1, y positive down as in SDL
    public void SetStick(int pad, int stick, int x, int y)
    {
        setAxis(joysticks[pad], stick * 2, (short)Math.Clamp(x * AxisMax, AxisMin, AxisMax));
        setAxis(joysticks[pad], stick * 2 + 1, (short)Math.Clamp(y * AxisMax, AxisMin, AxisMax));
    }

    public void SetTriggers(int pad, bool left, bool right)
    {
        setAxis(joysticks[pad], 4, (short)(left ? AxisMax : AxisMin));
        setAxis(joysticks[pad], 5, (short)(right ? AxisMax : AxisMin));
    }
}
