/*
 * Implements the UI Automation scroll pattern over two Telerik scroll bar elements supplied by
 * derived classes. Sizes and positions are reported as percentages. A missing or hidden bar reads
 * as a full view at position 0 and ignores scroll requests.
 */
using System;
using System.Windows.Automation;
using System.Windows.Automation.Provider;
using Telerik.WinControls.UI;

namespace Telerik.WinControls.UIAutomation
{
	internal abstract class BaseUIAutomationScrollPatternProvider : IScrollProvider
	{
		public abstract RadScrollBarElement HorizontalScrollbar { get; }

		public abstract RadScrollBarElement VerticalScrollbar { get; }

		public virtual double HorizontalViewSize { get { return GetScrollViewSize(this.HorizontalScrollbar); } }

		public virtual double VerticalViewSize { get { return GetScrollViewSize(this.VerticalScrollbar); } }

		public virtual double HorizontalScrollPercent { get { return GetScrollPercent(this.HorizontalScrollbar); } }

		public virtual double VerticalScrollPercent { get { return GetScrollPercent(this.VerticalScrollbar); } }

		public virtual bool HorizontallyScrollable 
		{
			get
			{
				if (this.HorizontalScrollbar == null)
				{
					return false;
				}
				// A bar is scrollable only when it is both visible and enabled.
				return this.HorizontalScrollbar.IsElementVisible ? this.HorizontalScrollbar.Enabled : false;
			}
		}

		public virtual bool VerticallyScrollable 
		{ 
			get
			{
				if (this.VerticalScrollbar == null)
				{
					return false;
				}
				return this.VerticalScrollbar.IsElementVisible ? this.VerticalScrollbar.Enabled : false;
			}
		}

		public virtual void Scroll(ScrollAmount horizontalAmount, ScrollAmount verticalAmount)
		{
			// Each axis is handled on its own, so a NoAmount or a hidden bar on one axis does not
			// block the other.
			ScrollWithStep(this.HorizontalScrollbar, horizontalAmount);
			ScrollWithStep(this.VerticalScrollbar, verticalAmount);
		}

		public virtual void SetScrollPercent(double horizontalPercent, double verticalPercent)
		{
			ScrollWithPercent(this.HorizontalScrollbar, horizontalPercent);
			ScrollWithPercent(this.VerticalScrollbar, verticalPercent);
		}

		private static double GetScrollViewSize(RadScrollBarElement scrollBar)
		{
			if (scrollBar == null || !scrollBar.IsElementVisible)
			{
				return 100;
			}

			// Divides the longer side of the bar's bounds by Maximum, capped at 100. For example,
			// a vertical bar 20 wide and 200 high with Maximum 400 gives 200*100/400 = 50.
			double viewSize = Math.Max(scrollBar.BoundingRectangle.Width, scrollBar.BoundingRectangle.Height) * 100.0 / scrollBar.Maximum;
			return viewSize > 100.0 ? 100.0 : viewSize;
		}

		private static double GetScrollPercent(RadScrollBarElement scrollBar)
		{
			if (scrollBar == null || !scrollBar.IsElementVisible)
			{
				return 0;
			}

			// For example, Value 30 with a scroll max of 120 gives 25; results above 100 are
			// capped.
			double percents = scrollBar.Value * 100.0 / scrollBar.GetScrollMax();
			return percents > 100.0 ? 100.0 : percents;
		}

		private static void ScrollWithPercent(RadScrollBarElement scrollBar, double scrollPercent)
		{
			// Percentages outside 0-100 leave the bar untouched, which includes the UIA NoScroll
			// value of -1.
			if (scrollBar == null || !scrollBar.IsElementVisible || scrollPercent < 0 || scrollPercent > 100)
			{
				return;
			}
			// Offsets from Minimum by the truncated share of the scroll max. For example, Minimum
			// 0, a scroll max of 200 and 25 percent give 50.
			int value = scrollBar.Minimum + (int)(scrollBar.GetScrollMax() * scrollPercent / 100.0);
			scrollBar.Value = value;
		}

		private static void ScrollWithStep(RadScrollBarElement scrollBar, ScrollAmount scrollStep)
		{
			if (scrollBar == null || !scrollBar.IsElementVisible || scrollStep == ScrollAmount.NoAmount)
			{
				return;
			}

			// Each request moves the bar by exactly one small or large step.
			switch (scrollStep)
			{
				case ScrollAmount.LargeDecrement:
					{
						scrollBar.PerformLargeDecrement(1);
						break;
					}
				case ScrollAmount.SmallDecrement:
					{
						scrollBar.PerformSmallDecrement(1);
						break;
					}
				case ScrollAmount.LargeIncrement:
					{
						scrollBar.PerformLargeIncrement(1);
						break;
					}
				case ScrollAmount.SmallIncrement:
					{
						scrollBar.PerformSmallIncrement(1);
						break;
					}
			}
		}
	}
}
