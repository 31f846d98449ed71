using System;
using System.ComponentModel;

namespace Telerik.WinControls
{
    /// <summary>
    /// Contains string constants for all designers
    /// </summary>
	[EditorBrowsable(EditorBrowsableState.Never)]
    public class DesignerConsts
    {
        /// <summary>
        /// The key token telerik design-time dlls are signed with.
        /// </summary>
        public const string KeyToken = ", Culture=neutral, PublicKeyToken=5bb2a467cbec794e";
        
        /// <summary>
        /// Default RadItem designer type
        /// </summary>
        public const string RadItemDesignerString = "Telerik.WinControls.UI.Design.RadItemDesigner, Telerik.WinControls.UI.Design, Version=2025.2.520.462, Culture=neutral, PublicKeyToken=5bb2a467cbec794e";
        
        /// <summary>
        /// Default RadComponent designer type
        /// </summary>
        public const string RadComponentDesignerString = "Telerik.WinControls.UI.Design.RadComponentDesigner, Telerik.WinControls.UI.Design, Version=2025.2.520.462, Culture=neutral, PublicKeyToken=5bb2a467cbec794e";

        /// <summary>
        /// Default RadControl designer type
        /// </summary>
        public const string RadControlDesignerString = "Telerik.WinControls.UI.Design.RadControlDesigner, Telerik.WinControls.UI.Design, Version=2025.2.520.462, Culture=neutral, PublicKeyToken=5bb2a467cbec794e";

        /// <summary>
        /// RadControl designer that contains only the Properties verb
        /// </summary>
        public const string RadControlDesignerLiteString = "Telerik.WinControls.UI.Design.RadControlDesignerLite, Telerik.WinControls.UI.Design, Version=2025.2.520.462, Culture=neutral, PublicKeyToken=5bb2a467cbec794e";

        /// <summary>
        /// Default RadControl auto size designer type
        /// </summary>
        public const string RadControlAutoSizeDesignerString = "Telerik.WinControls.UI.Design.RadControlAutoSizeDesigner, Telerik.WinControls.UI.Design, Version=2025.2.520.462, Culture=neutral, PublicKeyToken=5bb2a467cbec794e";

        /// <summary>
        /// RadScreenTip Document Text designer type
        /// </summary>
        public const string RadScreenTipDocumentDesignerString = "Telerik.WinControls.UI.Design.RadScreenTipDocumentDesigner, Telerik.WinControls.UI.Design, Version=2025.2.520.462, Culture=neutral, PublicKeyToken=5bb2a467cbec794e";

        /// <summary>
        /// Default CustomShape designer type
        /// </summary>
        public const string CustomShapeDesignerString = "Telerik.WinControls.OldShapeEditor, Telerik.WinControls.UI.Design, Version=2025.2.520.462, Culture=neutral, PublicKeyToken=5bb2a467cbec794e";

        /// <summary>
        /// Default InputBinding editor type
        /// </summary>
        public const string InputBindingEditorString = "Telerik.WinControls.UI.Design.InputBindingEditor, Telerik.WinControls.UI.Design, Version=2025.2.520.462, Culture=neutral, PublicKeyToken=5bb2a467cbec794e";

        /// <summary>
        /// ShadowSettings converter type string
        /// </summary>
        public const string ShadowSettingsConverterString = "Telerik.WinControls.UI.Design.ShadowSettingsConverter, Telerik.WinControls.UI.Design, Version=2025.2.520.462, Culture=neutral, PublicKeyToken=5bb2a467cbec794e"; 

        /// <summary>
        /// Default RadItem Collection Editor type
        /// </summary>
        public const string RadItemCollectionEditorString = "Telerik.WinControls.UI.Design.RadItemCollectionEditor, Telerik.WinControls.UI.Design, Version=2025.2.520.462, Culture=neutral, PublicKeyToken=5bb2a467cbec794e";
        
        /// <summary>
        /// The Shortcuts designer type
        /// </summary>
        public const string ShortcutsDesignerString = "Telerik.WinControls.UI.Design.ShortcutsDesigner, Telerik.WinControls.UI.Design, Version=2025.2.520.462, Culture=neutral, PublicKeyToken=5bb2a467cbec794e";

        /// <summary>
        /// RadControlDesigner / RadControlAutoSizeDesigner code dom serializer used for RadControls
        /// </summary>
        public const string RadControlCodeDomSerializerString = "Telerik.WinControls.UI.Design.RadControlCodeDomSerializer, Telerik.WinControls.UI.Design, Version=2025.2.520.462, Culture=neutral, PublicKeyToken=5bb2a467cbec794e";

        /// <summary>
        /// Used for ChartView
        /// </summary>
        public const string DataPointCodeDomSerializerString = "Telerik.WinControls.UI.Design.DataPointCodeDomSerializer, Telerik.WinControls.UI.Design, Version=2025.2.520.462, Culture=neutral, PublicKeyToken=5bb2a467cbec794e";

        /// <summary>
        /// Default CodeDomSerializer. Used for plain .NET objects
        /// </summary>
        public const string CodeDomSerializerString = "System.ComponentModel.Design.Serialization.CodeDomSerializer, System.Design, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a";

        /// <summary>
        /// RadItem serializer to be used with nested RadItems. ie. SdtBlockElement
        /// </summary>
        public const string RadItemCodeDomSerializerString = "Telerik.WinControls.UI.Design.RadItemCodeDomSerializer, Telerik.WinControls.UI.Design, Version=2025.2.520.462, Culture=neutral, PublicKeyToken=5bb2a467cbec794e";
        
		/// <summary>
        /// Default transparent control designer
        /// </summary>
        public const string RadTransparentControlDesignerString = "Telerik.WinControls.UI.Design.RadTransparentControlDesigner, Telerik.WinControls.UI.Design, Version=2025.2.520.462, Culture=neutral, PublicKeyToken=5bb2a467cbec794e";

		/// <summary>
        /// Default thememanager designer
        /// </summary>
        public const string RadThemeManagerDesignerString = "Telerik.WinControls.UI.Design.RadThemeManagerDesigner, Telerik.WinControls.UI.Design, Version=2025.2.520.462, Culture=neutral, PublicKeyToken=5bb2a467cbec794e";

        /// <summary>
        /// Default desktopalert designer
        /// </summary>
        public const string RadDesktopAlertDesignerString = "Telerik.WinControls.UI.Design.RadDesktopAlertDesigner, Telerik.WinControls.UI.Design, Version=2025.2.520.462, Culture=neutral, PublicKeyToken=5bb2a467cbec794e";

		/// <summary>
		/// Used for RadImageShape.Image property
		/// </summary>
		public const string ImageTypeConverterString = "Telerik.WinControls.UI.Design.ImageTypeConverter, Telerik.WinControls, Version=2025.2.520.462, Culture=neutral, PublicKeyToken=5bb2a467cbec794e";

        /// <summary>
        /// Editor for theme name. (Used in MapControl.Theme)
        /// </summary>
        public const string ThemeNameEditorString = "Telerik.WinControls.UI.Design.ThemeNameEditor, Telerik.WinControls.UI.Design, Version=2025.2.520.462, Culture=neutral, PublicKeyToken=5bb2a467cbec794e";

        /// <summary>
        /// Editor for theme name. (Used in PivotFieldList.Theme)
        /// </summary>
        public const string PivotFieldListThemeNameEditorString = "Telerik.WinControls.UI.Design.PivotFieldListThemeNameEditor, Telerik.WinControls.UI.Design, Version=2025.2.520.462, Culture=neutral, PublicKeyToken=5bb2a467cbec794e";

        /// <summary>
        /// Used for ImageIndex properties (used in RadButton for example)
        /// </summary>
        public const string ImageIndexEditorString = "Telerik.WinControls.UI.Design.ImageIndexEditor, Telerik.WinControls.UI.Design, Version=2025.2.520.462, Culture=neutral, PublicKeyToken=5bb2a467cbec794e";

		/// <summary>
		/// Used for ImageKey properties
		/// </summary>
		public const string ImageKeyEditorString = "Telerik.WinControls.UI.Design.ImageKeyEditor, Telerik.WinControls.UI.Design, Version=2025.2.520.462, Culture=neutral, PublicKeyToken=5bb2a467cbec794e";

        /// <summary>
        /// None Excluded image indes editor string
        /// </summary>
        public const string NoneExcludedImageIndexConverterString = "Telerik.WinControls.UI.Design.NoneExcludedImageIndexConverter, Telerik.WinControls.UI.Design, Version=2025.2.520.462, Culture=neutral, PublicKeyToken=5bb2a467cbec794e";

        /// <summary>
        /// RadElement.ImageKey editor string
        /// </summary>
        public const string RadImageKeyConverterString = "Telerik.WinControls.UI.Design.RadImageKeyConverter, Telerik.WinControls.UI.Design, Version=2025.2.520.462, Culture=neutral, PublicKeyToken=5bb2a467cbec794e";

        /// <summary>
        /// String name of filename editor
        /// </summary>
        public const string FileNameEditorString = "System.Windows.Forms.Design.FileNameEditor, System.Design, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a";

        /// <summary>
        /// String name of the RadControl shadow settings editor
        /// </summary>
        public const string ShadowSettingsEditorString = "Telerik.WinControls.UI.Design.ShadowSettingsEditor, Telerik.WinControls.UI.Design, Version=2025.2.520.462, Culture=neutral, PublicKeyToken=5bb2a467cbec794e";
		
        /// <summary>
        /// Default splitbutton element designer type
        /// </summary>
        public const string RadSplitButtonElementDesignerString = "Telerik.WinControls.UI.Design.RadSplitButtonElementDesigner, Telerik.WinControls.UI.Design, Version=2025.2.520.462, Culture=neutral, PublicKeyToken=5bb2a467cbec794e";

        /// <summary>
        /// Default RadPanelBarGroup Element Designer type
        /// </summary>
        public const string RadPanelBarGroupDesignerString = "Telerik.WinControls.UI.Design.RadPanelBarGroupDesigner, Telerik.WinControls.UI.Design, Version=2025.2.520.462, Culture=neutral, PublicKeyToken=5bb2a467cbec794e";

        /// <summary>
        /// Default RadPanelBar Designer type
        /// </summary>
        public const string RadPanelBarDesignerString = "Telerik.WinControls.UI.Design.RadPanelBarDesigner, Telerik.WinControls.UI.Design, Version=2025.2.520.462, Culture=neutral, PublicKeyToken=5bb2a467cbec794e";

