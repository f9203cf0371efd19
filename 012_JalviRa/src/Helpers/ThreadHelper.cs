using System;
using System.Threading;

namespace JalviRa.Helpers
{
    public static class ThreadHelper
    {
        /// <summary>
        /// Выполнение действия с ограничением по времени
        /// </summary>
        /// <param name="iAction"></param>
        /// <param name="iTimeoutMilliseconds">Таймаут в миллисекундах</param>
        public static void CallWithTimeout(this Action iAction, int iTimeoutMilliseconds)
        {
            // The action runs on a background thread so a hung action does not keep the process
            // alive.
            Exception exception = null;
            Thread threadToKill = new Thread(delegate()
            {
                try { iAction.Invoke(); }
                catch (Exception e) { exception = e; }
            });
            threadToKill.IsBackground = true;
            threadToKill.Start();

            if (threadToKill.Join(TimeSpan.FromMilliseconds(iTimeoutMilliseconds)))
            {
                if (exception != null) throw exception;
                return;
            }
            threadToKill.Interrupt();
            // After a timeout the thread is aborted, which can interrupt the action at any point;
            // exceptions thrown by the action itself before the timeout are rethrown to the caller.
            threadToKill.Abort();
            throw new TimeoutException();
        }

        public static void ExecuteWithTimeout(this Action action, int timeout)
        {
            Exception exception = null;
            var thread = new Thread(() =>
            {
                try { action(); }
                catch (Exception e) { exception = e; }
            });

            // Not a background thread, unlike CallWithTimeout.
            thread.Start();

            var completed = thread.Join(timeout);
            if (!completed)
            {
                thread.Abort();
                throw new TimeoutException();
            }
            if (exception != null)
            {
                // Rethrowing the captured exception on this thread replaces its original stack
                // trace.
                throw exception;
            }
        }
    }
}
