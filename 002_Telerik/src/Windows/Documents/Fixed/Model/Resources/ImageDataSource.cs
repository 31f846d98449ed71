/*
 * Describes image data by its pixel width and height plus a kind tag; the generic form carries the
 * payload itself and counts as empty exactly when that payload is null.
 */
namespace Telerik.Windows.Documents.Fixed.Model.Resources
{
    internal abstract class ImageDataSource
    {
        public ImageDataSource(int width, int height)
        {
            this.Width = width;
            this.Height = height;
        }

        public int Width { get; set; }

        public int Height { get; set; }

        public abstract bool IsEmpty { get; }

        public abstract ImageDataType ImageDataType { get; }
    }

    /// <summary>
    /// The class constraint on T lets IsEmpty compare Data with null.
    /// </summary>
    internal abstract class ImageDataSource<T> : ImageDataSource where T : class
    {
        public ImageDataSource(int width, int height, T data)
            : base(width, height)
        {
            this.Data = data;
        }

        public T Data { get; set; }

        public override bool IsEmpty
        {
            get
            {
                return this.Data == null;
            }
        }
    }
}
