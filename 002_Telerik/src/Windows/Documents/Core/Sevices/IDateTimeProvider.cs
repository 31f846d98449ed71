/*
 * Single method that returns a DateTime from the implementer.
 */
using System;

namespace Telerik.Windows.Documents.Core.Sevices
{
    internal interface IDateTimeProvider
    {
        DateTime GetDateTime();
    }
}
