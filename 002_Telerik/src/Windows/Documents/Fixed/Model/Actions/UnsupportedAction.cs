namespace Telerik.Windows.Documents.Fixed.Model.Actions
{
    /// <summary>
    /// Represents an unsupported action. Unsupported actions are those actions which are not listed in the ISO Standard.
    /// </summary>
    internal class UnsupportedAction : Action
    {
        /// <summary>
        /// Represents the name of the action.
        /// </summary>
        public readonly string Name;

        /// <summary>
        /// The name is kept as given and not checked. It is readonly, so it never changes after
        /// construction.
        /// </summary>
        public UnsupportedAction(string name)
        {
            this.Name = name;
        }

        internal override ActionType ActionType
        {
            get { return ActionType.Unsupported; }
        }

        internal override Action Clone(RadFixedDocumentCloneContext context)
        {
            return new UnsupportedAction(this.Name);
        }
    }
}
