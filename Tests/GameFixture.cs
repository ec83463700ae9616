using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using MABS3;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace MABS3.Tests
{
    /// <summary>
    /// One Game1 for the whole run, started as the program starts it: its first frame creates the
    /// graphics device and loads the menu, the stages' content and the sound banks.
    /// </summary>
    public class GameFixture : IDisposable
    {
        public Game1 Game { get; }

        public GameFixture()
        {
            Game = new Game1();
            Game.RunOneFrame();
        }

        public void Dispose()
        {
            Game.Dispose();
        }
    }

    [CollectionDefinition("game")]
    public class GameCollection : ICollectionFixture<GameFixture>
    {
    }

    public static class Pad
    {
        public static readonly GamePadState Idle = new GamePadState();

        public static GamePadState Press(params Buttons[] buttons)
        {
            return new GamePadState(Vector2.Zero, Vector2.Zero, 0, 0, buttons);
        }

        public static GamePadState Stick(float x, float y)
        {
            return new GamePadState(new Vector2(x, y), Vector2.Zero, 0, 0, new Buttons[0]);
        }
    }
}
