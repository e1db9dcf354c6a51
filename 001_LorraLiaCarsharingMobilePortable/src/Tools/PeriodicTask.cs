/*
 * Runs an action over and over, waiting one period before each call, until the token is cancelled.
 */
using System;
using System.Threading;
using System.Threading.Tasks;

namespace LorraLia.Carsharing.Mobile.Portable.Tools
{
    public class PeriodicTask
    {
        public static async Task Run(Action action, TimeSpan period, CancellationToken cancellationToken)
        {
            while (!cancellationToken.IsCancellationRequested)
            {
                // If the token is cancelled during the wait, Task.Delay throws
                // TaskCanceledException, so the returned task ends as cancelled rather than
                // completed.
                await Task.Delay(period, cancellationToken);

                if (!cancellationToken.IsCancellationRequested)
                    action();
            }
        }

        public static Task Run(Action action, TimeSpan period)
        {
            return Run(action, period, CancellationToken.None);
        }
    }
}
