namespace Telerik.Windows.Documents.Fixed.Model.Editing
{
    using System;
    using System.Collections.Generic;
    using Telerik.Windows.Documents.Utilities;

    /// <summary>
    /// Represents properties that can be saved and restored.
    /// </summary>
    /// <typeparam name="T">The type of the properties object that inherits.</typeparam>
    public abstract class PropertiesBase<T>
        where T : PropertiesBase<T>, new()
    {
        private readonly Stack<T> propertiesStack;

        /// <summary>
        /// Initializes a new instance of the <see cref="PropertiesBase{T}"/> class.
        /// </summary>
        internal PropertiesBase()
        {
            this.propertiesStack = new Stack<T>();
        }

        /// <summary>
        /// Saves current properties state that can be restored later.
        /// </summary>
        /// <returns>Disposable object that if disposed restores automatically the saved state.</returns>
        public IDisposable Save()
        {
            // A fresh copy is pushed, so later changes to this object leave the saved state
            // unchanged.
            T properties = new T();
            properties.CopyFrom((T)this);

            this.propertiesStack.Push(properties);

            // Disposing the result calls Restore once, so a using block undoes the changes made
            // inside it.
            return new DisposableObject(this.Restore);
        }

        /// <summary>
        /// Restores the previously saved properties state.
        /// </summary>
        public void Restore()
        {
            // Saves and restores must pair up; calling Restore with nothing saved makes the stack
            // throw.
            T properties = this.propertiesStack.Pop();

            this.CopyFrom(properties);
        }

        /// <summary>
        /// Copies the state from another properties object to this one.
        /// </summary>
        /// <param name="other">The state object to copy from.</param>
        public abstract void CopyFrom(T other);
    }
}
