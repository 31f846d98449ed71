using System;

namespace Telerik.Windows.Documents.Fixed.Model.Actions
{
    /// <summary>
    /// The PDF action kinds the model recognizes, plus an Unsupported value.
    /// </summary>
    enum ActionType
    {
        GoTo,

        GoToR,

        JavaScript,

        Launch,

        Named,

        ResetForm,

        Unsupported,

        Uri
    }
}
