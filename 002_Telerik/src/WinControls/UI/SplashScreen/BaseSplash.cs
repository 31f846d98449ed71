using System;
using System.Collections.Generic;
using Telerik.WinControls.Primitives;
using System.Security.Permissions;
using System.Windows.Forms;
using System.Threading;

namespace Telerik.WinControls.UI.SplashScreen
{
    /// <summary>
    /// Base class for WinForms direct UI splash and overlay windows
    /// </summary>
    /// <typeparam name="T">Form type</typeparam>
    public abstract class BaseSplash<T> : IDisposable
        where T : Form
    {
        /// <summary>
        /// Created lazily by the Form getter. IsActive reads this field directly, so checking it
        /// never creates a form.
        /// </summary>
        private T form;
        private SplashAnimationManager animationManager;
        /// <summary>
        /// Holds actions until the form handle exists. Derived classes drain it on the form's
        /// thread.
        /// </summary>
        private Queue<Action> actions;

        /// <summary>
        /// Creates a new instance of the splash window base
        /// </summary>
        public BaseSplash()
        {
        }

        /// <summary>
        /// Creates an instance of Form
        /// </summary>
        public abstract T CreateFrom();

        /// <summary>
        /// Frees all resources associated with the splash window
        /// </summary>
        public virtual void Dispose()
        {
            if (this.animationManager != null)
            {
                this.animationManager = null;
            }

            // The Actions getter recreates a missing queue, so Clear never meets null and Dispose
            // can run twice. Only references are released here.
            this.Actions.Clear();
            this.Actions = null;
            // After this, reading Form creates a new form through CreateFrom.
            this.Form = null;
            this.Thread = null;
        }

        /// <summary>
        /// Gets or sets the form of the overlay instance
        /// </summary>
        protected virtual T Form
        {
            get
            {
                // The first read calls CreateFrom on the reading thread, so the form belongs to
                // whichever thread touches it first.
                if (this.form == null)
                {
                    this.form = this.CreateFrom();
                }
                return this.form;
            }
            set
            {
                this.form = value;
            }
        }

        /// <summary>
        /// Gets or sets the Animations of a <see cref="BaseSplash&lt;T>"/>.
        /// </summary>
        /// <returns>An instance of the <see cref="SplashAnimationManager"/> class.
        /// </returns>
        public SplashAnimationManager AnimationManager
        {
            get
            {
                if (this.animationManager == null)
                {
                    this.animationManager = new SplashAnimationManager();
                }

                return this.animationManager;
            }
            set
            {
                this.animationManager = value;
            }
        }

        internal Queue<Action> Actions
        {
            get
            {
                if (this.actions == null)
                {
                    this.actions = new Queue<Action>();
                }

                return this.actions;
            }
            set
            {
                this.actions = value;
            }
        }

        /// <summary>
        /// Gets whether the panel is active
        /// </summary>
        public bool IsActive
        {
            get
            {
                // True as soon as the form object exists, even before its handle is created or it
                // is shown.
                return this.form != null;
            }
        }

        /// <summary>
        /// Gets or sets the theme name
        /// </summary>
        public string ThemeName
        {
            get;
            set;
        }

        /// <summary>
        /// Get or set the background thread
        /// </summary>
        protected Thread Thread { get; set; }

        /// <summary>
        /// Creates and start background thread with specific action.
        /// </summary>
        protected virtual void CreateAndStartBackgroundThreadWithAction(ThreadStart action)
        {
            // Only one background thread per instance. A second call throws until Dispose clears
            // the reference.
            if (this.Thread == null)
            {
                this.Thread = new Thread(action);
                // A thread that runs a Windows Forms message loop needs the STA apartment.
                // IsBackground lets the process exit without waiting for this thread.
                this.Thread.SetApartmentState(ApartmentState.STA);
                this.Thread.IsBackground = true;
                this.Thread.Start();
            }
            else
            {
                throw new InvalidOperationException("Cannot open multiple Splash Screens.");
            }
        }

        /// <summary>
        /// Executes the given action in UI thread
        /// </summary>
        /// <param name="action">the given action to execute</param>
        protected virtual void ExecuteAction(Action action)
        {
            // Invoke needs a created handle and blocks until the action has run on the form's
            // thread. Before that point, actions are queued instead.
            if (this.IsActive && this.Form.IsHandleCreated)
            {
                this.Form.Invoke(action);
            }
            else
            {
                this.Actions.Enqueue(action);
            }
        }
    }
}
