/*
 * Converts one PDF outline item, and recursively its whole subtree, between PDF dictionary form
 * and the model's BookmarkItem. Import walks each item's First child and then its Next siblings.
 * One visited set is shared across the whole tree, so a repeated or cyclic reference ends the walk
 * instead of recursing forever. Export goes the other way: each bookmark creates child
 * OutlineItemObjects and links them through Parent, Prev, Next, First and Last. Several of the
 * wrapped dictionary entries must be indirect references.
 */
using System; 
using System.Collections.Generic; 
using System.Linq; 
using Telerik.Windows.Documents.Fixed.Exceptions; 
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Export; 
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import; 
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import.Parser; 
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Data; 
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.Actions; 
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.ColorSpaces; 
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.Destinations; 
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Types; 
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Utilities; 
using Telerik.Windows.Documents.Fixed.Model; 
using Telerik.Windows.Documents.Fixed.Model.Actions; 
using Telerik.Windows.Documents.Fixed.Model.ColorSpaces; 
using Telerik.Windows.Documents.Fixed.Model.Collections; 
using Telerik.Windows.Documents.Fixed.Model.Navigation;
namespace Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.Outlines
{
	internal class OutlineItemObject : BaseOutlineObject
	{
		private readonly DirectLoadOnDemandProperty<PdfString> title;
		private readonly ReferenceLoadOnDemandProperty<BaseOutlineObject> parent;
		private readonly ReferenceLoadOnDemandProperty<OutlineItemObject> prev;
		private readonly ReferenceLoadOnDemandProperty<OutlineItemObject> next;
		private readonly ReferenceLoadOnDemandProperty<IDestinationObject> destination;
		private readonly ReferenceLoadOnDemandProperty<ActionObject> action;
		private readonly DirectLoadOnDemandProperty<PdfArray> color;
		private readonly DirectLoadOnDemandProperty<PdfInt> flag;
		public OutlineItemObject() : base()
		{
			this.title = this.RegisterDirectProperty<PdfString>(new PdfPropertyDescriptor("Title", true));
			this.parent = this.RegisterReferenceProperty<BaseOutlineObject>(new PdfPropertyDescriptor("Parent", true, PdfPropertyRestrictions.MustBeIndirectReference));
			this.prev = this.RegisterReferenceProperty<OutlineItemObject>(new PdfPropertyDescriptor("Prev", false, PdfPropertyRestrictions.MustBeIndirectReference));
			this.next = this.RegisterReferenceProperty<OutlineItemObject>(new PdfPropertyDescriptor("Next", false, PdfPropertyRestrictions.MustBeIndirectReference));
			this.destination = this.RegisterReferenceProperty<IDestinationObject>(new PdfPropertyDescriptor("Dest"));
			this.action = this.RegisterReferenceProperty<ActionObject>(new PdfPropertyDescriptor("A"));
			this.color = this.RegisterDirectProperty<PdfArray>(new PdfPropertyDescriptor("C"));
			this.flag = this.RegisterDirectProperty<PdfInt>(new PdfPropertyDescriptor("F"));
		}
		internal PdfString Title
		{
			get
			{
				return this.title.GetValue(true);
			}
			set
			{
				this.title.SetValue(value);
			}
		}
		internal BaseOutlineObject Parent
		{
			get
			{
				return this.parent.GetValue(true);
			}
			set
			{
				this.parent.SetValue(value);
			}
		}
		internal OutlineItemObject Prev
		{
			get
			{
				return this.prev.GetValue(true);
			}
			set
			{
				this.prev.SetValue(value);
			}
		}
		internal OutlineItemObject Next
		{
			get
			{
				return this.next.GetValue(true);
			}
			set
			{
				this.next.SetValue(value);
			}
		}
		internal IDestinationObject Destination
		{
			get
			{
				return this.destination.GetValue(true);
			}
			set
			{
				this.destination.SetValue(value);
			}
		}
		internal ActionObject Action
		{
			get
			{
				return this.action.GetValue(true);
			}
			set
			{
				this.action.SetValue(value);
			}
		}
		internal PdfArray Color
		{
			get
			{
				return this.color.GetValue(true);
			}
			set
			{
				this.color.SetValue(value);
			}
		}
		internal PdfInt Flag
		{
			get
			{
				return this.flag.GetValue(true);
			}
			set
			{
				this.flag.SetValue(value);
			}
		}
		/// <summary>
		/// Entry point for import. The root item is marked visited before the walk, so a child that
		/// points back to it is not converted again.
		/// </summary>
		internal BookmarkItem ToBookmarkItem(PostScriptReader reader, IRadFixedDocumentImportContext context)
		{
			HashSet<OutlineItemObject> visited = new HashSet<OutlineItemObject>();
			visited.Add(this);
			return this.ToBookmarkItem(reader, context, visited);
		}
		private BookmarkItem ToBookmarkItem(PostScriptReader reader, IRadFixedDocumentImportContext context, HashSet<OutlineItemObject> visited)
		{
			string title = this.Title == null ? string.Empty : this.Title.ToString();
			BookmarkItem bookmark = null;
			// A named destination is resolved through the context, and an explicit one through the
			// reader and context. The cast follows IsNamed, so the object's kind must match its
			// flag.
			if (this.Destination != null)
			{
				if (this.Destination.IsNamed)
				{
					NamedDestinationObject namedDestinationObject = (NamedDestinationObject)this.Destination;
					NamedDestination namedDestination = namedDestinationObject.ToNamedDestination(context);
					bookmark = new BookmarkItem(title, namedDestination);
				}
				else
				{
					DestinationObject destinationObject = (DestinationObject)this.Destination;
					Destination destination = destinationObject.ToDestination(reader, context);
					bookmark = new BookmarkItem(title, destination);
				}
			}
			// The action step runs through the context's execution handler for
			// InvalidActionException. When an action exists, a fresh bookmark with only the title
			// replaces any bookmark built from the destination. ActionObject.AddActionRecursive
			// then fills that bookmark's action collection.
			context.ExecutionHandler.TryHandleExecution<InvalidActionException>(delegate
			{
				ActionObject action = this.Action;
				if (action != null)
				{
					bookmark = new BookmarkItem(title);
					bookmark.Actions = new ActionCollection();
					ActionObject.AddActionRecursive(reader, context, bookmark.Actions, action);
				}
			});
			// Covers items with neither a destination nor an action, and the case where the action
			// step left no bookmark.
			if (bookmark == null)
			{
				bookmark = new BookmarkItem(title);
			}
			// Count 4 gives an expanded bookmark; Count -4, Count 0 or no Count gives a collapsed
			// one.
			bookmark.IsExpanded = this.Count != null && this.Count.Value > 0;
			// The F flag bits are cast straight to BookmarkItemStyles, and a missing flag means 0.
			bookmark.TextStyle = (BookmarkItemStyles)(this.Flag == null ? 0 : this.Flag.Value);
			if (this.Color != null)
			{
				RgbColor textColor = this.ToRgbColor();
				bookmark.TextColor = textColor;
			}
			this.PopulateChildBookmarkItems(bookmark, this.First, reader, context, visited);
			return bookmark;
		}
		/// <summary>
		/// Export counterpart: fills this item from a bookmark and builds its child items
		/// recursively before setting its own destination, action, color and style.
		/// </summary>
		internal void CopyPropertiesFrom(IRadFixedDocumentExportContext context, BookmarkItem bookmarkItem)
		{
			this.Title = new PdfHexString(bookmarkItem.Title, StringType.UTFEncodedTextString);
			BookmarksCollection children = bookmarkItem.Children;
			int childrenCount = children.Count;
			// A collapsed bookmark stores the negated child count. For example, 3 children give 3
			// when expanded and -3 when collapsed; with no children both cases give 0.
			this.Count = new PdfInt(bookmarkItem.IsExpanded == false ? -childrenCount : childrenCount);
			this.CopyChildBookmarksPropertiesFrom(context, children, childrenCount);
			if (bookmarkItem.Destination != null)
			{
				DestinationObject destinationObject = new DestinationObject();
				destinationObject.CopyPropertiesFrom(context, bookmarkItem.Destination);
				this.Destination = destinationObject;
			}
			// Checked after the explicit destination, so when a bookmark has both, the named
			// destination is the one kept.
			if (bookmarkItem.NamedDestination != null)
			{
				NamedDestinationObject namedDestinationObject = new NamedDestinationObject();
				namedDestinationObject.CopyPropertiesFrom(context, bookmarkItem.NamedDestination);
				this.Destination = namedDestinationObject;
			}
			this.Action = ActionObject.ExportAction(context, bookmarkItem.Actions);
			if (bookmarkItem.TextColor != null)
			{
				// Each byte channel is converted to a PdfReal through ColorObjectBase, giving a
				// three-entry C array.
				PdfReal r = ColorObjectBase.ConvertFromByte(bookmarkItem.TextColor.R);
				PdfReal g = ColorObjectBase.ConvertFromByte(bookmarkItem.TextColor.G);
				PdfReal b = ColorObjectBase.ConvertFromByte(bookmarkItem.TextColor.B);
				this.Color = new PdfArray(r, g, b);
			}
			this.Flag = new PdfInt((int)bookmarkItem.TextStyle);
		}
		private void PopulateChildBookmarkItems(BookmarkItem parentBookmark, OutlineItemObject childOutline, PostScriptReader reader, IRadFixedDocumentImportContext context)
		{
			HashSet<OutlineItemObject> visited = new HashSet<OutlineItemObject>();
			visited.Add(this);
			this.PopulateChildBookmarkItems(parentBookmark, childOutline, reader, context, visited);
		}
		/// <summary>
		/// HashSet.Add returns false for an item already converted anywhere in the tree, which
		/// stops the sibling loop. This guards against Next chains that loop and against items
		/// reached from two places.
		/// </summary>
		private void PopulateChildBookmarkItems(BookmarkItem parentBookmark, OutlineItemObject childOutline, PostScriptReader reader, IRadFixedDocumentImportContext context, HashSet<OutlineItemObject> visited)
		{
			while (childOutline != null && visited.Add(childOutline))
			{
				BookmarkItem childBookmark = childOutline.ToBookmarkItem(reader, context, visited);
				parentBookmark.Children.Add(childBookmark);
				childOutline = childOutline.Next;
			}
		}
		/// <summary>
		/// Reads the first three entries of the C array as red, green and blue. An entry that
		/// cannot be converted to a real becomes 0, and then each channel is turned into a byte.
		/// </summary>
		private RgbColor ToRgbColor()
		{
			PdfReal red;
			if (this.Color[0].TryConvertToPdfReal(out red) == false)
			{
				red = new PdfReal(0);
			}
			PdfReal green;
			if (this.Color[1].TryConvertToPdfReal(out green) == false)
			{
				green = new PdfReal(0);
			}
			PdfReal blue;
			if (this.Color[2].TryConvertToPdfReal(out blue) == false)
			{
				blue = new PdfReal(0);
			}
			return new RgbColor { R = ColorObjectBase.ConvertToByte(red), G = ColorObjectBase.ConvertToByte(green), B = ColorObjectBase.ConvertToByte(blue) };
		}
		/// <summary>
		/// Creates one item per child in order, points each back to this item as Parent, and links
		/// neighbours both ways through Prev and Next. The first child becomes First and the last
		/// becomes Last, so a single child is both; with no children, neither is set.
		/// </summary>
		private void CopyChildBookmarksPropertiesFrom(IRadFixedDocumentExportContext context, BookmarksCollection children, int childrenCount)
		{
			OutlineItemObject previousChildOutlineItem = null;
			for (int i = 0; i < childrenCount; i++)
			{
				BookmarkItem child = children[i];
				OutlineItemObject outlineItem = new OutlineItemObject();
				// This call recurses, so the child's own subtree is built before the child is
				// linked in.
				outlineItem.CopyPropertiesFrom(context, child);
				outlineItem.Parent = this;
				if (previousChildOutlineItem != null)
				{
					outlineItem.Prev = previousChildOutlineItem;
					previousChildOutlineItem.Next = outlineItem;
				}
				if (i == 0)
				{
					this.First = outlineItem;
				}
				if (i == childrenCount - 1)
				{
					this.Last = outlineItem;
				}
				previousChildOutlineItem = outlineItem;
			}
		}
	}
}
