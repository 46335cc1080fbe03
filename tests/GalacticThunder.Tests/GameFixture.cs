using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Runtime.ExceptionServices;
using System.Threading;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace GalacticThunder.Tests
{
    /// <summary>
    /// Starts Game1 once, as Program does, on a thread of its own: the GL context belongs to that
    /// thread, so every test runs its body there through Run. Tick steps the ScreenManager with
    /// game time instead of the clock.
    /// </summary>
    public class GameFixture : IDisposable
    {
        readonly BlockingCollection<Action> work = new BlockingCollection<Action>();
        readonly Thread thread;
        static readonly TimeSpan Frame = TimeSpan.FromSeconds(1.0 / 60);
        TimeSpan total;

        internal Game1 Game;
        internal ScreenManager ScreenManager;

        public GameFixture()
        {
            thread = new Thread(() =>
            {
                foreach (Action action in work.GetConsumingEnumerable())
                    action();
            });
            thread.Start();
            Run(() =>
            {
                Game = new Game1();
                Game.RunOneFrame();
                ScreenManager = Game.Components.OfType<ScreenManager>().Single();
            });
        }

        /// <summary>
        /// Runs the action on the game's thread and rethrows what it throws.
        /// </summary>
        public void Run(Action action)
        {
            ExceptionDispatchInfo error = null;
            using (ManualResetEventSlim done = new ManualResetEventSlim())
            {
                work.Add(() =>
                {
                    try { action(); }
                    catch (Exception e) { error = ExceptionDispatchInfo.Capture(e); }
                    finally { done.Set(); }
                });
                done.Wait();
            }
            error?.Throw();
        }

        /// <summary>
        /// Updates and draws the screens for the given seconds of game time, a 60th at a time.
        /// Call it from inside Run.
        /// </summary>
        internal void Tick(double seconds = 1.0 / 60)
        {
            int frames = Math.Max(1, (int)Math.Round(seconds * 60));
            for (int i = 0; i < frames; i++)
            {
                total += Frame;
                GameTime gameTime = new GameTime(total, Frame);
                ScreenManager.Update(gameTime);
                ScreenManager.Draw(gameTime);
            }
        }

        /// <summary>
        /// Runs the given frames of play as a level runs them: Timer.Update, Node.UpdateNodes,
        /// Node.RemoveDead. Call it from inside Run.
        /// </summary>
        internal void Step(int frames = 1)
        {
            for (int i = 0; i < frames; i++)
            {
                total += Frame;
                GameTime gameTime = new GameTime(total, Frame);
                Timer.Update(gameTime);
                Node.UpdateNodes(gameTime);
                Node.RemoveDead();
            }
        }

        /// <summary>
        /// Holds the keys for one frame, then lets go for one. Call it from inside Run.
        /// </summary>
        internal void Press(ScriptedInput input, params Keys[] keys)
        {
            input.Keys = keys;
            Tick();
            input.Keys = new Keys[0];
            Tick();
        }

        public void Dispose()
        {
            Run(() => Game.Dispose());
            work.CompleteAdding();
            thread.Join();
        }
    }

    [CollectionDefinition("Game")]
    public class GameCollection : ICollectionFixture<GameFixture>
    {
    }
}
