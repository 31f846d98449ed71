/*
 * Base for UI Automation fragment providers that form a tree, where each node keeps its parent and
 * a pool of child providers keyed by the object they represent. Children are created lazily
 * through a factory passed to GetChildElementProviderFragment and are reused afterwards. Lookups
 * by element search the pool depth first. Sibling navigation is answered by the parent, and the
 * fragment root is the nearest node that implements the root interface. Disconnect walks the pool
 * before disconnecting the node itself.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Automation;
using System.Windows.Automation.Provider;

namespace Telerik.WinControls.UIAutomation
{
    internal abstract class RadFragmentUIAutomationProvider : IRadRawElementProviderFragment
    {
        private readonly IRadRawElementProviderFragment parent;
        /// <summary>
        /// Maps each represented object to its provider; in this class, entries are added only by
        /// GetChildElementProviderFragment.
        /// </summary>
        protected readonly IDictionary<object, IRadRawElementProviderFragment> childUIAProvidersPool = new Dictionary<object, IRadRawElementProviderFragment>();

        public RadFragmentUIAutomationProvider(IRadRawElementProviderFragment parent)
        {
            this.parent = parent;
        }

        object IRadRawElementProviderFragment.Owner { get { return this.GetOwner(); } }

        public virtual IRadRawElementProviderFragment Parent { get { return this.parent; } }

        /// <summary>
        /// Marks the provider as server side and asks UIA to call it under COM threading rules.
        /// </summary>
        public ProviderOptions ProviderOptions { get { return ProviderOptions.ServerSideProvider | ProviderOptions.UseComThreading; } }

        public virtual IRawElementProviderSimple HostRawElementProvider { get { return null; } }

        public virtual IRawElementProviderFragmentRoot FragmentRoot
        {
            get
            {
                var isFragmentRooot = this as IRawElementProviderFragmentRoot;
                // Returns this node when it is itself a root and otherwise asks the parent; a node
                // with no parent that is not a root yields null.
                return isFragmentRooot != null ? isFragmentRooot : this.Parent == null ? null : this.Parent.FragmentRoot;
            }
        }

        public virtual IRawElementProviderSimple[] GetEmbeddedFragmentRoots() { return null; }

        public virtual IRawElementProviderFragment GetChildElementProviderFragment(object child, Func<object, IRadRawElementProviderFragment> initFunc = null)
        {
            if (child == null)
            {
                return null;
            }

            // A pooled provider is returned even when a factory is given, so each object gets a
            // single provider.
            if (this.childUIAProvidersPool.ContainsKey(child))
            {
                return this.childUIAProvidersPool[child];
            }

            if (initFunc != null)
            {
                IRadRawElementProviderFragment uiAProvider = initFunc(child);
                if (uiAProvider != null)
                {
                    // A null result from the factory is not cached, so a later call with a factory
                    // tries again.
                    this.childUIAProvidersPool[child] = uiAProvider;
                }
                return uiAProvider;
            }
            return null;
        }

        public T FindChildUIAutomationProvider<T>(object element) where T : IRawElementProviderFragment
        {
            // No factory is passed, so this only finds a provider already pooled for the element
            // and never creates one.
            var childUIAProvider = this.GetChildElementProviderFragment(element);
            if (childUIAProvider is T)
            {
                return (T)childUIAProvider;
            }

            // Otherwise descends into each pooled child in turn and returns the first match, depth
            // first. It returns default(T), which is null for reference types, when no child holds
            // the element.
            foreach (var childElement in this.childUIAProvidersPool.Keys)
            {
                var child = this.childUIAProvidersPool[childElement];
                var provider = child.FindChildUIAutomationProvider<T>(element);
                if (provider != null)
                {
                    return provider;
                }
            }
            return default(T);
        }

        public virtual void Disconnect()
        {
            // Children are disconnected before this node, so the whole pooled subtree is released.
            foreach (var child in this.childUIAProvidersPool.Keys)
            {
                this.childUIAProvidersPool[child].Disconnect();
            }

            RootUIAutomationManager.UiaDisconnectProviderSafe(this);
        }

        public virtual IRawElementProviderFragment Navigate(NavigateDirection direction)
        {
            switch (direction)
            {
                case NavigateDirection.Parent:
                    return this.Parent;
                case NavigateDirection.NextSibling:
                    // Siblings are resolved by the parent, whose NavigateNextSibling and
                    // NavigatePreviousSibling return null unless overridden; a node without a
                    // parent has no siblings.
                    return this.Parent == null ? null : this.Parent.NavigateNextSibling(this);
                case NavigateDirection.PreviousSibling:
                    return this.Parent == null ? null : this.Parent.NavigatePreviousSibling(this);
                // FirstChild and LastChild give null here, so child navigation needs an override.
                default: return null;
            }
        }

        public virtual IRawElementProviderFragment NavigatePreviousSibling(IRawElementProviderFragment child) { return null; }

        public virtual IRawElementProviderFragment NavigateNextSibling(IRawElementProviderFragment child) { return null; }

        protected abstract object GetOwner();

        public abstract Rect BoundingRectangle { get; }

        public abstract object GetPatternProvider(int patternId);

        public abstract object GetPropertyValue(int propertyId);

        public abstract void SetFocus();

        public abstract int[] GetRuntimeId();
    }
}
