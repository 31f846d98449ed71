using System;
using System.Windows.Forms;

namespace Telerik.WinControls.UI.FilterView
{
    /// <summary>
    /// Single-choice item for a text category. Changes to its checked state are reported to the
    /// owning category.
    /// </summary>
    public class FilterViewRadioButtonItem : RadRadioButtonElement, IFilterViewItem
    {
        public FilterViewRadioButtonItem(IFilterViewCategory owner)
        {
            Owner = owner;
        }

        #region RadElement Overrides

        /// <summary>
        /// Method called from within the RadElement constructor that initializes
        /// fields with default values. You can safely access public properties here.
        /// All other properties of class types/structs may have null or unitilized values.
        /// </summary>
        protected override void InitializeFields()
        {
            base.InitializeFields();
            Padding = new Padding(2);
            // Null Value marks the item that stands for null or DBNull data.
            Value = null;
        }
        #endregion

        #region Implementation

        public IFilterViewCategory Owner
        {
            get;
            protected set;
        }

        protected override System.Type ThemeEffectiveType
        {
            get
            {
                return typeof(RadRadioButtonElement);
            }
        }

        public virtual bool IsModified
        {
            get { return IsChecked; }
            set { IsChecked = value; }
        }

        public object Value
        {
            get;
            set;
        }

        protected override void OnCheckStateChanged(EventArgs e)
        {
            base.OnCheckStateChanged(e);

            // Owner is required here, because every check change is forwarded to it.
            Owner.ItemFilterChanged(this);
        }

        /// <summary>
        /// Returns null when the item is unchecked. Otherwise it returns Value, or Text when Value
        /// is null.
        /// </summary>
        public virtual string GetFilterValue()
        {
            if (!IsModified)
            {
                return null;
            }
            if (Value != null)
            {
                return Value.ToString();
            }

            return Text;
        }
        #endregion
    }
}
