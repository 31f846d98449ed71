/*
 * Lets a two-state button field raise ValueChanged events carrying values of T.
 */
using System;

namespace Telerik.Windows.Documents.Fixed.Model.InteractiveForms
{
    internal interface ITwoStatesButtonField<T>
    {
        event EventHandler<TwoStatesButtonFieldValueChangedEventArgs<T>> ValueChanged;
    }
}
