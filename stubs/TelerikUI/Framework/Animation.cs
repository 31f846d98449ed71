// Stands in for the property animation engine of Telerik UI for WinForms: steps a RadProperty from a start to an
// end value over a number of frames on a WinForms timer, with easing.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Telerik.WinControls
{
    public enum RadEasingType { Linear, InQuad, OutQuad, InOutQuad, InCubic, OutCubic, InOutCubic }

    public partial class AnimationStatusEventArgs : EventArgs
    {
        public AnimationStatusEventArgs(RadObject element, bool isInterrupted)
        {
            this.Element = element;
            this.IsInterrupted = isInterrupted;
        }
        public RadObject Element { get; private set; }
        public bool IsInterrupted { get; private set; }
    }

    public delegate void AnimationStartedEventHandler(object sender, AnimationStatusEventArgs e);
    public delegate void AnimationFinishedEventHandler(object sender, AnimationStatusEventArgs e);

    public partial class AnimatedPropertySetting
    {
        private Timer timer;
        private RadObject target;
        private int frame;

        public AnimatedPropertySetting() { this.NumFrames = 10; this.Interval = 20; }

        public event AnimationStartedEventHandler AnimationStarted;
        public event AnimationFinishedEventHandler AnimationFinished;

        public RadProperty Property { get; set; }
        public object StartValue { get; set; }
        public object EndValue { get; set; }
        public int NumFrames { get; set; }
        public int Interval { get; set; }
        public RadEasingType ApplyEasingType { get; set; }
        public bool RemoveAfterApply { get; set; }
        public bool IsAnimating { get { return this.timer != null; } }

        /// <summary>Sets the start value, then moves one frame per timer tick until the end value is set.</summary>
        public void Start(RadObject element)
        {
            this.Stop(element);
            this.target = element;
            this.frame = 0;
            element.SetValue(this.Property, this.StartValue ?? element.GetValue(this.Property));
            if (this.AnimationStarted != null) { this.AnimationStarted(this, new AnimationStatusEventArgs(element, false)); }
            if (this.NumFrames <= 0 || !ThemeResolutionService.AllowAnimations)
            {
                this.Finish(false);
                return;
            }
            this.timer = new Timer { Interval = Math.Max(1, this.Interval) };
            this.timer.Tick += this.OnTick;
            this.timer.Start();
        }

        public void Stop(RadObject element)
        {
            if (this.timer != null && this.target == element) { this.Finish(true); }
        }

        private void OnTick(object sender, EventArgs e)
        {
            this.frame++;
            if (this.frame >= this.NumFrames)
            {
                this.Finish(false);
                return;
            }
            double t = Ease(this.ApplyEasingType, (double)this.frame / this.NumFrames);
            this.target.SetValue(this.Property, Interpolate(this.StartValue ?? this.EndValue, this.EndValue, t));
        }

        private void Finish(bool interrupted)
        {
            if (this.timer != null)
            {
                this.timer.Stop();
                this.timer.Dispose();
                this.timer = null;
            }
            RadObject element = this.target;
            if (!interrupted)
            {
                element.SetValue(this.Property, this.EndValue);
                if (this.RemoveAfterApply) { element.ResetValue(this.Property); element.SetValue(this.Property, this.EndValue); }
            }
            if (this.AnimationFinished != null) { this.AnimationFinished(this, new AnimationStatusEventArgs(element, interrupted)); }
        }

        private static double Ease(RadEasingType type, double t)
        {
            switch (type)
            {
                case RadEasingType.InQuad: return t * t;
                case RadEasingType.OutQuad: return t * (2 - t);
                case RadEasingType.InOutQuad: return t < 0.5 ? 2 * t * t : -1 + (4 - 2 * t) * t;
                case RadEasingType.InCubic: return t * t * t;
                case RadEasingType.OutCubic: return 1 + Math.Pow(t - 1, 3);
                case RadEasingType.InOutCubic: return t < 0.5 ? 4 * t * t * t : 1 + 4 * Math.Pow(t - 1, 3);
            }
            return t;
        }

        private static object Interpolate(object start, object end, double t)
        {
            Func<double, double, double> lerp = (a, b) => a + (b - a) * t;
            if (start is int) { return (int)Math.Round(lerp((int)start, (int)end)); }
            if (start is float) { return (float)lerp((float)start, (float)end); }
            if (start is double) { return lerp((double)start, (double)end); }
            if (start is Point) { Point a = (Point)start, b = (Point)end; return new Point((int)lerp(a.X, b.X), (int)lerp(a.Y, b.Y)); }
            if (start is PointF) { PointF a = (PointF)start, b = (PointF)end; return new PointF((float)lerp(a.X, b.X), (float)lerp(a.Y, b.Y)); }
            if (start is Size) { Size a = (Size)start, b = (Size)end; return new Size((int)lerp(a.Width, b.Width), (int)lerp(a.Height, b.Height)); }
            if (start is SizeF) { SizeF a = (SizeF)start, b = (SizeF)end; return new SizeF((float)lerp(a.Width, b.Width), (float)lerp(a.Height, b.Height)); }
            if (start is Color) { Color a = (Color)start, b = (Color)end; return Color.FromArgb((int)lerp(a.A, b.A), (int)lerp(a.R, b.R), (int)lerp(a.G, b.G), (int)lerp(a.B, b.B)); }
            return t < 1 ? start : end;
        }
    }
}
