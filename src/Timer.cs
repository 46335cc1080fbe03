using System.Collections.Generic;
using Microsoft.Xna.Framework;

namespace GalacticThunder
{
    /// <summary>
    /// Fires every interval from Start until Stop. A running timer is in the static Timers list,
    /// and the screens that run play drive them all with Update; a stopped one leaves the list at
    /// the next Update, so the timers of removed nodes don't pile up, and Start puts it back.
    /// </summary>
    class Timer
    {
        #region Fields

        public static List<Timer> Timers = new List<Timer>();

        public event NotifyHandler Fire;

        double interval;
        double elapsed;
        bool running;

        #endregion

        public Timer()
        {
            Timers.Add(this);
        }

        #region Methods

        /// <summary>
        /// Starts, or restarts from zero, with the given interval in seconds.
        /// </summary>
        public void Start(double seconds)
        {
            interval = seconds;
            elapsed = 0;
            if (!running && !Timers.Contains(this))
            {
                Timers.Add(this);
            }
            running = true;
        }

        public void Stop()
        {
            running = false;
        }

        /// <summary>
        /// Runs from the end, as Node.UpdateNodes does, so timers started during the update are
        /// past the cursor and wait for the next one. A handler that replaces Timers
        /// (Game1.ResetGame) ends the pass over the old list.
        /// </summary>
        public static void Update(GameTime gameTime)
        {
            List<Timer> timers = Timers;
            for (int i = timers.Count - 1; i >= 0 && timers == Timers; i--)
            {
                if (!timers[i].running)
                {
                    timers.RemoveAt(i);
                    continue;
                }
                timers[i].Tick(gameTime.ElapsedGameTime.TotalSeconds);
            }
        }

        void Tick(double seconds)
        {
            elapsed += seconds;
            if (elapsed >= interval)
            {
                elapsed -= interval;
                if (Fire != null)
                    Fire();
            }
        }

        #endregion
    }
}
