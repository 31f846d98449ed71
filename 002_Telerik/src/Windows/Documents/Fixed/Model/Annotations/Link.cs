using System;
using System.Collections.Generic;
using System.Linq;
using Telerik.Windows.Documents.Fixed.Model.Navigation;
using Telerik.Windows.Documents.Utilities;

namespace Telerik.Windows.Documents.Fixed.Model.Annotations
{
    /// <summary>
    /// Represents a Link annotation, which is a part of the Annotations and Actions object model.
    /// It shows a portion from the document as a hyperlink.
    /// </summary>
    public class Link : Annotation
    {
        #region Properties

        /// <summary>
        /// Gets the page to jump on the document.
        /// </summary>
        public Navigation.Destination Destination { get; internal set; }

        /// <summary>
        /// Gets the (first) action which should be performed.
        /// </summary>
        [System.Obsolete("Use Actions instead.")]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public Actions.Action Action
        {
            // Kept only for older callers. Yields null when Actions is null or empty, so callers
            // must not assume an action exists.
            get
            {
                return this.Actions?.FirstOrDefault();
            }
        }

        /// <summary>
        /// Gets the actions which should be performed.
        /// </summary>
        public Actions.ActionCollection Actions { get; internal set; }

        /// <summary>
        /// Gets the named destination which identifies the page and position.
        /// </summary>
        public NamedDestination NamedDestination { get; internal set; }

        /// <summary>
        /// Gets the type of the Annotation. 
        /// </summary>
        public override AnnotationType Type
        {
            get
            {
                return AnnotationType.Link;
            }
        }

        #endregion

        #region Construction

        /// <summary>
        /// Leaves Destination, Actions and NamedDestination all null. Cloning uses this and then
        /// sets at most one of them.
        /// </summary>
        internal Link()
        {
        }

        /// <summary>
        /// Initializes a new instance of <see cref="Link"/>.
        /// </summary>
        public Link(Destination destination)
        {
            Guard.ThrowExceptionIfNull(destination, "destination");

            this.Destination = destination;
        }

        /// <summary>
        /// Initializes a new instance of <see cref="Link"/> class.
        /// </summary>
        public Link(Actions.Action action)
        {
            Guard.ThrowExceptionIfNull(action, "action");

            // Each public constructor sets exactly one target, so a link built through them has
            // either a destination, a list of actions or a named destination.
            this.Actions = new Actions.ActionCollection { action };
        }

        /// <summary>
        /// Initializes a new instance of <see cref="Link"/>.
        /// </summary>
        public Link(NamedDestination namedDestination)
        {
            Guard.ThrowExceptionIfNull(namedDestination, "namedDestination");

            this.NamedDestination = namedDestination;
        }

        #endregion

        /// <summary>
        /// The order of checks sets precedence: Actions win over Destination, and Destination wins
        /// over NamedDestination. A link with none of them clones to an empty link.
        /// </summary>
        internal override Annotation CreateClonedInstance(RadFixedDocumentCloneContext cloneContext)
        {
            if (this.Actions != null)
            {
                Link link = new Link();

                // Each action is cloned through the same context that the destination branches
                // use.
                Actions.ActionCollection actionsCollection = this.Actions.Clone(cloneContext);
                link.Actions = new Actions.ActionCollection();
                link.Actions.AddRange(actionsCollection);

                return link;
            }

            if (this.Destination != null)
            {
                Destination destination = cloneContext.GetClonedDestination(this.Destination);
                Link link = new Link(destination);
                return link;
            }
            else if (this.NamedDestination != null)
            {
                NamedDestination namedDestination = cloneContext.GetClonedNamedDestination(this.NamedDestination);
                Link link = new Link(namedDestination);
                return link;
            }

            return new Link();
        }
    }
}
