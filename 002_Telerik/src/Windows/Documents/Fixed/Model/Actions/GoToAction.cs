using Telerik.Windows.Documents.Fixed.Model.Navigation;
using Telerik.Windows.Documents.Utilities;

namespace Telerik.Windows.Documents.Fixed.Model.Actions
{
    /// <summary>
    /// This class is an action which navigates to a destination within the same document.
    /// </summary>
    public class GoToAction : Action
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="GoToAction"/> class.
        /// </summary>
        public GoToAction()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="GoToAction"/> class.
        /// </summary>
        /// <param name="destination">The destination.</param>
        public GoToAction(Destination destination)
        {
            // Each constructor sets only one target. The public setters still allow both targets,
            // or neither, to be set.
            Guard.ThrowExceptionIfNull(destination, "destination");

            this.Destination = destination;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="GoToAction"/> class.
        /// </summary>
        /// <param name="namedDestination">The name which identifies the destination.</param>
        public GoToAction(NamedDestination namedDestination)
        {
            Guard.ThrowExceptionIfNull(namedDestination, "namedDestination");

            this.NamedDestination = namedDestination;
        }

        /// <summary>
        /// Gets or sets the destination to navigate to.
        /// </summary>
        public Destination Destination { get; set; }

        /// <summary>
        /// Gets or sets the named destination to navigate to.
        /// </summary>
        public NamedDestination NamedDestination { get; set; }

        internal override ActionType ActionType
        {
            get
            {
                return ActionType.GoTo;
            }
        }

        /// <summary>
        /// Both targets are resolved through the clone context rather than copied directly. The
        /// other target is passed even when it is null.
        /// </summary>
        internal override Action Clone(RadFixedDocumentCloneContext cloneContext)
        {
            GoToAction action = new GoToAction();

            action.Destination = cloneContext.GetClonedDestination(this.Destination);
            action.NamedDestination = cloneContext.GetClonedNamedDestination(this.NamedDestination);

            return action;
        }
    }
}
