/*
 * Declares an event handler and a callback, both carrying animation event arguments.
 */
namespace Telerik.WinControls.WindowAnimation
{
    public delegate void AnimationEventHandler(object sender, AnimationEventArgs e);

    public delegate void NotifyAnimationCallback(AnimationEventArgs e);
}
