/*
 * Wraps an image's bytes and lowercased file extension as a document resource that a
 * ResourceManager can number and name. The public constructor takes the extension from the caller,
 * and the internal byte-only constructor detects it from the data. The IResource members forward
 * to the public virtual Data and Extension, so a subclass override is also what the resource layer
 * sees. Id and Owner are set from outside through the interface, and Clone yields a copy whose Id
 * and Owner are still unset.
 */
using System;

using Telerik.Windows.Documents.Common.Model.Data;
using Telerik.Windows.Documents.Core.Imaging;
using Telerik.Windows.Documents.Utilities;

namespace Telerik.Windows.Documents.Media
{
    /// <summary>
    /// Represents an image source.
    /// </summary>
    public class ImageSource : IResource
    {
        private const string NameFormat = "image{0}.{1}";
        private readonly byte[] data;
        private readonly string extension;

        /// <summary>
        /// Initializes a new instance of the <see cref="ImageSource" /> class.
        /// </summary>
        /// <param name="data">The image data.</param>
        /// <param name="extension">The image extension.</param>
        public ImageSource(byte[] data, string extension)
            : this(extension)
        {
            Guard.ThrowExceptionIfNull(data, "data");

            this.data = data;
        }

        internal ImageSource(byte[] data)
        {
            Guard.ThrowExceptionIfNull(data, "data");

            this.data = data;

            // The extension comes from the image bytes through the size decoders; if they produce
            // a null extension, the guard below throws after data has been assigned.
            string extensionStr;
            if (ImageSizeDecodersManager.TryFindImageExtension(data, out extensionStr))
            {
                this.extension = extensionStr;
            }

            Guard.ThrowExceptionIfNull(extensionStr, "extension");
        }

        /// <summary>
        /// Leaves both fields null, so Data and Extension return null unless a subclass overrides
        /// them.
        /// </summary>
        internal ImageSource()
        {
        }

        private ImageSource(string extension)
        {
            Guard.ThrowExceptionIfNullOrEmpty(extension, "extension");

            // Lowercasing means sources built with "PNG" and "png" end up with equal Extension
            // values, which the equality comparer compares with ordinal !=.
            this.extension = extension.StripExtension().ToLowerInvariant();
        }

        #region IResource Members

        string IResource.Extension
        { get { return this.Extension; } }

        /// <summary>
        /// Gets the image extension.
        /// </summary>
        /// <value>The image extension.</value>
        public virtual string Extension
        {
            get
            {
                return this.extension;
            }
        }

        byte[] IResource.Data { get { return this.Data; } }

        /// <summary>
        /// Gets the image data.
        /// </summary>
        /// <value>The image data.</value>
        public virtual byte[] Data
        {
            get
            {
                return this.data;
            }
        }

        internal int Id { get { return ((IResource)this).Id; } }

        /// <summary>
        /// For example, Id 3 and extension "png" give "image3.png"; the Id is whatever the owner
        /// assigned, or 0 if none was.
        /// </summary>
        string IResource.Name { get { return string.Format(NameFormat, ((IResource)this).Id, this.Extension); } }

        int IResource.Id { get; set; }

        ResourceManager IResource.Owner { get; set; }

        internal virtual ImageSource Clone()
        {
            // The byte array is copied so the clone shares no buffer; the new instance starts with
            // default Id and Owner.
            byte[] clonedData = (byte[])this.Data.Clone();
            ImageSource source = new ImageSource(clonedData, this.Extension);
            return source;
        }
        #endregion
    }
}
