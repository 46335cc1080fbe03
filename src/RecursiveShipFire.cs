/*
 * Two shared EventHandler delegates that pass a start-fire or stop-fire signal to the Ship that
 * raised the event. Senders that are not a Ship, or that are an AttachmentBomb, are ignored.
 */
namespace GalacticThunder
{
    #region Using Statements
    using Microsoft.Xna.Framework;
    using System;
    #endregion
    static class RecursiveShipFire
    {
        public static EventHandler Action_StartFire = new EventHandler(StartFire);
        public static EventHandler Action_StopFire = new EventHandler(StopFire);

        private static void StartFire(Object sender, EventArgs e)
        {
            Ship ship = sender as Ship;
            if (ship != null)
            {
                // Both handlers skip bombs, so these delegates never start or stop an
                // AttachmentBomb's fire.
                if (ship is AttachmentBomb)
                    return;
                ship.StartFire();
            }

        }

        private static void StopFire(Object sender, EventArgs e)
        {
            Ship ship = sender as Ship;
            if (ship != null)
            {
                if (ship is AttachmentBomb)
                    return;
                ship.StopFire();
            }
        }

    }
}
