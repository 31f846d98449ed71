using System.Windows.Forms;

namespace Telerik.WinControls.UI.SplashScreen
{
    /// <summary>
    /// Provides functionality for animating the opening and closing animations of the <see cref="RadSplashScreen"/> control.
    /// </summary>
    public class SplashAnimationManager
    {
        /// <summary>
        /// Create new instance of SplashAnimationManager
        /// </summary>
        public SplashAnimationManager()
        {
            // Both animations default to a 300 ms fade. AnimationDirection is not set here, so it
            // keeps the enum default.
            this.ShowAnimationType = SplashAnimationType.Fade;
            this.CloseAnimationType = SplashAnimationType.Fade;
            this.ShowAnimationDuration = 300;
            this.CloseAnimationDuration = 300;
        }

        /// <summary>
        /// Gets or sets the type of show animation.
        /// </summary>
        /// <value>The type of the show animation.</value>
        public SplashAnimationType ShowAnimationType { get; set; }

        /// <summary>
        /// Gets or sets the type of close animation.
        /// </summary>
        /// <value>The type of the close animation.</value>
        public SplashAnimationType CloseAnimationType { get; set; }

        /// <summary>
        /// Gets or sets the duration of show animation in milliseconds.
        /// </summary>
        /// <value>The duration of show animation in milliseconds.</value>
        public int ShowAnimationDuration { get; set; }

        /// <summary>
        /// Gets or sets the duration of close animation in milliseconds.
        /// </summary>
        /// <value>The duration of close animation in milliseconds.</value>
        public int CloseAnimationDuration { get; set; }

        /// <summary>
        /// Gets or sets the direction of both show and close animations.
        /// </summary>
        /// <value>The direction of show and close animations.</value>
        public ArrowDirection AnimationDirection { get; set; }

        /// <summary>
        /// Starts the show animation.
        /// </summary>
        protected internal virtual void StartShow(Form form)
        {
            // A null form is ignored and nothing is animated.
            if (form == null)
            {
                return;
            }

            // AW_ACTIVATE shows and activates the window. It is combined with the effect flag
            // chosen below.
            NativeMethods.AnimateWindowFlags flags = NativeMethods.AnimateWindowFlags.AW_ACTIVATE;
            switch (this.ShowAnimationType)
            {
                // None returns without calling AnimateWindow, so this method neither shows nor
                // activates the form.
                case SplashAnimationType.None:
                    return;
                case SplashAnimationType.Fade:
                    flags |= NativeMethods.AnimateWindowFlags.AW_BLEND;
                    break;
                case SplashAnimationType.Slide:
                    flags |= NativeMethods.AnimateWindowFlags.AW_SLIDE;
                    {
                        // Left maps to a left-to-right slide and Up to a top-to-bottom slide.
                        // StartClose uses the opposite flag for the same direction.
                        switch (this.AnimationDirection)
                        {
                            case ArrowDirection.Left:
                                flags |= NativeMethods.AnimateWindowFlags.AW_HOR_POSITIVE; break;
                            case ArrowDirection.Up:
                                flags |= NativeMethods.AnimateWindowFlags.AW_VER_POSITIVE; break;
                            case ArrowDirection.Right:
                                flags |= NativeMethods.AnimateWindowFlags.AW_HOR_NEGATIVE; break;
                            case ArrowDirection.Down:
                            // Down and any other value fall back to a bottom-to-top slide.
                            default:
                                flags |= NativeMethods.AnimateWindowFlags.AW_VER_NEGATIVE; break;
                        }
                    }
                    break;
                // Unknown animation types skip the animation.
                default:
                    return;
            }

            // AnimateWindow does not return until the animation ends, so the calling thread is
            // blocked for the whole duration. Reading form.Handle creates the handle if it does
            // not exist yet.
            NativeMethods.AnimateWindow(form.Handle, this.ShowAnimationDuration, flags);
        }

        /// <summary>
        /// Starts the close animation.
        /// </summary>
        protected internal virtual void StartClose(Form form)
        {
            if (form == null)
            {
                return;
            }

            // AW_HIDE hides the window once the animation ends.
            NativeMethods.AnimateWindowFlags flags = NativeMethods.AnimateWindowFlags.AW_HIDE;
            switch (this.CloseAnimationType)
            {
                case SplashAnimationType.None:
                    return;
                case SplashAnimationType.Fade:
                    flags |= NativeMethods.AnimateWindowFlags.AW_BLEND;
                    break;
                case SplashAnimationType.Slide:
                    flags |= NativeMethods.AnimateWindowFlags.AW_SLIDE;
                    {
                        // Each direction takes the flag opposite to StartShow, so the close
                        // reverses the slide of the show.
                        switch (this.AnimationDirection)
                        {
                            case ArrowDirection.Left:
                                flags |= NativeMethods.AnimateWindowFlags.AW_HOR_NEGATIVE; break;
                            case ArrowDirection.Up:
                                flags |= NativeMethods.AnimateWindowFlags.AW_VER_NEGATIVE; break;
                            case ArrowDirection.Right:
                                flags |= NativeMethods.AnimateWindowFlags.AW_HOR_POSITIVE; break;
                            case ArrowDirection.Down:
                            // Down and unknown directions slide from top to bottom.
                            default:
                                flags |= NativeMethods.AnimateWindowFlags.AW_VER_POSITIVE; break;
                        }
                    }
                    break;
                default:
                    return;
            }
            NativeMethods.AnimateWindow(form.Handle, this.CloseAnimationDuration, flags);
        }
    }
}
