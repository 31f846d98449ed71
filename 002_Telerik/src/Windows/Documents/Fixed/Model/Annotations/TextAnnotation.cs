using System;
using Telerik.Windows.Documents.Fixed.Model.ColorSpaces;

namespace Telerik.Windows.Documents.Fixed.Model.Annotations
{
    /// <summary>
    /// Represents the Text annotation.
    /// </summary>
    public class TextAnnotation : MarkupAnnotation
    {
        private static readonly RgbColor TextAnnotationDefaultColor = new RgbColor(255, 255, 255);

        internal TextAnnotation()
        {
            // The base constructor has already set black. This replaces it with this type's own
            // default colour.
            this.Color = TextAnnotationDefaultColor;
        }

        /// <summary>
        /// Gets the type of the specific annotation.
        /// </summary>
        /// <value>The type of the annotation.</value>
        public override AnnotationType Type
        {
            get
            {
                return AnnotationType.Text;
            }
        }

        internal override Annotation CreateClonedInstance(RadFixedDocumentCloneContext cloneContext)
        {
            TextAnnotation annotation = new TextAnnotation();
            // The new instance starts with the text default colour. Then the copied Color replaces
            // it.
            base.CopyPropertiesTo(annotation, cloneContext);
            return annotation;
        }
    }
}
