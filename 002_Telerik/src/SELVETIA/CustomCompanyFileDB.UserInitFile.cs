/*
 * Shows the company file information panel: the header is styled when the control loads, and the
 * list view's rows are striped. VisualItemCreating stamps each new visual item with a running
 * counter in Tag, and VisualItemFormatting reads that Tag to shade even values gray and reset odd
 * ones to theme defaults.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Telerik.WinControls;
using Telerik.WinControls.UI;

namespace SELVETIA
{
    public partial class CompanyFileInfo : UserControl
    {
        private int lvInstanceInfoListViewRow;

        public CompanyFileInfo()
        {
            Load += CompanyFileInfo_Load;
            // Starts at -1, so the first created item is tagged -1, which counts as odd because -1
            // % 2 is -1 in C#. The second item, tagged 0, is the first one shaded.
            lvInstanceInfoListViewRow = -1;
            InitializeComponent();
        }

        private void CompanyFileInfo_Load(object sender, EventArgs e)
        {
            lblHeader.BackColor = modUI.FormHeaderRGB();
            lblHeader.Text = "<html><span><font=Arial><Color=White><size=18>Company File Information</span><span></html>";
        }

        private void lbInstanceInfo_VisualItemFormatting(object sender, ListViewVisualItemEventArgs e)
        {
            e.VisualItem.Font = modTelerikHelper.FontSegio11;

            if (Convert.ToInt32(e.VisualItem.Tag) % 2 == 0)
            {
                e.VisualItem.NumberOfColors = 1;
                e.VisualItem.BackColor = Color.LightGray;
                e.VisualItem.ForeColor = Color.Black;
                e.VisualItem.DrawFill = true;
            }
            else
            {
                e.VisualItem.ResetValue(LightVisualElement.NumberOfColorsProperty);
                e.VisualItem.ResetValue(VisualElement.BackColorProperty);
                e.VisualItem.ResetValue(LightVisualElement.DrawFillProperty);
            }
        }

        private void lvInstanceInfo_VisualItemCreating(object sender, ListViewVisualItemCreatingEventArgs e)
        {
            e.VisualItem.Tag = lvInstanceInfoListViewRow;
            lvInstanceInfoListViewRow += 1;
        }
    }
}
