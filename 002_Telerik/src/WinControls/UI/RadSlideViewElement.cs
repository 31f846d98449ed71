/*
 * Shows one data item at a time in a single template element and animates the change whenever the
 * selection moves. UpdateTemplate is the central step. It reads the binding source's current item,
 * then walks Mappings and reads each named field through TypeDescriptor. MappedPropertyUpdating
 * handlers may replace or skip each value before it is set on its element or reset. On an animated
 * selection, SelectCore renders the template to a bitmap before refilling it, so the bitmap holds
 * the outgoing item. That bitmap is stored in a private AnimationSettings, and the refilled
 * template's PositionOffset or Opacity is animated while PaintBackgroundImage draws the bitmap.
 * OnAnimationFinished restores the content element and disposes the bitmap.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Drawing.Design;
using System.Drawing.Drawing2D;
using System.Reflection;
using System.Windows.Automation.Peers;
using System.Windows.Forms;
using Telerik.WinControls.Design;
using Telerik.WinControls.Paint;
using Telerik.WinControls.UI.Design;
using Telerik.WinControls.UI.Navigation;
using Telerik.WinControls.UI.SlideView;

namespace Telerik.WinControls.UI
{
    public class RadSlideViewElement : BaseNavigationElement
    {
        internal const int AnimationFramesDefaultValue = 60;

        internal const bool ShowButtonsOverContentDefaultValue = true;

        /// <summary>
        /// Each entry pairs an element and a RadProperty with a field name of the bound item.
        /// UpdateTemplate applies the entries in list order.
        /// </summary>
        private List<Mapping> mappings;
        /// <summary>
        /// Holds the outgoing snapshot, its draw offset and its DPI factor while an animation runs.
        /// Reset clears them when the animation ends or is skipped.
        /// </summary>
        private AnimationSettings animationSettings;
        /// <summary>
        /// Passed negated as the ignore-case flag of PropertyDescriptorCollection.Find. While it
        /// stays false, field names match regardless of case.
        /// </summary>
        private bool UseCaseSensitiveFieldNames;
        /// <summary>
        /// Type of the last item read in GetBoundValue. The descriptor cache below is rebuilt only
        /// when the type changes.
        /// </summary>
        private Type boundItemType;

        /// <summary>
        /// Starts as an empty collection rather than null. A lookup before the first read therefore
        /// finds nothing instead of throwing.
        /// </summary>
        private PropertyDescriptorCollection boundProperties = new PropertyDescriptorCollection(new PropertyDescriptor[0]);

        public RadSlideViewElement()
        {
        }

        /// <summary>
        /// Creates the mappings list and animation state that the rest of the class uses without
        /// null checks. It also sets the defaults declared by the attributes on the properties
        /// below.
        /// </summary>
        protected override void InitializeFields()
        {
            base.InitializeFields();
            this.ClipDrawing = true;
            this.AnimationFrames = AnimationFramesDefaultValue;
            this.animationSettings = new AnimationSettings();
            this.mappings = new List<Mapping>();
            this.CheckDrawBorderOnMeasure = true;
            this.ButtonsVisibility = ButtonsVisibility.Visible;
            this.AnimationType = SlideView.AnimationType.Slide;
        }

        protected override void CreateChildElements()
        {
            base.CreateChildElements();
            // The negative horizontal padding and the 22x22 cap keep the navigation buttons small
            // enough to sit over the content area.
            this.PreviousButton.Padding = new Padding(-1, 2, -1, 1);
            this.PreviousButton.MaxSize = new Size(22, 22);

            this.NextButton.Padding = new Padding(-1, 2, -1, 1);
            this.NextButton.MaxSize = new Size(22, 22);

            this.LayoutPanel.ShowButtonsOverContent = true;

            // The content element's property changes are watched so that a slide animation
            // repaints while PositionOffset moves. The TemplateElement setter moves this
            // subscription when the element is replaced.
            this.ContentElement.RadPropertyChanged += ContentElement_RadPropertyChanged;
        }

        /// <summary>
        /// The template element clips its drawing to its bounds and cannot take focus.
        /// </summary>
        protected override LightVisualElement CreateContentElement()
        {
            LightVisualElement element = new LightVisualElement();
            element.ClipDrawing = true;
            element.CanFocus = false;
            return element;
        }

        protected override void DisposeManagedResources()
        {
            // Unhooked before base disposal, while ContentElement is still reachable.
            this.ContentElement.RadPropertyChanged -= ContentElement_RadPropertyChanged;
            base.DisposeManagedResources();
            this.mappings.Clear();
            this.boundProperties = null;
            this.boundItemType = null;
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public List<Mapping> Mappings
        {
            get
            {
                return mappings;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), EditorBrowsable(EditorBrowsableState.Never)]
        public override LightVisualElement ContentElement
        {
            get
            {
                return base.ContentElement;
            }
            protected internal set
            {
                base.ContentElement = value;
            }
        }

        /// <summary>
        /// Public name for ContentElement. Mappings target this element or its children, and
        /// CreateSnapshot renders it.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public LightVisualElement TemplateElement
        {
            get
            {
                return this.ContentElement;
            }

            // Replacing the template moves the PositionOffset subscription from the old element to
            // the new one. It then refills the new element at once, so it shows the current item
            // without waiting for a selection change.
            set
            {
                if (this.ContentElement == value)
                {
                    return;
                }

                if (this.ContentElement != null)
                {
                    this.ContentElement.RadPropertyChanged -= ContentElement_RadPropertyChanged;
                }
                
                this.ContentElement = value;
                this.ContentElement.RadPropertyChanged += ContentElement_RadPropertyChanged;
                UpdateTemplate();
                this.OnNotifyPropertyChanged("TemplateElement");
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the buttons are shown.
        /// </summary>
        [DefaultValue(ButtonsVisibility.Visible)]
        public override ButtonsVisibility ButtonsVisibility
        {
            get
            {
                return base.ButtonsVisibility;
            }
            set
            {
                base.ButtonsVisibility = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the buttons are shown over the content area.
        /// </summary>
        [DefaultValue(true)]
        public bool ShowButtonsOverContent
        {
            get
            {
                return this.LayoutPanel.ShowButtonsOverContent;
            }
            set
            {
                if (this.LayoutPanel.ShowButtonsOverContent == value)
                {
                    return;
                }

                this.LayoutPanel.ShowButtonsOverContent = value;
                this.OnNotifyPropertyChanged("ShowButtonsOverContent");
            }
        }

        /// <summary>
        /// Plain auto-property; changing it does not repaint. It decides which branch
        /// ProcessAnimation, the offset calculations, PaintBackgroundImage and OnAnimationFinished
        /// take.
        /// </summary>
        [DefaultValue(SlideView.AnimationType.Slide)]
        public SlideView.AnimationType AnimationType
        {
            get;
            set;
        }

        [DefaultValue(true)]
        [Description("Gets or sets a value indicating whether to use animation when changing its state.")]
        public override bool AllowAnimation
        {
            get
            {
                // At run time, AnimationType None turns animation off whatever the stored value
                // is. The designer still sees and serializes the base value.
                if (!this.IsDesignMode && this.AnimationType == SlideView.AnimationType.None)
                {
                    return false;
                }

                return base.AllowAnimation;
            }
            set
            {
                base.AllowAnimation = value;
            }
        }

        [DefaultValue(AnimationFramesDefaultValue)]
        [Description("Gets or sets the animation frames.")]
        public override int AnimationFrames
        {
            get
            {
                return base.AnimationFrames;
            }
            set
            {
                base.AnimationFrames = value;
            }
        }

        /// <summary>
        /// With no binding source or no current item, current stays null and SetMappedProperty
        /// resets every mapped property to its default. TemplateUpdated is raised even when
        /// Mappings is empty.
        /// </summary>
        public virtual void UpdateTemplate()
        {
            object current = null;

            if (this.BindingSource != null)
            {
                current = this.BindingSource.Current;
            }

            foreach (var mapping in Mappings)
            {
                this.SetMappedProperty(mapping.Element, mapping.Property, mapping.PropertyName, current);
            }

            OnTemplateUpdated(new TemplateUpdatedEventArgs(this.TemplateElement, current));
        }

        protected override void OnBindingSourceChanged()
        {
            // The new source may hold items of another type, so the descriptor cache is cleared
            // before the base class rebinds.
            this.boundItemType = null;
            this.boundProperties = new PropertyDescriptorCollection(new PropertyDescriptor[0]);
            base.OnBindingSourceChanged();

            // The refill is skipped while the owning RadControl is still initializing. This
            // assumes the element tree's control is a RadControl.
            if (!((RadControl)this.ElementTree.Control).IsInitializing)
            {
                UpdateTemplate();
            }
        }

        /// <summary>
        /// Compares the old and new index to pick a direction, then either animates the change or
        /// refills the template directly. SelectedIndexChanged is raised right after, so it fires
        /// when the animation starts, not when it finishes.
        /// </summary>
        protected override void SelectCore(int oldIndex, int newIndex, bool animate)
        {
            NavigationDirection direction = this.GetDirection(oldIndex, newIndex);
            // A None direction means nothing moved, so no refill and no SelectedIndexChanged event
            // follow.
            if (direction == NavigationDirection.None)
            {
                return;
            }

            if (animate)
            {
                // Taken before any refill, so the snapshot shows the item being left.
                // AnimationSettings.Update disposes any earlier snapshot that differs from this
                // one.
                Image snapshot = this.CreateSnapshot(newIndex, oldIndex);
                this.animationSettings.Update(snapshot, direction, this.Orientation);
                this.ProcessAnimation(direction, snapshot);
            }
            else
            {
                this.UpdateTemplate();
            }

            this.OnSelectedIndexChanged(new SelectedIndexChangedEventArgs(oldIndex, newIndex));
        }

        public event RadSelectedIndexChangedEventHandler SelectedIndexChanged;

        public event UpdateMappedPropertyEventHandler MappedPropertyUpdating;

        public event TemplateUpdatedEventHandler TemplateUpdated;

        /// <summary>
        /// Renders the whole template onto a transparent background. At this point it still shows
        /// the outgoing item.
        /// </summary>
        protected virtual Image CreateSnapshot(int newIndex, int oldIndex)
        {
            Image image = this.TemplateElement.GetAsBitmap(Brushes.Transparent, 0, new SizeF(1, 1));
            return image;
        }

        private void ProcessAnimation(NavigationDirection direction, Image snapshot)
        {
            // Slide and SlideOver share one routine; the two differ only in how the snapshot is
            // offset and painted.
            switch (this.AnimationType)
            {
                case SlideView.AnimationType.None:
                    return;
                case SlideView.AnimationType.Slide:
                case SlideView.AnimationType.SlideOver:
                    this.ProcessSlideAnimation(snapshot, direction);
                    break;
                case SlideView.AnimationType.Fade:
                    this.ProcessFadeAnimation(snapshot, direction);
                    break;
            }
        }

        private void CalculateOffsets(Image snapshot, NavigationDirection direction, out SizeF templateOffset, out Size imageOffset)
        {
            templateOffset = this.CalculateTemplateOffset(snapshot, direction);
            imageOffset = this.CalculateAnimationImageOffset(snapshot, direction);
        }

        /// <summary>
        /// Works out where PaintBackgroundImage draws the old snapshot. The leading gap is the
        /// template's top-left offset inside this element. Example without buttons over content,
        /// horizontal, snapshot 200 wide, 24-pixel gaps on both sides: a forward Slide gives 200 -
        /// 24 + 24 = 200, and a backward Slide gives 200 + 2*24 = 248.
        /// </summary>
        private Size CalculateAnimationImageOffset(Image snapshot, NavigationDirection direction)
        {
            Size imageOffset = Size.Empty;

            // With buttons over content, Slide uses the full snapshot size. SlideOver and Fade
            // keep Empty, so the snapshot is drawn at the element's origin.
            if (this.AreButtonsOverContent)
            {
                if (this.AnimationType == SlideView.AnimationType.Slide)
                {
                    imageOffset = snapshot.Size;
                }
            }
            else
            {
                Size actualOffset = new Size(this.TemplateElement.ControlBoundingRectangle.Left - this.ControlBoundingRectangle.Left, this.TemplateElement.ControlBoundingRectangle.Top - this.ControlBoundingRectangle.Top);

                if (this.AnimationType == SlideView.AnimationType.Slide)
                {
                    if (direction == NavigationDirection.Backward)
                    {
                        imageOffset.Width = snapshot.Width + actualOffset.Width * 2;
                        imageOffset.Height = snapshot.Height + actualOffset.Height * 2;
                    }
                    else
                    {
                        Size unviewableSize = new Size(this.ControlBoundingRectangle.Right - this.TemplateElement.ControlBoundingRectangle.Right, this.ControlBoundingRectangle.Bottom - this.TemplateElement.ControlBoundingRectangle.Bottom);
                        imageOffset.Width = snapshot.Width - unviewableSize.Width + actualOffset.Width;
                        imageOffset.Height = snapshot.Height - unviewableSize.Height + actualOffset.Height;
                    }
                }
                else
                {
                    // SlideOver and Fade draw the snapshot exactly over the template's position.
                    imageOffset = actualOffset;
                }
            }

            // Only the axis that matches Orientation moves; the other component is zeroed.
            if (this.Orientation == Orientation.Horizontal)
            {
                imageOffset.Height = 0;
            }
            else
            {
                imageOffset.Width = 0;
            }

            // Stored descaled because AnimationSettings.Offset multiplies by the same
            // DpiScaleFactor when it is read.
            if (this.DpiScaleFactor.Width != 1 ||
                this.DpiScaleFactor.Height != 1)
            {
                imageOffset = TelerikDpiHelper.DescaleSize(imageOffset, this.DpiScaleFactor);
            }

            return imageOffset;
        }

        /// <summary>
        /// Computes the template's starting PositionOffset, which is one snapshot length away along
        /// the orientation axis and is animated back to zero. Without buttons over content, slides
        /// add the trailing gap when going forward or the leading gap when going back. Example,
        /// horizontal, snapshot 200 wide, 24-pixel gaps: forward (224, 0), backward (-224, 0).
        /// </summary>
        private SizeF CalculateTemplateOffset(Image snapshot, NavigationDirection direction)
        {
            SizeF templateOffset = new SizeF(snapshot.Width, snapshot.Height);

            if (!this.AreButtonsOverContent)
            {
                if (this.AnimationType == SlideView.AnimationType.Slide ||
                    this.AnimationType == SlideView.AnimationType.SlideOver)
                {
                    Size actualOffset;
                    if (direction == NavigationDirection.Backward)
                    {
                        actualOffset = new Size(this.TemplateElement.ControlBoundingRectangle.Left - this.ControlBoundingRectangle.Left, this.TemplateElement.ControlBoundingRectangle.Top - this.ControlBoundingRectangle.Top);
                    }
                    else
                    {
                        Size unviewableSize = new Size(this.ControlBoundingRectangle.Right - this.TemplateElement.ControlBoundingRectangle.Right, this.ControlBoundingRectangle.Bottom - this.TemplateElement.ControlBoundingRectangle.Bottom);
                        actualOffset = unviewableSize;
                    }

                    templateOffset.Width += actualOffset.Width;
                    templateOffset.Height += actualOffset.Height;
                }
            }

            if (this.Orientation == Orientation.Horizontal)
            {
                templateOffset.Height = 0;
            }
            else
            {
                templateOffset.Width = 0;
            }

            // Backward moves start on the opposite side, so the new content enters from the other
            // edge.
            if (direction == NavigationDirection.Backward)
            {
                templateOffset.Width *= -1;
                templateOffset.Height *= -1;
            }

            // Converted to unscaled units with the current DPI factor, matching the image offset.
            if (this.DpiScaleFactor.Width != 1 ||
                this.DpiScaleFactor.Height != 1)
            {
                templateOffset = TelerikDpiHelper.DescaleSizeF(templateOffset, this.DpiScaleFactor);
            }

            return templateOffset;
        }

        private void ProcessFadeAnimation(Image snapshot, NavigationDirection direction)
        {
            // An empty or missing snapshot makes the animation meaningless. In that case the
            // template is refilled without animation.
            if (snapshot == null || snapshot.Width == 0 || snapshot.Height == 0)
            {
                this.animationSettings.Reset();
                this.UpdateTemplate();
                return;
            }

            SizeF templateOffset;
            Size imageOffset;

            this.CalculateOffsets(snapshot, direction, out templateOffset, out imageOffset);
            this.animationSettings.Offset = imageOffset;
            this.animationSettings.DpiScaleFactor = this.DpiScaleFactor;

            // Opacity runs from fully transparent to fully opaque.
            double fromValue = 0;
            double toValue = 1;

            // Opacity drops to zero before the refill, so the new item starts invisible and fades
            // in over the still snapshot.
            this.ContentElement.Opacity = fromValue;
            this.UpdateTemplate();

            this.StartAnimation(VisualElement.OpacityProperty, fromValue, toValue);
        }

        private void ProcessSlideAnimation(Image snapshot, NavigationDirection direction)
        {
            // Same guard as the fade path: without a usable snapshot the template is refilled at
            // once and no slide starts.
            if (snapshot == null || snapshot.Width == 0 || snapshot.Height == 0)
            {
                this.animationSettings.Reset();
                this.UpdateTemplate();
                return;
            }

            SizeF templateOffset;
            Size imageOffset;
            
            this.CalculateOffsets(snapshot, direction, out templateOffset, out imageOffset);
            this.animationSettings.Offset = imageOffset;
            this.animationSettings.DpiScaleFactor = this.DpiScaleFactor;

            SizeF fromValue = templateOffset;
            SizeF toValue = SizeF.Empty;

            // The template is placed at its starting offset before the refill. The animation then
            // moves it to SizeF.Empty, its normal position.
            this.ContentElement.PositionOffset = fromValue;
            this.UpdateTemplate();

            this.StartAnimation(RadElement.PositionOffsetProperty, fromValue, toValue);
        }

        /// <summary>
        /// Draws the old snapshot on every paint while an animation holds one. Under Slide the
        /// snapshot follows the template's current PositionOffset. Under SlideOver and Fade it
        /// stays fixed at the stored offset, so the new content moves or fades over a stationary
        /// image.
        /// </summary>
        protected override void PaintBackgroundImage(IGraphics graphics)
        {
            base.PaintBackgroundImage(graphics);

            if (this.animationSettings.Image != null)
            {
                Point location = Point.Empty;
                if (this.AnimationType == SlideView.AnimationType.Slide)
                {
                    location = this.animationSettings.CalculateCurrentImagePosition(this.ContentElement.PositionOffset);
                }
                else
                {
                    location = new Point(this.animationSettings.Offset.Width, this.animationSettings.Offset.Height);
                }
             
                graphics.DrawBitmap(this.animationSettings.Image, location.X, location.Y, this.animationSettings.Image.Width, this.animationSettings.Image.Height);
            }
        }

        /// <summary>
        /// Restores the animated property in case the animation stopped short of its end value.
        /// Reset then disposes the snapshot, so later paints stop drawing it.
        /// </summary>
        protected override void OnAnimationFinished(AnimationStatusEventArgs e)
        {
            base.OnAnimationFinished(e);

            if (this.AnimationType == SlideView.AnimationType.Fade)
            {
                this.ContentElement.Opacity = 1;
            }
            else if (this.AnimationType == SlideView.AnimationType.Slide ||
                     this.AnimationType == SlideView.AnimationType.SlideOver)
            {
                this.ContentElement.PositionOffset = SizeF.Empty;
            }

            this.animationSettings.Reset();
        }

        private void ContentElement_RadPropertyChanged(object sender, RadPropertyChangedEventArgs e)
        {
            // Only Slide needs this repaint, because only there does the painted snapshot position
            // depend on PositionOffset.
            if (this.AnimationType == SlideView.AnimationType.Slide && e.Property == RadElement.PositionOffsetProperty)
            {
                this.Invalidate();
            }
        }

        /// <summary>
        /// Sets one mapped element property from the data item, or resets it to its default. A
        /// handler may set Handled to skip the property, or replace Value before it is applied.
        /// </summary>
        protected virtual void SetMappedProperty(VisualElement element, RadProperty property, string propertyName, object dataObject)
        {
            if (element == null || property == null)
            {
                return;
            }

            // No current item means mapped properties return to their defaults rather than keeping
            // the previous item's values.
            if (dataObject == null)
            {
                if (element != null && property != null)
                {
                    element.ResetLocalValue(property);
                }
                return;
            }

            object value = this.GetBoundValue(dataObject, propertyName);

            MappedPropertyUpdatingEventArgs args = new MappedPropertyUpdatingEventArgs(value, property, element, propertyName, dataObject);
            this.OnMappedPropertyUpdating(args);
            if (args.Handled)
            {
                return;
            }

            value = args.Value;

            // Values are never converted. For example, an int field mapped to a float property
            // fails IsAssignableFrom, so the property is reset. A null value, including a missing
            // field, also resets it.
            if (value != null && property.PropertyType.IsAssignableFrom(value.GetType()))
            {
                element.SetValue(property, value);
            }
            else
            {
                element.ResetLocalValue(property);
            }
        }

        /// <summary>
        /// Reads a field from the item by name through TypeDescriptor, so custom type descriptors
        /// are honored. An unknown name returns null.
        /// </summary>
        protected virtual object GetBoundValue(object dataBoundItem, string propertyName)
        {
            if (dataBoundItem != null)
            {
                Type type = dataBoundItem.GetType();

                // Descriptors are cached per item type. Items of one type reuse the collection,
                // and a new type rebuilds it.
                if (this.boundItemType == null || this.boundItemType != type)
                {
                    this.boundItemType = type;
                    this.boundProperties = TypeDescriptor.GetProperties(dataBoundItem);
                }

                PropertyDescriptor descriptor = this.boundProperties.Find(propertyName, !this.UseCaseSensitiveFieldNames);
                if (descriptor == null)
                {
                    return null;
                }
                object result = descriptor.GetValue(dataBoundItem);
                // The read value is passed through Enum.ToObject for enum-typed fields, so
                // enum-typed properties receive a value of that enum type.
                if (descriptor.PropertyType.IsEnum)
                {
                    result = Enum.ToObject(descriptor.PropertyType, result);
                }

                return result;
            }
            return null;
        }

        /// <summary>
        /// Any visual refresh requested by the base navigation element becomes a template refill.
        /// </summary>
        protected override void UpdateVisualItems()
        {
            this.UpdateTemplate();
        }

        /// <summary>
        /// The handler is copied into a local first, so an unsubscribe on another thread between
        /// the check and the call cannot leave a null delegate.
        /// </summary>
        protected virtual void OnSelectedIndexChanged(SelectedIndexChangedEventArgs args)
        {
            var handler = this.SelectedIndexChanged;
            if (handler == null)
            {
                return;
            }

            handler(this, args);
        }

        protected virtual void OnMappedPropertyUpdating(MappedPropertyUpdatingEventArgs args)
        {
            var handler = this.MappedPropertyUpdating;
            if (handler == null)
            {
                return;
            }

            handler(this, args);
        }

        protected virtual void OnTemplateUpdated(TemplateUpdatedEventArgs args)
        {
            var handler = this.TemplateUpdated;
            if (handler == null)
            {
                return;
            }

            handler(this, args);
        }

        /// <summary>
        /// Owns the snapshot bitmap: it disposes the old one when a different image replaces it and
        /// whenever Reset runs.
        /// </summary>
        private class AnimationSettings
        {
            private Size offset;

            public AnimationSettings()
            {
                this.Reset();
            }

            public Image Image
            {
                get;
                internal set;
            }

            public NavigationDirection Direction
            {
                get;
                internal set;
            }

            public Orientation Orientation
            {
                get;
                internal set;
            }

            public SizeF DpiScaleFactor
            {
                get;
                set;
            }

            /// <summary>
            /// Stored unscaled; the getter scales by DpiScaleFactor, which Reset returns to 1.
            /// </summary>
            public Size Offset
            {
                get
                {
                    return TelerikDpiHelper.ScaleSize(this.offset, this.DpiScaleFactor);
                }

                set
                {
                    this.offset = value;
                }
            }

            internal void Update(Image snapshot, NavigationDirection direction, Orientation orientation)
            {
                // The same instance is not disposed, since it is about to be kept.
                if (this.Image != null && this.Image != snapshot)
                {
                    this.Image.Dispose();
                }

                this.Image = snapshot;
                this.Direction = direction;
                this.Orientation = orientation;
            }

            internal void Reset()
            {
                if (this.Image != null)
                {
                    this.Image.Dispose();
                }

                this.Image = null;
                this.Direction = NavigationDirection.None;
                this.Orientation = Orientation.Horizontal;
                this.Offset = Size.Empty;
                this.DpiScaleFactor = new SizeF(1, 1);
            }

            /// <summary>
            /// Places the snapshot one Offset behind the moving template. Example forward,
            /// horizontal, Offset (200, 0): the template starts at 224, so the image is at 24 and
            /// covers the template's old spot; at the end the template is at 0 and the image is at
            /// -200.
            /// </summary>
            internal Point CalculateCurrentImagePosition(SizeF positionOffset)
            {
                if (this.Image == null)
                {
                    return Point.Empty;
                }

                float currentxOffset;
                float currentYOffset;
                if (this.Direction == NavigationDirection.Forward)
                {
                    currentxOffset = positionOffset.Width - this.Offset.Width;
                    currentYOffset = positionOffset.Height - this.Offset.Height;
                }
                else
                {
                    currentxOffset = positionOffset.Width + this.Offset.Width;
                    currentYOffset = positionOffset.Height + this.Offset.Height;
                }

                // Clip the animation image to the control dimension, based on the animation orientation.
                if (this.Orientation == Orientation.Horizontal)
                {
                    currentYOffset = 0;
                }
                else
                {
                    currentxOffset = 0;
                }

                // Casting to int truncates each coordinate toward zero.
                return new Point((int)currentxOffset, (int)currentYOffset);
            }
        }
    }
}
