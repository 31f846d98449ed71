/*
 * Declares the enumerations, two delegate types and a few interfaces shared by spreadsheet
 * calculation, the cell model, conditional formatting, filtering, printing, styling, zip archiving
 * and a database event layer. None of it holds state or runs code. Each member fixes either a set
 * of named values or a call shape that other types implement. Where a member has no explicit
 * value, C# numbers the members from zero in declaration order. Inserting or reordering such
 * members therefore changes the integer behind any value that is cast, stored or compared
 * numerically.
 */
using System;

namespace Telerik.Windows.Documents.Spreadsheet.Maths
{
	internal enum SpeedUnit
	{
		AdmiralityKnot,
		Knot,
		MetersPerHour,
		MetersPerSecond,
		MilesPerHour
	}
	internal enum TemperatureUnit
	{
		Celsius,
		Fahrenheit,
		Kelvin,
		Rankine,
		Reaumur
	}
	internal enum TimeUnit
	{
		Year,
		Day,
		Hour,
		Minute,
		Second
	}
	/// <summary>
	/// A two-member enum used where a bool could be. Its default value is SwitchToStraightLine,
	/// because that member is numbered zero.
	/// </summary>
	internal enum VdbSwitch
	{
		SwitchToStraightLine,
		DontSwitchToStraightLine
	}
}

namespace Telerik.Windows.Documents.Spreadsheet.Model
{
	internal enum CanInsertRemoveResult
	{
		Success,
		Filtering,
		ValueLoss,
		MergedCells
	}

	public enum CellBorderStyle
	{
		None,
		Hair,
		Dotted,
		DashDotDot,
		DashDot,
		Dashed,
		Thin,
		MediumDashDotDot,
		MediumDashDot,
		MediumDashed,
		Double,
		Medium,
		SlantDashDot,
		Thick
	}

	public enum CellMergeState
	{
		NotMerged,
		TopLeftCellInMergedRange,
		NonTopLeftCellInMergedRange
	}

	public enum CellOrientation
	{
		Horizontal,
		Vertical
	}

	public enum CellValueType
	{
		Empty,
		Number,
		Boolean,
		Formula,
		Text,
		RichText,
		Error
	}

	public enum ClearType
	{
		All,
		Formats,
		Contents,
		Hyperlinks
	}

	public enum ColorShadeType
	{
		Shade1,
		Shade2,
		Shade3,
		Shade4,
		Shade5
	}

	public enum ComparisonOperator
	{
		EqualsTo,
		GreaterThan,
		GreaterThanOrEqualsTo,
		LessThan,
		LessThanOrEqualsTo,
		NotEqualsTo,
		Between,
		NotBetween
	}

	public enum DateUnitType
	{
		Day,
		Weekday,
		Month,
		Year
	}

	public enum FindBy
	{
		Rows,
		Columns
	}

	public enum FindInContentType
	{
		Formulas,
		Values
	}

	public enum FindWithin
	{
		Sheet,
		Workbook
	}

	public enum FontLanguageType
	{
		Latin,
		EastAsian,
		ComplexScript
	}

	public enum GradientType
	{
		Horizontal,
		HorizontalReversed,
		HorizontalRepeated,
		Vertical,
		VerticalReversed,
		VerticalRepeated,
		DiagonalUp,
		DiagonalUpReversed,
		DiagonalUpRepeated,
		DiagonalDown,
		DiagonalDownReversed,
		DiagonalDownRepeated,
		FromTopLeftCorner,
		FromTopRightCorner,
		FromBottomLeftCorner,
		FromBottomRightCorner,
		FromCenter
	}

	public enum HyperlinkType
	{
		Url,
		Mailto,
		InDocument
	}

}

namespace Telerik.Windows.Documents.Spreadsheet.Model.Charts
{
	public enum SeriesRangesOrientation
	{
		Automatic,
		Vertical,
		Horizontal,
	}
}

namespace Telerik.Windows.Documents.Spreadsheet.Model.Comments
{
	internal enum PersonInformationProviderType
	{
		None,
		AD,
		WindowsLive,
		PeoplePicker
	}

