/*
 * Reports whether a control is hosted by a designer by reading the non-public DesignMode property
 * through reflection on it and every ancestor.
 */
using System.Reflection;
using System.Windows.Forms;

namespace TimeElapsed
{
    internal static class Extensions
    {
        public static bool IsInDesignMode(this Control control)
        {
            var isInDesignMode = ResolveDesignMode(control);
            return isInDesignMode;
        }

        private static bool ResolveDesignMode(Control control)
        {
            var propInfo = control.GetType().GetProperty("DesignMode", BindingFlags.Instance | BindingFlags.NonPublic);
            var designMode = (bool) propInfo.GetValue(control, null);
            // A nested control can report false while an ancestor is in the designer, so any true
            // up the chain wins.
            if (control.Parent != null)
                designMode |= ResolveDesignMode(control.Parent);

            return designMode;
        }
    }
}
