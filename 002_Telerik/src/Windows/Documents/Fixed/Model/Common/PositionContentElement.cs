/*
 * Base for content elements placed by an IPosition, adding blend mode and soft mask state.
 * CloneInternal gets a blank instance from the subclass's CreateClonedInstance, then copies the
 * shared state onto it: a cloned position, clipping mapped through the clone context, blend mode,
 * soft mask and, where the type supports them, the fill and stroke alpha constants. Each subclass
 * also takes its own part of the graphics state during PDF content import through
 * ApplySpecificGraphicState.
 */
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import.Parser;
using Telerik.Windows.Documents.Fixed.Model.Data;
using Telerik.Windows.Documents.Utilities;

namespace Telerik.Windows.Documents.Fixed.Model.Common
{
    /// <summary>
    /// Represents content element with a position.
    /// </summary>
    public abstract class PositionContentElement : ContentElementBase
    {
        private IPosition position;

        /// <summary>
        /// Initializes a new instance of the <see cref="PositionContentElement"/> class.
        /// </summary>
        public PositionContentElement()
        {
            // Starts with a fresh matrix position so Position is never null; the setter keeps that
            // rule.
            this.position = new MatrixPosition();
        }

        /// <summary>
        /// Gets or sets the position of the content element.
        /// </summary>
        public IPosition Position
        {
            get
            {
                return this.position;
            }
            set
            {
                Guard.ThrowExceptionIfNull(value, "Position");
                this.position = value;
            }
        }

        internal BlendMode? BlendMode { get; set; }

        internal Resources.SoftMask SoftMask { get; set; }

        internal T CloneInternal<T>(RadFixedDocumentCloneContext cloneContext)
            where T : PositionContentElement
        {
            T clonedInstance = this.CreateClonedInstance<T>();

            // The position is cloned so that transforming the copy leaves the source element where
            // it was.
            clonedInstance.Position = this.Position.Clone();
            // Clipping goes through the clone context instead of being assigned directly.
            clonedInstance.Clipping = cloneContext.GetClonedClipping(this.Clipping);
            clonedInstance.BlendMode = this.BlendMode;
            // The soft mask is assigned as is, unlike the position, which is cloned.
            clonedInstance.SoftMask = this.SoftMask;
            // Alpha values are copied only when the clone implements the matching interface; the
            // source is then cast to that same interface.
            var alphaConstantProvider = clonedInstance as IAlphaConstantProvider;
            if (alphaConstantProvider != null)
            {
                alphaConstantProvider.AlphaConstant = ((IAlphaConstantProvider)this).AlphaConstant;
            }
            var strokeAlphaConstantProvider = clonedInstance as IStrokeAlphaConstantProvider;
            if (strokeAlphaConstantProvider != null)
            {
                strokeAlphaConstantProvider.StrokeAlphaConstant = ((IStrokeAlphaConstantProvider)this).StrokeAlphaConstant;
            }
            return clonedInstance;
        }

        protected abstract T CreateClonedInstance<T>() where T : PositionContentElement;

        internal abstract void ApplySpecificGraphicState(PostScriptReader reader, IPdfContentImportContext context, GraphicsState graphicState);
    }
}