	public enum ReplySortedCollectionChangeType
	{
		Add,
		Remove
	}
}

namespace Telerik.Windows.Documents.Spreadsheet.Model.ConditionalFormattings
{
	public enum ConditionalFormattingUnit
	{
		Percent,
		Items
	}
	public enum DataBarAxisPosition
	{
		Automatic,
		None,
		CellMidPoint
	}
	public enum DataBarDirection
	{
		Context,
		LeftToRight,
		RightToLeft
	}
	public enum IconSetRangeOperator
	{
		GreaterThan,
		GreaterThanOrEqualTo,
		LessThan,
		LessThanOrEqualTo
	}
	public enum OccurrenceTimePeriod
	{
		Today,
		Yesterday,
		Tomorrow,
		Last7Days,
		ThisMonth,
		NextMonth,
		LastMonth,
		ThisWeek,
		NextWeek,
		LastWeek
	}
	public enum PresetIconSet
	{
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Unrimmed")]
		ThreeTrafficLightsUnrimmed,
		ThreeArrowsGrayed,
		FourArrowsGrayed,
		FiveArrowsGrayed,
		ThreeArrowsColored,
		FourArrowsColored,
		FiveArrowsColored,
		ThreeTriangles,
		ThreeTrafficLightsRimmed,
		ThreeSigns,
		FourTrafficLights,
		RedToBlack,
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Unrimmed")]
		ThreeSymbolsUnrimmed,
		ThreeSymbolsRimmed,
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "Flags")]
		ThreeFlags,
		ThreeStars,
		FourRatings,
		FiveRatings,
		FiveBoxes,
		FiveQuarters
	}
	public enum ValueDistribution
	{
		AboveAverage,
		AboveOrEqualToAverage,
		BelowAverage,
		BelowOrEqualToAverage
	}
	/// <summary>
	/// This enum shares its simple name with System.ValueType. Inside this namespace an unqualified
	/// ValueType binds to this enum, so any use of the framework type here must be written as
	/// System.ValueType.
	/// </summary>
	public enum ValueType
	{
		Number,
		Formula,
		Percent,
		Percentile,
		HighestValue,
		LowestValue,
		AutomaticHighestValue,
		AutomaticLowestValue,
	}
}

namespace Telerik.Windows.Documents.Spreadsheet.Model.DataValidation
{
	public enum ErrorStyle
	{
		Stop,
		Warning,
		Information
	}
}

namespace Telerik.Windows.Documents.Spreadsheet.Model.Filtering
{
	public enum DateTimeGroupingType
	{
		Year,
		Month,
		Day,
		Hour,
		Minute,
		Second
	}
	public enum LogicalOperator
	{
		And,
		Or
	}

	public enum TopFilterType
	{
		TopNumber,
		BottomNumber,
		TopPercent,
		BottomPercent
	}
}

namespace Telerik.Windows.Documents.Spreadsheet.Model.Printing
{
	internal enum ErrorsPrintStyle
	{
		AsDisplayed,
		Blank,
		Dashes,
		NotAvailableError
	}
	public enum PageBreakType
	{
		Horizontal,
		Vertical
	}

	public enum PageOrder
	{
		DownThenOver,
		OverThenDown
	}

	internal enum PrintLocation
	{
		None,
		AtEndOfSheet,
		AsDisplayedOnSheet
	}

	internal enum PrintTitleRangeType
	{
		Rows,
		Columns
	}
}

namespace Telerik.Windows.Documents.Spreadsheet.Model.Shapes
{
	public enum FloatingShapeType
	{
		Image,
		Chart,
		Note,
		Comment
	}

	public enum ShapeCollectionChangeType
	{
		Add,
		Remove,
		Clear
	}
}

namespace Telerik.Windows.Documents.Spreadsheet.Model.Sorting
{
	public enum SortOrder
	{
		Ascending,
		Descending
	}
}

namespace Telerik.Windows.Documents.Spreadsheet.Model.Sorting.Conditions
{

}

