/*
 * Defines the exception for an annotation type that is not supported. One constructor also records
 * the annotation type's name; the rest follow the usual exception constructor pattern, including
 * serialization.
 */
using System;
using System.Runtime.Serialization;
namespace Telerik.Windows.Documents.Fixed.Exceptions
{
    [Serializable]
    public class NotSupportedAnnotationException : Exception
    {
        public NotSupportedAnnotationException()
        {
        }
        public NotSupportedAnnotationException(string message)
            : base(message)
        {
        }
        /// <summary>
        /// The second argument is stored only in AnnotationType and is not part of the message.
        /// Every other constructor leaves AnnotationType null.
        /// </summary>
        public NotSupportedAnnotationException(string message, string name)
            : base(message)
        {
            this.AnnotationType = name;
        }
        public NotSupportedAnnotationException(string message, Exception cause)
            : base(message, cause)
        {
        }
        protected NotSupportedAnnotationException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
        public string AnnotationType { get; private set; }
    }
}
