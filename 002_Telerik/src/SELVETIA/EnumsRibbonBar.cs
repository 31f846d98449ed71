/*
 * Names each ribbon command tab by its position in the ribbon's CommandTabs collection.
 */
using System.Windows.Forms;

namespace SELVETIA
{
    public class EnumsRibbonBar
    {
        public enum enumRibbonBarCommandTab { Sync = 0, SQLServer = 1, Schedule = 2, Optimizer = 3, PostExecute = 4, About = 5, CodeGroup = 6 }
    }
}