        /// <summary>
        /// Default RadTabItem Element Designer type
        /// </summary>
        public const string RadTabItemDesignerString = "Telerik.WinControls.UI.Design.RadTabItemDesigner, Telerik.WinControls.UI.Design, Version=2025.2.520.462, Culture=neutral, PublicKeyToken=5bb2a467cbec794e";

        /// <summary>
        /// Default RadButtonItem Element Designer type
        /// </summary>
        public const string RadButtonItemDesignerString = "Telerik.WinControls.UI.Design.RadButtonItemDesigner, Telerik.WinControls.UI.Design, Version=2025.2.520.462, Culture=neutral, PublicKeyToken=5bb2a467cbec794e";

		/// <summary>
		/// RadGalleryEelment Designer type
		/// </summary>
		public const string RadGalleryElementDesignerString = "Telerik.WinControls.UI.Design.RadGalleryElementDesigner, Telerik.WinControls.UI.Design, Version=2025.2.520.462, Culture=neutral, PublicKeyToken=5bb2a467cbec794e";

        /// <summary>
        /// Default RadRotatorDesigner
        /// </summary>
        public const string RadRotatorDesignerString = "Telerik.WinControls.UI.Design.RadRotatorDesigner, Telerik.WinControls.UI.Design, Version=2025.2.520.462, Culture=neutral, PublicKeyToken=5bb2a467cbec794e";

        /// <summary>
        /// Default RadRibbonBarButtonGroup designer
        /// </summary>
        public const string RadRibbonBarButtonGroupDesignerString = "Telerik.WinControls.UI.Design.RadRibbonBarButtonGroupDesigner, Telerik.WinControls.UI.Design, Version=2025.2.520.462, Culture=neutral, PublicKeyToken=5bb2a467cbec794e";

        /// <summary>
        /// Default ContextualTabGroup Element Designer type
        /// </summary>
        public const string ContextualTabGroupDesignerString = "Telerik.WinControls.UI.Design.ContextualTabGroupDesigner, Telerik.WinControls.UI.Design, Version=2025.2.520.462, Culture=neutral, PublicKeyToken=5bb2a467cbec794e";

        /// <summary>
        /// Default RadTabStrip Element Designer type
        /// </summary>
        public const string RadTabStripDesignerString = "Telerik.WinControls.UI.Design.RadTabStripDesigner, Telerik.WinControls.UI.Design, Version=2025.2.520.462, Culture=neutral, PublicKeyToken=5bb2a467cbec794e";

        /// <summary>
        /// Default RadGroupBox Element Designer type
        /// </summary>
        public const string RadGroupBoxDesignerString = "Telerik.WinControls.UI.Design.RadGroupBoxDesigner, Telerik.WinControls.UI.Design, Version=2025.2.520.462, Culture=neutral, PublicKeyToken=5bb2a467cbec794e";

        /// <summary>
        /// Default RadScrollablePanel Element Designer type
        /// </summary>
        public const string RadScrollablePanelDesignerString = "Telerik.WinControls.UI.Design.RadScrollablePanelDesigner, Telerik.WinControls.UI.Design, Version=2025.2.520.462, Culture=neutral, PublicKeyToken=5bb2a467cbec794e";

        /// <summary>
        /// Default DataEntryScrollablePanelContainer Element Designer type
        /// </summary>
        public const string DataEntryScrollablePanelContainerDesignerString = "Telerik.WinControls.UI.Design.DataEntryScrollablePanelContainerDesigner, Telerik.WinControls.UI.Design, Version=2025.2.520.462, Culture=neutral, PublicKeyToken=5bb2a467cbec794e";

		/// <summary>
		/// Default RadRibbonBarGroup Element Designer type
		/// </summary>
		public const string RadRibbonBarGroupDesignerString = "Telerik.WinControls.UI.Design.RadRibbonBarGroupDesigner, Telerik.WinControls.UI.Design, Version=2025.2.520.462, Culture=neutral, PublicKeyToken=5bb2a467cbec794e";

        /// <summary>
        /// Default RadMenuItem Designer type
        /// </summary>
        public const string RadMenuItemDesignerString = "Telerik.WinControls.UI.Design.RadMenuItemDesigner, Telerik.WinControls.UI.Design, Version=2025.2.520.462, Culture=neutral, PublicKeyToken=5bb2a467cbec794e";

        /// <summary>
        /// Editor type for RadRibbonBarGroup.ContextualTabTypes property 
        /// </summary>
        public const string ContextualTabGroupTabsEditorString = "Telerik.WinControls.UI.Design.ContextualTabGroupTabsEditor, Telerik.WinControls.UI.Design, Version=2025.2.520.462, Culture=neutral, PublicKeyToken=5bb2a467cbec794e";

        /// <summary>
        /// Default RadDropDownButton Element Designer type
        /// </summary>
        public const string RadDropDownButtonDesignerString = "Telerik.WinControls.UI.Design.RadDropDownButtonDesigner, Telerik.WinControls.UI.Design, Version=2025.2.520.462, Culture=neutral, PublicKeyToken=5bb2a467cbec794e";

        /// <summary>
        /// Default RadMenu Designer type
        /// </summary>
        public const string RadMenuDesignerString = "Telerik.WinControls.UI.Design.RadMenuDesigner, Telerik.WinControls.UI.Design, Version=2025.2.520.462, Culture=neutral, PublicKeyToken=5bb2a467cbec794e";

        /// <summary>
        /// Default RadRibbonBar Designer type
        /// </summary>
        public const string RadRibbonBarDesignerString = "Telerik.WinControls.UI.Design.RadRibbonBarDesigner, Telerik.WinControls.UI.Design, Version=2025.2.520.462, Culture=neutral, PublicKeyToken=5bb2a467cbec794e";

        /// <summary>
        /// Default RadDropDownButtonElement Designer type
        /// </summary>
        public const string RadDropDownButtonElementDesignerString = "Telerik.WinControls.UI.Design.RadDropDownButtonElementDesigner, Telerik.WinControls.UI.Design, Version=2025.2.520.462, Culture=neutral, PublicKeyToken=5bb2a467cbec794e";

        /// <summary>
        /// Default RadApplicationMenu Designer type
        /// </summary>
        public const string RadApplicationMenuDesignerString = "Telerik.WinControls.UI.Design.RadApplicationMenuDesigner, Telerik.WinControls.UI.Design, Version=2025.2.520.462, Culture=neutral, PublicKeyToken=5bb2a467cbec794e";

		/// <summary>
		/// Default RadContextMenu Designer type
		/// </summary>
		public const string RadContextMenuDesignerString = "Telerik.WinControls.UI.Design.RadContextMenuDesigner, Telerik.WinControls.UI.Design, Version=2025.2.520.462, Culture=neutral, PublicKeyToken=5bb2a467cbec794e";

		/// <summary>
		/// Default RadRadImageType editor
		/// </summary>
		public const string RadImageTypeEditorString = "Telerik.WinControls.UI.Design.RadImageTypeEditor, Telerik.WinControls.UI.Design, Version=2025.2.520.462, Culture=neutral, PublicKeyToken=5bb2a467cbec794e";

		/// <summary>
		/// RadRibbonBarGroup.CommandTabs editor
		/// </summary>
		public const string CommandTabsCollectionEditorString = "Telerik.WinControls.UI.Design.CommandTabsCollectionEditor, Telerik.WinControls.UI.Design, Version=2025.2.520.462, Culture=neutral, PublicKeyToken=5bb2a467cbec794e";

        /// <summary>
        /// Default RadRichTextEditor Designer type
        /// </summary>
        public const string RadRichTextEditorDesignerString = "Telerik.WinControls.UI.Design.RadRichTextEditorDesigner, Telerik.WinControls.UI.Design, Version=2025.2.520.462, Culture=neutral, PublicKeyToken=5bb2a467cbec794e";

        /// <summary>
        /// RichTextEditor associated control editor type
        /// </summary>
        public const string RichTextEditorAssociatedEditorString = "Telerik.WinControls.UI.Design.RichTextEditorAssociatedEditor, Telerik.WinControls.UI.Design, Version=2025.2.520.462, Culture=neutral, PublicKeyToken=5bb2a467cbec794e";

        /// <summary>
        /// Default RichTextEditor RibbonBar Designer type
        /// </summary>
        public const string RichTextEditorRibbonBarDesignerString = "Telerik.WinControls.UI.Design.RichTextEditorRibbonBarDesigner, Telerik.WinControls.UI.Design, Version=2025.2.520.462, Culture=neutral, PublicKeyToken=5bb2a467cbec794e";


        /// <summary>
        /// RichTextEditorCommandTabsCollectionEditor Designer type
        /// </summary>
        public const string RichTextEditorCommandTabsCollectionEditorString = "Telerik.WinControls.UI.Design.RichTextEditorCommandTabsCollectionEditor, Telerik.WinControls.UI.Design, Version=2025.2.520.462, Culture=neutral, PublicKeyToken=5bb2a467cbec794e";


        /// <summary>
        /// RichTextEditorQuickAccessToolBarItemsCollectionEditor Designer type
        /// </summary>
        public const string RichTextEditorQuickAccessToolBarItemsCollectionEditorString = "Telerik.WinControls.UI.Design.RichTextEditorQuickAccessToolBarItemsCollectionEditor, Telerik.WinControls.UI.Design, Version=2025.2.520.462, Culture=neutral, PublicKeyToken=5bb2a467cbec794e";

        /// <summary>
        /// Default RichTextEditorRuler Designer type
        /// </summary>
        public const string RichTextEditorRulerDesignerString = "Telerik.WinControls.UI.Design.RichTextEditorRulerDesigner, Telerik.WinControls.UI.Design, Version=2025.2.520.462, Culture=neutral, PublicKeyToken=5bb2a467cbec794e";

		/// <summary>
        /// Default LayoutElement Designer type
        /// </summary>
        public const string LayoutElementDesignerString = "Telerik.WinControls.UI.Design.LayoutElementDesigner, Telerik.WinControls.UI.Design, Version=2025.2.520.462, Culture=neutral, PublicKeyToken=5bb2a467cbec794e";

        /// <summary>
        /// Default DockingManager Designer type
        /// </summary>
        public const string DockingManagerDesignerString = "Telerik.WinControls.UI.Design.DockingManagerDesigner, Telerik.WinControls.UI.Design, Version=2025.2.520.462, Culture=neutral, PublicKeyToken=5bb2a467cbec794e";

