namespace Telerik.Windows.Documents.Fixed.Model.Actions
{
    /// <summary>
    /// Well-known named actions. 
    /// </summary>
    public enum NamedActionType
    {
        /// <summary>
        /// A NextPage action. 
        /// </summary>
        NextPage,

        /// <summary>
        /// A PrevPage action.
        /// </summary>
        PrevPage,

        /// <summary>
        /// A FirstPage action. 
        /// </summary>
        FirstPage,

        /// <summary>
        /// A LastPage action. 
        /// </summary>
        LastPage,

        /// <summary>
        /// A Print action. 
        /// </summary>
        Print,

        /// <summary>
        /// A SaveAs action. 
        /// </summary>
        SaveAs,

        /// <summary>
        /// A Find action. 
        /// </summary>
        Find,

        /// <summary>
        /// A FindSearch action. 
        /// </summary>
        FindSearch,

        /// <summary>
        /// A Close action. 
        /// </summary>
        Close,
        
        /// <summary>
        /// A GoToPage action. 
        /// </summary>
        GoToPage,

        /// <summary>
        /// A GoBack action. 
        /// </summary>
        GoBack,
        
        /// <summary>
        /// A GoForward action. 
        /// </summary>
        GoForward,

        /// <summary>
        /// A SinglePage action. 
        /// </summary>
        SinglePage,

        /// <summary>
        /// A TwoPages action. 
        /// </summary>
        TwoPages,

        /// <summary>
        /// A OneColumn action. 
        /// </summary>
        OneColumn,

        /// <summary>
        /// A ActualSize action. 
        /// </summary>
        ActualSize,

        /// <summary>
        /// A FitPage action. 
        /// </summary>
        FitPage,
        
        /// <summary>
        /// A FitWidth action. 
        /// </summary>
        FitWidth,
        
        /// <summary>
        /// A FitHeight action. 
        /// </summary>
        FitHeight,
        
        /// <summary>
        /// A FitVisible action. 
        /// </summary>
        FitVisible,
        
        /// <summary>
        /// A ZoomTo action. 
        /// </summary>
        ZoomTo,
        
        /// <summary>
        /// A FullScreenMode action. 
        /// </summary>
        FullScreenMode,
        
        /// <summary>
        /// A ShowHideArticles action. 
        /// </summary>
        ShowHideArticles,
        
        /// <summary>
        /// A ShowHideFileAttachment action. 
        /// </summary>
        ShowHideFileAttachment,
        
        /// <summary>
        /// A ShowHideBookmarks action. 
        /// </summary>
        ShowHideBookmarks,

        /// <summary>
        /// A ShowHideOptCont action. 
        /// </summary>
        ShowHideOptCont,
        
        /// <summary>
        /// A ShowHideModelTree action. 
        /// </summary>
        ShowHideModelTree,
        
        /// <summary>
        /// A ShowHideThumbnails action. 
        /// </summary>
        ShowHideThumbnails,
        
        /// <summary>
        /// A ShowHideSignatures action. 
        /// </summary>
        ShowHideSignatures,
        
        /// <summary>
        /// A GeneralPrefs action. 
        /// </summary>
        GeneralPrefs,
        
        /// <summary>
        /// A GeneralInfo action. 
        /// </summary>
        GeneralInfo,
        
        /// <summary>
        /// A Quit action. 
        /// </summary>
        Quit,
        
        /// <summary>
        /// A FindCurrentBookmark action. 
        /// </summary>
        FindCurrentBookmark,
        
        /// <summary>
        /// A BookmarkShowLocation action. 
        /// </summary>
        BookmarkShowLocation,
        
        /// <summary>
        /// A ZoomViewIn action. 
        /// </summary>
        ZoomViewIn,
        
        /// <summary>
        /// A ZoomViewOut action. 
        /// </summary>
        ZoomViewOut,
        
        /// <summary>
        /// A HelpReader action. 
        /// </summary>
        HelpReader,

        /// <summary>
        /// A TwoColumns action. 
        /// </summary>
        TwoColumns,
        
        /// <summary>
        /// A HandMenuItem action. 
        /// </summary>
        HandMenuItem,
        
        /// <summary>
        /// A ZoomDragMenuItem action. 
        /// </summary>
        ZoomDragMenuItem,
        
        /// <summary>
        /// A Scan action. 
        /// </summary>
        Scan
    }
}
