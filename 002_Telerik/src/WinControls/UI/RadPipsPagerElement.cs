/*
 * Shows a sliding window of at most MaxVisiblePips pips over NumberOfPages pages and keeps the
 * selected page near the middle of that window. UpdateVisiblePips recomputes the window and
 * rebuilds every pip from scratch. SelectCore takes a different path on a selection change: it
 * adds only the pips the new window lacks and raises SelectedIndexChanged. It then drops the pips
 * that left the window, either at once or after the container's AnimationOffset has finished
 * sliding. startIndex, visiblePipsCount, selectedPip and pipIndices are shared by both paths and
 * must change together.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Telerik.WinControls.UI.Navigation;
using Telerik.WinControls.UI.PipsPager;

namespace Telerik.WinControls.UI
{
    public class RadPipsPagerElement : BaseNavigationElement
    {
        internal const int AnimationFramesDefaultValue = 20;
        internal const int MaxVisiblePipsDefaultValue = 5;

        private PipsContainer pipsContainer;
        /// <summary>
        /// Page index shown by the first pip of the current window.
        /// </summary>
        private int startIndex;
        private int maxVisiblePips;
        /// <summary>
        /// Math.Min(NumberOfPages, MaxVisiblePips), refreshed only by UpdateVisiblePips.
        /// </summary>
        private int visiblePipsCount;

        private Size itemSize;

        /// <summary>
        /// The pip currently marked Selected; CreateNewPips dereferences it, so it must be set
        /// before a selection change runs.
        /// </summary>
        private PipsPagerItem selectedPip;

        /// <summary>
        /// Maps page index to pip for every pip in the container during a selection change;
        /// CreateNewPips fills it and ClearNonVisiblePips empties it.
        /// </summary>
        private Dictionary<int, PipsPagerItem> pipIndices;

        public RadPipsPagerElement()
        {
        }

        protected override void InitializeFields()
        {
            base.InitializeFields();

            // itemSize is stored unscaled; DPI scaling is applied only when ItemSize is read.
            this.itemSize = new Size(15, 15);
            this.AnimationFrames = AnimationFramesDefaultValue;
            this.startIndex = 0;

            this.maxVisiblePips = MaxVisiblePipsDefaultValue;

            this.pipIndices = new Dictionary<int, PipsPagerItem>();
        }

        protected override void CreateChildElements()
        {
            // The pips are built after the base children exist, because ResetVisualPips clears the
            // pipsContainer made in CreateContentElement.
            base.CreateChildElements();
            this.UpdateVisiblePips();
        }

        protected override LightVisualElement CreateContentElement()
        {
            this.pipsContainer = this.CreatePipsContainer();

            return this.pipsContainer;
        }

        protected virtual PipsContainer CreatePipsContainer()
        {
            return new PipsContainer(this);
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override LightVisualElement ContentElement
        {
            get
            {
                return base.ContentElement;
            }
            protected internal set
            {
                base.ContentElement = value;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public PipsContainer PipsContainer
        {
            get
            {
                return this.pipsContainer;
            }
        }

        [DefaultValue(typeof(Size), "15,15")]
        public Size ItemSize
        {
            // Each read scales the stored size by DpiScaleFactor, while the setter stores and
            // compares the unscaled value.
            get
            {
                return TelerikDpiHelper.ScaleSize(itemSize, this.DpiScaleFactor);
            }
            set
            {
                if (this.itemSize == value)
                {
                    return;
                }

                this.itemSize = value;
                this.OnNotifyPropertyChanged(nameof(ItemSize));
                // Layout is redone because every owned pip measures itself to ItemSize.
                this.InvalidateMeasure(true);
                this.UpdateLayout();
            }
        }

        [DefaultValue(MaxVisiblePipsDefaultValue)]
        public int MaxVisiblePips
        {
            get
            {
                return this.maxVisiblePips;
            }
            set
            {
                if (this.maxVisiblePips == value)
                {
                    return;
                }

                // The window is rebuilt before PropertyChanged is raised, so listeners already see
                // the new pips.
                this.maxVisiblePips = value;
                this.UpdateVisiblePips();
                this.OnNotifyPropertyChanged(nameof(MaxVisiblePips));
            }
        }

        [DefaultValue(AnimationFramesDefaultValue)]
        [Description("Gets or sets the animation frames.")]
        public override int AnimationFrames
        {
            get
            {
                return base.AnimationFrames;
            }
            set
            {
                base.AnimationFrames = value;
            }
        }

        internal int VisiblePipsCount
        {
            get
            {
                return this.visiblePipsCount;
            }
        }

        public virtual void UpdateVisiblePips()
        {
            // A running slide is stopped first, because the children it moves are about to be
            // cleared and recreated.
            if (this.IsAnimating)
            {
                this.StopAnimation();
            }

            // The count must be set before GetIndices, which centres the window using it. For
            // example, 3 pages with MaxVisiblePips 5 give 3 pips and 12 pages give 5. A negative
            // page count gives a negative count, and the loops then create no pips.
            this.visiblePipsCount = Math.Min(this.NumberOfPages, this.MaxVisiblePips);
            GetIndices(this.SelectedIndex, out int startIndex);
            this.startIndex = startIndex;

            this.ResetVisualPips();

            // If CoerceIndex changes the selection, for example after the page count shrank, the
            // corrected value is written back through SelectedIndex.
            int index = this.SelectedIndex;
            int coercedIndex = this.CoerceIndex(index);
            if (coercedIndex != index)
            {
                this.SelectedIndex = coercedIndex;
            }
        }

        /// <summary>
        /// The base class's visual refresh maps to a full rebuild of the pips.
        /// </summary>
        protected override void UpdateVisualItems()
        {
            this.UpdateVisiblePips();
        }

        public virtual void ResetVisualPips()
        {
            // Every pip is recreated, so CreatePipItem handlers run again for each visible index;
            // selectedPip is reassigned only when the selected index lies inside the window.
            this.pipsContainer.Children.Clear();

            for (int i = 0; i < this.VisiblePipsCount; i++)
            {
                int index = i + this.startIndex;
                PipsPagerItem pipItem = this.CreatePipsPagerItem(index, index == this.SelectedIndex);
                if (pipItem.Selected)
                {
                    this.selectedPip = pipItem;
                }

                this.pipsContainer.Children.Add(pipItem);
            }
        }

        protected override void OnBindingSourceListChanged()
        {
            base.OnBindingSourceListChanged();

            this.UpdateVisiblePips();
        }

        /// <summary>
        /// The pips are rebuilt before the base handling runs.
        /// </summary>
        protected override void OnNumberOfPagesChanged()
        {
            this.UpdateVisiblePips();
            base.OnNumberOfPagesChanged();
        }

        /// <summary>
        /// A default pip is made first and offered to CreatePipItem handlers, which may swap in
        /// their own through args.PipItem; a null PipItem keeps the default. Selected, Index and
        /// Owner are then assigned again, so a replacement pip, or one a handler changed, matches
        /// its page. It also routes its clicks and measuring to this element.
        /// </summary>
        private PipsPagerItem CreatePipsPagerItem(int index, bool isSelected = false)
        {
            var pip = new PipsPagerItem();
            pip.Selected = isSelected;
            pip.Index = index;

            var args = new CreatePipItemEventArgs(pip);
            this.OnCreatePipItem(args);

            if (args.PipItem != null)
            {
                pip = args.PipItem;
            }

            pip.Selected = isSelected;
            pip.Index = index;
            pip.Owner = this;
            return pip;
        }


        protected override void SelectCore(int oldIndex, int newIndex, bool animate)
        {
            // With no direction the window and the pips stay as they are.
            NavigationDirection direction = this.GetDirection(oldIndex, newIndex);
            if (direction == NavigationDirection.None)
            {
                return;
            }

            // New pips are added next to the old ones, so both sets exist while sliding; the
            // returned count sets the slide distance.
            int pipsToCreateCount = this.CreateNewPips(newIndex, oldIndex, direction);

            // Without animation, pips outside the new window are removed at once; with animation,
            // that removal waits for OnAnimationFinished.
            if (!animate)
            {
                this.ClearNonVisiblePips();
            }
            else
            {
                this.ProcessAnimation(direction, pipsToCreateCount);
            }
        }

        private void ProcessAnimation(NavigationDirection direction, int pipsToCreateCount)
        {
            // The shift is the width of the new pips plus one spacing for each of them. For example,
            // with ItemSize 15, ElementSpacing 4 and 2 new pips, the result is -30 - 8 = -38. With
            // no new pips the spacing is 0.
            int spacing = this.pipsContainer.ElementSpacing * pipsToCreateCount;

            if (pipsToCreateCount == 0)
            {
                spacing = 0;
            }

            // The shift runs along the layout axis only, and the other axis stays 0.
            SizeF sourceSize;
            if (this.Orientation == Orientation.Horizontal)
            {
                sourceSize = new SizeF(-this.ItemSize.Width * pipsToCreateCount - spacing, 0);
            }
            else
            {
                sourceSize = new SizeF(0, -this.ItemSize.Height * pipsToCreateCount - spacing);
            }

            SizeF from;
            SizeF to;

            // Forward appends the new pips at the end, so the container slides from 0 to the
            // negative shift. Backward inserts them at the front, so it starts at the negative
            // shift, which keeps the old pips where they were drawn, and then slides back to 0.
            if (direction == NavigationDirection.Forward)
            {
                from = SizeF.Empty;
                to = sourceSize;
            }
            else
            {
                from = sourceSize;
                to = SizeF.Empty;
            }

            // The offset is set to the start value before the animation begins, so the first frame
            // already uses it.
            this.pipsContainer.AnimationOffset = from;
            this.StartAnimation(PipsContainer.AnimationOffsetProperty, from, to);
        }

        /// <summary>
        /// Example: with 10 pages, pips for pages 0 to 4 and a move to page 5, the new window
        /// starts at 3. Pages 3 and 4 are kept, 5, 6 and 7 are appended in that order, and 3 is
        /// returned. Going back from pages 3 to 7 to page 0 makes 0, 1 and 2 new. They are visited
        /// as 2, 1, 0 and each is inserted at the front, so the container ends up in page order.
        /// </summary>
        private int CreateNewPips(int newSelectIndex, int oldSelectedIndex, NavigationDirection direction)
        {
            PipsPagerItem oldSelected = this.selectedPip;

            this.GetIndices(newSelectIndex, out int newStartIndex);

            // The old selection is cleared before the new one is marked; this line needs
            // selectedPip to be non-null.
            this.selectedPip.Selected = false;
            this.selectedPip = null;
            this.pipIndices.Clear();

            this.startIndex = newStartIndex;

            // Page indices of the pips already in the container, gathered before anything is
            // added.
            List<int> currentIndices = new List<int>();
            for (int i = 0; i < this.pipsContainer.Children.Count; i++)
            {
                currentIndices.Add(this.pipsContainer[i].Index);
            }

            List<int> newPipsIndices = new List<int>();
            for (int i = 0; i < this.VisiblePipsCount; i++)
            {
                int index = newStartIndex + i;
                if (!currentIndices.Contains(index))
                {
                    newPipsIndices.Add(index);
                }
            }

            for (int i = 0; i < newPipsIndices.Count; i++)
            {
                int index;
                if (direction == NavigationDirection.Forward)
                {
                    index = newPipsIndices[i];
                }
                else
                {
                    index = newPipsIndices[newPipsIndices.Count - 1 - i];
                }

                bool isSelected = index == newSelectIndex;
                var newPip = this.CreatePipsPagerItem(index, isSelected);
                if (direction == NavigationDirection.Forward)
                {
                    this.pipsContainer.Children.Add(newPip);
                }
                else
                {
                    this.pipsContainer.Children.Insert(0, newPip);
                }

                if (isSelected)
                {
                    newPip.Selected = true;
                    this.selectedPip = newPip;
                }

                this.pipIndices.Add(newPip.Index, newPip);
            }

            // Every pip in the container, old or new, is recorded so ClearNonVisiblePips can find
            // those outside the window. This pass also marks the selection when the target page
            // already had a pip.
            for (int i = 0; i < this.pipsContainer.Children.Count; i++)
            {
                PipsPagerItem pip = this.pipsContainer[i];
                if (!this.pipIndices.ContainsKey(pip.Index))
                {
                    this.pipIndices.Add(pip.Index, pip);
                }

                if (pip.Index == newSelectIndex)
                {
                    pip.Selected = true;
                    this.selectedPip = pip;
                }
            }

            // The event fires before any animation starts or any old pip is removed, and it
            // carries both the old and the new pip.
            this.OnSelectedIndexChanged(this.selectedPip, newSelectIndex, oldSelected, oldSelectedIndex);

            return newPipsIndices.Count;
        }

        /// <summary>
        /// Centres the window on index, putting the extra slot to the right for even counts, then
        /// clamps it to the page range. With 5 pips halfLen is 2, so index 7 of 10 pages gives
        /// start 5. Index 9 gives 7, which is clamped to 10 - 5 = 5, and index 1 gives -1, which is
        /// clamped to 0. With 4 pips halfLen is 1, so index 5 gives start 4.
        /// </summary>
        private void GetIndices(int index, out int newStartIndex)
        {
            int count = this.VisiblePipsCount;
            int halfLen = (count + 1) / 2 - 1;

            newStartIndex = index - halfLen;

            if (newStartIndex < 0)
            {
                newStartIndex = 0;
                return;
            }

            int maxStartIndex = this.NumberOfPages - count;

            if (maxStartIndex < newStartIndex)
            {
                newStartIndex = maxStartIndex;
            }
        }

        /// <summary>
        /// Keeps only the pips whose page lies from startIndex up to, but not including, startIndex
        /// + VisiblePipsCount; with start 3 and 5 pips, pages 3 to 7 stay. Only pips recorded in
        /// pipIndices are checked, so when the map is empty nothing is removed.
        /// </summary>
        private void ClearNonVisiblePips()
        {
            this.pipsContainer.SuspendLayout();
            List<PipsPagerItem> toBeRemoved = new List<PipsPagerItem>();

            foreach (var item in this.pipIndices)
            {
                int index = item.Key;
                if (index < this.startIndex)
                {
                    toBeRemoved.Add(item.Value);
                }
                else if (this.startIndex + this.VisiblePipsCount <= index)
                {
                    toBeRemoved.Add(item.Value);
                }
            }

            foreach (var pip in toBeRemoved)
            {
                this.pipsContainer.Children.Remove(pip);
            }

            this.pipIndices.Clear();

            // The remaining pips now begin at the container origin, so the slide offset returns to
            // zero; layout is suspended around the removals and runs once on resume.
            this.pipsContainer.AnimationOffset = SizeF.Empty;
            this.pipsContainer.ResumeLayout(true);
        }

        public event SelectedPipChangedEventHandler SelectedIndexChanged;

        public event CreatePipItemEventHandler CreatePipItem;

        /// <summary>
        /// A click on the pip that is already selected is ignored; any other click goes through
        /// SelectedIndex like a change made in code.
        /// </summary>
        internal void OnPipClicked(PipsPagerItem pip)
        {
            int index = pip.Index;
            if (pip.Selected && index == this.SelectedIndex)
            {
                //don't allow the same pip to be selected twice
                return;
            }

            this.SelectedIndex = index;
        }


        protected virtual void OnCreatePipItem(CreatePipItemEventArgs args)
        {
            this.CreatePipItem?.Invoke(this, args);
        }

        private void OnSelectedIndexChanged(PipsPagerItem selectedPip, int newSelectIndex, PipsPagerItem oldPip, int oldIndex)
        {
            this.OnSelectedIndexChanged(new SelectedPipChangedEventArgs(selectedPip, newSelectIndex, oldPip, oldIndex));
        }

        protected virtual void OnSelectedIndexChanged(SelectedPipChangedEventArgs args)
        {
            this.SelectedIndexChanged?.Invoke(this, args);
        }

        /// <summary>
        /// Pips that slid out of view stay in the container until the animation ends and are
        /// removed here.
        /// </summary>
        protected override void OnAnimationFinished(AnimationStatusEventArgs e)
        {
            base.OnAnimationFinished(e);

            this.ClearNonVisiblePips();
        }
    }
}
