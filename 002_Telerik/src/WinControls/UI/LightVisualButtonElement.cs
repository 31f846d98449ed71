/*
 * Implements a clickable light visual element whose pressed look is driven by the read-only
 * IsPressed property. The mouse and keyboard handlers set and clear IsPressed through SetValue. A
 * left mouse down presses the element unless ClickMode is Hover, and a mouse up releases it.
 * Leaving while pressed releases the element and sets a bit so that entering again restores the
 * press. Space presses on key down and clicks on key up, Return presses, clicks and releases at
 * once, and Escape cancels a press.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Telerik.WinControls;
using Telerik.WinControls.Paint;
using Telerik.WinControls.Primitives;
using Telerik.WinControls.Styles;


namespace Telerik.WinControls.UI
{
	[DefaultEvent("Click")]
	public  class LightVisualButtonElement : LightVisualElement
	{
		private const long IsSharedImageStateKey = 8796093022208L;
		public static RadProperty IsPressedProperty;
		/// <summary>
		/// Bit set when the pointer leaves while pressed; the mouse handlers below use this same
		/// literal value directly rather than the constant.
		/// </summary>
		private const long DoPressOnMouseEnterStateKey = 17592186044416L;
		private const long ClickCancelStateKey = 35184372088832L;
		private const long LightVisualButtonElementLastStateKey = 35184372088832L;
		static LightVisualButtonElement()
		{
			IsPressedProperty = RadProperty.Register("IsPressed", typeof(bool), typeof(LightVisualButtonElement), new RadElementPropertyMetadata(false, ElementPropertyOptions.None));
			ItemStateManagerFactoryRegistry.AddStateManagerFactory(new Telerik.WinControls.Styles.ItemStateManagerFactory(), typeof(LightVisualButtonElement));
		}
		public LightVisualButtonElement()
		{
		}
		protected override void InitializeFields()
		{
			base.InitializeFields();
			base.CaptureOnMouseDown = true;
		}
		[ReadOnly(true), Browsable(false), Category("Appearance"), Description("Gets a value indicating whether the LightVisualButtonElement is in pressed state.")]
		public virtual bool IsPressed
		{
			get
			{
				return (bool)base.GetValue(LightVisualButtonElement.IsPressedProperty);
			}
		}
		protected override void OnPropertyChanged(RadPropertyChangedEventArgs e)
		{
			base.OnPropertyChanged(e);
			// Disabling clears the press because OnKeyUp returns early when disabled, so a Space
			// press would otherwise never be released.
			if (e.Property == RadElement.EnabledProperty && !(bool)e.NewValue)
			{
				base.SetValue(LightVisualButtonElement.IsPressedProperty, false);
			}
		}
		protected override void OnDoubleClick(EventArgs e)
		{
			if (!base.Enabled)
			{
				return;
			}
			// A double click is handled as one more click, so a fast second click is not lost.
			this.OnClick(e);
		}
		protected override void OnMouseDown(MouseEventArgs e)
		{
			if (base.ClickMode != Telerik.WinControls.ClickMode.Hover && e.Button == MouseButtons.Left && !this.IsPressed)
			{
				base.SetValue(LightVisualButtonElement.IsPressedProperty, true);
			}
			base.OnMouseDown(e);
		}
		protected override void OnMouseUp(MouseEventArgs e)
		{
			base.OnMouseUp(e);
			// IsMouseDown is cleared after the base handler has run.
			base.SetValue(RadElement.IsMouseDownProperty, false);
			if (base.ClickMode != Telerik.WinControls.ClickMode.Hover)
			{
				base.SetValue(LightVisualButtonElement.IsPressedProperty, false);
			}
			// Clears the remembered press so that entering again after the release does not press
			// the element.
			base.SetBitState(17592186044416L, false);
		}
		protected override void OnMouseEnter(EventArgs e)
		{
			base.OnMouseEnter(e);
			// Example: press inside, drag out (IsPressed becomes false and the bit is set), drag
			// back in (IsPressed becomes true and the bit is cleared), then release (OnMouseUp
			// clears both).
			if (base.ClickMode == Telerik.WinControls.ClickMode.Hover || base.GetBitState(17592186044416L))
			{
				base.SetValue(LightVisualButtonElement.IsPressedProperty, true);
				base.SetBitState(17592186044416L, false);
			}
		}
		protected override void OnMouseLeave(EventArgs e)
		{
			base.OnMouseLeave(e);
			base.SetValue(RadElement.IsMouseDownProperty, false);
			if (this.IsPressed)
			{
				base.SetValue(LightVisualButtonElement.IsPressedProperty, false);
				base.SetBitState(17592186044416L, true);
			}
			// IsMouseDown is reset only when the element is not capturing the mouse.
			if (!base.Capture)
			{
				base.ResetValue(RadElement.IsMouseDownProperty);
			}
		}
		protected override void OnKeyDown(KeyEventArgs e)
		{
			base.OnKeyDown(e);
			// Escape is checked before Enabled, so a press can be cancelled even on a disabled
			// element.
			if (e.KeyCode == Keys.Escape && this.IsPressed)
			{
				base.SetValue(LightVisualButtonElement.IsPressedProperty, false);
				return;
			}
			if (!base.Enabled)
			{
				return;
			}
			if (e.KeyCode == Keys.Space)
			{
				// Space only presses here; the click happens in OnKeyUp.
				base.SetValue(LightVisualButtonElement.IsPressedProperty, true);
				return;
			}



            if (e.KeyCode == Keys.Return)
            {
				base.SetValue(LightVisualButtonElement.IsPressedProperty, true);
				// The finally block releases the press even if a Click handler throws.
				try
				{
					this.PerformClick();
				}
				finally
				{
					base.SetValue(LightVisualButtonElement.IsPressedProperty, false);
				}
			}
		}
		protected override void OnKeyUp(KeyEventArgs e)
		{
			base.OnKeyUp(e);
			base.SetValue(RadElement.IsMouseDownProperty, false);
			if (!base.Enabled)
			{
				return;
			}
			// Requiring IsPressed means an Escape between key down and key up cancels the click.
			if (e.KeyCode == Keys.Space && this.IsPressed)
			{
				try
				{
					this.PerformClick();
				}
				finally
				{
					base.SetValue(LightVisualButtonElement.IsPressedProperty, false);
				}
			}
		}
    }

}
