/*
 * Carries the pip and index before and after a selection change. All four values are fixed at
 * construction, so handlers can read them but not change them.
 */
namespace Telerik.WinControls.UI.PipsPager
{
    public class SelectedPipChangedEventArgs  : System.EventArgs
    {
        public SelectedPipChangedEventArgs(PipsPagerItem newPip, int newIndex, PipsPagerItem oldPip, int oldIndex)
        {
            this.NewPip = newPip;
            this.NewIndex = newIndex;
            this.OldPip = oldPip;
            this.OldIndex = oldIndex;
        }

        public PipsPagerItem NewPip { get; }

        public int NewIndex { get; }

        public PipsPagerItem OldPip { get; }

        public int OldIndex { get; }
    }
}