namespace Telerik.Windows.Documents.Spreadsheet.PropertySystem
{
	public enum CellStyleCategory
	{
		Custom,
		GoodBadAndNeutral,
		DataAndModel,
		TitlesAndHeadings,
		ThemedCellStyles,
		NumberFormat
	}
	public enum StylePropertyGroup
	{
		None,
		Number,
		Alignment,
		Font,
		Border,
		Fill,
		Protection
	}
}

namespace Telerik.Windows.Documents.Spreadsheet.Theming
{
	public enum ThemeFontType
	{
		Minor,
		Major
	}
}

namespace Telerik.Windows.Documents.Spreadsheet.Utilities
{
	public enum UnitType
	{
		Dip,
		Point,
		Pica,
		Inch,
		Mm,
		Cm,
		Twip
	}
}

namespace Telerik.Windows.Documents.TextRepresentation
{
}

namespace Telerik.Windows.Documents.Utilities
{
	/// <summary>
	/// The two type parameters let the left and right operands differ in type, so a comparison can
	/// match one kind of value against another without converting either side first.
	/// </summary>
	internal delegate int CompareDelegate<T1, T2>(T1 left, T2 right);
}

namespace Telerik.Windows.Zip
{
	public enum CompressedStreamHeader
	{
		None,
		ZLib
	}

	/// <summary>
	/// Each LevelN alias shares its number with a named level. Level6 and Optimal are the same
	/// value, and casting any integer from 0 to 9 lands on a defined member. ToString on a shared
	/// value may return either name.
	/// </summary>
	public enum CompressionLevel
	{
		NoCompression = 0,
		Level0 = NoCompression,
		Fastest = 1,
		Level1 = Fastest,
		Level2 = 2,
		Level3 = 3,
		Level4 = 4,
		Level5 = 5,
		Optimal = 6,
		Level6 = Optimal,
		Level7 = 7,
		Level8 = 8,
		Best = 9,
		Level9 = Best
	}
	/// <summary>
	/// The values 0, 8, 14 and 99 are not contiguous, so casting an arbitrary integer can yield a
	/// value with no name. Use Enum.IsDefined before trusting a cast value.
	/// </summary>
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1027:MarkEnumsWithFlags")]
	public enum CompressionMethod
	{
		Stored = 0,
		Deflate = 8,
		Lzma = 14,
		Aes = 99
	}
	internal enum DeflateBlockState
	{
		NeedMore,
		BlockDone,
		FinishStarted,
		FinishDone
	}
	/// <summary>
	/// SuperFast is 6, which equals Maximum | Fast (2 | 4). HasFlag(Fast) is therefore true for
	/// SuperFast too, so telling the levels apart needs an equality test. HasFlag(Normal) is true
	/// for every value because Normal is zero.
	/// </summary>
	[System.Flags]
	internal enum DeflatingFlags : ushort
	{
		Normal = 0,
		Maximum = 2,
		Fast = 4,
		SuperFast = 6
	}
	/// <summary>
	/// PKZIP has no explicit value, so it takes 1, the value after Unknown (0). AES is then set to
	/// 2 explicitly.
	/// </summary>
	internal enum EncryptionAlgorithm
	{
		Unknown = 0,
		PKZIP,
		AES = 0x2
	}
	/// <summary>
	/// Numbering starts at 1, so default(EncryptionStrength) is 0 and matches no member.
	/// </summary>
	public enum EncryptionStrength
	{
		Aes128 = 0x1,
		Aes192 = 0x2,
		Aes256 = 0x3
	}
	/// <summary>
	/// Unknown is -1, outside the other listed identifiers, which are all non-negative. It cannot
	/// collide with any of them.
	/// </summary>
	internal enum ExtraFieldType
	{
		Unknown = -1,
		Zip64 = 0x0001,
		Ntfs = 0x000A,
		StrongEncryption = 0x0017,
		UnixTime = 0x5455,
		AesEncryption = 0x9901
	}
	internal enum HashAlgorithmName
	{
		SHA1
	}
	/// <summary>
	/// Takes the current checksum plus the slice buffer[offset, offset + length) and returns the
	/// new checksum. Callers can cover data chunk by chunk by feeding each result into the next
	/// call.
	/// </summary>
	internal interface IChecksumAlgorithm
	{
		uint UpdateChecksum(uint checksum, byte[] buffer, int offset, int length);
	}
	internal interface ICompressionAlgorithm
	{
		IBlockTransform CreateCompressor();

