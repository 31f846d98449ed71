/*
 * Recycles Open XML element objects by name. A released element is pushed onto a per-name stack
 * and handed back by the next CreateElement for that name, while a miss falls through to the
 * subclass's CreateInstance. One lock object guards the dictionary and its stacks, and each stack
 * is created on the first release for its name. ElementKey is a key that matches an element name
 * ordinally together with its namespace.
 */
namespace Telerik.Windows.Documents.FormatProviders.OpenXml.Model
{
    using System;
    using System.Collections.Generic;
    using Telerik.Windows.Documents.FormatProviders.OpenXml.Model.Core;
    using Telerik.Windows.Documents.FormatProviders.OpenXml.Serialization;
    using Telerik.Windows.Documents.Utilities;

    internal class ElementKey
    {
        private readonly string elementName;
        private readonly OpenXmlNamespace elementNamespace;

        public ElementKey(string personElementName, OpenXmlNamespace elementNamespace)
        {
            this.elementName = personElementName;
            this.elementNamespace = elementNamespace;
        }

        public override bool Equals(object obj)
        {
            ElementKey otherKey = obj as ElementKey;
            if (otherKey == null)
            {
                return false;
            }

            // Names compare ordinally, so keys differing only in letter case are distinct.
            bool result = this.elementName.Equals(otherKey.elementName, StringComparison.Ordinal) &&
                this.elementNamespace.Equals(otherKey.elementNamespace);
            return result;
        }

        public override int GetHashCode()
        {
            // The namespace hash falls back to zero via GetHashCodeOrZero, so only the name
            // contributes when the namespace gives no hash.
            int result = this.elementName.GetHashCode().CombineHashCodes(this.elementNamespace.GetHashCodeOrZero());
            return result;
        }
    }

    internal abstract class ElementsPoolBase<TElement>
    {
        /// <summary>
        /// Maps each element name to a stack of released elements, so the most recently released
        /// one is reused first.
        /// </summary>
        readonly Dictionary<string, Stack<TElement>> store;
        readonly object syncRoot;

        protected abstract TElement CreateInstance(string elementName);

        public ElementsPoolBase()
        {
            this.store = new Dictionary<string, Stack<TElement>>();
            this.syncRoot = new object();
        }

        public TElement CreateElement(string elementName)
        {
            Guard.ThrowExceptionIfNullOrEmpty(elementName, nameof(elementName));

            Stack<TElement> poolQueue;
            TElement element;
            // Unknown names and empty stacks get a fresh instance from the subclass, made outside
            // the lock.
            bool found;
            lock (this.syncRoot)
            {
                found = this.store.TryGetValue(elementName, out poolQueue);
            }

            // When the name is not found, the second condition is skipped, so the null stack is
            // never touched.
            if (!found || poolQueue.Count == 0)
            {
                element = this.CreateInstance(elementName);
            }
            else
            {
                lock (this.syncRoot)
                {
                    // Count is checked again inside the lock, because another thread may have
                    // popped the last element between the first check and taking the lock.
                    if (poolQueue.Count == 0)
                    {
                        element = this.CreateInstance(elementName);
                    }
                    else
                    {
                        element = poolQueue.Pop();
                    }
                }
            }

            return element;
        }

        public void ReleaseElement(string elementName, TElement element)
        {
            Guard.ThrowExceptionIfNull(element, nameof(element));
            Guard.ThrowExceptionIfNullOrEmpty(elementName, nameof(elementName));

            Stack<TElement> poolQueue;
            // A name's stack is created on its first release; the lookup and the push both run
            // under the lock.
            lock (this.syncRoot)
            {
                if (!this.store.TryGetValue(elementName, out poolQueue))
                {
                    poolQueue = new Stack<TElement>();
                    this.store[elementName] = poolQueue;
                }

                // Nothing checks whether the element is already pooled, so releasing the same
                // instance twice pushes it twice.
                poolQueue.Push(element);
            }
        }
    }
}
