using System;
using System.Collections.Generic;

namespace Telerik.Windows.Documents.Fixed.Model.Actions
{
    /// <summary>
    /// Represents an action which resets all fields in the document to their default values.
    /// </summary>
    public class ResetFormAction : Action
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ResetFormAction"/> class.
        /// </summary>
        public ResetFormAction()
        {
            this.Fields = new List<string>();
            // Starts with no field names and Exclude, the same default that the other constructor
            // uses.
            this.ResetFormType = ResetFormType.Exclude;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ResetFormAction"/> class.
        /// </summary>
        /// <param name="fieldsNames">The fields names.</param>
        /// <param name="resetFormType">Type - Include or Exclude field names.</param>
        public ResetFormAction(IEnumerable<string> fieldsNames, ResetFormType resetFormType = ResetFormType.Exclude)
        {
            this.Fields = new List<String>();
            // Names are copied into a new list, so later changes to the caller's sequence do not
            // affect this action. Duplicates are kept. A null sequence throws
            // ArgumentNullException.
            this.Fields.AddRange(fieldsNames);
            this.ResetFormType = resetFormType;
        }

        /// <summary>
        /// Gets or sets the fields.
        /// </summary>
        public List<string> Fields { get; set; }

        /// <summary>
        /// Gets or sets the type of the reset form.
        /// </summary>
        public ResetFormType ResetFormType { get; set; }

        internal override ActionType ActionType
        {
            get
            {
                return ActionType.ResetForm;
            }
        }

        internal override Action Clone(RadFixedDocumentCloneContext context)
        {
            var action = new ResetFormAction();

            action.ResetFormType = this.ResetFormType;
            action.Fields = this.Fields != null ? new List<string>(this.Fields) : null;

            return action;
        }
    }
}
