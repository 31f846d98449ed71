using Telerik.Windows.Documents.Fixed.Model.Navigation;

namespace Telerik.Windows.Documents.Fixed.Model.Actions
{
    /// <summary>
    /// Represents an action which navigates to a destination in another document.
    /// </summary>
    public class GoToRAction : GoToAction
    {
        /// <summary>
        /// File is stored as given. Null or empty is not rejected here.
        /// </summary>
        private string file;
        private bool newWindow;

        /// <summary>
        /// Initializes a new instance of the <see cref="GoToRAction"/> class.
        /// </summary>
        public GoToRAction()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="GoToRAction"/> class.
        /// </summary>
        /// <param name="file">The file.</param>
        public GoToRAction(string file)
            : this()
        {
            this.file = file;
        }

        /// <summary>
        /// The target is passed to GoToAction, whose constructors reject null.
        /// </summary>
        internal GoToRAction(Destination destination)
            : base(destination)
        {
        }

        internal GoToRAction(NamedDestination namedDestination)
            : base(namedDestination)
        {
        }

        /// <summary>
        /// Gets or sets the file name of the another document.
        /// </summary>
        public string File
        {
            get
            {
                return this.file;
            }
            set
            {
                this.file = value;
            }
        }

        /// <summary>
        /// Gets or sets whether the destination document should be opened in an new window.
        /// </summary>
        public bool OpenInNewWindow
        {
            get
            {
                return this.newWindow;
            }
            set
            {
                this.newWindow = value;
            }
        }

        internal override ActionType ActionType
        {
            get
            {
                return ActionType.GoToR;
            }
        }

        /// <summary>
        /// Both targets go through the clone context like in GoToAction. File and the window flag
        /// are plain values and are copied as they are.
        /// </summary>
        internal override Action Clone(RadFixedDocumentCloneContext cloneContext)
        {
            GoToRAction action = new GoToRAction();

            action.Destination = cloneContext.GetClonedDestination(this.Destination);
            action.NamedDestination = cloneContext.GetClonedNamedDestination(this.NamedDestination);
            action.File = this.File;
            action.OpenInNewWindow = this.OpenInNewWindow;

            return action;
        }
    }
}
