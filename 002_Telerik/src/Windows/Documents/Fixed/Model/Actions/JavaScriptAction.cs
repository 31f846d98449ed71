using System;
using Telerik.Windows.Documents.Utilities;

namespace Telerik.Windows.Documents.Fixed.Model.Actions
{
    /// <summary>
    /// Represents an action which performs JavaScript.
    /// </summary>
    public class JavaScriptAction : Action
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="JavaScriptAction"/> class.
        /// </summary>
        public JavaScriptAction()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="JavaScriptAction"/> class.
        /// </summary>
        /// <param name="script">The script to be executed.</param>
        public JavaScriptAction(string script)
        {
            // Only this constructor rejects null. The parameterless constructor and the Script
            // setter accept null, and an empty string is accepted everywhere.
            Guard.ThrowExceptionIfNull(script, "script");

            this.Script = script;
        }

        /// <summary>
        /// Gets or sets the will to be performed JavaScript script.
        /// </summary>
        public string Script { get; set; }

        internal override ActionType ActionType
        {
            get
            {
                return ActionType.JavaScript;
            }
        }

        /// <summary>
        /// Strings are immutable, so sharing the script reference gives a copy that is independent
        /// of the source.
        /// </summary>
        internal override Action Clone(RadFixedDocumentCloneContext context)
        {
            JavaScriptAction action = new JavaScriptAction();
            action.Script = this.Script;
            return action;
        }
    }
}
