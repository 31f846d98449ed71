/*
 * Generic execution wrappers parameterized by exception type E, with optional exception callbacks;
 * the third form yields its result through an out parameter.
 */
using System;

namespace Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.ExceptionHandling
{
    internal interface IExecutionHandler
    {
        void TryHandleExecution<E>(Action operation) where E : Exception;

        void TryHandleExecution<E>(Action operation, Action<E> onException) where E : Exception;

        void TryHandleExecution<E, TResult>(Func<TResult> operation, Func<E, TResult> onException, out TResult result) where E : Exception;
    }
}
