/*
 * Iterates rows of the master template's data view depth first, visiting each hierarchy row just
 * before the rows of its child views. A stack holds the rows still to visit. It starts with the
 * view's indexer items, and MoveNext expands a hierarchy row when CanStepInHierarchy allows.
 * Current is null before the first MoveNext and after the last one.
 */
using System.Collections;
using System.Collections.Generic;

namespace Telerik.WinControls.UI
{
    /// <summary>
    /// Generic traverser that provides a paged iterating logic over the rows from the specified grid's data view.
    /// It process the rows in a hierarchical way, to visit the child rows of the hierarchical rows.
    /// </summary>
    public class PagedHierarchicalTraverser : IEnumerator
    {
        private MasterGridViewTemplate masterTemplate;
        private Stack<GridViewRowInfo> stackedRows;
        GridViewRowInfo current;

        public PagedHierarchicalTraverser(MasterGridViewTemplate masterTemplate)
        {
            this.masterTemplate = masterTemplate;
            this.stackedRows = new Stack<GridViewRowInfo>();
            this.BuildRowStack();
        }

        public object Current
        {
            get
            {
                return current;
            }
        }

        public bool MoveNext()
        {
            if (this.stackedRows == null || this.stackedRows.Count == 0)
            {
                this.current = null;
                return false;
            }
            
            // Children are pushed in reverse so they pop in order. For items r1 and r2, where r1
            // has child rows c1 and c2, the order is r1, c1, c2, r2.
            this.current = this.stackedRows.Pop();
            GridViewHierarchyRowInfo hierarchyRow = this.Current as GridViewHierarchyRowInfo;

            if (hierarchyRow != null && this.CanStepInHierarchy(hierarchyRow))
            {
                // Views are walked last to first so that the rows of the first view are popped
                // first.
                for (int viewIndex = hierarchyRow.Views.Count - 1; viewIndex >= 0; viewIndex--)
                {
                    GridViewInfo viewInfo = hierarchyRow.Views[viewIndex];
                    for (int rowIndex = viewInfo.ChildRows.Count - 1; rowIndex >= 0; rowIndex--)
                    {
                        this.stackedRows.Push(viewInfo.ChildRows[rowIndex]);
                    }
                }
            }

            return true;
        }

        public void Reset()
        {
            this.current = null;
            this.BuildRowStack();
        }

        /// <summary>
        /// Items are pushed from the end so the first indexer item ends up on top of the stack.
        /// </summary>
        protected virtual void BuildRowStack()
        {
            this.stackedRows.Clear();

            IList<GridViewRowInfo> items = ((GridDataView)this.masterTemplate.DataView).Indexer.Items;
            for (int i = items.Count - 1; i >= 0; i--)
            {
                this.stackedRows.Push(items[i]);
            }
        }

        /// <summary>
        /// Subclasses can return false to visit a hierarchy row without its child rows.
        /// </summary>
        protected virtual bool CanStepInHierarchy(GridViewHierarchyRowInfo hierarchyRow)
        {
            return true;
        }
    }
}
