/*
 * Sends an exception to the document's unhandled-exception event and reports whether a subscriber
 * marked it as handled.
 */
using System;
using Telerik.Windows.Documents.Fixed.Model;

namespace Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.ExceptionHandling
{
    internal partial class ExecutionHandler : IExecutionHandler
    {
        private readonly IOnExceptionEventRaiser exceptionEventRaiser;

        public ExecutionHandler(IOnExceptionEventRaiser exceptionEventRaiser)
        {
            this.exceptionEventRaiser = exceptionEventRaiser;
        }

        /// <summary>
        /// Returns false without building event args when the raiser says it cannot raise the
        /// event; otherwise the result is whatever args.Handled holds after RaiseEvent returns.
        /// </summary>
        private bool TryHandle(Exception exception)
        {
            bool handled = false;
            bool canRaiseEvent = this.exceptionEventRaiser.CanRaiseEvent();
            if (canRaiseEvent)
            {
                DocumentUnhandledExceptionEventArgs args = new DocumentUnhandledExceptionEventArgs(exception);
                this.exceptionEventRaiser.RaiseEvent(args);
                handled = args.Handled;
            }

            return handled;
        }
    }
}
