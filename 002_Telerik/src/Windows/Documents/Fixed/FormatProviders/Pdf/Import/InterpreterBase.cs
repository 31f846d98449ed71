/*
 * Turns a content stream into actions: it reads all primitives from the start of the reader, moves
 * misplaced clipping operators, then walks the list in order. Non-operator primitives pile up in
 * the shared operand collection, and each operator is passed to the subclass through the context's
 * execution handler. Cancellation is checked before each operator runs, and the operands are
 * cleared when execution fails.
 */
using System;
using System.Collections.Generic;
using System.Threading;

using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import.Parser;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Types;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Operators;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Operators.Graphics;
using Telerik.Windows.Documents.Utilities;

namespace Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import
{
    /// <summary>
    /// Represents the common functionalities used for interpreting operators from a stream, field appearance, etc.
    /// </summary>
    /// <typeparam name="T">the type of the operator used</typeparam>
    abstract class InterpreterBase<T> : IOperandsInterpreter
        where T : Operator
    {
        /// <summary>
        /// Holds the primitives gathered since the last operator and is exposed to subclasses
        /// through Operands.
        /// </summary>
        private readonly OperandsCollection operands;
        private readonly Parser.PostScriptReader reader;
        private readonly IRadFixedDocumentImportContext context;

        public InterpreterBase( IRadFixedDocumentImportContext context,  PostScriptReader reader )
        {
            Guard.ThrowExceptionIfNull<IRadFixedDocumentImportContext>( context, "context" );
            Guard.ThrowExceptionIfNull<PostScriptReader>( reader, "reader" );

            this.context = context;
            this.reader = reader;
            this.operands = new OperandsCollection();
        }

        public OperandsCollection Operands
        {
            get
            {
                return this.operands;
            }
        }

        public PostScriptReader Reader
        {
            get
            {
                return this.reader;
            }
        }

        /// <summary>
        /// Starts the execution.
        /// </summary>
        public void Execute()
        {
            // Reordering happens on the whole list before any operator runs, so subclasses only
            // ever see the corrected order.
            IPdfPrimitive[] primitives = this.ReadContentPrimitives( this.context );
            List<IPdfPrimitive> pdfPrimitives = InterpreterBase<T>.HandleInvalidClippingPathOperatorPosition( primitives );

            // The lambda captures this variable and not a value, so the single delegate always
            // acts on the primitive assigned in the loop at the moment it is invoked.
            IPdfPrimitive primitive = null;
            Action oper = () =>
            {
                this.ExecuteOperatorOverride( (T)primitive );
            };

            // Drops the failed operator's operands so they are not handed to the next operator.
            Action<Exception> exceptionHandler = ( exception ) =>
            {
                this.Operands.Clear();
            };

            for( int i = 0; i < pdfPrimitives.Count; i++ )
            {
                primitive = pdfPrimitives[ i ];

                // Null entries are skipped and leave the gathered operands as they are.
                if( primitive == null )
                {
                    continue;
                }

                if( ( primitive.Type == PdfElementType.Operator ) )
                {
                    try
                    {
                        // An OperationCanceledException thrown here is not caught below, so it
                        // ends Execute.
                        CancellationToken cancellationToken = this.context.CancellationToken;
                        cancellationToken.ThrowIfCancellationRequested();

                        this.context.ExecutionHandler.TryHandleExecution<Exception>( oper, exceptionHandler );
                    }
                    catch( NotImplementedException )
                    {
                        // An operator that throws NotImplementedException outside the handler is
                        // skipped, and its operands are discarded.
                        this.Operands.Clear();
                    }
                }
                else
                {
                    // Anything that is not an operator becomes an operand of the next operator.
                    this.Operands.AddLast( primitive );
                }
            }
        }

        /// <summary>
        /// Moves a clipping operator that sits ahead of its path to just before the first painting
        /// operator after it. For [clip, c1, c2, paint] at indices 0 to 3, the clip index is 0, the
        /// last construction index is 2 and the paint index is 3, which yields [c1, c2, clip,
        /// paint].
        /// </summary>
        private static List<IPdfPrimitive> HandleInvalidClippingPathOperatorPosition( IPdfPrimitive[] primitives )
        {
            List<IPdfPrimitive> pdfPrimitives = new List<IPdfPrimitive>( primitives.Length );
            for( int i = 0; i < primitives.Length; i++ )
            {
                IPdfPrimitive pdfPrimitive = primitives[ i ];
                pdfPrimitives.Add( pdfPrimitive );
            }

            // Only the first painting operator after a clipping operator is recorded, and
            // construction operators count only from the latest clipping operator, because the
            // index is reset there.
            int? possibleClippingPathIndex = null;
            int? possiblePathPaintingIndex = null;
            int? lastPathConstructionOpearatorIndex = null;
            for(int i = 0; i < primitives.Length; i++)
            {
                IPdfPrimitive primitive = pdfPrimitives[ i ];

                if( primitive is IPathConstructionOperator )
                {
                    lastPathConstructionOpearatorIndex = i;
                }

                if( primitive is IClippingPathOperator )
                {
                    // Settles the previous clipping operator before tracking the new one. A move
                    // only shifts entries between its old index and the last construction index,
                    // so this index and later ones still match the list.
                    InterpreterBase<T>.TryUpdateClippingOperatorIndex( pdfPrimitives, possibleClippingPathIndex, possiblePathPaintingIndex, lastPathConstructionOpearatorIndex );

                    possibleClippingPathIndex = i;
                    possiblePathPaintingIndex = null;
                    lastPathConstructionOpearatorIndex = null;
                }

                if( possibleClippingPathIndex.HasValue 
                    && !possiblePathPaintingIndex.HasValue
                    && primitive is IPathPaintingOperator )
                {
                    possiblePathPaintingIndex = i;
                }
            }

            // Handles the last clipping operator, which has no later clipping operator to trigger
            // the check.
            InterpreterBase<T>.TryUpdateClippingOperatorIndex( pdfPrimitives, possibleClippingPathIndex, possiblePathPaintingIndex, lastPathConstructionOpearatorIndex );

            return pdfPrimitives;
        }

        private static bool TryUpdateClippingOperatorIndex( 
            List<IPdfPrimitive> pdfPrimitives, 
            int? clippingPathOperatorIndex, 
            int? closestSubsequentPathPaintingOperatorIndex, 
            int? lastPathConstructionOpeartor )
        {
            bool isUpdated = false;
            if( clippingPathOperatorIndex.HasValue 
                && lastPathConstructionOpeartor.HasValue 
                && closestSubsequentPathPaintingOperatorIndex.HasValue )
            {
                // A move happens only when clip < last construction < paint. A clipping operator
                // that already follows its path, or has no painting operator, stays where it is.
                if( lastPathConstructionOpeartor < closestSubsequentPathPaintingOperatorIndex
                    && clippingPathOperatorIndex < lastPathConstructionOpeartor )
                {
                    IPdfPrimitive clippingPaintingOperator = pdfPrimitives[ clippingPathOperatorIndex.Value ];
                    pdfPrimitives.Remove( clippingPaintingOperator );
                    // After the removal, the entry that was at the last construction index sits
                    // one place lower, so inserting here puts the clipping operator right after
                    // it.
                    pdfPrimitives.Insert( lastPathConstructionOpeartor.Value, clippingPaintingOperator );
                    isUpdated = true;
                }
            }

            return isUpdated;
        }

        /// <summary>
        /// Read the content primitives.
        /// </summary>
        private IPdfPrimitive[] ReadContentPrimitives( IRadFixedDocumentImportContext context )
        {
            // The scope opened here is disposed once reading finishes, even if reading throws.
            using( context.BeginImportOfStreamInnerContent() )
            {
                // Rewinds the stream so every read starts from its first byte, even if the reader
                // was already used.
                this.Reader.Reader.Seek( 0, System.IO.SeekOrigin.Begin );
                return this.ReadContentPrimitivesOverride( context );
            }
        }

        protected abstract IPdfPrimitive[] ReadContentPrimitivesOverride( IRadFixedDocumentImportContext context );

        /// <summary>
        /// Executes the operator.
        /// </summary>
        /// <param name="oper">the operator to execute</param>
        protected abstract void ExecuteOperatorOverride( T oper );
    }
}
