/*
 * A WinForms control that wraps one RadAIPromptElement and forwards its item collections, active
 * item, toolbar position, input text and events to it. CreateChildItems builds the element through
 * an overridable factory and adds it to the root element, and every forwarding member depends on
 * that having run. The file also holds a tree-view drop-down editor whose editor element is
 * created hidden.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using Telerik.WinControls.Design;
using Telerik.WinControls.UI.AIPrompt;

namespace Telerik.WinControls.UI
{

    /// <summary>
    /// Satisfies the RadControl implementation by extending its base RadElement as a boundary
    /// </summary>
    [TelerikToolboxCategory("Data Controls")]
    [ToolboxItem(true)]
    [Description("A component that bridges the gap between an app and the next-generation AI language model applications.\r\n" +
                 "Use the AIPrompt to provide your users with pre-determined ways to interact with a trained language model of your choice.")]
    [Designer(DesignerConsts.RadAIPromptDesignerString)]
    [DefaultEvent(nameof(PromptRequest))]
    [DefaultProperty(nameof(OutputItems))]
    public class RadAIPrompt : RadControl
    {
        /// <summary>
        /// Assigned only in CreateChildItems; the properties and event accessors below dereference
        /// it through AIPromptElement, so none of them work before the child items exist.
        /// </summary>
        RadAIPromptElement aiPromptElement;
        
        public RadAIPrompt()
        {
        }

        protected override void CreateChildItems(RadElement parent)
        {
            base.CreateChildItems(parent);

            // Going through the virtual factory lets a subclass supply a derived element, and
            // adding it to the parent makes it part of the control's element tree.
            this.aiPromptElement = this.CreateAiPromptElement();
            parent.Children.Add(this.aiPromptElement);
        }

        /// <summary>
        /// Override to return a customized RadAIPromptElement; the returned instance becomes the
        /// one every forwarding member uses.
        /// </summary>
        protected virtual RadAIPromptElement CreateAiPromptElement()
        {
            return new RadAIPromptElement();
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public RadAIPromptElement AIPromptElement => this.aiPromptElement;

        /// <summary>
        /// 400 by 360 pixels is the size the control starts with when neither the designer nor the
        /// caller sets one.
        /// </summary>
        protected override Size DefaultSize => new Size(400, 360);

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Description("Gets the items that represent the different views of the AI Prompt control.")]
        public ObservableCollection<RadAIPromptItem> Items
        {
            // Returns the element's collection itself, so adding or removing items here changes
            // the element directly.
            get { return this.AIPromptElement.Items; }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Description("Gets the output items (the responses from the AI).")]
        public ObservableCollection<AIPromptOutputItem> OutputItems
        {
            get { return this.AIPromptElement.OutputItems; }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Description("Gets or sets the currently active item.")]
        public RadAIPromptItem ActiveItem
        {
            get { return this.AIPromptElement.ActiveItem; }
            // The control keeps no copy; the element alone holds the active item.
            set { this.AIPromptElement.ActiveItem = value; }
        }

        [DefaultValue(ToolbarPosition.Top)]
        public ToolbarPosition ToolbarPosition
        {
            get { return this.AIPromptElement.ToolbarPosition; }
            set { this.AIPromptElement.ToolbarPosition = value; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string InputText
        {
            get { return this.AIPromptElement.InputText; }
            set { this.AIPromptElement.InputText = value; }
        }
        #region Events
        /// <summary>
        /// Handlers are stored on the element's event, so subscribing here and subscribing on
        /// AIPromptElement directly are the same subscription.
        /// </summary>
        public event PromptRequestEventHandler PromptRequest
        {
            add { this.AIPromptElement.PromptRequest += value; }
            remove { this.AIPromptElement.PromptRequest -= value; }
        }
        public event OutputItemActionEventHandler OutputItemAction
        {
            add { this.AIPromptElement.OutputItemAction += value; }
            remove { this.AIPromptElement.OutputItemAction -= value; }
        }
        
        public event OutputVisualItemCreatedEventHandler OutputVisualItemCreated
        {
            add { this.AIPromptElement.OutputVisualItemCreated += value; }
            remove { this.AIPromptElement.OutputVisualItemCreated -= value; }
        }
        #endregion

        #region Non Browsable Properties

        /// <remarks>
        /// The <see cref="RadControl.Text"/> property is overridden in this class so that it is hidden from the designer,
        /// from serialization and from intellisense.
        /// </remarks>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public override string Text
        {
            get
            {
                return base.Text;
            }

            set
            {
                base.Text = value;
            }
        }
        #endregion
    }




    /// <summary>
    /// Represents an overloaded TreeViewDropDownListEditor that overrides in some particular lines.
    /// </summary>
    public class DataFilterGroupDropDownListEditor : TreeViewDropDownListEditor
    {
        #region Constructor and initialization 

        /// <summary>
        /// Creates the <see cref="BaseDropDownListEditorElement"/>. The returned instance is marked 
        /// hidden in order to prevent the control from rendering in it's regular UI mode!
        /// </summary>
        /// <returns></returns>
        protected override RadElement CreateEditorElement()
        {
            // The as cast yields null for any other element type, so this relies on the base
            // editor creating a BaseDropDownListEditorElement.
            BaseDropDownListEditorElement retVal = base.CreateEditorElement() as BaseDropDownListEditorElement;
            retVal.Visibility = ElementVisibility.Hidden;
            return retVal;
        }

        #endregion 
    }
}
