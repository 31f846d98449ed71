using System;

namespace Telerik.Windows.Documents.Fixed.Model
{
	/// <summary>
	/// Represents information about document information.
	/// </summary>
	public class DocumentUnhandledExceptionEventArgs : EventArgs
	{
		/// <summary>
		/// The exception is stored as given, with no null check.
		/// </summary>
		private readonly Exception exception;

		/// <summary>
		/// Initializes a new instance of the <see cref="DocumentUnhandledExceptionEventArgs" /> class with the specified exception.
		/// </summary>
		/// <param name="exception">The exception.</param>
		public DocumentUnhandledExceptionEventArgs(Exception exception)
		{
			this.exception = exception;
			// Starts as not handled. A subscriber sets this to true to mark the exception as dealt
			// with.
			this.Handled = false;
		}

		/// <summary>
		/// Gets the exception that raised the event.
		/// </summary>
		public Exception Exception
		{
			get
			{
				return this.exception;
			}
		}

		/// <summary>
		/// Gets or sets flag indicating whether this exception is handled.
		/// </summary>
		public bool Handled { get; set; }
	}
}