        /// <summary>
        /// Default SchedulerNavigator Designer type
        /// </summary>
        public const string RadSchedulerNavigatorDesignerString = "Telerik.WinControls.UI.Design.RadSchedulerNavigatorDesigner, Telerik.WinControls.UI.Design, Version=2025.2.520.462, Culture=neutral, PublicKeyToken=5bb2a467cbec794e";

        /// <summary>
        /// Default DockSite Designer type
        /// </summary>
        public const string DockSiteDesignerString = "Telerik.WinControls.UI.Design.DockSiteDesigner, Telerik.WinControls.UI.Design, Version=2025.2.520.462, Culture=neutral, PublicKeyToken=5bb2a467cbec794e";

        /// <summary>
        /// Default dock theme name editor
        /// </summary>
        public const string DockThemeNameEditorString = "Telerik.WinControls.UI.Design.DockThemeNameEditor, Telerik.WinControls.UI.Design, Version=2025.2.520.462, Culture=neutral, PublicKeyToken=5bb2a467cbec794e";

        /// <summary>
        /// Default RadContextMenuManagerDesigner
        /// </summary>
        public const string RadContextMenuManagerDesignerString = "Telerik.WinControls.UI.Design.RadContextMenuManagerDesigner, Telerik.WinControls.UI.Design, Version=2025.2.520.462, Culture=neutral, PublicKeyToken=5bb2a467cbec794e";

        /// <summary>
        /// Used for .Text properties (RadListControl Items uses these props)
        /// </summary>
        public const string MultilineStringEditorString = "System.ComponentModel.Design.MultilineStringEditor, System.Design, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a";
		
        /// <summary>
        /// Default RadPageViewPage Collection Editor type
        /// </summary>
        public const string RadPageViewPageCollectionEditorString = "Telerik.WinControls.UI.Design.RadPageViewPageCollectionEditor, Telerik.WinControls.UI.Design, Version=2025.2.520.462, Culture=neutral, PublicKeyToken=5bb2a467cbec794e";
		
        /// <summary>
        /// Default PageView Designer type
        /// </summary>
        public const string RadPageViewDesignerString = "Telerik.WinControls.UI.Design.RadPageViewDesigner, Telerik.WinControls.UI.Design, Version=2025.2.520.462, Culture=neutral, PublicKeyToken=5bb2a467cbec794e";

        /// <summary>
        /// Default OfficeNavigationBar Designer type
        /// </summary>
        public const string RadOfficeNavigationBarDesignerString = "Telerik.WinControls.UI.Design.RadOfficeNavigationBarDesigner, Telerik.WinControls.UI.Design, Version=2025.2.520.462, Culture=neutral, PublicKeyToken=5bb2a467cbec794e";

		/// <summary>
        /// Default PageView Page Designer type
        /// </summary>
        public const string RadPageViewPageDesignerString = "Telerik.WinControls.UI.Design.RadPageViewPageDesigner, Telerik.WinControls.UI.Design, Version=2025.2.520.462, Culture=neutral, PublicKeyToken=5bb2a467cbec794e";

        /// <summary>
        /// Default RadNavigationView Designer type
        /// </summary>
        public const string RadNavigationViewDesignerString = "Telerik.WinControls.UI.Design.RadNavigationViewDesigner, Telerik.WinControls.UI.Design, Version=2025.2.520.462, Culture=neutral, PublicKeyToken=5bb2a467cbec794e";


        /// <summary>
        /// RadListControlDataItemCollectionEditor Designer type
        /// </summary>
        public const string RadListControlDataItemCollectionDesignerString = "Telerik.WinControls.UI.Design.RadListControlCollectionEditor, Telerik.WinControls.UI.Design, Version=2025.2.520.462, Culture=neutral, PublicKeyToken=5bb2a467cbec794e";
		
        /// <summary>
        /// Default RadImageShape's CustomShape editor
        /// </summary>
        public const string RadImageShapeEditorString = "Telerik.WinControls.UI.Design.RadImageShapeEditor, Telerik.WinControls.UI.Design, Version=2025.2.520.462, Culture=neutral, PublicKeyToken=5bb2a467cbec794e";
		
        /// <summary>
        /// Default RadListControl Designer type
        /// </summary>
        public const string RadListControlDesignerString = "Telerik.WinControls.UI.Design.RadListControlDesigner, Telerik.WinControls.UI.Design, Version=2025.2.520.462, Culture=neutral, PublicKeyToken=5bb2a467cbec794e";

        /// <summary>
        /// Default RadCommandBar Designer type
        /// </summary>
        public const string RadCommandBarDesignerString = "Telerik.WinControls.UI.Design.RadCommandBarDesigner, Telerik.WinControls.UI.Design, Version=2025.2.520.462, Culture=neutral, PublicKeyToken=5bb2a467cbec794e";

		/// <summary>
		/// Default CommandBarStripElement Designer type
		/// </summary>
		public const string CommandBarStripElementDesignerString = "Telerik.WinControls.UI.Design.CommandBarStripElementDesigner, Telerik.WinControls.UI.Design, Version=2025.2.520.462, Culture=neutral, PublicKeyToken=5bb2a467cbec794e";

        /// <summary>
        /// Default RadCommandBarToolstripsHolderPanel Designer type
        /// </summary>
        public const string RadCommandBarToolstripsHolderPanelDesignerString = "Telerik.WinControls.UI.Design.RadCommandBarToolstripsHolderDesigner, Telerik.WinControls.UI.Design, Version=2025.2.520.462, Culture=neutral, PublicKeyToken=5bb2a467cbec794e";

        /// <summary>
        /// CommandBarStripElementCollectionEditor Designer type
        /// </summary>
        public const string CommandBarStripElementCollectionEditorString = "Telerik.WinControls.UI.Design.CommandBarStripElementCollectionEditor, Telerik.WinControls.UI.Design, Version=2025.2.520.462, Culture=neutral, PublicKeyToken=5bb2a467cbec794e";

        /// <summary>
        /// CommandBarRowElementCollectionEditor type string
        /// </summary>
        public const string CommandBarRowElementCollectionEditorString = "Telerik.WinControls.UI.Design.CommandBarRowElementCollectionEditor, Telerik.WinControls.UI.Design, Version=2025.2.520.462, Culture=neutral, PublicKeyToken=5bb2a467cbec794e";

        /// <summary>
        /// RadCommandBarBaseItemCollectionEditor Designer type
        /// </summary>
        public const string RadCommandBarBaseItemCollectionEditorString = "Telerik.WinControls.UI.Design.RadCommandBarBaseItemCollectionEditor, Telerik.WinControls.UI.Design, Version=2025.2.520.462, Culture=neutral, PublicKeyToken=5bb2a467cbec794e";

		/// <summary>
		/// Default RadWizard Designer type
		/// </summary>
		public const string RadWizardDesignerString = "Telerik.WinControls.UI.Design.RadWizardDesigner, Telerik.WinControls.UI.Design, Version=2025.2.520.462, Culture=neutral, PublicKeyToken=5bb2a467cbec794e";

        /// <summary>
        /// Default RadCalculatorDropDown Designer type
        /// </summary>
        public const string RadCalculatorDropDownDesignerString = "Telerik.WinControls.UI.Design.RadCalculatorDropDownDesigner, Telerik.WinControls.UI.Design, Version=2025.2.520.462, Culture=neutral, PublicKeyToken=5bb2a467cbec794e";

		/// <summary>
		/// RadWizardPages editor
		/// </summary>
		public const string RadWizardPageCollectionEditorString = "Telerik.WinControls.UI.Design.RadWizardPageCollectionEditor, Telerik.WinControls.UI.Design, Version=2025.2.520.462, Culture=neutral, PublicKeyToken=5bb2a467cbec794e";

        /// <summary>
        /// BackstageItemsCollectionEditor Designer type
        /// </summary>
        public const string RadRibbonBarBackstageItemsCollectionEditorString = "Telerik.WinControls.UI.Design.RadRibbonBarBackstageItemCollectionEditor, Telerik.WinControls.UI.Design, Version=2025.2.520.462, Culture=neutral, PublicKeyToken=5bb2a467cbec794e";

        /// <summary>
        /// Default RadRibbonBar Backstage Designer type
        /// </summary>
        public const string RadRibbonBarBackstageViewDesignerString = "Telerik.WinControls.UI.Design.RadRibbonBarBackstageViewDesigner, Telerik.WinControls.UI.Design, Version=2025.2.520.462, Culture=neutral, PublicKeyToken=5bb2a467cbec794e";

        /// <summary>
        /// Default RadBackstageViewPage Designer type
        /// </summary>
        public const string BackstageViewPageDesignerString = "Telerik.WinControls.UI.Design.BackstageViewPageDesigner, Telerik.WinControls.UI.Design, Version=2025.2.520.462, Culture=neutral, PublicKeyToken=5bb2a467cbec794e";


        /// <summary>
        /// ListViewItemCollectionDesigner type
        /// </summary>
        public const string ListViewItemCollectionDesignerString = "Telerik.WinControls.UI.Design.ListViewItemCollectionEditor, Telerik.WinControls.UI.Design, Version=2025.2.520.462, Culture=neutral, PublicKeyToken=5bb2a467cbec794e";

		/// <summary>
		/// ListViewGroupCollectionDesigner type
		/// </summary>
		public const string ListViewGroupCollectionDesignerString = "Telerik.WinControls.UI.Design.ListViewGroupCollectionEditor, Telerik.WinControls.UI.Design, Version=2025.2.520.462, Culture=neutral, PublicKeyToken=5bb2a467cbec794e";

		/// <summary>
		/// ListViewColumnCollectionDesigner type
		/// </summary>
		public const string ListViewColumnCollectionDesignerString = "Telerik.WinControls.UI.Design.ListViewColumnCollectionEditor, Telerik.WinControls.UI.Design, Version=2025.2.520.462, Culture=neutral, PublicKeyToken=5bb2a467cbec794e";

        /// <summary>
        /// RadListView Designer type
        /// </summary>
        public const string RadListViewDesignerString = "Telerik.WinControls.UI.Design.RadListViewDesigner, Telerik.WinControls.UI.Design, Version=2025.2.520.462, Culture=neutral, PublicKeyToken=5bb2a467cbec794e";

