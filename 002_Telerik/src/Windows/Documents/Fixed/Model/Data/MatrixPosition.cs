/*
 * An IPosition backed by a WPF Matrix. Each transform replaces the stored matrix with the result
 * of a matrix helper method, Clear resets it to identity, and Clone copies it into a new instance.
 */
using System.Windows.Media;

using Telerik.Windows.Documents.Utilities;

namespace Telerik.Windows.Documents.Fixed.Model.Data
{
    public class MatrixPosition : IPosition
    {
        /// <summary>
        /// A default-constructed WPF Matrix is the identity.
        /// </summary>
        public MatrixPosition()
            : this(new Matrix())
        {
        }

        public MatrixPosition(IPosition other)
            : this(other.Matrix)
        {
        }

        public MatrixPosition(Matrix matrix)
        {
            this.Matrix = matrix;
        }

        /// <summary>
        /// Returns a new instance on every read, so changing one result never affects another.
        /// </summary>
        public static MatrixPosition Default
        {
            get
            {
                return new MatrixPosition();
            }
        }

        public Matrix Matrix { get; private set; }

        public void Scale(double scaleX, double scaleY)
        {
            this.Matrix = this.Matrix.ScaleMatrix(scaleX, scaleY);
        }

        public void ScaleAt(double scaleX, double scaleY, double centerX, double centerY)
        {
            this.Matrix = this.Matrix.ScaleMatrixAt(scaleX, scaleY, centerX, centerY);
        }

        public void Rotate(double angle)
        {
            this.Matrix = this.Matrix.RotateMatrix(angle);
        }

        public void RotateAt(double angle, double centerX, double centerY)
        {
            this.Matrix = this.Matrix.RotateMatrixAt(angle, centerX, centerY);
        }

        public void Translate(double offsetX, double offsetY)
        {
            this.Matrix = this.Matrix.TranslateMatrix(offsetX, offsetY);
        }

        public void Clear()
        {
            this.Matrix = Matrix.Identity;
        }

        /// <summary>
        /// Matrix is a struct, so the clone gets its own copy and shares no state with this
        /// instance.
        /// </summary>
        public IPosition Clone()
        {
            return new MatrixPosition(this.Matrix);
        }
    }
}
