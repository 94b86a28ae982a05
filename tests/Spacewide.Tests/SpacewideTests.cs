/*
 * Runs a real Spacewide1 window under xunit. RunGame keeps the game loop on the test thread and
 * gives the game to a driver thread after a three-second wait. That thread reads private fields by
 * reflection, sends mouse clicks through xdotool, and then ends the game. The assertions run only
 * after the game has stopped.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Threading;
using Microsoft.Xna.Framework;
using Xunit;

namespace Spacewide.Tests
{
    // One class: its tests run one after another, one Game at a time.
    public class SpacewideTests
    {
        // Runs the game as Program does; once it has started, whileRunning is called on another thread, then the game ends.
        // The game is not disposed: Dispose quits SDL, and Mesa's GLX crashes when SDL starts again in the same process.
        static void RunGame(Action<Spacewide1> whileRunning)
        {
            Spacewide1 game = new Spacewide1();
            Thread driver = new Thread(() =>
            {
                try
                {
                    Thread.Sleep(3000);
                    whileRunning(game);
                }
                finally
                {
                    // Exit sits in finally so that an exception in whileRunning still ends Run;
                    // otherwise Run would never return and the test would hang.
                    game.Exit();
                }
            });
            driver.Start();
            game.Run();
            // Joining after Run makes sure the values written by whileRunning are complete before
            // the test asserts on them.
            driver.Join();
        }

        static object Field(Spacewide1 game, string name)
        {
            // A renamed field makes GetField return null, so GetValue throws
            // NullReferenceException.
            return typeof(Spacewide1).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(game);
        }

        static void Click(int x, int y)
        {
            // --sync waits until a window with this title exists, and the coordinates are relative
            // to that window. The pauses let the game run frames between press and release.
            Process.Start("xdotool", "search --sync --name \"Spacewide Log In\" mousemove --window %1 " + x + " " + y + " mousedown 1").WaitForExit();
            Thread.Sleep(300);
            Process.Start("xdotool", "mouseup 1").WaitForExit();
            Thread.Sleep(300);
        }

        [Fact]
        public void StartPicksAnotherBackgroundAndKeepsIt()
        {
            File.WriteAllText("rand_menu.txt", "3\n");
            string title = null, background = null;
            int width = 0, height = 0;
            RunGame(game =>
            {
                title = game.Window.Title;
                width = game.GraphicsDevice.PresentationParameters.BackBufferWidth;
                height = game.GraphicsDevice.PresentationParameters.BackBufferHeight;
                background = ((Sprite)Field(game, "fond")).Texture.Name;
            });
            int kept = int.Parse(File.ReadAllText("rand_menu.txt").Trim());
            Assert.InRange(kept, 1, 9);
            // Seeding 3 means that keeping the old value fails here, so the game must have written
            // a different pick.
            Assert.NotEqual(3, kept);
            Assert.Equal("f" + kept, background);
            Assert.Equal("Spacewide Log In", title);
            Assert.Equal(1000, width);
            Assert.Equal(700, height);
        }

        [Fact]
        public void ClickLightsUpTheFieldUnderIt()
        {
            List<byte> states = new List<byte>();
            RunGame(game =>
            {
                foreach (Point p in new[] { new Point(100, 590), new Point(100, 660), new Point(700, 100) })
                {
                    Click(p.X, p.Y);
                    states.Add((byte)Field(game, "_login_condition"));
                }
            });
            // The click at (100,590) gives 1, the click at (100,660) gives 2, and the click at
            // (700,100) gives 0.
            Assert.Equal(new byte[] { 1, 2, 0 }, states);
        }

        [Fact]
        public void SpriteDirectionIsStoredNormalized()
        {
            Sprite sprite = new Sprite();
            sprite.Direction = new Vector2(3, 4);
            // (3,4) has length 5, so storing it normalized gives (0.6,0.8), which has length 1 to
            // five decimal places.
            Assert.Equal(1f, sprite.Direction.Length(), 5);
        }
    }
}