        /// <summary>
        /// RadCardView Designer type
        /// </summary>
        public const string RadCardViewDesignerString = "Telerik.WinControls.UI.Design.RadCardViewDesigner, Telerik.WinControls.UI.Design, Version=2025.2.520.462, Culture=neutral, PublicKeyToken=5bb2a467cbec794e";

        /// <summary>
        /// RadMaskEditBox Designer type
        /// </summary>
        public const string RadMaskEditBoxDesignerString = "Telerik.WinControls.UI.Design.RadMaskEditBoxDesigner, Telerik.WinControls.UI.Design, Version=2025.2.520.462, Culture=neutral, PublicKeyToken=5bb2a467cbec794e";

        /// <summary>
        /// RadPropertyGrid Designer type
        /// </summary>
        public const string RadPropertyGridDesignerString = "Telerik.WinControls.UI.Design.RadPropertyGridDesigner, Telerik.WinControls.UI.Design, Version=2025.2.520.462, Culture=neutral, PublicKeyToken=5bb2a467cbec794e";

        /// <summary>
        /// Default RadBarcode Designer type
        /// </summary>
        public const string RadBarcodeDesignerString = "Telerik.WinControls.UI.Design.RadBarcodeDesigner, Telerik.WinControls.UI.Design, Version=2025.2.520.462, Culture=neutral, PublicKeyToken=5bb2a467cbec794e";

        /// <summary>
        /// Default RadBarcodeView Designer type
        /// </summary>
        public const string RadBarcodeViewDesignerString = "Telerik.WinControls.UI.Design.RadBarcodeViewDesigner, Telerik.WinControls.UI.Design, Version=2025.2.520.462, Culture=neutral, PublicKeyToken=5bb2a467cbec794e";

		/// <summary>
		/// FormattingObjectCollectionEditor editor type for RadGridView
		/// </summary>
		public const string FormattingObjectCollectionEditorString = "Telerik.WinControls.UI.Design.FormattingObjectCollectionEditor, Telerik.WinControls.UI.Design, Version=2025.2.520.462, Culture=neutral, PublicKeyToken=5bb2a467cbec794e";

        /// <summary>
        /// RadCarousel Designer type string
        /// </summary>
        public const string RadCarouselDesignerString = "Telerik.WinControls.UI.Design.RadCarouselDesigner, Telerik.WinControls.UI.Design, Version=2025.2.520.462, Culture=neutral, PublicKeyToken=5bb2a467cbec794e";

        /// <summary>
        /// RadSplitter Designer type string
        /// </summary>
        public const string RadSplitterDesignerString = "Telerik.WinControls.UI.Design.RadSplitterDesigner, Telerik.WinControls.UI.Design, Version=2025.2.520.462, Culture=neutral, PublicKeyToken=5bb2a467cbec794e";

        /// <summary>
        /// RadSplitContainer Designer type string
        /// </summary>
        public const string RadSplitContainerDesignerString = "Telerik.WinControls.UI.Design.RadSplitContainerDesigner, Telerik.WinControls.UI.Design, Version=2025.2.520.462, Culture=neutral, PublicKeyToken=5bb2a467cbec794e";

        /// <summary>
        /// SplitPanel Designer type string
        /// </summary>
        public const string RadSplitPanelDesignerString = "Telerik.WinControls.UI.Design.SplitPanelDesigner, Telerik.WinControls.UI.Design, Version=2025.2.520.462, Culture=neutral, PublicKeyToken=5bb2a467cbec794e";

        /// <summary>
        /// RadTreeView Designer type
        /// </summary>
        public const string RadTreeViewDesignerString = "Telerik.WinControls.UI.Design.RadTreeViewDesigner, Telerik.WinControls.UI.Design, Version=2025.2.520.462, Culture=neutral, PublicKeyToken=5bb2a467cbec794e";

        /// <summary>
        /// RadDataFilter Designer type string
        /// </summary>
        public const string RadDataFilterDesignerString = "Telerik.WinControls.UI.Design.RadDataFilterDesigner, Telerik.WinControls.UI.Design, Version=2025.2.520.462, Culture=neutral, PublicKeyToken=5bb2a467cbec794e";
        
        /// <summary>
        /// RadDataFilter collection editor type string
        /// </summary>
        public const string DataFilterDescriptorItemCollectionDesignerString = "Telerik.WinControls.UI.Design.DataFilterDescriptorItemCollectionEditor, Telerik.WinControls.UI.Design, Version=2025.2.520.462, Culture=neutral, PublicKeyToken=5bb2a467cbec794e";
        
        
        /// <summary>
        /// RadGridView Designer type
        /// </summary>
        public const string RadGridViewDesignerString = "Telerik.WinControls.UI.Design.RadGridViewDesigner, Telerik.WinControls.UI.Design, Version=2025.2.520.462, Culture=neutral, PublicKeyToken=5bb2a467cbec794e";

		/// <summary>
        /// RadMap Designer type
        /// </summary>
        public const string RadMapDesignerString = "Telerik.WinControls.UI.Design.RadMapDesigner, Telerik.WinControls.UI.Design, Version=2025.2.520.462, Culture=neutral, PublicKeyToken=5bb2a467cbec794e";


        /// <summary>
        /// RadVirtualGrid Designer type
        /// </summary>
        public const string RadVirtualGridDesignerString = "Telerik.WinControls.UI.Design.RadVirtualGridDesigner, Telerik.WinControls.UI.Design, Version=2025.2.520.462, Culture=neutral, PublicKeyToken=5bb2a467cbec794e";


        /// <summary>
        /// RadChartView Designer type
        /// </summary>
        public const string RadChartViewDesignerString = "Telerik.WinControls.UI.Design.RadChartViewDesigner, Telerik.WinControls.UI.Design, Version=2025.2.520.462, Culture=neutral, PublicKeyToken=5bb2a467cbec794e";

		/// <summary>
		/// Default RadDock designer type
		/// </summary>
		public const string RadDockDesignerString = "Telerik.WinControls.UI.Design.RadDockDesigner, Telerik.WinControls.UI.Design, Version=2025.2.520.462, Culture=neutral, PublicKeyToken=5bb2a467cbec794e";

		/// <summary>
		/// Default RadScheduler designer type
		/// </summary>
		public const string RadSchedulerDesignerString = "Telerik.WinControls.UI.Design.RadSchedulerDesigner, Telerik.WinControls.UI.Design, Version=2025.2.520.462, Culture=neutral, PublicKeyToken=5bb2a467cbec794e";

        /// <summary>
        /// Default RadMultiColumnCombo designer type
        /// </summary>
        public const string RadMultiColumnComboDesignerString = "Telerik.WinControls.UI.Design.RadMultiColumnComboDesigner, Telerik.WinControls.UI.Design, Version=2025.2.520.462, Culture=neutral, PublicKeyToken=5bb2a467cbec794e";
        
        /// <summary>
        /// Default editor for Formatter property
        /// </summary>
        public const string SimpleTextUITypeEditorString = "Telerik.WinControls.UI.Design.SimpleTextUITypeEditor, Telerik.WinControls.UI.Design, Version=2025.2.520.462, Culture=neutral, PublicKeyToken=5bb2a467cbec794e";

        /// <summary>
        /// Default editor for TextOrHtml properties
        /// </summary>
        public const string TextOrHtmlSelectorEditorString = "Telerik.WinControls.UI.Design.TextOrHtmlSelector, Telerik.WinControls.UI.Design, Version=2025.2.520.462, Culture=neutral, PublicKeyToken=5bb2a467cbec794e";

        /// <summary>
        /// RadStatusStrip Designer type
        /// </summary>
        public const string RadStatusStripDesignerString = "Telerik.WinControls.UI.Design.RadStatusStripDesigner, Telerik.WinControls.UI.Design, Version=2025.2.520.462, Culture=neutral, PublicKeyToken=5bb2a467cbec794e";

        /// <summary>
        /// RadTilePanel designer.
        /// </summary>
        public const string RadTilePanelDesignerString = "Telerik.WinControls.UI.Design.RadTilePanelDesigner, Telerik.WinControls.UI.Design, Version=2025.2.520.462, Culture=neutral, PublicKeyToken=5bb2a467cbec794e";

        /// <summary>
        /// RadTileElement designer.
        /// </summary>
        public const string RadTileElementDesignerString = "Telerik.WinControls.UI.Design.RadTileElementDesigner, Telerik.WinControls.UI.Design, Version=2025.2.520.462, Culture=neutral, PublicKeyToken=5bb2a467cbec794e";

        /// <summary>
        /// TileGroupElement designer.
        /// </summary>
        public const string TileGroupElementDesignerString = "Telerik.WinControls.UI.Design.TileGroupElementDesigner, Telerik.WinControls.UI.Design, Version=2025.2.520.462, Culture=neutral, PublicKeyToken=5bb2a467cbec794e"; 

        /// <summary>
        /// LiveTileFrames editor
        /// </summary>
        public const string LiveTileFrameCollectionEditorString = "Telerik.WinControls.UI.Design.LiveTileFrameCollectionEditor, Telerik.WinControls.UI.Design, Version=2025.2.520.462, Culture=neutral, PublicKeyToken=5bb2a467cbec794e";

        /// <summary>
        /// RadPrintDocument Designer type
        /// </summary>
        public const string RadPrintDocumentDesignerString = "Telerik.WinControls.UI.Design.RadPrintDocumentDesigner, Telerik.WinControls.UI.Design, Version=2025.2.520.462, Culture=neutral, PublicKeyToken=5bb2a467cbec794e";

        /// <summary>
        /// RadTextBoxControl Designer type
        /// </summary>
        public const string RadTextBoxControlDesignerString = "Telerik.WinControls.UI.Design.RadTextBoxControlDesigner, Telerik.WinControls.UI.Design, Version=2025.2.520.462, Culture=neutral, PublicKeyToken=5bb2a467cbec794e";

        /// <summary>
        /// RadAutoCompleteBox Designer type
        /// </summary>
        public const string RadAutoCompleteBoxControlDesignerString = "Telerik.WinControls.UI.Design.RadAutoCompleteBoxControlDesigner, Telerik.WinControls.UI.Design, Version=2025.2.520.462, Culture=neutral, PublicKeyToken=5bb2a467cbec794e";

