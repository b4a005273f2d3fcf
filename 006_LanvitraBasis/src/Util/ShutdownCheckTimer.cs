/*
 * Checks lock owners on each timer tick and turns what it finds into shutdown events. A
 * "forcedUpdateLock", looked up with both flag values, stops the timer for good and raises
 * ForcedShutdownRequest with the owner's name. Otherwise an "updateLock" raises ShutdownRequest
 * once, and the timer keeps running so that a later forced lock is still noticed. Without a
 * SynchronizingObject, Elapsed runs on a thread-pool thread, so subscribers are called there.
 */
using System;
using System.Threading;
using Lanvitra.Basis.EventArgs;
using System.Timers;

namespace Lanvitra.Basis.Util
{
    public class ShutdownCheckTimer : System.Timers.Timer
    {
        public event EventHandler<EventArgs<string>> ForcedShutdownRequest;
        public event EventHandler<EventArgs<string>> ShutdownRequest;
        /// <summary>
        /// Set after the first ShutdownRequest, so that event is raised at most once per instance.
        /// </summary>
        protected bool m_ShutdownRequestFound;

        public ShutdownCheckTimer()
        {
            m_ShutdownRequestFound = false;
            this.Elapsed += CheckForShutdownRequest;
        }

        protected void CheckForShutdownRequest(object sender, ElapsedEventArgs e)
        {
            string ownerName = UtilCol.GetLockingMachine("forcedUpdateLock", true);

            if (ownerName != null)
            {
                // Dauerhaft stop
                this.Enabled = false;
                // The timer is disabled before the event is raised, so later ticks do not report
                // the same lock again.
                ForcedShutdownRequest(this, new EventArgs<string>(ownerName));

                return;
            }

            ownerName = UtilCol.GetLockingMachine("forcedUpdateLock", false);

            if (ownerName != null)
            {
                // Dauerhaft stop
                this.Enabled = false;
                ForcedShutdownRequest(this, new EventArgs<string>(ownerName));

                return;
            }

            // Zeit um Backup-Client runterzufahren schaffen
            if (m_ShutdownRequestFound == false)
            {
                ownerName = UtilCol.GetLockingMachine("updateLock", true);
                if (ownerName != null)
                {
                    m_ShutdownRequestFound = true;
                    UtilCol.InvokeEventHandler(ShutdownRequest, this, new EventArgs<string>(ownerName));
                }
            }
        }
    }
}
