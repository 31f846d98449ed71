namespace Telerik.Windows.Documents.Fixed.Model.Actions
{
    /// <summary>
    /// This is a Named Action, which specifies a predefined action.
    /// </summary>
    public class NamedAction : Action
    {
        /// <summary>
        /// Leaves Type at the enum's default value. Type has a private setter, so only the public
        /// constructor chooses it.
        /// </summary>
        internal NamedAction()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="NamedAction"/> type.
        /// </summary>
        /// <param name="type">The type.</param>
        public NamedAction(NamedActionType type)
        {
            this.Type = type;
        }

        /// <summary>
        /// Gets the type.
        /// </summary>
        /// <value>The type.</value>
        public NamedActionType Type { get; private set; }

        internal override ActionType ActionType
        {
            get
            {
                return ActionType.Named;
            }
        }

        /// <summary>
        /// Type is an enum value, so a new instance with the same type is a full copy.
        /// </summary>
        internal override Action Clone(RadFixedDocumentCloneContext context)
        {
            return new NamedAction(this.Type);
        }
    }
}
