/*
 * Draws a cell that stands for several merged grid cells, with a solid light-gray fill and a
 * dark-gray border. The cells it covers are held in its Cells list. Its value is kept in a private
 * slot instead of the base cell's storage, and CanUpdateInfo reports false while IsInitializing is
 * set.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using Telerik.WinControls;
using Telerik.WinControls.Elements;
using Telerik.WinControls.Layouts;
using Telerik.WinControls.UI;
using Telerik.WinControls.Paint;
using Telerik.WinControls.UI.StateManagers;
using Telerik.WinControls.Primitives;

namespace Telerik.WinControls.UI
{
    public class GridMergeCellElement : GridCellElement 
    {
        /// <summary>
        /// The state manager factory is registered once per type, before the first instance is
        /// built, so theming can resolve states for merged cells.
        /// </summary>
        static GridMergeCellElement()
        {
            ItemStateManagerFactoryRegistry.AddStateManagerFactory(new GridMergeCellElementStateManager(), typeof(GridMergeCellElement));
        }

        public List<GridCellElement> Cells = new List<GridCellElement>(); 

        public GridMergeCellElement(GridViewColumn column, GridRowElement row)
            : base(column, row)
        {
        }

        protected override void InitializeFields()
        {
            base.InitializeFields();

            // IsInitializing is raised before the look is set, so CanUpdateInfo reports false
            // during that setup and for as long as the flag stays set.
            this.IsInitializing = true;
            this.DrawFill = true;
            this.GradientStyle = GradientStyles.Solid;
            this.BackColor = Color.LightGray;
            this.DrawBorder = true;
            this.BorderGradientStyle = GradientStyles.Solid;
            this.BorderColor = Color.DarkGray;
        }

        protected override void DisposeManagedResources()
        {
            base.DisposeManagedResources();
            // The covered cells and the stored value are dropped on dispose so the element no
            // longer refers to them.
            this.Cells.Clear();
            this.Value = null;
            this.InternalValue = null;
        }

        protected override bool CanUpdateInfo
        {
            get
            {
                if (this.IsInitializing)
                {
                    return false;
                }

                return base.CanUpdateInfo;
            }
        }

        internal bool IsInitializing { get; set; }

        protected override Type ThemeEffectiveType
        {
            get
            {
                return typeof(GridMergeCellElement);
            }
        }

        object InternalValue { get; set; }

        /// <summary>
        /// Reads and writes go to InternalValue only, so the base cell's value handling is
        /// bypassed.
        /// </summary>
        public override object Value
        {
            get
            {
                return this.InternalValue;
            }
            set
            {
                this.InternalValue = value;
            }
        }
    }
}
