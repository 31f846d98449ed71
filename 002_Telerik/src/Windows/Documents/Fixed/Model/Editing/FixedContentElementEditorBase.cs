/*
 * Base for helpers that build content elements and pass them to a shared content editor. The
 * constructor rejects a null editor, and subclasses reach it only through Editor.
 */
namespace Telerik.Windows.Documents.Fixed.Model.Editing
{
    using Telerik.Windows.Documents.Utilities;

    internal abstract class FixedContentElementEditorBase
    {
        private readonly FixedContentEditorBase contentEditor;

        public FixedContentElementEditorBase(FixedContentEditorBase contentEditor)
        {
            Guard.ThrowExceptionIfNull(contentEditor, nameof(contentEditor));
            this.contentEditor = contentEditor;
        }

        protected FixedContentEditorBase Editor
        {
            get
            {
                return this.contentEditor;
            }
        }
    }
}
