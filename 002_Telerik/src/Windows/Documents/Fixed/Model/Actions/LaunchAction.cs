namespace Telerik.Windows.Documents.Fixed.Model.Actions
{
    /// <summary>
    /// Represents an action which opens a file with an application specified.
    /// </summary>
    public class LaunchAction : Action
    {
        /// <summary>
        /// The path is stored as given. Nothing here checks that it exists or is well formed.
        /// </summary>
        private string file;
        private bool newWindow;

        /// <summary>
        /// Initializes a new instance of the <see cref="LaunchAction"/> class.
        /// </summary>
        public LaunchAction()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="LaunchAction"/> class.
        /// </summary>
        /// <param name="file">The file.</param>
        public LaunchAction(string file)
            : this()
        {
            this.file = file;
        }

        /// <summary>
        /// Gets or sets the file name and its path.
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
                return ActionType.Launch;
            }
        }

        /// <summary>
        /// Only File and OpenInNewWindow are held, so the clone needs nothing from the context.
        /// </summary>
        internal override Action Clone(RadFixedDocumentCloneContext cloneContext)
        {
            LaunchAction action = new LaunchAction();

            action.File = this.File;
            action.OpenInNewWindow = this.OpenInNewWindow;

            return action;
        }
    }
}