        /// <summary>
        /// RadGanttView Designer type
        /// </summary>
        public const string RadGanttViewDesignerString = "Telerik.WinControls.UI.Design.RadGanttViewDesigner, Telerik.WinControls.UI.Design, Version=2025.2.520.462, Culture=neutral, PublicKeyToken=5bb2a467cbec794e";

        /// <summary>
        /// Default RadTextBox designer type
        /// </summary>
        public const string RadTextBoxDesignerString = "Telerik.WinControls.UI.Design.RadTextBoxDesigner, Telerik.WinControls.UI.Design, Version=2025.2.520.462, Culture=neutral, PublicKeyToken=5bb2a467cbec794e";

        /// <summary>
        /// Default RadCollapsiblePanel designer type
        /// </summary>
        public const string RadCollapsiblePanelDesignerString = "Telerik.WinControls.UI.Design.RadCollapsiblePanelDesigner, Telerik.WinControls.UI.Design, Version=2025.2.520.462, Culture=neutral, PublicKeyToken=5bb2a467cbec794e";

        /// <summary>
        /// Default CollapsiblePanelScrollablePanelContainer designer type
        /// </summary>
        public const string CollapsiblePanelScrollablePanelContainerDesignerString = "Telerik.WinControls.UI.Design.CollapsiblePanelScrollablePanelContainerDesigner, Telerik.WinControls.UI.Design, Version=2025.2.520.462, Culture=neutral, PublicKeyToken=5bb2a467cbec794e";

        /// <summary>
        /// Default RadPanel designer type
        /// </summary>
        public const string RadPanelDesignerString = "Telerik.WinControls.UI.Design.RadPanelDesigner, Telerik.WinControls.UI.Design, Version=2025.2.520.462, Culture=neutral, PublicKeyToken=5bb2a467cbec794e";

        /// <summary>
        /// Default RadWebCam recorder designer type
        /// </summary>
        public const string RadWebCamDesignerString = "Telerik.WinControls.UI.Design.RadWebCamDesigner, Telerik.WinControls.UI.Design, Version=2025.2.520.462, Culture=neutral, PublicKeyToken=5bb2a467cbec794e";

        /// <summary>
        /// String array editor type
        /// </summary>
        public const string StringArrayEditor = "System.Windows.Forms.Design.StringArrayEditor, System.Design, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a";

		/// <summary>
		/// RadTextBoxControl AutoCompleteDataMemberField editor
		/// </summary>
		public const string RadTextBoxControlAutoCompleteDataMemberFieldEditorString = "Telerik.WinControls.UI.Design.AutoCompleteDataMemberFieldEditor, Telerik.WinControls.UI.Design, Version=2025.2.520.462, Culture=neutral, PublicKeyToken=5bb2a467cbec794e";

		/// <summary>
		/// Data member field converter type
		/// </summary>
		public const string DataFieldTypeConverterString = "System.Windows.Forms.Design.DataMemberFieldConverter, System.Design, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a";

        /// <summary>
        /// PivotGrid Rows/Columns Editor type
        /// </summary>
        public const string PivotGroupsEditorCollectionEditorString = "Telerik.WinControls.UI.Design.PivotGroupsCollectionEditor, Telerik.WinControls.UI.Design, Version=2025.2.520.462, Culture=neutral, PublicKeyToken=5bb2a467cbec794e";

        /// <summary>
        /// PivotGrid Aggregate editor type
        /// </summary>
        public const string PivotAggregatesCollectionEditorString = "Telerik.WinControls.UI.Design.PivotAggregatesCollectionEditor, Telerik.WinControls.UI.Design, Version=2025.2.520.462, Culture=neutral, PublicKeyToken=5bb2a467cbec794e";

        /// <summary>
        /// Filter collection editor string
        /// </summary>
        public const string PivotFiltersCollectionEditorString = "Telerik.WinControls.UI.Design.PivotFiltersCollectionEditor, Telerik.WinControls.UI.Design, Version=2025.2.520.462, Culture=neutral, PublicKeyToken=5bb2a467cbec794e";

        /// <summary>
        /// Default PivotGrid Designer string
        /// </summary>
        public const string RadPivotGridDesignerString = "Telerik.WinControls.UI.Design.RadPivotGridDesigner, Telerik.WinControls.UI.Design, Version=2025.2.520.462, Culture=neutral, PublicKeyToken=5bb2a467cbec794e";
        
        /// <summary>
        /// Default PivotFieldList Designer for Forms
        /// </summary>
        public const string PivotFieldListDesignerString = "Telerik.WinControls.UI.Design.PivotFieldListDesigner, Telerik.WinControls.UI.Design, Version=2025.2.520.462, Culture=neutral, PublicKeyToken=5bb2a467cbec794e";

        /// <summary>
        /// PivotPropertyNamesEditor type string
        /// </summary>
        public const string PivotPropertyNamesEditor = "Telerik.WinControls.UI.Design.PivotPropertyNameEditor, Telerik.WinControls.UI.Design, Version=2025.2.520.462, Culture=neutral, PublicKeyToken=5bb2a467cbec794e";
         
        /// <summary>
        /// Default .DataMember editor
        /// </summary>
        public const string DataMemberListEditor = "System.Windows.Forms.Design.DataMemberListEditor, System.Design, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a";

        /// <summary>
        /// RadPdfViewerNavigator Designer type
        /// </summary>
        public const string PdfViewerNavigatorDesignerString = "Telerik.WinControls.UI.Design.PdfViewerNavigatorDesigner, Telerik.WinControls.UI.Design, Version=2025.2.520.462, Culture=neutral, PublicKeyToken=5bb2a467cbec794e";

        /// <summary>
        /// RadPdfViewer Designer type
        /// </summary>
        public const string PdfViewerDesignerString = "Telerik.WinControls.UI.Design.PdfViewerDesigner, Telerik.WinControls.UI.Design, Version=2025.2.520.462, Culture=neutral, PublicKeyToken=5bb2a467cbec794e";

        /// <summary>
        /// RadTrackBar Range collection editor type string
        /// </summary>
        public const string RadTrackBarRangeCollectionEditorString = "Telerik.WinControls.UI.Design.RadTrackBarControlCollectionEditor, Telerik.WinControls.UI.Design, Version=2025.2.520.462, Culture=neutral, PublicKeyToken=5bb2a467cbec794e";
        
        /// <summary>
        /// Default RadTrackBar Designer type
        /// </summary>
        public const string RadTrackBarDesignerString = "Telerik.WinControls.UI.Design.RadTrackBarDesigner, Telerik.WinControls.UI.Design, Version=2025.2.520.462, Culture=neutral, PublicKeyToken=5bb2a467cbec794e";
        
        /// <summary>
        /// Default RadRating Designer type
        /// </summary>
        public const string RadRatingDesignerString = "Telerik.WinControls.UI.Design.RadRatingDesigner, Telerik.WinControls.UI.Design, Version=2025.2.520.462, Culture=neutral, PublicKeyToken=5bb2a467cbec794e";

        /// <summary>
        /// Default RadRangeSelector designer
        /// </summary>
        public const string RadRangeSelectorDesignerString = "Telerik.WinControls.UI.Design.RadRangeSelectorDesigner, Telerik.WinControls.UI.Design, Version=2025.2.520.462, Culture=neutral, PublicKeyToken=5bb2a467cbec794e";

        /// <summary>
        /// RadBindingNavigator Designer type
        /// </summary>
        public const string RadBindingNavigatorDesignerString = "Telerik.WinControls.UI.Design.RadBindingNavigatorDesigner, Telerik.WinControls.UI.Design, Version=2025.2.520.462, Culture=neutral, PublicKeyToken=5bb2a467cbec794e";

        /// <summary>
        /// AssociatedControl editor type
        /// </summary>
        public const string AssociatedControlEditorString = "Telerik.WinControls.UI.Design.AssociatedControlEditor, Telerik.WinControls.UI.Design, Version=2025.2.520.462, Culture=neutral, PublicKeyToken=5bb2a467cbec794e";

        #region Dialog collection items

        /// <summary>
        /// Default FormDesignerLite Designer type
        /// </summary>
        public const string RadFormDesignerLite = "Telerik.WinControls.UI.Design.RadFormDesignerLite, Telerik.WinControls.UI.Design, Version=2025.2.520.462, Culture=neutral, PublicKeyToken=5bb2a467cbec794e";
        #endregion
        /// <summary>
        /// Editor type for RadCheckedDropDownList.Items property 
        /// </summary>
        public const string RadCheckedItemCollectionDesignerString = "Telerik.WinControls.Design.RadCheckedDropDownListCollectionEditor, Telerik.WinControls.UI.Design, Version=2025.2.520.462, Culture=neutral, PublicKeyToken=5bb2a467cbec794e";

        /// <summary>
        /// RadRadialGauge type
        /// </summary>
        public const string RadRadialGaugeDesignerString = "Telerik.WinControls.UI.Design.RadRadialGaugeDesigner, Telerik.WinControls.UI.Design, Version=2025.2.520.462, Culture=neutral, PublicKeyToken=5bb2a467cbec794e";

        /// <summary>
        /// Needle designer type
        /// </summary>
        public const string NeedleDesignerString = "Telerik.WinControls.UI.Design.NeedleDesigner, Telerik.WinControls.UI.Design, Version=2025.2.520.462, Culture=neutral, PublicKeyToken=5bb2a467cbec794e";

        /// <summary>
        /// Ticks designer type
        /// </summary>
        public const string TicksDesignerString = "Telerik.WinControls.UI.Design.TicksDesigner, Telerik.WinControls.UI.Design, Version=2025.2.520.462, Culture=neutral, PublicKeyToken=5bb2a467cbec794e";
        /// <summary>
        /// Arc designer type
        /// </summary>
        public const string ArcDesignerString = "Telerik.WinControls.UI.Design.ArcDesigner, Telerik.WinControls.UI.Design, Version=2025.2.520.462, Culture=neutral, PublicKeyToken=5bb2a467cbec794e"; 
        /// <summary>
        /// Labels designer type
        /// </summary>
        public const string LabelsDesignerString = "Telerik.WinControls.UI.Design.LabelsDesigner, Telerik.WinControls.UI.Design, Version=2025.2.520.462, Culture=neutral, PublicKeyToken=5bb2a467cbec794e";

        /// <summary>
        /// SingleLabel designer type
        /// </summary>
        public const string SingleLabelsDesignerString = "Telerik.WinControls.UI.Design.SingleLabelDesigner, Telerik.WinControls.UI.Design, Version=2025.2.520.462, Culture=neutral, PublicKeyToken=5bb2a467cbec794e";

