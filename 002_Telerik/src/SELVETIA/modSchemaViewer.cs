/*
 * Shows one shared schema viewer form, creating a new one on first use or after the previous one
 * was disposed.
 */
using Microsoft.VisualBasic.CompilerServices;

namespace SELVETIA
{
    [StandardModule]
    internal static class modSchemaViewer
    {
        private static FormSchema oSchemaViewer { get; set; }

        public static void ShowSchemaViewer()
        {
            // A disposed instance cannot be shown again, so it is replaced.
            if (oSchemaViewer == null || oSchemaViewer.IsDisposed)
            {
                oSchemaViewer = new FormSchema();
            }

            oSchemaViewer.Show();
        }
    }
}
