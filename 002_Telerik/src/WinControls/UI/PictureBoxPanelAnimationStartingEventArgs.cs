using Telerik.WinControls.Design;
using System;
using System.Windows.Forms;
using Telerik.WinControls.Data;
using Telerik.WinControls.Paint;

namespace Telerik.WinControls.UI
{
    /// <summary>
    ///  Holds information about showing and hiding animations for the picture box panel element.
    /// </summary>
    public class PictureBoxPanelAnimationStartingEventArgs : EventArgs
    {
        private RadElement animatedObject;
        private AnimatedPropertySetting animation;

        /// <summary>
        /// Initializes a new instance of the PictureBoxPanelAnimationStartingEventArgs class.
        /// </summary>
        public PictureBoxPanelAnimationStartingEventArgs(RadElement animatedObject, AnimatedPropertySetting animation, bool isPanelShowing)
        {
            // Cancel starts as false.
            this.IsPanelShowing = isPanelShowing;
            this.Cancel = false;
            this.animatedObject = animatedObject;
            this.animation = animation;
        }

        /// <summary>
        /// True if the starting animation is the one that shows the panel. False if it's the return animation that hides the panel.
        /// </summary>
        public bool IsPanelShowing { get; private set; }

        /// <summary>
        /// Gets or sets Cancel.
        /// </summary>
        public bool Cancel { get; set; }

        /// <summary>
        ///  Gets the element that will shown/hidden in an animated fashion.
        /// </summary>
        public RadElement AnimatedObject
        {
            get
            {
                return this.animatedObject;
            }
        }

        /// <summary>
        /// Gets the animation that was set for this operation.
        /// </summary>
        public AnimatedPropertySetting Animation
        {
            get
            {
                return this.animation;
            }
        }

        /// <summary>
        /// Gets or sets the animated property.
        /// </summary>
        public RadProperty AnimatedProperty
        {
            get
            {
                // These properties read and write the AnimatedPropertySetting instance passed in.
                // A handler that changes them changes that animation itself, and a null animation
                // makes them throw.
                return this.Animation.Property;
            }
            set
            {
                this.Animation.Property = value;
            }
        }

        /// <summary>
        /// Gets or sets the start value.
        /// </summary>
        public object StartValue
        {
            get
            {
                return this.Animation.StartValue;
            }
            set
            {
                this.Animation.StartValue = value;
            }
        }

        /// <summary>
        /// Gets or sets the end value.
        /// </summary>
        public object EndValue
        {
            get
            {
                return this.Animation.EndValue;
            }
            set
            {
                this.Animation.EndValue = value;
            }
        }

        /// <summary>
        /// Gets or sets the number of animation frames.
        /// </summary>
        public int AnimationFrames
        {
            get
            {
                return this.Animation.NumFrames;
            }
            set
            {
                this.Animation.NumFrames = value;
            }
        }

        /// <summary>
        /// Gets or sets the animation interval.
        /// </summary>
        public int AnimationInterval
        {
            get
            {
                return this.Animation.Interval;
            }
            set
            {
                this.Animation.Interval = value;
            }
        }
    }
}