        /// <summary>
        /// RadLinearGauge type
        /// </summary>
        public const string RadLinearGaugeDesignerString = "Telerik.WinControls.UI.Design.RadLinearGaugeDesigner, Telerik.WinControls.UI.Design, Version=2025.2.520.462, Culture=neutral, PublicKeyToken=5bb2a467cbec794e";

        /// <summary>
        /// LinearTicks designer type
        /// </summary>
        public const string LinearTicksDesignerString = "Telerik.WinControls.UI.Design.LinearTicksDesigner, Telerik.WinControls.UI.Design, Version=2025.2.520.462, Culture=neutral, PublicKeyToken=5bb2a467cbec794e";


        /// <summary>
        /// SingleLabel designer type for LinearGauge
        /// </summary>
        public const string LinearSingleLabelsDesignerString = "Telerik.WinControls.UI.Design.LinearSingleLabelDesigner, Telerik.WinControls.UI.Design, Version=2025.2.520.462, Culture=neutral, PublicKeyToken=5bb2a467cbec794e";

        /// <summary>
        /// Linear Bar designer type
        /// </summary>
        public const string LinearBarDesignerString = "Telerik.WinControls.UI.Design.LinearBarDesigner, Telerik.WinControls.UI.Design, Version=2025.2.520.462, Culture=neutral, PublicKeyToken=5bb2a467cbec794e";
        /// <summary>
        /// LinearGaugeNeedleIndicator designer type
        /// </summary>
        public const string LinearGaugeNeedleIndicatorDesignerString = "Telerik.WinControls.UI.Design.LinearGaugeNeedleIndicatorDesigner, Telerik.WinControls.UI.Design, Version=2025.2.520.462, Culture=neutral, PublicKeyToken=5bb2a467cbec794e";

        /// <summary>
        /// LinearGaugeLabels designer type
        /// </summary>
        public const string LinearGaugeLabelsDesignerString = "Telerik.WinControls.UI.Design.LinearGaugeLabelsDesigner, Telerik.WinControls.UI.Design, Version=2025.2.520.462, Culture=neutral, PublicKeyToken=5bb2a467cbec794e";

        /// <summary>
        /// LinearGaugeLine designer type
        /// </summary>
        public const string LinearGaugeLineDesignerString = "Telerik.WinControls.UI.Design.LinearGaugeLineDesigner, Telerik.WinControls.UI.Design, Version=2025.2.520.462, Culture=neutral, PublicKeyToken=5bb2a467cbec794e";

		/// <summary>
		/// Default ColorDialog designer type 
		/// </summary>
		public const string ColorDialogDesignerString = "Telerik.WinControls.UI.Design.ColorDialogDesigner, Telerik.WinControls.UI.Design, Version=2025.2.520.462, Culture=neutral, PublicKeyToken=5bb2a467cbec794e";

        /// <summary>
        /// Default RadSpellChecker designer type
        /// </summary>
        public const string RadSpellCheckerDesignerString = "Telerik.WinControls.UI.Design.RadSpellCheckerDesigner, Telerik.WinControls.UI.Design, Version=2025.2.520.462, Culture=neutral, PublicKeyToken=5bb2a467cbec794e";

        /// <summary>
        /// Default RadReminder designer type
        /// </summary>
        public const string RadReminderDesignerString = "Telerik.WinControls.UI.Design.RadReminderDesigner, Telerik.WinControls.UI.Design, Version=2025.2.520.462, Culture=neutral, PublicKeyToken=5bb2a467cbec794e";

        /// <summary>
        /// Default RadSchedulerReminder designer type
        /// </summary>
        public const string RadSchedulerReminderDesignerString = "Telerik.WinControls.UI.Design.RadSchedulerReminderDesigner, Telerik.WinControls.UI.Design, Version=2025.2.520.462, Culture=neutral, PublicKeyToken=5bb2a467cbec794e";

        /// <summary>
        /// Default RadMarkupDialog designer type
        /// </summary>
        public const string RadMarkupDialogDesignerString = "Telerik.WinControls.UI.Design.RadMarkupDialogDesigner, Telerik.WinControls.UI.Design, Version=2025.2.520.462, Culture=neutral, PublicKeyToken=5bb2a467cbec794e";

		/// <summary>
		/// Themes in "Create a new form dialog"  designer type for dialogs
		/// </summary>
		public const string RadThemesDesignerString = "Telerik.WinControls.UI.Design.RadThemesDesigner, Telerik.WinControls.UI.Design, Version=2025.2.520.462, Culture=neutral, PublicKeyToken=5bb2a467cbec794e";

		/// <summary>
		/// RadDiagram associated control editor type
		/// </summary>
		public const string DiagramAssociatedEditorString = "Telerik.WinControls.UI.Design.RadDiagramAssociatedEditor, Telerik.WinControls.UI.Design, Version=2025.2.520.462, Culture=neutral, PublicKeyToken=5bb2a467cbec794e";
        
		/// <summary>
		/// Default RadDiagram designer type
		/// </summary>
		public const string DiagramDesignerString = "Telerik.WinControls.UI.Design.RadDiagramDesigner, Telerik.WinControls.UI.Design, Version=2025.2.520.462, Culture=neutral, PublicKeyToken=5bb2a467cbec794e";

		/// <summary>
		/// Diagram ribbon bar designer type
		/// </summary>
		public const string DiagramRibbonDesignerString = "Telerik.WinControls.UI.Design.RadDiagramRibbonDesigner, Telerik.WinControls.UI.Design, Version=2025.2.520.462, Culture=neutral, PublicKeyToken=5bb2a467cbec794e";

		/// <summary>
		/// Spreadsheet associated control editor type
		/// </summary>
		public const string SpreadsheetAssociatedEditorString = "Telerik.WinControls.UI.Design.SpreadsheetAssociatedEditor, Telerik.WinControls.UI.Design, Version=2025.2.520.462, Culture=neutral, PublicKeyToken=5bb2a467cbec794e";
        
		/// <summary>
		/// Spreadsheet designer type
		/// </summary>
		public const string RadSpreadsheetDesignerString = "Telerik.WinControls.UI.Design.RadSpreadsheetDesigner, Telerik.WinControls.UI.Design, Version=2025.2.520.462, Culture=neutral, PublicKeyToken=5bb2a467cbec794e";

        /// <summary>
        /// Spreadsheet Ribbon bar designer type
        /// </summary>
        public const string RadSpreadsheetRibbonBarDesignerString = "Telerik.WinControls.UI.Design.RadSpreadsheetRibbonBarDesigner, Telerik.WinControls.UI.Design, Version=2025.2.520.462, Culture=neutral, PublicKeyToken=5bb2a467cbec794e";

        /// <summary>
        /// Popup editor designer type
        /// </summary>
        public const string RadPopupEditorDesignerString = "Telerik.WinControls.UI.Design.RadPopupEditorDesigner, Telerik.WinControls.UI.Design, Version=2025.2.520.462, Culture=neutral, PublicKeyToken=5bb2a467cbec794e";

        /// <summary>
        /// Default RadPopupEditorAssociatedControl designer
        /// </summary>
        public const string RadPopupEditorAssociatedControlString = "Telerik.WinControls.UI.Design.RadPopupEditorAssociatedControl, Telerik.WinControls.UI.Design, Version=2025.2.520.462, Culture=neutral, PublicKeyToken=5bb2a467cbec794e";

        /// <summary>
        /// Default RadLayoutControl designer.
        /// </summary>
        public const string RadLayoutControlDesignerString = "Telerik.WinControls.UI.Design.RadLayoutControlDesigner, Telerik.WinControls.UI.Design, Version=2025.2.520.462, Culture=neutral, PublicKeyToken=5bb2a467cbec794e";

        /// <summary>
        /// Default RadDataLayout designer.
        /// </summary>
        public const string RadDataLayoutDesignerString = "Telerik.WinControls.UI.Design.RadDataLayoutDesigner, Telerik.WinControls.UI.Design, Version=2025.2.520.462, Culture=neutral, PublicKeyToken=5bb2a467cbec794e";

        /// <summary>
        /// Waiting bar designer
        /// </summary>
        public const string RadWaitingBarDesignerString = "Telerik.WinControls.UI.Design.RadWaitingBarDesigner, Telerik.WinControls.UI.Design, Version=2025.2.520.462, Culture=neutral, PublicKeyToken=5bb2a467cbec794e";

        /// <summary>
        /// Waiting bar AssociatedControl editor type
        /// </summary>
        public const string WaitingBarAssociatedControlEditorString = "Telerik.WinControls.UI.Design.WaitingBarAssociatedControlEditor, Telerik.WinControls.UI.Design, Version=2025.2.520.462, Culture=neutral, PublicKeyToken=5bb2a467cbec794e";
        
		/// <summary>
		/// BreadCrumb designer
		/// </summary>
		public const string RadBreadCrumbDesignerString = "Telerik.WinControls.UI.Design.RadBreadCrumbDesigner, Telerik.WinControls.UI.Design, Version=2025.2.520.462, Culture=neutral, PublicKeyToken=5bb2a467cbec794e";

		/// <summary>
		/// BreadCrumb associated control editor type
		/// </summary>
		public const string RadBreadCrumbAssociatedEditorString = "Telerik.WinControls.UI.Design.RadBreadCrumbAssociatedControlEditor, Telerik.WinControls.UI.Design, Version=2025.2.520.462, Culture=neutral, PublicKeyToken=5bb2a467cbec794e";
        
		/// <summary>
		/// Empty items designer
		/// </summary>
		public const string EmptyItemsDesignerString = "Telerik.WinControls.UI.Design.EmptyItemsDesigner, Telerik.WinControls.UI.Design, Version=2025.2.520.462, Culture=neutral, PublicKeyToken=5bb2a467cbec794e";

		/// <summary>
		/// HiddenControl designer
		/// </summary>
		public const string HiddenControlDesignerString = "Telerik.WinControls.UI.Design.HiddenControlDesigner, Telerik.WinControls.UI.Design, Version=2025.2.520.462, Culture=neutral, PublicKeyToken=5bb2a467cbec794e";

        /// <summary>
        /// Barcode symbology editor type
        /// </summary>
        public const string BarcodeSymbologyEditorString = "Telerik.WinControls.UI.Design.BarcodeSymbologyEditor, Telerik.WinControls.UI.Design, Version=2025.2.520.462, Culture=neutral, PublicKeyToken=5bb2a467cbec794e";

