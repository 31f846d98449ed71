/*
 * Tags each kind of element in the fixed document model, from the document and its pages down to
 * content, annotations, bookmarks and position markers.
 */
namespace Telerik.Windows.Documents.Fixed.Model.Common
{
    enum FixedDocumentElementType
    {
        RadFixedDocument,

        RadFixedPage,

        Clipping,

        Path,

        Image,

        TextFragment,

        Form,

        Destination,
        
        Annotation,
        
        BookmarkItem,
        
        NamedDestination,
        
        EmbeddedFiles,
        
        MarkedContent,
        
        PositionMarker
    }
}
