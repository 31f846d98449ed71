/*
 * Runs a set of actions in parallel through Parallel.Invoke, with optional cancellation. The call
 * blocks until every action has finished, and failures surface as an AggregateException.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace Telerik.Windows.Documents.Utilities
{
    internal static class TasksHelper
    {
        public static void DoAsync(IEnumerable<Action> actions)
        {
            // The sequence is materialized into an array here, so it is enumerated once before
            // anything runs.
            DoAsync(actions.ToArray());
        }

        public static void DoAsync(params Action[] actions)
        {
            DoAsync(CancellationToken.None, actions);
        }

        public static void DoAsync(CancellationToken cancellationToken, params Action[] actions)
        {
            ParallelOptions options = new ParallelOptions();
            // Cancelling the token stops actions that have not started yet and makes
            // Parallel.Invoke throw OperationCanceledException.
            options.CancellationToken = cancellationToken;

            Parallel.Invoke(options, actions);
        }
    }
}