        /// <summary>
        /// RadBarcodeView symbology editor type
        /// </summary>
        public const string BarcodeViewSymbologyEditorString = "Telerik.WinControls.UI.Design.BarcodeViewSymbologyEditor, Telerik.WinControls.UI.Design, Version=2025.2.520.462, Culture=neutral, PublicKeyToken=5bb2a467cbec794e";

        /// <summary>
        /// RadFormConverterComponentDesigner designer type string
        /// </summary>
        public const string FormConverterComponentDesignerString = "Telerik.WinControls.UI.Design.RadFormConverterComponentDesigner, Telerik.WinControls.UI.Design, Version=2025.2.520.462, Culture=neutral, PublicKeyToken=5bb2a467cbec794e";

        /// <summary>
        /// RadTabbedFormControl tab collection editor string
        /// </summary>
        public const string RadTabbedFormControlTabCollectionEditorString = "Telerik.WinControls.UI.Design.RadTabbedFormControlTabCollectionEditorString, Telerik.WinControls.UI.Design, Version=2025.2.520.462, Culture=neutral, PublicKeyToken=5bb2a467cbec794e";

        /// <summary>
        /// RadTabbedFormControl designer type string
        /// </summary>
        public const string RadTabbedFormControlDesignerString = "Telerik.WinControls.UI.Design.RadTabbedFormControlDesigner, Telerik.WinControls.UI.Design, Version=2025.2.520.462, Culture=neutral, PublicKeyToken=5bb2a467cbec794e";

        /// <summary>
        /// RadTabbedFormControlTab designer type string
        /// </summary>
        public const string RadTabbedFormControlTabDesignerString = "Telerik.WinControls.UI.Design.RadTabbedFormControlTabDesigner, Telerik.WinControls.UI.Design, Version=2025.2.520.462, Culture=neutral, PublicKeyToken=5bb2a467cbec794e";

        /// <summary>
        /// RadFontDropDownList designer string
        /// </summary>
        public const string RadFontDropDownListDesignerString = "Telerik.WinControls.UI.Design.RadFontDropDownListDesigner, Telerik.WinControls.UI.Design, Version=2025.2.520.462, Culture=neutral, PublicKeyToken=5bb2a467cbec794e";

        /// <summary>
        /// RadButtonTextBox designer string
        /// </summary>
        public const string RadButtonTextBoxDesignerString = "Telerik.WinControls.UI.Design.RadButtonTextBoxDesigner, Telerik.WinControls.UI.Design, Version=2025.2.520.462, Culture=neutral, PublicKeyToken=5bb2a467cbec794e";

        /// <summary>
        /// RadDomainUpDownDataItemCollectionDesigner designer type
        /// </summary>
        public const string RadDomainUpDownDataItemCollectionDesignerString = "Telerik.WinControls.UI.Design.RadDomainUpDownCollectionEditor, Telerik.WinControls.UI.Design, Version=2025.2.520.462, Culture=neutral, PublicKeyToken=5bb2a467cbec794e";

        /// <summary>
        /// Default RadValidationProvider conditions collection editor type
        /// </summary>
        public const string RadValidationProviderItemCollectionDesignerString = "Telerik.WinControls.Design.RadConditionsCollectionEditor, Telerik.WinControls.UI.Design, Version=2025.2.520.462, Culture=neutral, PublicKeyToken=5bb2a467cbec794e";

        /// <summary>
        /// Default RadValidationProviderCompositeConditionsCollectionEditor Designer type
        /// </summary>
        public const string RadValidationProviderCompositeConditionsCollectionEditorString = "Telerik.WinControls.Design.RadCompositeConditionsCollectionEditor, Telerik.WinControls.UI.Design, Version=2025.2.520.462, Culture=neutral, PublicKeyToken=5bb2a467cbec794e";

        /// <summary>
        /// Default RadValidationProvider Designer type
        /// </summary>
        public const string RadValidationProviderDesignerString = "Telerik.WinControls.Design.RadValidationProviderDesigner, Telerik.WinControls.UI.Design, Version=2025.2.520.462, Culture=neutral, PublicKeyToken=5bb2a467cbec794e";

        /// <summary>
        /// Default RadValidationRuleAssociatedControlsEditor string
        /// </summary>
        public const string RadValidationRuleAssociatedControlsEditorString = "Telerik.WinControls.Design.RadValidationRuleAssociatedControlsEditor, Telerik.WinControls.UI.Design, Version=2025.2.520.462, Culture=neutral, PublicKeyToken=5bb2a467cbec794e";

        /// <summary>
        /// Default RadValidationRuleEditor Designer type
        /// </summary>
        public const string RadValidationRuleEditorString = "Telerik.WinControls.Design.RadValidationRuleEditor, Telerik.WinControls.UI.Design, Version=2025.2.520.462, Culture=neutral, PublicKeyToken=5bb2a467cbec794e";

        /// <summary>
        /// Default ValidationRuleValueEditor type string
        /// </summary>
        public const string RadValidationRuleValueEditorString = "Telerik.WinControls.Design.ValidationRuleValueEditor, Telerik.WinControls.UI.Design, Version=2025.2.520.462, Culture=neutral, PublicKeyToken=5bb2a467cbec794e"; 

        /// <summary>
        /// Editor type string for the members used in RadChartView's instances (DataPointMember properties)
        /// </summary>
        public const string ChartViewMemberFieldEditor = "Telerik.WinControls.UI.Design.ChartViewMemberFieldEditor, Telerik.WinControls.UI.Design, Version=2025.2.520.462, Culture=neutral, PublicKeyToken=5bb2a467cbec794e";

        /// <summary>
        /// String for the Chart AxisType editor
        /// </summary>
        public const string AxisTypeEditor = "Telerik.WinControls.UI.Design.AxisTypeEditor, Telerik.WinControls.UI.Design, Version=2025.2.520.462, Culture=neutral, PublicKeyToken=5bb2a467cbec794e";

        /// <summary>
        /// String for the Chart Datapoints collection editor
        /// </summary>
        public const string ChartDataPointCollectionEditor = "Telerik.WinControls.UI.Design.ChartDataPointCollectionEditor, Telerik.WinControls.UI.Design, Version=2025.2.520.462, Culture=neutral, PublicKeyToken=5bb2a467cbec794e";

        /// <summary>
        /// String for the Chart Series collection editor
        /// </summary>
        public const string ChartSeriesCollectionEditor = "Telerik.WinControls.UI.Design.ChartSeriesCollectionEditor, Telerik.WinControls.UI.Design, Version=2025.2.520.462, Culture=neutral, PublicKeyToken=5bb2a467cbec794e";

        /// <summary>
        /// String for the Chart Axes collection editor
        /// </summary>
        public const string ChartAxesCollectionEditor = "Telerik.WinControls.UI.Design.ChartAxesCollectionEditor, Telerik.WinControls.UI.Design, Version=2025.2.520.462, Culture=neutral, PublicKeyToken=5bb2a467cbec794e";

        /// <summary>
        /// Editor type for the GanttView.LinkStart and GanttView.LinkEnd properties.
        /// </summary>
        public const string LinkStartEndItemEditor = "Telerik.WinControls.UI.Design.LinkStartEndItemEditor, Telerik.WinControls.UI.Design, Version=2025.2.520.462, Culture=neutral, PublicKeyToken=5bb2a467cbec794e";

        /// <summary>
        /// Treeview Master-Detail editor type for Instance Disassociation.
        /// </summary>
        public const string RadTreeViewEditor = "Telerik.WinControls.UI.Design.RadTreeViewEditor, Telerik.WinControls.UI.Design, Version=2025.2.520.462, Culture=neutral, PublicKeyToken=5bb2a467cbec794e";

        /// <summary>
        /// DockTabStrip Designer type
        /// </summary>
        public const string DockTabStripDesigner = "Telerik.WinControls.UI.Design.DockTabStripDesigner, Telerik.WinControls.UI.Design, Version=2025.2.520.462, Culture=neutral, PublicKeyToken=5bb2a467cbec794e";

        /// <summary>
        /// DockWindow Designer type
        /// </summary>
        public const string DockWindowDesigner = "Telerik.WinControls.UI.Design.DockWindowDesigner, Telerik.WinControls.UI.Design, Version=2025.2.520.462, Culture=neutral, PublicKeyToken=5bb2a467cbec794e";

        /// <summary>
        /// DocumentContainer Designer type
        /// </summary>
        public const string DocumentContainerDesigner = "Telerik.WinControls.UI.Design.DocumentContainerDesigner, Telerik.WinControls.UI.Design, Version=2025.2.520.462, Culture=neutral, PublicKeyToken=5bb2a467cbec794e";

        /// <summary>
        /// FilterDescription editor string
        /// </summary>
        public const string FilterDescriptionEditor = "Telerik.WinControls.UI.Design.FilterDescriptionEditor, Telerik.WinControls.UI.Design, Version=2025.2.520.462, Culture=neutral, PublicKeyToken=5bb2a467cbec794e";

        /// <summary>
        /// Default editor string for the MasterView.Relations collection
        /// </summary>
        public const string RelationStringCollectionEditor = "Telerik.WinControls.UI.Design.RelationStringCollectionEditor, Telerik.WinControls.UI.Design, Version=2025.2.520.462, Culture=neutral, PublicKeyToken=5bb2a467cbec794e";

        /// <summary>
        /// Default editor string for the templates collection
        /// </summary>
        public const string TemplateCollectionEditor = "Telerik.WinControls.UI.Design.TemplateCollectionEditor, Telerik.WinControls.UI.Design, Version=2025.2.520.462, Culture=neutral, PublicKeyToken=5bb2a467cbec794e";


        /// <summary>
        /// Default editor type string for the GridView.Columns colleciton
        /// </summary>
        public const string GridViewColumnCollectionEditor = "Telerik.WinControls.UI.Design.GridViewColumnCollectionEditor, Telerik.WinControls.UI.Design, Version=2025.2.520.462, Culture=neutral, PublicKeyToken=5bb2a467cbec794e";

        /// <summary>
        /// The default SchedulerBindingDataSource Designer type string
        /// </summary>
        public const string SchedulerBindingDataSourceDesigner = "Telerik.WinControls.UI.Design.SchedulerBindingDataSourceDesigner, Telerik.WinControls.UI.Design, Version=2025.2.520.462, Culture=neutral, PublicKeyToken=5bb2a467cbec794e";

