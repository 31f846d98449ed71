/*
 * Serves as the base for the views shown by prompt items: it keeps the RadAIPromptItem it belongs
 * to and reaches the owning RadAIPromptElement through that item, so Owner is null until Item is
 * set. A view takes focus when the mouse enters and drops it when the mouse leaves. Each step is
 * gated by ShouldFocusView, which subclasses override to veto it.
 */
using System;
using System.Windows.Forms;

using Telerik.WinControls.Enumerations;
using Telerik.WinControls.Layouts;
using Telerik.WinControls.UI;

namespace Telerik.WinControls.UI.AIPrompt
{
    public abstract class AIPromptViewBase : LightVisualElement
    {
        private RadAIPromptItem item;

        protected override void InitializeFields()
        {
            base.InitializeFields();

            // Default 16-pixel padding; a subclass that sets Padding after calling this base
            // method replaces it.
            this.Padding = new Padding(16);

            this.NotifyParentOnMouseInput = true;
        }

        internal RadAIPromptElement Owner
        {
            get
            {
                if (this.item == null)
                {
                    return null;
                }

                return this.item.Owner;
            }
        }

        internal RadAIPromptItem Item
        {
            get
            {
                return this.item;
            }
            set
            {
                this.item = value;
            }
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);

            if (this.ShouldFocusView())
            {
                this.Focus();
            }
        }

        // Extension route - has context to Owner.
        protected virtual bool ShouldFocusView()
        {
            return true;
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);

            if (this.ShouldFocusView())
            {
                this.KillFocus();
            }
        }
    }
}
