namespace Telerik.Windows.Documents.Fixed.Model.Actions
{
    /// <summary>
    /// The base class of the Actions Object Model. When there is a need to 
    /// create an action you must inherit it. 
    /// </summary>
    public abstract class Action
    {
        /// <summary>
        /// Internal abstract members cannot be overridden outside this assembly. So although the
        /// class is public, only types here can derive from Action.
        /// </summary>
        internal abstract ActionType ActionType
        {
            get;
        }

        /// <summary>
        /// Clones the action via specified cloning context to create copy.
        /// </summary>
        /// <param name="context">The cloning context, which manages the resources processing.</param>
        /// <returns>The cloned action.</returns>
        internal abstract Action Clone(RadFixedDocumentCloneContext context);

        /// <summary>
        /// Initializes a new instance of the <see cref="Action"/> type.
        /// </summary>
        protected Action()
        {
        }
    }
}
