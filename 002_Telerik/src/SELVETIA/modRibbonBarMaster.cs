/*
 * Creates one instance of each custom ribbon group as static fields and places them on the main
 * form's ribbon tabs. The fields are initialized before any of them is first used, so the group
 * constructors run then, including the tables group's, which reads MyProject.Forms.MainForm.
 * LoadRibbonBar then adds the groups to their tabs and finishes by calling EnableCustomCodeTab.
 */
using System.Windows.Forms;
using SELVETIA.My;
using Telerik.WinControls.UI;
using static SELVETIA.EnumsRibbonBar;

namespace SELVETIA
{
    internal static class modRibbonBarMaster
    {
        public static CustomAboutRibbonBarGroup AboutGroup = new CustomAboutRibbonBarGroup();
        public static CustomSyncRibbonBarGroup SyncGroup = new CustomSyncRibbonBarGroup();
        public static CustomTablesRibbonBarGroup TableActionsGroup = new CustomTablesRibbonBarGroup();
        public static CustomCompanyFileRibbonBarGroup CompanyFileActionsGroup = new CustomCompanyFileRibbonBarGroup();
 

        public static CustomDatabaseRibbonBarGroup SQLGroup = new CustomDatabaseRibbonBarGroup();
        public static CustomOptFileRibbonBarGroup OptGroup = new CustomOptFileRibbonBarGroup();
        public static CustomScheduleRibbonBarGroup ScheduleGroup = new CustomScheduleRibbonBarGroup();
        public static CustomPostSyncRibbonBarGroup PostExecuteGroup = new CustomPostSyncRibbonBarGroup();
        public static CustomCodeRibbonBarGroup CodeGroup = new CustomCodeRibbonBarGroup();
       

        /// <summary>
        /// Each tab is found by casting an enumRibbonBarCommandTab value to its CommandTabs index,
        /// so the tabs on RadRibbonBar1 must sit in enum order. The Sync tab gets three groups,
        /// added in this order.
        /// </summary>
        public static void LoadRibbonBar()
        {
            // Load Groups into Ribbon Bar.
            ((RibbonTab)MyProject.Forms.MainForm.RadRibbonBar1.CommandTabs[(int)enumRibbonBarCommandTab.About]).Items.Add(AboutGroup);
            ((RibbonTab)MyProject.Forms.MainForm.RadRibbonBar1.CommandTabs[(int)enumRibbonBarCommandTab.Sync]).Items.Add(SyncGroup);
            ((RibbonTab)MyProject.Forms.MainForm.RadRibbonBar1.CommandTabs[(int)enumRibbonBarCommandTab.Sync]).Items.Add(TableActionsGroup);
            ((RibbonTab)MyProject.Forms.MainForm.RadRibbonBar1.CommandTabs[(int)enumRibbonBarCommandTab.Sync]).Items.Add(CompanyFileActionsGroup);            
            ((RibbonTab)MyProject.Forms.MainForm.RadRibbonBar1.CommandTabs[(int)enumRibbonBarCommandTab.Schedule]).Items.Add(ScheduleGroup);
            ((RibbonTab)MyProject.Forms.MainForm.RadRibbonBar1.CommandTabs[(int)enumRibbonBarCommandTab.SQLServer]).Items.Add(SQLGroup);
            ((RibbonTab)MyProject.Forms.MainForm.RadRibbonBar1.CommandTabs[(int)enumRibbonBarCommandTab.Optimizer]).Items.Add(OptGroup);
            ((RibbonTab)MyProject.Forms.MainForm.RadRibbonBar1.CommandTabs[(int)enumRibbonBarCommandTab.PostExecute]).Items.Add(PostExecuteGroup);
            // The PostExecute tab is the only one whose visibility is set here.
            MyProject.Forms.MainForm.RadRibbonBar1.CommandTabs[(int)enumRibbonBarCommandTab.PostExecute].Visibility = Telerik.WinControls.ElementVisibility.Visible;

            EnableCustomCodeTab();                     
        }

        internal static void EnableCustomCodeTab()
        {
            // The code viewer is set up only when modUI.SCW is true; otherwise nothing happens.
            if (modUI.SCW == true)
            {
                modClassInitization.InitializeCodeViewer();
            }
        }
    }
}
