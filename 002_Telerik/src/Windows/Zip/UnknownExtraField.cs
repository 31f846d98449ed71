/*
 * Keeps an extra field whose header id is supplied by the caller, storing its data block untouched
 * so that it is written back exactly as it was read.
 */
namespace Telerik.Windows.Zip
{
    internal class UnknownExtraField : ExtraFieldBase
    {
        private ushort headerId;

        public UnknownExtraField(ushort fieldHeaderId)
        {
            this.headerId = fieldHeaderId;
        }

        protected override ushort HeaderId
        {
            get { return this.headerId; }
        }

        private byte[] ExtraFieldData
        {
            get;
            set;
        }

        protected override byte[] GetBlock()
        {
            // Null until ParseBlock runs; after that it returns the stored array itself.
            return this.ExtraFieldData;
        }

        protected override void ParseBlock(byte[] extraData)
        {
            this.ExtraFieldData = extraData;
        }
    }
}
