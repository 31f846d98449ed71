using System;
namespace Telerik.Windows.Documents.Fixed.Model.Actions
{
    /// <summary>
    /// Represents an action which resolves a URI.
    /// </summary>
    public class UriAction : Action
    {
        private Uri uri;

        /// <summary>
        /// Initializes a new instance of <see cref="UriAction"/>
        /// </summary>
        public UriAction()
        {
            // The property is nullable but starts as false rather than null.
            this.IncludeMouseCoordinates = false;
        }

        /// <summary>
        /// Initializes a new instance of <see cref="UriAction"/>
        /// </summary>
        /// <param name="uri">The URI to resolve.</param>
        public UriAction(Uri uri) : this()
        {
            this.uri = uri;

            // UriString keeps the text exactly as given. It is the only form of the address that
            // cloning copies.
            this.UriString = uri.OriginalString;
        }

        /// <summary>
        /// gets or sets the Uri to which the URI action resolves.
        /// </summary>
        public Uri Uri
        {
            get
            {
                if (this.uri != null)
                {
                    return this.uri;
                }

                // When no Uri object is stored, a new one is built from UriString on every call,
                // and clones always take this path. A null UriString throws ArgumentNullException.
                return new Uri(this.UriString, UriKind.RelativeOrAbsolute);
            }
            set
            {
                this.uri = value;

                this.UriString = value.OriginalString;
            }
        }

        /// <summary>
        /// Gets or sets the value if the mouse coordinates should be included.
        /// </summary>
        public bool? IncludeMouseCoordinates { get; set; }

        internal override ActionType ActionType
        {
            get
            {
                return ActionType.Uri;
            }
        }

        internal string UriString { get; set; }

        internal override Action Clone(RadFixedDocumentCloneContext context)
        {
            UriAction action = new UriAction();
            // The stored Uri is not copied. The clone's Uri getter rebuilds it from UriString.
            action.UriString = this.UriString;
            action.IncludeMouseCoordinates = this.IncludeMouseCoordinates;
            
            return action;
        }
    }
}
