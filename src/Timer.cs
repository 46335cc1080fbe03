using System.Collections.Generic;
using Microsoft.Xna.Framework;

namespace GalacticThunder
{
    /// <summary>
    /// Fires every interval from Start until Stop. Every timer joins the static Timers list, and
    /// the screens that run play drive them all with Update.
    /// </summary>
    class Timer
    {
        public static List<Timer> Timers = new List<Timer>();

        public event NotifyHandler Fire;

        double interval;
        double elapsed;
        bool running;

        public Timer()
        {
            Timers.Add(this);
        }

        /// <summary>
        /// Starts, or restarts from zero, with the given interval in seconds.
        /// </summary>
        public void Start(double seconds)
        {
            interval = seconds;
            elapsed = 0;
            running = true;
        }

        public void Stop()
        {
            running = false;
        }

        /// <summary>
        /// Runs from the end, as Node.UpdateNodes does, so timers made during the update are past
        /// the cursor and wait for the next one. A handler that replaces Timers (Game1.ResetGame)
        /// ends the pass over the old list.
        /// </summary>
        public static void Update(GameTime gameTime)
        {
            List<Timer> timers = Timers;
            for (int i = timers.Count - 1; i >= 0 && timers == Timers; i--)
            {
                timers[i].Tick(gameTime.ElapsedGameTime.TotalSeconds);
            }
        }

        void Tick(double seconds)
        {
            if (!running)
            {
                return;
            }

            elapsed += seconds;
            if (elapsed >= interval)
            {
                elapsed -= interval;
                if (Fire != null)
                    Fire();
            }
        }
    }
}
