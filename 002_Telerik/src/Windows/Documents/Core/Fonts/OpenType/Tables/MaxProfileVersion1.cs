using Telerik.Windows.Documents.Core.Fonts.Utils;

namespace Telerik.Windows.Documents.Core.Fonts.OpenType.Tables
{
    /// <summary>
    /// Versiton 1.0 of the fmaxp table. Overrides the MaxProfile.
    /// </summary>
    internal class MaxProfileVersion1 : MaxProfileVersion05
    {
        /// <summary>
        /// The maximum points in non-composite glyph.
        /// </summary>
        private ushort maxPoints;

        /// <summary>
        /// The maximum contours in non-composite glyph.
        /// </summary>
        private ushort maxContours;

        /// <summary>
        /// The maximum points in composite glyph.
        /// </summary>
        private ushort maxCompositePoints;

        /// <summary>
        /// The maximum contours in composite glyph.
        /// </summary>
        private ushort maxCompositeContours;

        /// <summary>
        /// 1 if instructions do not use the twilight zone)
        /// 2 if instructions do use the twilight zone 
        /// </summary>
        private ushort maxZones;

        /// <summary>
        /// The maximum points used in Z0.
        /// </summary>
        private ushort maxTwilightPoints;

        /// <summary>
        /// The number of storage area locations.
        /// </summary>
        private ushort maxStorage;

        /// <summary>
        /// The number of function definitions in the 'fpgm' table.
        /// </summary>
        private ushort maxFunctionDefs;

        /// <summary>
        /// The number of instruction definitions in the 'prep' table.
        /// </summary>
        private ushort maxInstructionDefs;

        /// <summary>
        /// The maximum stack depth across Font Program ('fpgm' table), 
        /// CVT Program ('prep' table) and all glyph instructions (in the 'glyf' table).
        /// </summary>
        private ushort maxStackElements;

        /// <summary>
        /// The maximum byte count for glyph instructions.
        /// </summary>
        private ushort maxSizeOfInstructions;

        /// <summary>
        /// The maximum number of components referenced at "top level" - 
        /// top level corresponds to "on level 0" or "non composite level".
        /// </summary>
        private ushort maxComponentElements;

        /// <summary>
        /// The maximum levels of recursion;
        /// 1 for simple components.
        /// </summary>
        private ushort maxComponentDepth;

        /// <summary>
        /// Initializes a new instance of the <see cref="MaxProfileVersion1"/> class.
        /// </summary>
        /// <param name="fontSource">The font file.</param>
        public MaxProfileVersion1(OpenTypeFontSourceBase fontSource)
            : base(fontSource)
        {
        }

        /// <summary>
        /// Reads the valies from the font file.
        /// </summary>
        /// <param name="reader">
        /// An instance of the <see cref="BigEndianReader"/> class.
        /// </param>
        public override void Read(OpenTypeFontReader reader)
        {
            base.Read(reader);
            this.maxPoints = reader.ReadUShort();
            this.maxContours = reader.ReadUShort();
            this.maxCompositePoints = reader.ReadUShort();
            this.maxCompositeContours = reader.ReadUShort();
            this.maxZones = reader.ReadUShort();
            this.maxTwilightPoints = reader.ReadUShort();
            this.maxStorage = reader.ReadUShort();
            this.maxFunctionDefs = reader.ReadUShort();
            this.maxInstructionDefs = reader.ReadUShort();
            this.maxStackElements = reader.ReadUShort();
            this.maxSizeOfInstructions = reader.ReadUShort();
            this.maxComponentElements = reader.ReadUShort();
            this.maxComponentDepth = reader.ReadUShort();
        }

        /// <summary>
        /// Writes the current table to a new font file.
        /// </summary>
        /// <param name="writer">
        /// An instance of the <see cref="FontWriter"/> class.
        /// </param>
        public override void Write(FontWriter writer)
        {
            base.Write(writer);
            writer.WriteUShort(this.maxPoints);
            writer.WriteUShort(this.maxContours);
            writer.WriteUShort(this.maxCompositePoints);
            writer.WriteUShort(this.maxCompositeContours);
            writer.WriteUShort(this.maxZones);
            writer.WriteUShort(this.maxTwilightPoints);
            writer.WriteUShort(this.maxStorage);
            writer.WriteUShort(this.maxFunctionDefs);
            writer.WriteUShort(this.maxInstructionDefs);
            writer.WriteUShort(this.maxStackElements);
            writer.WriteUShort(this.maxSizeOfInstructions);
            writer.WriteUShort(this.maxComponentElements);
            writer.WriteUShort(this.maxComponentDepth);
        }

        public override void WriteVersion(FontWriter writer)
        {
            writer.WriteLong(MinorNumber);
        }
    }
}
