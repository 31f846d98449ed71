namespace Telerik.WinControls
{
    /// <summary>
    /// Telerik WebUI font icons.
    /// </summary>
    /// <seealso cref="https://www.telerik.com/products/wpf/icons.aspx"/>
    public class TelerikWebUIFont
    {
        /// <summary>The name of the font family.</summary>
        public const string Name = "TelerikWebUI";

        /// <summary> Glyph for Arrow45UpRight.</summary>
        public const string GlyphArrow45UpRight = "\uE000";
        /// <summary> Glyph for Arrow45DownRight.</summary>
        public const string GlyphArrow45DownRight = "\uE001";
        /// <summary> Glyph for Arrow45DownLeft.</summary>
        public const string GlyphArrow45DownLeft = "\uE002";
        /// <summary> Glyph for Arrow45UpLeft.</summary>
        public const string GlyphArrow45UpLeft = "\uE003";
        /// <summary> Glyph for Arrow60Up.</summary>
        public const string GlyphArrow60Up = "\uE004";
        /// <summary> Glyph for Arrow60Right.</summary>
        public const string GlyphArrow60Right = "\uE005";
        /// <summary> Glyph for Arrow60Down.</summary>
        public const string GlyphArrow60Down = "\uE006";
        /// <summary> Glyph for Arrow60Left.</summary>
        public const string GlyphArrow60Left = "\uE007";
        /// <summary> Glyph for ArrowUpward.</summary>
        public const string GlyphArrowUpward = "\uE008";
        /// <summary> Glyph for ArrowForward.</summary>
        public const string GlyphArrowForward = "\uE009";
        /// <summary> Glyph for ArrowDownward.</summary>
        public const string GlyphArrowDownward = "\uE00A";
        /// <summary> Glyph for ArrowBackward.</summary>
        public const string GlyphArrowBackward = "\uE00B";
        /// <summary> Glyph for ArrowDouble60Up.</summary>
        public const string GlyphArrowDouble60Up = "\uE00C";
        /// <summary> Glyph for ArrowDouble60Right.</summary>
        public const string GlyphArrowDouble60Right = "\uE00D";
        /// <summary> Glyph for ArrowDouble60Down.</summary>
        public const string GlyphArrowDouble60Down = "\uE00E";
        /// <summary> Glyph for ArrowDouble60Left.</summary>
        public const string GlyphArrowDouble60Left = "\uE00F";
        /// <summary> Glyph for ArrowsKpi.</summary>
        public const string GlyphArrowsKpi = "\uE010";
        /// <summary> Glyph for ArrowsNoChange.</summary>
        public const string GlyphArrowsNoChange = "\uE011";
        /// <summary> Glyph for ArrowOverflowDown.</summary>
        public const string GlyphArrowOverflowDown = "\uE012";
        /// <summary> Glyph for ArrowChevronUp.</summary>
        public const string GlyphArrowChevronUp = "\uE013";
        /// <summary> Glyph for ArrowChevronRight.</summary>
        public const string GlyphArrowChevronRight = "\uE014";
        /// <summary> Glyph for ArrowChevronDown.</summary>
        public const string GlyphArrowChevronDown = "\uE015";
        /// <summary> Glyph for ArrowChevronLeft.</summary>
        public const string GlyphArrowChevronLeft = "\uE016";
        /// <summary> Glyph for ArrowUp.</summary>
        public const string GlyphArrowUp = "\uE017";
        /// <summary> Glyph for ArrowRight.</summary>
        public const string GlyphArrowRight = "\uE018";
        /// <summary> Glyph for ArrowDown.</summary>
        public const string GlyphArrowDown = "\uE019";
        /// <summary> Glyph for ArrowLeft.</summary>
        public const string GlyphArrowLeft = "\uE01A";
        /// <summary> Glyph for ArrowDrill.</summary>
        public const string GlyphArrowDrill = "\uE01B";
        /// <summary> Glyph for ArrowParent.</summary>
        public const string GlyphArrowParent = "\uE01C";
        /// <summary> Glyph for ArrowRoot.</summary>
        public const string GlyphArrowRoot = "\uE01D";
        /// <summary> Glyph for ArrowsResizing.</summary>
        public const string GlyphArrowsResizing = "\uE01E";
        /// <summary> Glyph for ArrowsDimensions.</summary>
        public const string GlyphArrowsDimensions = "\uE01F";
        /// <summary> Glyph for ArrowsSwap.</summary>
        public const string GlyphArrowsSwap = "\uE020";
        /// <summary> Glyph for DragAndDrop.</summary>
        public const string GlyphDragAndDrop = "\uE021";
        /// <summary> Glyph for Categorize.</summary>
        public const string GlyphCategorize = "\uE022";
        /// <summary> Glyph for Grid.</summary>
        public const string GlyphGrid = "\uE023";
        /// <summary> Glyph for GridLayout.</summary>
        public const string GlyphGridLayout = "\uE024";
        /// <summary> Glyph for Group.</summary>
        public const string GlyphGroup = "\uE025";
        /// <summary> Glyph for Ungroup.</summary>
        public const string GlyphUngroup = "\uE026";
        /// <summary> Glyph for HandlerDrag.</summary>
        public const string GlyphHandlerDrag = "\uE027";
        /// <summary> Glyph for Layout.</summary>
        public const string GlyphLayout = "\uE028";
        /// <summary> Glyph for Layout1By4.</summary>
        public const string GlyphLayout1By4 = "\uE029";
        /// <summary> Glyph for Layout2By2.</summary>
        public const string GlyphLayout2By2 = "\uE02A";
        /// <summary> Glyph for LayoutSideBySide.</summary>
        public const string GlyphLayoutSideBySide = "\uE02B";
        /// <summary> Glyph for LayoutStacked.</summary>
        public const string GlyphLayoutStacked = "\uE02C";
        /// <summary> Glyph for Columns.</summary>
        public const string GlyphColumns = "\uE02D";
        /// <summary> Glyph for Rows.</summary>
        public const string GlyphRows = "\uE02E";
        /// <summary> Glyph for Reorder.</summary>
        public const string GlyphReorder = "\uE02F";
        /// <summary> Glyph for Menu.</summary>
        public const string GlyphMenu = "\uE030";
        /// <summary> Glyph for MoreVertical.</summary>
        public const string GlyphMoreVertical = "\uE031";
        /// <summary> Glyph for MoreHorizontal.</summary>
        public const string GlyphMoreHorizontal = "\uE032";
        /// <summary> Glyph for Undo.</summary>
        public const string GlyphUndo = "\uE100";
        /// <summary> Glyph for Redo.</summary>
        public const string GlyphRedo = "\uE101";
        /// <summary> Glyph for Reset.</summary>
        public const string GlyphReset = "\uE102";
        /// <summary> Glyph for Reload.</summary>
        public const string GlyphReload = "\uE103";
        /// <summary> Glyph for NonRecurrence.</summary>
        public const string GlyphNonRecurrence = "\uE104";
        /// <summary> Glyph for ResetSmall.</summary>
        public const string GlyphResetSmall = "\uE105";
        /// <summary> Glyph for ReloadSmall.</summary>
        public const string GlyphReloadSmall = "\uE106";
        /// <summary> Glyph for Clock.</summary>
        public const string GlyphClock = "\uE107";
        /// <summary> Glyph for Calendar.</summary>
        public const string GlyphCalendar = "\uE108";
        /// <summary> Glyph for Save.</summary>
        public const string GlyphSave = "\uE109";
        /// <summary> Glyph for Print.</summary>
        public const string GlyphPrint = "\uE10A";
        /// <summary> Glyph for Edit.</summary>
        public const string GlyphEdit = "\uE10B";
        /// <summary> Glyph for Delete.</summary>
        public const string GlyphDelete = "\uE10C";
        /// <summary> Glyph for Attachment.</summary>
        public const string GlyphAttachment = "\uE10D";
        /// <summary> Glyph for Attachment45.</summary>
        public const string GlyphAttachment45 = "\uE10E";
        /// <summary> Glyph for LinkHorizontal.</summary>
        public const string GlyphLinkHorizontal = "\uE10F";
        /// <summary> Glyph for UnlinkHorizontal.</summary>
        public const string GlyphUnlinkHorizontal = "\uE110";
        /// <summary> Glyph for LinkVertical.</summary>
        public const string GlyphLinkVertical = "\uE111";
        /// <summary> Glyph for UnlinkVertical.</summary>
        public const string GlyphUnlinkVertical = "\uE112";
        /// <summary> Glyph for Lock.</summary>
        public const string GlyphLock = "\uE113";
        /// <summary> Glyph for Unlock.</summary>
        public const string GlyphUnlock = "\uE114";
        /// <summary> Glyph for Cancel.</summary>
        public const string GlyphCancel = "\uE115";
        /// <summary> Glyph for CancelOutline.</summary>
        public const string GlyphCancelOutline = "\uE116";
        /// <summary> Glyph for CancelCircle.</summary>
        public const string GlyphCancelCircle = "\uE117";
        /// <summary> Glyph for Check.</summary>
        public const string GlyphCheck = "\uE118";
        /// <summary> Glyph for CheckOutline.</summary>
        public const string GlyphCheckOutline = "\uE119";
        /// <summary> Glyph for CheckCircle.</summary>
        public const string GlyphCheckCircle = "\uE11A";
        /// <summary> Glyph for Close.</summary>
        public const string GlyphClose = "\uE11B";
        /// <summary> Glyph for CloseOutline.</summary>
        public const string GlyphCloseOutline = "\uE11C";
        /// <summary> Glyph for CloseCircle.</summary>
        public const string GlyphCloseCircle = "\uE11D";
        /// <summary> Glyph for Plus.</summary>
        public const string GlyphPlus = "\uE11E";
        /// <summary> Glyph for PlusOutline.</summary>
        public const string GlyphPlusOutline = "\uE11F";
        /// <summary> Glyph for PlusCircle.</summary>
        public const string GlyphPlusCircle = "\uE120";
        /// <summary> Glyph for Minus.</summary>
        public const string GlyphMinus = "\uE121";
        /// <summary> Glyph for MinusOutline.</summary>
        public const string GlyphMinusOutline = "\uE122";
        /// <summary> Glyph for MinusCircle.</summary>
        public const string GlyphMinusCircle = "\uE123";
        /// <summary> Glyph for SortAsc.</summary>
        public const string GlyphSortAsc = "\uE124";
        /// <summary> Glyph for SortDesc.</summary>
        public const string GlyphSortDesc = "\uE125";
        /// <summary> Glyph for Unsort.</summary>
        public const string GlyphUnsort = "\uE126";
        /// <summary> Glyph for SortAscSmall.</summary>
        public const string GlyphSortAscSmall = "\uE127";
        /// <summary> Glyph for SortDescSmall.</summary>
        public const string GlyphSortDescSmall = "\uE128";
        /// <summary> Glyph for Filter.</summary>
        public const string GlyphFilter = "\uE129";
        /// <summary> Glyph for FilterClear.</summary>
        public const string GlyphFilterClear = "\uE12A";
        /// <summary> Glyph for FilterSmall.</summary>
        public const string GlyphFilterSmall = "\uE12B";
        /// <summary> Glyph for FilterSortAscSmall.</summary>
        public const string GlyphFilterSortAscSmall = "\uE12C";
        /// <summary> Glyph for FilterSortDescSmall.</summary>
        public const string GlyphFilterSortDescSmall = "\uE12D";
        /// <summary> Glyph for FilterAddExpression.</summary>
        public const string GlyphFilterAddExpression = "\uE12E";
        /// <summary> Glyph for FilterAddGroup.</summary>
        public const string GlyphFilterAddGroup = "\uE12F";
        /// <summary> Glyph for Login.</summary>
        public const string GlyphLogin = "\uE130";
        /// <summary> Glyph for Logout.</summary>
        public const string GlyphLogout = "\uE131";
        /// <summary> Glyph for Download.</summary>
        public const string GlyphDownload = "\uE132";
        /// <summary> Glyph for Upload.</summary>
        public const string GlyphUpload = "\uE133";
        /// <summary> Glyph for HyperlinkOpen.</summary>
        public const string GlyphHyperlinkOpen = "\uE134";
        /// <summary> Glyph for HyperlinkOpenSmall.</summary>
        public const string GlyphHyperlinkOpenSmall = "\uE135";
        /// <summary> Glyph for Launch.</summary>
        public const string GlyphLaunch = "\uE136";
        /// <summary> Glyph for Window.</summary>
        public const string GlyphWindow = "\uE137";
        /// <summary> Glyph for WindowCollapse.</summary>
        public const string GlyphWindowCollapse = "\uE138";
        /// <summary> Glyph for Minimize.</summary>
        public const string GlyphMinimize = "\uE139";
        /// <summary> Glyph for Gear.</summary>
        public const string GlyphGear = "\uE13A";
        /// <summary> Glyph for Gears.</summary>
        public const string GlyphGears = "\uE13B";
        /// <summary> Glyph for Wrench.</summary>
        public const string GlyphWrench = "\uE13C";
        /// <summary> Glyph for Preview.</summary>
        public const string GlyphPreview = "\uE13D";
        /// <summary> Glyph for Zoom.</summary>
        public const string GlyphZoom = "\uE13E";
        /// <summary> Glyph for ZoomIn.</summary>
        public const string GlyphZoomIn = "\uE13F";
        /// <summary> Glyph for ZoomOut.</summary>
        public const string GlyphZoomOut = "\uE140";
        /// <summary> Glyph for Pan.</summary>
        public const string GlyphPan = "\uE141";
        /// <summary> Glyph for Calculator.</summary>
        public const string GlyphCalculator = "\uE142";
        /// <summary> Glyph for Equal.</summary>
        public const string GlyphEqual = "\uE14A";
        /// <summary> Glyph for NotEqual.</summary>
        public const string GlyphNotEqual = "\uE14B";
        /// <summary> Glyph for LessThanOrEqual.</summary>
        public const string GlyphLessThanOrEqual = "\uE14C";
        /// <summary> Glyph for GreaterThanOrEqual.</summary>
        public const string GlyphGreaterThanOrEqual = "\uE14D";
        /// <summary> Glyph for Divide.</summary>
        public const string GlyphDivide = "\uE14E";
        /// <summary> Glyph for Play.</summary>
        public const string GlyphPlay = "\uE200";
        /// <summary> Glyph for Pause.</summary>
        public const string GlyphPause = "\uE201";
        /// <summary> Glyph for Stop.</summary>
        public const string GlyphStop = "\uE202";
        /// <summary> Glyph for Rewind.</summary>
        public const string GlyphRewind = "\uE203";
        /// <summary> Glyph for Forward.</summary>
        public const string GlyphForward = "\uE204";
        /// <summary> Glyph for VolumeDown.</summary>
        public const string GlyphVolumeDown = "\uE205";
        /// <summary> Glyph for VolumeUp.</summary>
        public const string GlyphVolumeUp = "\uE206";
        /// <summary> Glyph for VolumeOff.</summary>
        public const string GlyphVolumeOff = "\uE207";
        /// <summary> Glyph for Hd.</summary>
        public const string GlyphHd = "\uE208";
        /// <summary> Glyph for Subtitles.</summary>
        public const string GlyphSubtitles = "\uE209";
        /// <summary> Glyph for Playlist.</summary>
        public const string GlyphPlaylist = "\uE20A";
        /// <summary> Glyph for Audio.</summary>
        public const string GlyphAudio = "\uE20B";
        /// <summary> Glyph for HeartOutline.</summary>
        public const string GlyphHeartOutline = "\uE300";
        /// <summary> Glyph for Heart.</summary>
        public const string GlyphHeart = "\uE301";
        /// <summary> Glyph for StarOutline.</summary>
        public const string GlyphStarOutline = "\uE302";
        /// <summary> Glyph for Star.</summary>
        public const string GlyphStar = "\uE303";
        /// <summary> Glyph for CheckBox.</summary>
        public const string GlyphCheckBox = "\uE304";
        /// <summary> Glyph for CheckBoxChecked.</summary>
        public const string GlyphCheckBoxChecked = "\uE305";
        /// <summary> Glyph for ThreeStateIndeterminate.</summary>
        public const string GlyphThreeStateIndeterminate = "\uE306";
        /// <summary> Glyph for ThreeStateNull.</summary>
        public const string GlyphThreeStateNull = "\uE307";
        /// <summary> Glyph for Circle.</summary>
        public const string GlyphCircle = "\uE308";
        /// <summary> Glyph for RadioButton.</summary>
        public const string GlyphRadioButton = "\uE309";
        /// <summary> Glyph for RadioButtonChecked.</summary>
        public const string GlyphRadioButtonChecked = "\uE30A";
        /// <summary> Glyph for Notification.</summary>
        public const string GlyphNotification = "\uE400";
        /// <summary> Glyph for Information.</summary>
        public const string GlyphInformation = "\uE401";
        /// <summary> Glyph for Question.</summary>
        public const string GlyphQuestion = "\uE402";
        /// <summary> Glyph for Warning.</summary>
        public const string GlyphWarning = "\uE403";
        /// <summary> Glyph for PhotoCamera.</summary>
        public const string GlyphPhotoCamera = "\uE500";
        /// <summary> Glyph for Image.</summary>
        public const string GlyphImage = "\uE501";
        /// <summary> Glyph for ImageExport.</summary>
        public const string GlyphImageExport = "\uE502";
        /// <summary> Glyph for ZoomActualSize.</summary>
        public const string GlyphZoomActualSize = "\uE503";
        /// <summary> Glyph for ZoomBestFit.</summary>
        public const string GlyphZoomBestFit = "\uE504";
        /// <summary> Glyph for ImageResize.</summary>
        public const string GlyphImageResize = "\uE505";
        /// <summary> Glyph for Crop.</summary>
        public const string GlyphCrop = "\uE506";
        /// <summary> Glyph for Mirror.</summary>
        public const string GlyphMirror = "\uE507";
        /// <summary> Glyph for FlipHorizontal.</summary>
        public const string GlyphFlipHorizontal = "\uE508";
        /// <summary> Glyph for FlipVertical.</summary>
        public const string GlyphFlipVertical = "\uE509";
        /// <summary> Glyph for Rotate.</summary>
        public const string GlyphRotate = "\uE50A";
        /// <summary> Glyph for RotateRight.</summary>
        public const string GlyphRotateRight = "\uE50B";
        /// <summary> Glyph for RotateLeft.</summary>
        public const string GlyphRotateLeft = "\uE50C";
        /// <summary> Glyph for Brush.</summary>
        public const string GlyphBrush = "\uE50D";
        /// <summary> Glyph for Palette.</summary>
        public const string GlyphPalette = "\uE50E";
        /// <summary> Glyph for Paint.</summary>
        public const string GlyphPaint = "\uE50F";
        /// <summary> Glyph for Line.</summary>
        public const string GlyphLine = "\uE510";
        /// <summary> Glyph for BrightnessContrast.</summary>
        public const string GlyphBrightnessContrast = "\uE511";
        /// <summary> Glyph for Saturation.</summary>
        public const string GlyphSaturation = "\uE512";
        /// <summary> Glyph for InvertColors.</summary>
        public const string GlyphInvertColors = "\uE513";
        /// <summary> Glyph for Transperancy.</summary>
        public const string GlyphTransperancy = "\uE514";
        /// <summary> Glyph for Greyscale.</summary>
        public const string GlyphGreyscale = "\uE515";
        /// <summary> Glyph for Blur.</summary>
        public const string GlyphBlur = "\uE516";
        /// <summary> Glyph for Sharpen.</summary>
        public const string GlyphSharpen = "\uE517";
        /// <summary> Glyph for Shape.</summary>
        public const string GlyphShape = "\uE518";
        /// <summary> Glyph for RoundCorners.</summary>
        public const string GlyphRoundCorners = "\uE519";
        /// <summary> Glyph for FrontElement.</summary>
        public const string GlyphFrontElement = "\uE51A";
        /// <summary> Glyph for BackElement.</summary>
        public const string GlyphBackElement = "\uE51B";
        /// <summary> Glyph for ForwardElement.</summary>
        public const string GlyphForwardElement = "\uE51C";
        /// <summary> Glyph for BackwardElement.</summary>
        public const string GlyphBackwardElement = "\uE51D";
        /// <summary> Glyph for AlignLeftElement.</summary>
        public const string GlyphAlignLeftElement = "\uE51E";
        /// <summary> Glyph for AlignCenterElement.</summary>
        public const string GlyphAlignCenterElement = "\uE51F";
        /// <summary> Glyph for AlignRightElement.</summary>
        public const string GlyphAlignRightElement = "\uE520";
        /// <summary> Glyph for AlignTopElement.</summary>
        public const string GlyphAlignTopElement = "\uE521";
        /// <summary> Glyph for AlignMiddleElement.</summary>
        public const string GlyphAlignMiddleElement = "\uE522";
        /// <summary> Glyph for AlignBottomElement.</summary>
        public const string GlyphAlignBottomElement = "\uE523";
        /// <summary> Glyph for ThumbnailsUp.</summary>
        public const string GlyphThumbnailsUp = "\uE524";
        /// <summary> Glyph for ThumbnailsRight.</summary>
        public const string GlyphThumbnailsRight = "\uE525";
        /// <summary> Glyph for ThumbnailsDown.</summary>
        public const string GlyphThumbnailsDown = "\uE526";
        /// <summary> Glyph for ThumbnailsLeft.</summary>
        public const string GlyphThumbnailsLeft = "\uE527";
        /// <summary> Glyph for FullScreen.</summary>
        public const string GlyphFullScreen = "\uE528";
        /// <summary> Glyph for FullScreenExit.</summary>
        public const string GlyphFullScreenExit = "\uE529";
        /// <summary> Glyph for PageProperties.</summary>
        public const string GlyphPageProperties = "\uE600";
        /// <summary> Glyph for Bold.</summary>
        public const string GlyphBold = "\uE601";
        /// <summary> Glyph for Italic.</summary>
        public const string GlyphItalic = "\uE602";
        /// <summary> Glyph for Underline.</summary>
        public const string GlyphUnderline = "\uE603";
        /// <summary> Glyph for FontFamily.</summary>
        public const string GlyphFontFamily = "\uE604";
        /// <summary> Glyph for ForegroundColor.</summary>
        public const string GlyphForegroundColor = "\uE605";
        /// <summary> Glyph for ConvertLowercase.</summary>
        public const string GlyphConvertLowercase = "\uE606";
        /// <summary> Glyph for ConvertUppercase.</summary>
        public const string GlyphConvertUppercase = "\uE607";
        /// <summary> Glyph for Strikethrough.</summary>
        public const string GlyphStrikethrough = "\uE608";
        /// <summary> Glyph for SubScript.</summary>
        public const string GlyphSubScript = "\uE609";
        /// <summary> Glyph for SupScript.</summary>
        public const string GlyphSupScript = "\uE60A";
        /// <summary> Glyph for Div.</summary>
        public const string GlyphDiv = "\uE60B";
        /// <summary> Glyph for All.</summary>
        public const string GlyphAll = "\uE60C";
        /// <summary> Glyph for H1.</summary>
        public const string GlyphH1 = "\uE60D";
        /// <summary> Glyph for H2.</summary>
        public const string GlyphH2 = "\uE60E";
        /// <summary> Glyph for H3.</summary>
        public const string GlyphH3 = "\uE60F";
        /// <summary> Glyph for H4.</summary>
        public const string GlyphH4 = "\uE610";
        /// <summary> Glyph for H5.</summary>
        public const string GlyphH5 = "\uE611";
        /// <summary> Glyph for H6.</summary>
        public const string GlyphH6 = "\uE612";
        /// <summary> Glyph for ListNumbered.</summary>
        public const string GlyphListNumbered = "\uE613";
        /// <summary> Glyph for ListUnordered.</summary>
        public const string GlyphListUnordered = "\uE614";
        /// <summary> Glyph for IndentIncrease.</summary>
        public const string GlyphIndentIncrease = "\uE615";
        /// <summary> Glyph for IndentDecrease.</summary>
        public const string GlyphIndentDecrease = "\uE616";
        /// <summary> Glyph for InsertUp.</summary>
        public const string GlyphInsertUp = "\uE617";
        /// <summary> Glyph for InsertMiddle.</summary>
        public const string GlyphInsertMiddle = "\uE618";
        /// <summary> Glyph for InsertDown.</summary>
        public const string GlyphInsertDown = "\uE619";
        /// <summary> Glyph for AlignTop.</summary>
        public const string GlyphAlignTop = "\uE61A";
        /// <summary> Glyph for AlignMiddle.</summary>
        public const string GlyphAlignMiddle = "\uE61B";
        /// <summary> Glyph for AlignBottom.</summary>
        public const string GlyphAlignBottom = "\uE61C";
        /// <summary> Glyph for AlignLeft.</summary>
        public const string GlyphAlignLeft = "\uE61D";
        /// <summary> Glyph for AlignCenter.</summary>
        public const string GlyphAlignCenter = "\uE61E";
        /// <summary> Glyph for AlignRight.</summary>
        public const string GlyphAlignRight = "\uE61F";
        /// <summary> Glyph for AlignJustify.</summary>
        public const string GlyphAlignJustify = "\uE620";
        /// <summary> Glyph for AlignRemove.</summary>
        public const string GlyphAlignRemove = "\uE621";
        /// <summary> Glyph for TextWrap.</summary>
        public const string GlyphTextWrap = "\uE622";
        /// <summary> Glyph for RuleHorizontal.</summary>
        public const string GlyphRuleHorizontal = "\uE623";
        /// <summary> Glyph for TableAlignTopLeft.</summary>
        public const string GlyphTableAlignTopLeft = "\uE624";
        /// <summary> Glyph for TableAlignTopCenter.</summary>
        public const string GlyphTableAlignTopCenter = "\uE625";
        /// <summary> Glyph for TableAlignTopRight.</summary>
        public const string GlyphTableAlignTopRight = "\uE626";
        /// <summary> Glyph for TableAlignMiddleLeft.</summary>
        public const string GlyphTableAlignMiddleLeft = "\uE627";
        /// <summary> Glyph for TableAlignMiddleCenter.</summary>
        public const string GlyphTableAlignMiddleCenter = "\uE628";
        /// <summary> Glyph for TableAlignMiddleRight.</summary>
        public const string GlyphTableAlignMiddleRight = "\uE629";
        /// <summary> Glyph for TableAlignBottomLeft.</summary>
        public const string GlyphTableAlignBottomLeft = "\uE62A";
        /// <summary> Glyph for TableAlignBottomCenter.</summary>
        public const string GlyphTableAlignBottomCenter = "\uE62B";
        /// <summary> Glyph for TableAlignBottomRight.</summary>
        public const string GlyphTableAlignBottomRight = "\uE62C";
        /// <summary> Glyph for TableAlignRemove.</summary>
        public const string GlyphTableAlignRemove = "\uE62D";
        /// <summary> Glyph for BordersAll.</summary>
        public const string GlyphBordersAll = "\uE62E";
        /// <summary> Glyph for BordersOutside.</summary>
        public const string GlyphBordersOutside = "\uE62F";
        /// <summary> Glyph for BordersInside.</summary>
        public const string GlyphBordersInside = "\uE630";
        /// <summary> Glyph for BordersInsideHorizontal.</summary>
        public const string GlyphBordersInsideHorizontal = "\uE631";
        /// <summary> Glyph for BordersInsideVertical.</summary>
        public const string GlyphBordersInsideVertical = "\uE632";
        /// <summary> Glyph for BorderTop.</summary>
        public const string GlyphBorderTop = "\uE633";
        /// <summary> Glyph for BorderBottom.</summary>
        public const string GlyphBorderBottom = "\uE634";
        /// <summary> Glyph for BorderLeft.</summary>
        public const string GlyphBorderLeft = "\uE635";
        /// <summary> Glyph for BorderRight.</summary>
        public const string GlyphBorderRight = "\uE636";
        /// <summary> Glyph for BorderNo.</summary>
        public const string GlyphBorderNo = "\uE637";
        /// <summary> Glyph for BordersShowHide.</summary>
        public const string GlyphBordersShowHide = "\uE638";
        /// <summary> Glyph for Form.</summary>
        public const string GlyphForm = "\uE639";
        /// <summary> Glyph for FormElement.</summary>
        public const string GlyphFormElement = "\uE63A";
        /// <summary> Glyph for CodeSnippet.</summary>
        public const string GlyphCodeSnippet = "\uE63B";
        /// <summary> Glyph for SelectAll.</summary>
        public const string GlyphSelectAll = "\uE63C";
        /// <summary> Glyph for Button.</summary>
        public const string GlyphButton = "\uE63D";
        /// <summary> Glyph for SelectBox.</summary>
        public const string GlyphSelectBox = "\uE63E";
        /// <summary> Glyph for CalendarDate.</summary>
        public const string GlyphCalendarDate = "\uE63F";
        /// <summary> Glyph for GroupBox.</summary>
        public const string GlyphGroupBox = "\uE640";
        /// <summary> Glyph for Textarea.</summary>
        public const string GlyphTextarea = "\uE641";
        /// <summary> Glyph for Textbox.</summary>
        public const string GlyphTextbox = "\uE642";
        /// <summary> Glyph for TextboxHidden.</summary>
        public const string GlyphTextboxHidden = "\uE643";
        /// <summary> Glyph for Password.</summary>
        public const string GlyphPassword = "\uE644";
        /// <summary> Glyph for ParagraphAdd.</summary>
        public const string GlyphParagraphAdd = "\uE645";
        /// <summary> Glyph for EditTools.</summary>
        public const string GlyphEditTools = "\uE646";
        /// <summary> Glyph for TemplateManager.</summary>
        public const string GlyphTemplateManager = "\uE647";
        /// <summary> Glyph for ChangeManually.</summary>
        public const string GlyphChangeManually = "\uE648";
        /// <summary> Glyph for TrackChanges.</summary>
        public const string GlyphTrackChanges = "\uE649";
        /// <summary> Glyph for TrackChangesEnable.</summary>
        public const string GlyphTrackChangesEnable = "\uE64A";
        /// <summary> Glyph for TrackChangesAccept.</summary>
        public const string GlyphTrackChangesAccept = "\uE64B";
        /// <summary> Glyph for TrackChangesAcceptAll.</summary>
        public const string GlyphTrackChangesAcceptAll = "\uE64C";
        /// <summary> Glyph for TrackChangesReject.</summary>
        public const string GlyphTrackChangesReject = "\uE64D";
        /// <summary> Glyph for TrackChangesRejectAll.</summary>
        public const string GlyphTrackChangesRejectAll = "\uE64E";
        /// <summary> Glyph for DocumentManager.</summary>
        public const string GlyphDocumentManager = "\uE64F";
        /// <summary> Glyph for CustomIcon.</summary>
        public const string GlyphCustomIcon = "\uE650";
        /// <summary> Glyph for DictionaryAdd.</summary>
        public const string GlyphDictionaryAdd = "\uE651";
        /// <summary> Glyph for ImageLightDialog.</summary>
        public const string GlyphImageLightDialog = "\uE652";
        /// <summary> Glyph for ImageEdit.</summary>
        public const string GlyphImageEdit = "\uE653";
        /// <summary> Glyph for ImageMapEditor.</summary>
        public const string GlyphImageMapEditor = "\uE654";
        /// <summary> Glyph for Comment.</summary>
        public const string GlyphComment = "\uE655";
        /// <summary> Glyph for CommentRemove.</summary>
        public const string GlyphCommentRemove = "\uE656";
        /// <summary> Glyph for CommentsRemoveAll.</summary>
        public const string GlyphCommentsRemoveAll = "\uE657";
        /// <summary> Glyph for Silverlight.</summary>
        public const string GlyphSilverlight = "\uE658";
        /// <summary> Glyph for MediaManager.</summary>
        public const string GlyphMediaManager = "\uE659";
        /// <summary> Glyph for VideoExternal.</summary>
        public const string GlyphVideoExternal = "\uE65A";
        /// <summary> Glyph for FlashManager.</summary>
        public const string GlyphFlashManager = "\uE65B";
        /// <summary> Glyph for FindAndReplace.</summary>
        public const string GlyphFindAndReplace = "\uE65C";
        /// <summary> Glyph for Copy.</summary>
        public const string GlyphCopy = "\uE65D";
        /// <summary> Glyph for Cut.</summary>
        public const string GlyphCut = "\uE65E";
        /// <summary> Glyph for Paste.</summary>
        public const string GlyphPaste = "\uE65F";
        /// <summary> Glyph for PasteAsHtml.</summary>
        public const string GlyphPasteAsHtml = "\uE660";
        /// <summary> Glyph for PasteFromWord.</summary>
        public const string GlyphPasteFromWord = "\uE661";
        /// <summary> Glyph for PasteFromWordStripFile.</summary>
        public const string GlyphPasteFromWordStripFile = "\uE662";
        /// <summary> Glyph for PasteHtml.</summary>
        public const string GlyphPasteHtml = "\uE663";
        /// <summary> Glyph for PasteMarkdown.</summary>
        public const string GlyphPasteMarkdown = "\uE664";
        /// <summary> Glyph for PastePlainText.</summary>
        public const string GlyphPastePlainText = "\uE665";
        /// <summary> Glyph for ApplyFormat.</summary>
        public const string GlyphApplyFormat = "\uE666";
        /// <summary> Glyph for ClearCss.</summary>
        public const string GlyphClearCss = "\uE667";
        /// <summary> Glyph for CopyFormat.</summary>
        public const string GlyphCopyFormat = "\uE668";
        /// <summary> Glyph for StripAllFormating.</summary>
        public const string GlyphStripAllFormating = "\uE669";
        /// <summary> Glyph for StripCssFormat.</summary>
        public const string GlyphStripCssFormat = "\uE66A";
        /// <summary> Glyph for StripFontElements.</summary>
        public const string GlyphStripFontElements = "\uE66B";
        /// <summary> Glyph for StripSpanElements.</summary>
        public const string GlyphStripSpanElements = "\uE66C";
        /// <summary> Glyph for StripWordFormatting.</summary>
        public const string GlyphStripWordFormatting = "\uE66D";
        /// <summary> Glyph for FormatCodeBlock.</summary>
        public const string GlyphFormatCodeBlock = "\uE66E";
        /// <summary> Glyph for StyleBuilder.</summary>
        public const string GlyphStyleBuilder = "\uE66F";
        /// <summary> Glyph for ModuleManager.</summary>
        public const string GlyphModuleManager = "\uE670";
        /// <summary> Glyph for HyperlinkLightDialog.</summary>
        public const string GlyphHyperlinkLightDialog = "\uE671";
        /// <summary> Glyph for Hyperlink.</summary>
        public const string GlyphHyperlink = "\uE672";
        /// <summary> Glyph for HyperlinkRemove.</summary>
        public const string GlyphHyperlinkRemove = "\uE673";
        /// <summary> Glyph for HyperlinkEmail.</summary>
        public const string GlyphHyperlinkEmail = "\uE674";
        /// <summary> Glyph for Anchor.</summary>
        public const string GlyphAnchor = "\uE675";
        /// <summary> Glyph for TableLightDialog.</summary>
        public const string GlyphTableLightDialog = "\uE676";
        /// <summary> Glyph for Table.</summary>
        public const string GlyphTable = "\uE677";
        /// <summary> Glyph for TableProperties.</summary>
        public const string GlyphTableProperties = "\uE678";
        /// <summary> Glyph for TableCell.</summary>
        public const string GlyphTableCell = "\uE679";
        /// <summary> Glyph for TableCellProperties.</summary>
        public const string GlyphTableCellProperties = "\uE67A";
        /// <summary> Glyph for TableColumnInsertLeft.</summary>
        public const string GlyphTableColumnInsertLeft = "\uE67B";
        /// <summary> Glyph for TableColumnInsertRight.</summary>
        public const string GlyphTableColumnInsertRight = "\uE67C";
        /// <summary> Glyph for TableRowInsertAbove.</summary>
        public const string GlyphTableRowInsertAbove = "\uE67D";
        /// <summary> Glyph for TableRowInsertBelow.</summary>
        public const string GlyphTableRowInsertBelow = "\uE67E";
        /// <summary> Glyph for TableColumnDelete.</summary>
        public const string GlyphTableColumnDelete = "\uE67F";
        /// <summary> Glyph for TableRowDelete.</summary>
        public const string GlyphTableRowDelete = "\uE680";
        /// <summary> Glyph for TableCellDelete.</summary>
        public const string GlyphTableCellDelete = "\uE681";
        /// <summary> Glyph for TableDelete.</summary>
        public const string GlyphTableDelete = "\uE682";
        /// <summary> Glyph for CellsMerge.</summary>
        public const string GlyphCellsMerge = "\uE683";
        /// <summary> Glyph for CellsMergeHorizontally.</summary>
        public const string GlyphCellsMergeHorizontally = "\uE684";
        /// <summary> Glyph for CellsMergeVertically.</summary>
        public const string GlyphCellsMergeVertically = "\uE685";
        /// <summary> Glyph for CellSplitHorizontally.</summary>
        public const string GlyphCellSplitHorizontally = "\uE686";
        /// <summary> Glyph for CellSplitVertically.</summary>
        public const string GlyphCellSplitVertically = "\uE687";
        /// <summary> Glyph for TableUnmerge.</summary>
        public const string GlyphTableUnmerge = "\uE688";
        /// <summary> Glyph for PaneFreeze.</summary>
        public const string GlyphPaneFreeze = "\uE689";
        /// <summary> Glyph for RowFreeze.</summary>
        public const string GlyphRowFreeze = "\uE68A";
        /// <summary> Glyph for ColumnFreeze.</summary>
        public const string GlyphColumnFreeze = "\uE68B";
        /// <summary> Glyph for ToolbarFloat.</summary>
        public const string GlyphToolbarFloat = "\uE68C";
        /// <summary> Glyph for SpellChecker.</summary>
        public const string GlyphSpellChecker = "\uE68D";
        /// <summary> Glyph for ValidationXhtml.</summary>
        public const string GlyphValidationXhtml = "\uE68E";
        /// <summary> Glyph for ValidationData.</summary>
        public const string GlyphValidationData = "\uE68F";
        /// <summary> Glyph for ToggleFullScreenMode.</summary>
        public const string GlyphToggleFullScreenMode = "\uE690";
        /// <summary> Glyph for FormulaFx.</summary>
        public const string GlyphFormulaFx = "\uE691";
        /// <summary> Glyph for Sum.</summary>
        public const string GlyphSum = "\uE692";
        /// <summary> Glyph for Symbol.</summary>
        public const string GlyphSymbol = "\uE693";
        /// <summary> Glyph for Dollar.</summary>
        public const string GlyphDollar = "\uE694";
        /// <summary> Glyph for Percent.</summary>
        public const string GlyphPercent = "\uE695";
        /// <summary> Glyph for CustomFormat.</summary>
        public const string GlyphCustomFormat = "\uE696";
        /// <summary> Glyph for DecimalIncrease.</summary>
        public const string GlyphDecimalIncrease = "\uE697";
        /// <summary> Glyph for DecimalDecrease.</summary>
        public const string GlyphDecimalDecrease = "\uE698";
        /// <summary> Glyph for GlobeOutline.</summary>
        public const string GlyphGlobeOutline = "\uE700";
        /// <summary> Glyph for Globe.</summary>
        public const string GlyphGlobe = "\uE701";
        /// <summary> Glyph for MarkerPin.</summary>
        public const string GlyphMarkerPin = "\uE702";
        /// <summary> Glyph for MarkerPinTarget.</summary>
        public const string GlyphMarkerPinTarget = "\uE703";
        /// <summary> Glyph for Pin.</summary>
        public const string GlyphPin = "\uE704";
        /// <summary> Glyph for Unpin.</summary>
        public const string GlyphUnpin = "\uE705";
        /// <summary> Glyph for Share.</summary>
        public const string GlyphShare = "\uE800";
        /// <summary> Glyph for User.</summary>
        public const string GlyphUser = "\uE801";
        /// <summary> Glyph for Inbox.</summary>
        public const string GlyphInbox = "\uE802";
        /// <summary> Glyph for Blogger.</summary>
        public const string GlyphBlogger = "\uE803";
        /// <summary> Glyph for BloggerBox.</summary>
        public const string GlyphBloggerBox = "\uE804";
        /// <summary> Glyph for Delicious.</summary>
        public const string GlyphDelicious = "\uE805";
        /// <summary> Glyph for DeliciousBox.</summary>
        public const string GlyphDeliciousBox = "\uE806";
        /// <summary> Glyph for Digg.</summary>
        public const string GlyphDigg = "\uE807";
        /// <summary> Glyph for DiggBox.</summary>
        public const string GlyphDiggBox = "\uE808";
        /// <summary> Glyph for Email.</summary>
        public const string GlyphEmail = "\uE809";
        /// <summary> Glyph for EmailBox.</summary>
        public const string GlyphEmailBox = "\uE80A";
        /// <summary> Glyph for Facebook.</summary>
        public const string GlyphFacebook = "\uE80B";
        /// <summary> Glyph for FacebookBox.</summary>
        public const string GlyphFacebookBox = "\uE80C";
        /// <summary> Glyph for GoogleBookmarks.</summary>
        public const string GlyphGoogleBookmarks = "\uE80D";
        /// <summary> Glyph for GoogleBookmarksBox.</summary>
        public const string GlyphGoogleBookmarksBox = "\uE80E";
        /// <summary> Glyph for GooglePlus.</summary>
        public const string GlyphGooglePlus = "\uE80F";
        /// <summary> Glyph for GooglePlusBox.</summary>
        public const string GlyphGooglePlusBox = "\uE810";
        /// <summary> Glyph for Linkedin.</summary>
        public const string GlyphLinkedin = "\uE811";
        /// <summary> Glyph for LinkedinBox.</summary>
        public const string GlyphLinkedinBox = "\uE812";
        /// <summary> Glyph for Myspace.</summary>
        public const string GlyphMyspace = "\uE813";
        /// <summary> Glyph for MyspaceBox.</summary>
        public const string GlyphMyspaceBox = "\uE814";
        /// <summary> Glyph for Pinterest.</summary>
        public const string GlyphPinterest = "\uE815";
        /// <summary> Glyph for PinterestBox.</summary>
        public const string GlyphPinterestBox = "\uE816";
        /// <summary> Glyph for Reddit.</summary>
        public const string GlyphReddit = "\uE817";
        /// <summary> Glyph for RedditBox.</summary>
        public const string GlyphRedditBox = "\uE818";
        /// <summary> Glyph for StumbleUpon.</summary>
        public const string GlyphStumbleUpon = "\uE819";
        /// <summary> Glyph for StumbleUponBox.</summary>
        public const string GlyphStumbleUponBox = "\uE81A";
        /// <summary> Glyph for TellAFriend.</summary>
        public const string GlyphTellAFriend = "\uE81B";
        /// <summary> Glyph for TellAFriendBox.</summary>
        public const string GlyphTellAFriendBox = "\uE81C";
        /// <summary> Glyph for Tumblr.</summary>
        public const string GlyphTumblr = "\uE81D";
        /// <summary> Glyph for TumblrBox.</summary>
        public const string GlyphTumblrBox = "\uE81E";
        /// <summary> Glyph for Twitter.</summary>
        public const string GlyphTwitter = "\uE81F";
        /// <summary> Glyph for TwitterBox.</summary>
        public const string GlyphTwitterBox = "\uE820";
        /// <summary> Glyph for Yammer.</summary>
        public const string GlyphYammer = "\uE821";
        /// <summary> Glyph for YammerBox.</summary>
        public const string GlyphYammerBox = "\uE822";
        /// <summary> Glyph for Folder.</summary>
        public const string GlyphFolder = "\uE900";
        /// <summary> Glyph for FolderOpen.</summary>
        public const string GlyphFolderOpen = "\uE901";
        /// <summary> Glyph for FolderAdd.</summary>
        public const string GlyphFolderAdd = "\uE902";
        /// <summary> Glyph for FolderUp.</summary>
        public const string GlyphFolderUp = "\uE903";
        /// <summary> Glyph for FieldsMore.</summary>
        public const string GlyphFieldsMore = "\uE904";
        /// <summary> Glyph for AggregateFields.</summary>
        public const string GlyphAggregateFields = "\uE905";
        /// <summary> Glyph for File.</summary>
        public const string GlyphFile = "\uE906";
        /// <summary> Glyph for FileAdd.</summary>
        public const string GlyphFileAdd = "\uE907";
        /// <summary> Glyph for Txt.</summary>
        public const string GlyphTxt = "\uE908";
        /// <summary> Glyph for Csv.</summary>
        public const string GlyphCsv = "\uE909";
        /// <summary> Glyph for Excel.</summary>
        public const string GlyphExcel = "\uE90A";
        /// <summary> Glyph for Word.</summary>
        public const string GlyphWord = "\uE90B";
        /// <summary> Glyph for Mdb.</summary>
        public const string GlyphMdb = "\uE90C";
        /// <summary> Glyph for Ppt.</summary>
        public const string GlyphPpt = "\uE90D";
        /// <summary> Glyph for Pdf.</summary>
        public const string GlyphPdf = "\uE90E";
        /// <summary> Glyph for Psd.</summary>
        public const string GlyphPsd = "\uE90F";
        /// <summary> Glyph for Flash.</summary>
        public const string GlyphFlash = "\uE910";
        /// <summary> Glyph for Config.</summary>
        public const string GlyphConfig = "\uE911";
        /// <summary> Glyph for Ascx.</summary>
        public const string GlyphAscx = "\uE912";
        /// <summary> Glyph for Bac.</summary>
        public const string GlyphBac = "\uE913";
        /// <summary> Glyph for Zip.</summary>
        public const string GlyphZip = "\uE914";
        /// <summary> Glyph for Film.</summary>
        public const string GlyphFilm = "\uE915";
        /// <summary> Glyph for Css3.</summary>
        public const string GlyphCss3 = "\uE916";
        /// <summary> Glyph for Html5.</summary>
        public const string GlyphHtml5 = "\uE917";
        /// <summary> Glyph for Html.</summary>
        public const string GlyphHtml = "\uE918";
        /// <summary> Glyph for Css.</summary>
        public const string GlyphCss = "\uE919";
        /// <summary> Glyph for Js.</summary>
        public const string GlyphJs = "\uE91A";
        /// <summary> Glyph for Exe.</summary>
        public const string GlyphExe = "\uE91B";
        /// <summary> Glyph for Csproj.</summary>
        public const string GlyphCsproj = "\uE91C";
        /// <summary> Glyph for Vbproj.</summary>
        public const string GlyphVbproj = "\uE91D";
        /// <summary> Glyph for Cs.</summary>
        public const string GlyphCs = "\uE91E";
        /// <summary> Glyph for Vb.</summary>
        public const string GlyphVb = "\uE91F";
        /// <summary> Glyph for Sln.</summary>
        public const string GlyphSln = "\uE920";
        /// <summary> Glyph for Cloud.</summary>
        public const string GlyphCloud = "\uE921";
    }
}
