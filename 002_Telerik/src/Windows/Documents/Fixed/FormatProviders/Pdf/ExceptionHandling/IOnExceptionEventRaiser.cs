/*
 * Pairs a check for whether the event can be raised with raising it using the given arguments.
 */
using Telerik.Windows.Documents.Fixed.Model;

namespace Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.ExceptionHandling
{
    internal interface IOnExceptionEventRaiser
    {
        bool CanRaiseEvent();

        void RaiseEvent(DocumentUnhandledExceptionEventArgs args);
    }
}
