using System.Collections.Generic;
using System.Windows.Media;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import.Parser;
using Telerik.Windows.Documents.Fixed.Model;
using Telerik.Windows.Documents.Fixed.Model.Collections;
using Telerik.Windows.Documents.Fixed.Model.Graphics;

namespace Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import
{
    /// <summary>
    /// Represents a content stream interpreter service that enables execution of the appropriate command for every operator.
    /// </summary>
    internal interface IContentStreamInterpreter : IOperandsInterpreter
    {
        /// <summary>
        /// Gets the current graphic state.
        /// </summary>
        GraphicsState GraphicState { get; }

        /// <summary>
        /// Gets the reader.
        /// </summary>
        PostScriptReader Reader { get; }

        /// <summary>
        /// Gets the path figures.
        /// </summary>
        PathFigureCollection PathFigures { get; }

        /// <summary>
        /// Gets the current Path Figure.
        /// </summary>
        PathFigure CurrentPathFigure { get; set; }

        /// <summary>
        /// Gets the text rendering matrix.
        /// </summary>
        Matrix TextRenderingMatrix { get; }

        /// <summary>
        /// Gets the current text state.
        /// </summary>
        TextState TextState { get; }

        /// <summary>
        /// Gets the marked contents stack.
        /// </summary>
        Stack<MarkedContent> MarkedContents { get; }

        /// <summary>
        /// Saves the current graphic state and pushes a copy of it onto the stack.
        /// </summary>
        void SaveGraphicState();

        /// <summary>
        /// Restores the last saved graphic state.
        /// </summary>
        void RestoreGraphicState();

        /// <summary>
        /// Ensures that there is a valid Path Figure to work with.
        /// </summary>
        void EnsurePathFigure();

        /// <summary>
        /// Clears the current geometry.
        /// </summary>
        void ClearGeometry();

        /// <summary>
        /// Applies the geometry properties.
        /// </summary>
        /// <param name="geometryProperties">The geometry properties.</param>
        void ApplyGeometryProperties(IGeometryPropertiesOwner geometryProperties);

        /// <summary>
        /// Applies the text properties.
        /// </summary>
        /// <param name="textProperties">The text properties.</param>
        void ApplyTextProperties(ITextPropertiesOwner textProperties);

        /// <summary>
        /// Calculates the geometry based on the path figures.
        /// </summary>
        /// <returns>The calculated geometry.</returns>
        GeometryBase CalculateGeometry();

        /// <summary>
        /// Executes the operations in the operations queue.
        /// </summary>
        void Execute();
    }
}
