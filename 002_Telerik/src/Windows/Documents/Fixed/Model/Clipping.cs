/*
 * Holds a clip geometry and a transform matrix as a content element. It is cloned in two steps
 * through the clone context: an empty instance is created first, and its properties are filled in
 * afterwards.
 */
using Telerik.Windows.Documents.Fixed.Model.Common;
using Telerik.Windows.Documents.Fixed.Model.Graphics;

namespace Telerik.Windows.Documents.Fixed.Model
{
    /// <summary>
    /// Represents a clipping.
    /// </summary>
    public class Clipping : ContentElementBase, IContextClonable<Clipping>
    {
        /// <summary>
        /// Gets or sets the clip.
        /// </summary>
        public GeometryBase Clip { get; set; }

        /// <summary>
        /// Gets the ctm.
        /// </summary>
        internal System.Windows.Media.Matrix Transform { get; set; }

        internal override FixedDocumentElementType ElementType
        {
            get
            {
                return FixedDocumentElementType.Clipping;
            }
        }

        Clipping IContextClonable<Clipping>.CreateInstance(RadFixedDocumentCloneContext cloneContext)
        {
            Clipping result = new Clipping();
            return result;
        }

        void IContextClonable<Clipping>.DeepCopyProperties(RadFixedDocumentCloneContext cloneContext, Clipping clonedObject)
        {
            // Clip is assigned as is, not passed through the clone context, unlike the nested
            // Clipping below.
            clonedObject.Clip = this.Clip;

            clonedObject.Transform = this.Transform;

            // The element's own Clipping, declared outside this class, is resolved through the
            // clone context, so the clone refers to the context's copy rather than the source's.
            clonedObject.Clipping = cloneContext.GetClonedClipping(this.Clipping);
        }
    }
}
