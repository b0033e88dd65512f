using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;

namespace GameTests
{
    //Runs a game frame by frame, presses keys through MonoGame's own keyboard state,
    //and reads or sets the game's fields
    static class GameDriver
    {
        const BindingFlags AnyField = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;

        static readonly MethodInfo setKeys = typeof(Keyboard).GetMethod("SetKeys", BindingFlags.NonPublic | BindingFlags.Static);

        //Saves go to a fresh folder of their own, never to a user's saves
        public static string UseFreshSaveRoot()
        {
            string root = Path.Combine(Path.GetTempPath(), "game-tests-" + Guid.NewGuid().ToString("N"));
            Environment.SetEnvironmentVariable("EASYSTORAGE_ROOT", root);
            return root;
        }

        //Makes the game and runs its first frame (Initialize and LoadContent), as fast as it will go
        public static T Run<T>() where T : Game, new()
        {
            var game = new T();
            game.IsFixedTimeStep = false;
            game.InactiveSleepTime = TimeSpan.Zero;
            game.RunOneFrame();
            return game;
        }

        //What the action writes to the console
        public static string ConsoleOutput(Action action)
        {
            var output = new StringWriter();
            TextWriter console = Console.Out;
            Console.SetOut(output);
            try
            {
                action();
            }
            finally
            {
                Console.SetOut(console);
            }
            return output.ToString();
        }

        static int frameCount = 0;

        //Draws one frame in twenty, to keep software rendering from slowing the tests
        public static void Frames(Game game, int count)
        {
            for (int i = 0; i < count; i++)
                Frame(game);
        }

        static void Frame(Game game)
        {
            if (++frameCount % 20 != 0)
                game.SuppressDraw();
            game.RunOneFrame();
        }

        //Runs frames until the condition holds, failing after the given number
        public static void Until(Game game, Func<bool> condition, int maxFrames = 2000)
        {
            for (int i = 0; i < maxFrames && !condition(); i++)
                Frame(game);
            if (!condition())
                throw new TimeoutException("Condition not reached in " + maxFrames + " frames");
        }

        public static void Hold(params Keys[] keys)
        {
            setKeys.Invoke(null, new object[] { new List<Keys>(keys) });
        }

        //Presses a key for two frames and lets it go for two
        public static void Press(Game game, Keys key)
        {
            Hold(key);
            Frames(game, 2);
            Hold();
            Frames(game, 2);
        }

        public static T Get<T>(object target, string name)
        {
            return (T)FindField(target, name).GetValue(target);
        }

        static FieldInfo FindField(object target, string name)
        {
            for (Type type = target.GetType(); type != null; type = type.BaseType)
            {
                FieldInfo field = type.GetField(name, AnyField);
                if (field != null)
                    return field;
            }
            throw new MissingFieldException(target.GetType().Name, name);
        }
    }
}