		IBlockTransform CreateDecompressor();

		void Initialize(CompressionSettings settings);
	}
	public interface ICryptoProvider
	{
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Decryptor")]
		IBlockTransform CreateDecryptor();

		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Encryptor")]
		IBlockTransform CreateEncryptor();

		void Initialize(EncryptionSettingsBase settings);
	}
	/// <summary>
	/// Reading reports success through its bool result instead of a return value. Writing has no
	/// result, and the two methods pair on a BinaryReader and a BinaryWriter.
	/// </summary>
	internal interface ISpecData
	{
		bool TryReadBlock(System.IO.BinaryReader reader);

		void WriteBlock(System.IO.BinaryWriter writer);
	}
	/// <summary>
	/// There is no zero member, so a default value matches no name. The two bits combine to 0x6
	/// when both are set.
	/// </summary>
	[System.Flags]
	internal enum ImplodingFlags : ushort
	{
		SlidingDictionary8K = 0x2,
		ShannonFano3 = 0x4
	}
	internal enum LZMAFlags : ushort
	{
		UseEndOfStreamMarker = 0x2
	}
	/// <summary>
	/// The binary literals are 0 and 1, so BT2 is the default value.
	/// </summary>
	public enum LzmaMatchFinderType
	{
		BT2 = 0b_0000,
		BT4 = 0b_0001
	}
	public enum StreamOperationMode
	{
		Read,
		Write
	}
	/// <summary>
	/// ExplicitDirectory, Deflate and TraditionalEncryption all share 0x0014. Converting 0x0014
	/// back to a name may give any of the three, so compare numerically rather than by name.
	/// </summary>
	internal enum VersionNeededToExtract : ushort
	{
		Default = 0x000A,
		ExplicitDirectory = 0x0014,
		Deflate = 0x0014,
		TraditionalEncryption = 0x0014,
		Zip64 = 0x002D,
		AesEncryption = 0x0033
	}
	public enum ZipArchiveMode
	{
		Create,
		Read,
		Update
	}
}

namespace VistaDB
{
	/// <summary>
	/// These values equal the After members of DDAEventDelegateType (0x11, 0x12, 0x14), so a value
	/// can be cast between the two enums for those three events.
	/// </summary>
	public enum TriggerAction
	{
		AfterInsert = 0x0011,
		AfterUpdate = 0x0012,
		AfterDelete = 0x0014
	}
	public enum VistaDBClrProcedureKind
	{
		Default = 0,
		Aggregate
	}
	public enum VistaDBDatabaseOpenMode
	{
		ExclusiveReadWrite,
		ExclusiveReadOnly,
		NonexclusiveReadWrite,
		NonexclusiveReadOnly,
		SharedReadOnly
	}
}

namespace VistaDB.Compatibility.SqlServer
{
	public enum DataAccessKind
	{
		None,
		Read
	}
	public enum SystemDataAccessKind
	{
		None,
		Read
	}
}

namespace VistaDB.DDA
{
	public delegate Exception DDAEventDelegate(IVistaDBDDAEventDelegate eventDelegate, IVistaDBRow row);

	/// <summary>
	/// Each After value is its Before value with 0x10 added, for example BeforeUpdate 0x02 | 0x10 =
	/// AfterUpdate 0x12. The low bits 1, 2 and 4 separate insert, update and delete. NewVersion,
	/// 0x20, shares no bits with the others.
	/// </summary>
	public enum DDAEventDelegateType
	{
		BeforeInsert = 0x01,
		AfterInsert = 0x11,
		BeforeUpdate = 0x02,
		AfterUpdate = 0x12,
		BeforeDelete = 0x04,
		AfterDelete = 0x14,
		NewVersion = 0x20,
	}

	public interface IVistaDBClrProcedureInformation : IVistaDBDatabaseObject
	{
		string Name { get; }

		string Signature { get; }

		string AssemblyName { get; }

		string FullHostedName { get; }
	}
}
