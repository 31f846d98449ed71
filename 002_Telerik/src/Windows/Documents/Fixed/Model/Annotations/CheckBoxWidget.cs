/*
 * Keeps a check box widget's selected appearance state in step with its CheckBoxField. The
 * constructor copies the field's IsChecked into IsAppearanceStateSelected and subscribes to the
 * field's ValueChanged event, so later value changes flip the state. OnBeforeReleaseField
 * unsubscribes and drops the field reference. Cloning builds a new widget around the field the
 * clone context returns, and after imported single-state appearances are consumed the state is
 * read from the field again.
 */
using Telerik.Windows.Documents.Fixed.Model.Common;
using Telerik.Windows.Documents.Fixed.Model.Data;
using Telerik.Windows.Documents.Fixed.Model.InteractiveForms;

namespace Telerik.Windows.Documents.Fixed.Model.Annotations
{
    /// <summary>
    /// Represents a widget for <see cref="CheckBoxField"/>.
    /// </summary>
    internal class CheckBoxWidget : TwoStatesButtonWidget
    {
        #region Fields

        private CheckBoxField checkBoxField;

        #endregion

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="CheckBoxWidget"/> class.
        /// </summary>
        /// <param name="field">The field.</param>
        internal CheckBoxWidget(CheckBoxField field)
            : base(field)
        {
            this.checkBoxField = field;
            // Set before subscribing, so the widget starts with the field's current value even if
            // no change event ever fires.
            this.IsAppearanceStateSelected = field.IsChecked;
            ((ITwoStatesButtonField<bool>)field).ValueChanged += this.OnFieldValueChanged;
        }

        #endregion

        #region Methods

        internal override TwoStatesButtonWidget CreateClonedTwoStateButtonWidget(RadFixedDocumentCloneContext cloneContext)
        {
            // The new widget is built on the field the clone context returns for this widget's
            // field, so it subscribes to that field's events instead of this one's.
            var clonedField = (CheckBoxField)cloneContext.GetClonedField(this.checkBoxField);

            var result = new CheckBoxWidget(clonedField);

            return result;
        }

        internal override void OnConsumeImportedSingleStateAppearances()
        {
            this.IsAppearanceStateSelected = this.checkBoxField.IsChecked;
        }

        internal override void OnBeforeReleaseField()
        {
            ((ITwoStatesButtonField<bool>)this.checkBoxField).ValueChanged -= this.OnFieldValueChanged;
            // The event is detached first; otherwise the field would keep this widget referenced
            // through its handler and keep calling OnFieldValueChanged.
            this.checkBoxField = null;
        }

        #endregion

        #region Event Handling

        private void OnFieldValueChanged(object sender, TwoStatesButtonFieldValueChangedEventArgs<bool> e)
        {
            this.IsAppearanceStateSelected = e.NewValue;
        }

        #endregion
    }
}