        /// <summary>
        /// Default AppointmentMappingInfo editor type string
        /// </summary>
        public const string AppointmentMappingInfoEditor = "Telerik.WinControls.UI.Design.AppointmentMappingInfoEditor, Telerik.WinControls.UI.Design, Version=2025.2.520.462, Culture=neutral, PublicKeyToken=5bb2a467cbec794e";


        /// <summary>
        /// Default ResourceMappingInfo editor type string
        /// </summary>
        public const string ResourceMappingInfoEditor = "Telerik.WinControls.UI.Design.ResourceMappingInfoEditor, Telerik.WinControls.UI.Design, Version=2025.2.520.462, Culture=neutral, PublicKeyToken=5bb2a467cbec794e";

        /// <summary>
        /// PictureBox Designer type
        /// </summary>
        public const string RadPictureBoxDesignerString = "Telerik.WinControls.UI.Design.RadPictureBoxDesigner, Telerik.WinControls.UI.Design, Version=2025.2.520.462, Culture=neutral, PublicKeyToken=5bb2a467cbec794e";

        /// <summary>
        /// ToastNotifiaction Designer type
        /// </summary>
        public const string RadToastNotificationManagerDesignerString = "Telerik.WinControls.UI.Design.RadToastNotificationDesigner, Telerik.WinControls.RadToastNotification.Design, Version=2025.2.520.462, Culture=neutral, PublicKeyToken=5bb2a467cbec794e";

        /// <summary>
        /// ToastNotifiaction Editor type
        /// </summary>
        public const string RadToastNotificationManagerEditorString = "Telerik.WinControls.UI.Design.RadToastNotificationEditor, Telerik.WinControls.RadToastNotification.Design, Version=2025.2.520.462, Culture=neutral, PublicKeyToken=5bb2a467cbec794e";

        /// <summary>
        /// Default RadCallout Designer type
        /// </summary>
        public const string RadCalloutDesignerString = "Telerik.WinControls.UI.Design.RadCalloutDesigner, Telerik.WinControls.UI.Design, Version=2025.2.520.462, Culture=neutral, PublicKeyToken=5bb2a467cbec794e";

        /// <summary>
        /// Callout's target control editor
        /// </summary>
        public const string RadCalloutAssociatedControlEditorString = "Telerik.WinControls.UI.Design.RadCalloutAssociatedControlEditor, Telerik.WinControls.UI.Design, Version=2025.2.520.462, Culture=neutral, PublicKeyToken=5bb2a467cbec794e"; 

        /// <summary>
        /// RadPageView sub-pages collection editor string
        /// </summary>
        public const string RadPageViewSubPagesEditorString = "Telerik.WinControls.UI.Design.RadPageViewSubPagesEditor, Telerik.WinControls.UI.Design, Version=2025.2.520.462, Culture=neutral, PublicKeyToken=5bb2a467cbec794e";

        /// <summary>
        /// RadFilterView designer type
        /// </summary>
        public const string RadFilterViewDesignerString = "Telerik.WinControls.UI.Design.RadFilterViewDesigner, Telerik.WinControls.UI.Design, Version=2025.2.520.462, Culture=neutral, PublicKeyToken=5bb2a467cbec794e";


        /// <summary>
        /// RadTaskBoard designer type
        /// </summary>
        public const string RadTaskBoardDesignerString = "Telerik.WinControls.UI.Design.RadTaskBoardDesigner, Telerik.WinControls.UI.Design, Version=2025.2.520.462, Culture=neutral, PublicKeyToken=5bb2a467cbec794e";


        /// <summary>
        /// RadTaskBoardColumnElement designer type
        /// </summary>
        public const string RadTaskBoardColumnElementDesignerString = "Telerik.WinControls.UI.Design.RadTaskBoardColumnElementDesigner, Telerik.WinControls.UI.Design, Version=2025.2.520.462, Culture=neutral, PublicKeyToken=5bb2a467cbec794e";


        /// <summary>
        /// RadTaskCardElement designer type
        /// </summary>
        public const string RadTaskCardElementDesignerString = "Telerik.WinControls.UI.Design.RadTaskCardElementDesigner, Telerik.WinControls.UI.Design, Version=2025.2.520.462, Culture=neutral, PublicKeyToken=5bb2a467cbec794e";


        /// <summary>
        /// RadTaskCardElement AssociatedUsers editor type
        /// </summary>
        public const string RadTaskCardElementAssociatedUsersEditorString = "Telerik.WinControls.UI.Design.RadTaskCardElementAssociatedUsersEditor, Telerik.WinControls.UI.Design, Version=2025.2.520.462, Culture=neutral, PublicKeyToken=5bb2a467cbec794e";

        /// <summary>
        /// RadTaskCardElement AssociatedTags editor type
        /// </summary>
        public const string RadTaskCardElementAssociatedTagsEditorString = "Telerik.WinControls.UI.Design.RadTaskCardElementAssociatedTagsEditor, Telerik.WinControls.UI.Design, Version=2025.2.520.462, Culture=neutral, PublicKeyToken=5bb2a467cbec794e";

        /// <summary>
        /// RadStepProgressBar designer type
        /// </summary>
        public const string RadStepProgressBarDesignerString = "Telerik.WinControls.UI.Design.RadStepProgressBarDesigner, Telerik.WinControls.UI.Design, Version=2025.2.520.462, Culture=neutral, PublicKeyToken=5bb2a467cbec794e";


        /// <summary>
        /// RadStepProgressItem designer type
        /// </summary>
        public const string RadStepProgressItemDesignerString = "Telerik.WinControls.UI.Design.RadStepProgressItemDesigner, Telerik.WinControls.UI.Design, Version=2025.2.520.462, Culture=neutral, PublicKeyToken=5bb2a467cbec794e";

        /// <summary>
        /// RadTreeMap item collection editor type
        /// </summary>
        public const string TreeMapItemCollectionDesignerString = "Telerik.WinControls.UI.Design.TreeMapItemCollectionEditor, Telerik.WinControls.UI.Design, Version=2025.2.520.462, Culture=neutral, PublicKeyToken=5bb2a467cbec794e";

        /// <summary>
        /// RadTreeMap group collection editor type
        /// </summary>
        public const string TreeMapGroupCollectionDesignerString = "Telerik.WinControls.UI.Design.TreeMapGroupCollectionEditor, Telerik.WinControls.UI.Design, Version=2025.2.520.462, Culture=neutral, PublicKeyToken=5bb2a467cbec794e";

        /// <summary>
        /// RadTreeMap designer type
        /// </summary>
        public const string RadTreeMapDesignerString = "Telerik.WinControls.UI.Design.RadTreeMapDesigner, Telerik.WinControls.UI.Design, Version=2025.2.520.462, Culture=neutral, PublicKeyToken=5bb2a467cbec794e";

        /// <summary>
        /// RadToolbarFormControl designer.
        /// </summary>
        public const string RadToolbarFormControlDesignerString = "Telerik.WinControls.UI.Design.RadToolbarFormControlDesigner, Telerik.WinControls.UI.Design, Version=2025.2.520.462, Culture=neutral, PublicKeyToken=5bb2a467cbec794e";

        /// <summary>
        /// RadToolbarFormTextBoxElement designer.
        /// </summary>
        public const string RadToolbarFormTextBoxElementDesignerString = "Telerik.WinControls.UI.Design.RadToolbarFormTextBoxElementDesigner, Telerik.WinControls.UI.Design, Version=2025.2.520.462, Culture=neutral, PublicKeyToken=5bb2a467cbec794e";

        /// <summary>
        /// RadTaskbarButton designer.
        /// </summary>
        public const string RadTaskbarButtonDesignerString = "Telerik.WinControls.UI.Design.RadTaskbarButtonDesigner, Telerik.WinControls.UI.Design, Version=2025.2.520.462, Culture=neutral, PublicKeyToken=5bb2a467cbec794e";


        /// <summary>
        /// HeatMapCategorizedItemCollectionEditor type
        /// </summary>
        public const string HeatMapCategorizedItemCollectionDesignerString = "Telerik.WinControls.UI.Design.HeatMapCategorizedItemCollectionEditor, Telerik.WinControls.UI.Design, Version=2025.2.520.462, Culture=neutral, PublicKeyToken=5bb2a467cbec794e";

        /// <summary>
        /// HeatMapItemCollectionEditor type
        /// </summary>
        public const string HeatMapItemCollectionDesignerString = "Telerik.WinControls.UI.Design.HeatMapItemCollectionEditor, Telerik.WinControls.UI.Design, Version=2025.2.520.462, Culture=neutral, PublicKeyToken=5bb2a467cbec794e";

        /// <summary>
        /// HeatMap designer type
        /// </summary>
        public const string RadHeatMapDesignerString = "Telerik.WinControls.UI.Design.RadHeatMapDesigner, Telerik.WinControls.UI.Design, Version=2025.2.520.462, Culture=neutral, PublicKeyToken=5bb2a467cbec794e";

        /// <summary>
        /// RadPipsPager Designer type
        /// </summary>
        public const string RadPipsPagerDesignerString = "Telerik.WinControls.UI.Design.PipsPagerDesigner, Telerik.WinControls.UI.Design, Version=2025.2.520.462, Culture=neutral, PublicKeyToken=5bb2a467cbec794e";

        /// <summary>
        /// RadSlideView Designer type
        /// </summary>
        public const string RadSlideViewDesignerString = "Telerik.WinControls.UI.Design.SlideViewDesigner, Telerik.WinControls.UI.Design, Version=2025.2.520.462, Culture=neutral, PublicKeyToken=5bb2a467cbec794e";

        /// <summary>
        /// NotifyIcon designer type
        /// </summary>
        public const string RadNotifyIconDesignerString = "Telerik.WinControls.UI.Design.RadNotifyIconDesigner, Telerik.WinControls.UI.Design, Version=2025.2.520.462, Culture=neutral, PublicKeyToken=5bb2a467cbec794e";

        /// <summary>
        /// AIPrompt designer string type
        /// </summary>
        public const string RadAIPromptDesignerString = "Telerik.WinControls.UI.Design.RadAIPromptDesigner, Telerik.WinControls.UI.Design, Version=2025.2.520.462, Culture=neutral, PublicKeyToken=5bb2a467cbec794e";
    }
}
