using Telerik.Windows.Documents.Fixed.Model.Common;
using Telerik.Windows.Documents.Fixed.Model.Graphics;
using Telerik.Windows.Documents.Fixed.Model.Objects;
using Telerik.Windows.Documents.Fixed.Model.Resources;
using Telerik.Windows.Documents.Fixed.Model.Text;
using Telerik.Windows.Documents.Utilities;

namespace Telerik.Windows.Documents.Fixed.Model.Collections
{
    /// <summary>
    /// Represents a collection of <see cref="ContentElementBase"/> elements.
    /// </summary>
    public sealed class ContentElementCollection : DocumentElementCollection<ContentElementBase, IContainerElement>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ContentElementCollection"/> class.
        /// </summary>
        public ContentElementCollection(IContainerElement parent)
            : base(parent)
        {
        }


        #region Add Path

        /// <summary>
        /// Adds a new vector <see cref="Graphics.Path"/> to the collection.
        /// </summary>
        public Path AddPath()
        {
            Path path = new Path();

            this.Add(path);

            return path;
        }

        #endregion

        #region Add Text

        /// <summary>
        /// Adds a new <see cref="TextFragment"/> to the collection.
        /// </summary>
        public TextFragment AddTextFragment()
        {
            TextFragment textFragment = new TextFragment();

            this.Add(textFragment);

            return textFragment;
        }

        /// <summary>
        /// Adds a new <see cref="TextFragment"/> to the collection.
        /// </summary>
        public TextFragment AddTextFragment(string text)
        {
            // The fragment is added before its text is set. The text is not checked for null.
            TextFragment textFragment = this.AddTextFragment();
            textFragment.Text = text;

            return textFragment;
        }

        #endregion

        #region Add Image

        /// <summary>
        /// Adds a new image <see cref="Image"/> to the collection.
        /// </summary>
        public Image AddImage()
        {
            Image image = new Image();

            this.Add(image);

            return image;
        }

        /// <summary>
        /// Adds the image.
        /// </summary>
        /// <param name="source">The source.</param>
        public Image AddImage(ImageSource source)
        {
            // The source is checked before AddImage runs, so a null source does not leave an empty
            // image in the collection.
            Guard.ThrowExceptionIfNull(source, "source");

            Image image = this.AddImage();
            image.ImageSource = source;

            return image;
        }

        #endregion

        #region Add Form

        /// <summary>
        /// Adds a new <see cref="Form"/> to the collection.
        /// </summary>
        public Form AddForm()
        {
            Form form = new Form();

            this.Add(form);

            return form;
        }

        /// <summary>
        /// Adds a new <see cref="Form"/> to the collection.
        /// </summary>
        /// <param name="source">The source.</param>
        public Form AddForm(FormSource source)
        {
            // The source is checked before AddForm runs, so a null source does not leave an empty
            // form in the collection.
            Guard.ThrowExceptionIfNull(source, "source");

            var form = this.AddForm();
            form.FormSource = source;

            return form;
        }

        #endregion

        public MarkedContent AddMarkedContent() 
        { 
            // The public overload always uses the "Artifact" tag; any other tag goes through the
            // internal overload.
            return this.AddMarkedContent("Artifact"); 
        }

        internal MarkedContent AddMarkedContent(string tag)
        {
            var artifact = new MarkedContent(tag);
            this.Add(artifact);
            return artifact;
        }
    }
}
