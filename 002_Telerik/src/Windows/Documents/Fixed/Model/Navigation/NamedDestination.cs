using System;
using Telerik.Windows.Documents.Fixed.Model.Actions;
using Telerik.Windows.Documents.Fixed.Model.Common;
using Telerik.Windows.Documents.Fixed.Model.EventArguments;

namespace Telerik.Windows.Documents.Fixed.Model.Navigation
{
    /// <summary>
    /// Represents a named destination.
    /// A Named Destination can be defined by:
    /// - Destination - the location on the page
    /// - GoTo action - an action that needs to be performed
    /// 
    /// These two are mutual alternatives. Destination actually holds information about the new location of the page, while GoTo Action also allows
    /// different document to be displayed.
    /// </summary>
    public class NamedDestination : FixedDocumentElementBase, IContextClonable<NamedDestination>
    {
        private string name;

        internal NamedDestination()
        {
        }

        /// <summary>
        /// Raised only when Name actually changes value.
        /// </summary>
        internal event EventHandler<NamedDestinationNameChangedEventArgs> NameChanged;

        /// <summary>
        /// Gets or sets the name.
        /// </summary>
        public string Name
        {
            get
            {
                return this.name;
            }
            set
            {
                // Assigning the current name does nothing and raises no event. Changing from null
                // to a name raises the event with a null old name.
                if (this.name != value)
                {
                    string oldName = this.name;
                    this.name = value;

                    this.OnNameChanged(this.name, oldName);
                }
            }
        }

        /// <summary>
        /// Gets or sets the destination which defines a location on the page.
        /// </summary>
        public Destination Destination { get; set; }

        /// <summary>
        /// Gets or sets the GoTo <see cref="Action"/>, which will be performed as a result of a named destination.
        /// </summary>
        public GoToAction GoToAction { get; set; }
        
        internal override FixedDocumentElementType ElementType
        {
            get
            {
                return FixedDocumentElementType.NamedDestination;
            }
        }

        NamedDestination IContextClonable<NamedDestination>.CreateInstance(RadFixedDocumentCloneContext cloneContext)
        {
            NamedDestination clonedNamedDestination = new NamedDestination();
            return clonedNamedDestination;
        }

        void IContextClonable<NamedDestination>.DeepCopyProperties(RadFixedDocumentCloneContext cloneContext, NamedDestination clonedObject)
        {
            // A new instance has a null name. So a non-null source name raises NameChanged on the
            // clone for any handler already attached.
            clonedObject.Name = this.Name;

            if (this.Destination != null)
            {
                clonedObject.Destination = cloneContext.GetClonedDestination(this.Destination);
            }

            if (this.GoToAction != null)
            {
                // Clone returns a more general type, so the result is cast back to GoToAction.
                clonedObject.GoToAction = (GoToAction)this.GoToAction.Clone(cloneContext);
            }
        }

        private void OnNameChanged(string newValue, string oldValue)
        {
            // With no subscribers, the change is silent.
            if (this.NameChanged != null)
            {
                this.NameChanged(this, new NamedDestinationNameChangedEventArgs(newValue, oldValue));
            }
        }
    }
}
