using System;
using System.Linq;
using Telerik.Windows.Documents.Fixed.Model.Actions;
using Telerik.Windows.Documents.Fixed.Model.Collections;
using Telerik.Windows.Documents.Fixed.Model.ColorSpaces;
using Telerik.Windows.Documents.Fixed.Model.Common;
using Telerik.Windows.Documents.Utilities;

namespace Telerik.Windows.Documents.Fixed.Model.Navigation
{
    /// <summary>
    /// Represents an item in the outline in a document.
    /// </summary>
    public class BookmarkItem : FixedDocumentElementBase, IContextClonable<BookmarkItem>
    {
        private string title;
        private RgbColor textColor;

        /// <summary>
        /// Titles cannot be null, so an entry made without one gets an empty title.
        /// </summary>
        internal BookmarkItem()
            : this(string.Empty)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="BookmarkItem"/> class. 
        /// </summary>
        /// <param name="title">The title of this <see cref="BookmarkItem"/>.</param>
        /// <param name="destination">The destination for this <see cref="BookmarkItem"/>.</param>
        public BookmarkItem(string title, Destination destination)
            : this(title)
        {
            // Each public constructor sets only one of Destination, Actions or NamedDestination.
            // The other two keep their defaults.
            Guard.ThrowExceptionIfNull(destination, "destination");

            this.Destination = destination;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="BookmarkItem"/> class. 
        /// </summary>
        /// <param name="title">The title of this <see cref="BookmarkItem"/>.</param>
        /// <param name="action">The action for this <see cref="BookmarkItem"/>.</param>
        public BookmarkItem(string title, Actions.Action action)
            : this(title)
        {
            Guard.ThrowExceptionIfNull(action, "action");

            this.Actions.Add(action);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="BookmarkItem"/> class. 
        /// </summary>
        /// <param name="title">The title of this <see cref="BookmarkItem"/>.</param>
        /// <param name="namedDestination">The named destination for this <see cref="BookmarkItem"/>.</param>
        public BookmarkItem(string title, NamedDestination namedDestination)
            : this(title)
        {
            Guard.ThrowExceptionIfNull(namedDestination, "namedDestination");

            this.NamedDestination = namedDestination;
        }

        /// <summary>
        /// Every public constructor chains here, so each entry starts collapsed, Normal style,
        /// black, with empty Children and Actions. Only the title is required.
        /// </summary>
        internal BookmarkItem(string title)
        {
            Guard.ThrowExceptionIfNull(title, "title");

            this.Title = title;
            this.IsExpanded = false;
            this.TextStyle = BookmarkItemStyles.Normal;
            this.TextColor = RgbColors.Black;
            // The collection receives this item when it is created.
            this.Children = new BookmarksCollection(this);
            this.Actions = new ActionCollection();
        }

        /// <summary>
        /// Gets or sets a value indicating whether this <see cref="BookmarkItem"/> is expanded.
        /// </summary>
        public bool IsExpanded { get; set; }

        /// <summary>
        /// Gets the destination for this <see cref="BookmarkItem"/>.
        /// </summary>
        public Destination Destination { get; private set; }

        /// <summary>
        /// Gets the named destination.
        /// </summary>
        public NamedDestination NamedDestination { get; private set; }

        /// <summary>
        /// Gets the action for this <see cref="BookmarkItem"/>.
        /// </summary>
        [Obsolete("Use Actions instead.")]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public Actions.Action Action
        {
            // Returns null when Actions is null or empty. Otherwise it returns only the first
            // action, and any others are ignored.
            get
            {
                var actions = this.Actions;
                if (actions == null)
                {
                    return null;
                }

                return actions.FirstOrDefault();
            }
        }

        /// <summary>
        /// Gets the Actions collection containing Action instances that will be performed when this item is selected.
        /// </summary>
        public ActionCollection Actions { get; internal set; }

        /// <summary>
        /// Gets or sets the style of the text in the <see cref="BookmarkItem"/>.
        /// </summary>
        public BookmarkItemStyles TextStyle { get; set; }

        /// <summary>
        /// Gets or sets the color of the text in the <see cref="BookmarkItem"/>.
        /// </summary>
        public RgbColor TextColor
        {
            get
            {
                return this.textColor;
            }
            set
            {
                // A null colour is rejected, so cloning can read A, R, G and B without checking.
                Guard.ThrowExceptionIfNull(value, "TextColor");

                this.textColor = value;
            }
        }

        /// <summary>
        /// Gets or sets the title.
        /// </summary>
        /// <exception cref="ArgumentNullException">If the specified value is null.</exception>
        public string Title
        {
            get
            {
                return this.title;
            }

            set
            {
                Guard.ThrowExceptionIfNull(value, "Title");

                this.title = value;
            }
        }

        /// <summary>
        /// Gets the <see cref="BookmarkItem"/> children.
        /// </summary>
        public BookmarksCollection Children { get; }

        internal override FixedDocumentElementType ElementType
        {
            get
            {
                return FixedDocumentElementType.BookmarkItem;
            }
        }

        BookmarkItem IContextClonable<BookmarkItem>.CreateInstance(RadFixedDocumentCloneContext cloneContext)
        {
            // Only the title is set here. DeepCopyProperties fills in everything else after this.
            BookmarkItem bookmark = new BookmarkItem(this.Title);
            return bookmark;
        }

        void IContextClonable<BookmarkItem>.DeepCopyProperties(RadFixedDocumentCloneContext cloneContext, BookmarkItem clonedBookmark)
        {
            clonedBookmark.IsExpanded = this.IsExpanded;
            clonedBookmark.TextStyle = this.TextStyle;
            // A new RgbColor is built from the four channels, so the clone never holds the
            // source's colour instance.
            clonedBookmark.TextColor = new RgbColor(this.textColor.A, this.textColor.R, this.textColor.G, this.textColor.B);

            if (this.Destination != null)
            {
                // Destinations, named destinations and child bookmarks are taken from the clone
                // context rather than reused from the source.
                clonedBookmark.Destination = cloneContext.GetClonedDestination(this.Destination);
            }

            // The clone's Actions collection already exists, empty, from the constructor. The
            // cloned actions are appended to it.
            if (this.Actions != null)
            {
                ActionCollection actionCollection = this.Actions.Clone(cloneContext);
                clonedBookmark.Actions.AddRange(actionCollection);
            }

            if (this.NamedDestination != null)
            {
                clonedBookmark.NamedDestination = cloneContext.GetClonedNamedDestination(this.NamedDestination);
            }

            // Children are added in source order, so the outline order is kept.
            for (int i = 0; i < this.Children.Count; i++)
            {
                BookmarkItem item = this.Children[i];

                BookmarkItem childItem = cloneContext.GetClonedBookmark(item);
                clonedBookmark.Children.Add(childItem);
            }
        }
    }
}
