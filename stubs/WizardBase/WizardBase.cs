// Stands in for the WizardBase wizard control library used by the support wizard: a control that
// hosts its steps one at a time under a title band, with Back / Next / Finish / Cancel / Help
// buttons, and raises events when the step changes or a button is pressed.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace WizardBase
{
	public class TextAppearence
	{
		public int Xshift { get; set; }
		public int Yshift { get; set; }
	}

	public class WizardStep : Panel
	{
		public string Title { get; set; }
		public string Subtitle { get; set; }
		public TextAppearence TitleAppearence { get; } = new TextAppearence();
		public TextAppearence SubtitleAppearence { get; } = new TextAppearence();
		public WizardStep() { Dock = DockStyle.Fill; Visible = false; }
		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			using (var bold = new Font(Font, FontStyle.Bold))
			{
				e.Graphics.DrawString(Title ?? string.Empty, bold, Brushes.Black, 10 + TitleAppearence.Xshift, 8 + TitleAppearence.Yshift);
				e.Graphics.DrawString(Subtitle ?? string.Empty, Font, Brushes.Black, 20 + SubtitleAppearence.Xshift, 28 + SubtitleAppearence.Yshift);
			}
		}
	}

	public class StartStep : WizardStep { }

	public class IntermediateStep : WizardStep { }

	public class WizardStepCollection : Collection<WizardStep>
	{
		private readonly WizardControl owner;
		internal WizardStepCollection(WizardControl owner) { this.owner = owner; }
		protected override void InsertItem(int index, WizardStep item)
		{
			base.InsertItem(index, item);
			owner.StepsChanged();
		}
		protected override void RemoveItem(int index)
		{
			base.RemoveItem(index);
			owner.StepsChanged();
		}
	}

	public class WizardControl : UserControl
	{
		private readonly Panel host = new Panel { Dock = DockStyle.Fill };
		private readonly Panel bar = new Panel { Dock = DockStyle.Bottom, Height = 44 };
		private readonly Button back = new Button { Text = "< Back", Width = 80 };
		private readonly Button next = new Button { Text = "Next >", Width = 80 };
		private readonly Button cancel = new Button { Text = "Cancel", Width = 80 };
		private readonly Button help = new Button { Text = "Help", Width = 80 };
		private readonly Label closeMessage = new Label { AutoSize = true, Visible = false };
		private int current = -1;

		public event EventHandler CurrentStepIndexChanged;
		public event EventHandler BackButtonClick;
		public event EventHandler NextButtonClick;
		public event EventHandler FinishButtonClick;
		public event EventHandler CancelButtonClick;
		public event EventHandler HelpButtonClick;

		public WizardControl()
		{
			WizardSteps = new WizardStepCollection(this);
			var right = new FlowLayoutPanel { Dock = DockStyle.Right, FlowDirection = FlowDirection.RightToLeft, AutoSize = true, WrapContents = false, Padding = new Padding(6) };
			var left = new FlowLayoutPanel { Dock = DockStyle.Left, AutoSize = true, WrapContents = false, Padding = new Padding(6) };
			right.Controls.AddRange(new Control[] { cancel, next, back });
			left.Controls.AddRange(new Control[] { help, closeMessage });
			bar.Controls.AddRange(new Control[] { right, left });
			Controls.Add(host);
			Controls.Add(bar);
			back.Click += (s, e) => { BackButtonClick?.Invoke(this, e); if (current > 0) CurrentStepIndex = current - 1; };
			next.Click += (s, e) =>
			{
				if (current >= WizardSteps.Count - 1) { FinishButtonClick?.Invoke(this, e); return; }
				NextButtonClick?.Invoke(this, e);
				CurrentStepIndex = current + 1;
			};
			cancel.Click += (s, e) => { if (CancelButtonClick != null) CancelButtonClick(this, e); else FindForm()?.Close(); };
			help.Click += (s, e) => HelpButtonClick?.Invoke(this, e);
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public WizardStepCollection WizardSteps { get; }

		public int CurrentStepIndex
		{
			get { return current; }
			set
			{
				if (value < 0 || value >= WizardSteps.Count) return;
				current = value;
				ShowCurrent();
				CurrentStepIndexChanged?.Invoke(this, EventArgs.Empty);
			}
		}

		public bool BackButtonVisible { get { return back.Visible; } set { back.Visible = value; } }
		public bool NextButtonVisible { get { return next.Visible; } set { next.Visible = value; } }
		public bool HelpButtonVisible { get { return help.Visible; } set { help.Visible = value; } }
		public string BackButtonText { get { return back.Text; } set { back.Text = value; } }
		public string NextButtonText { get; set; } = "Next >";
		public string FinishButtonText { get; set; } = "Finish";
		public string CancelButtonText { get { return cancel.Text; } set { cancel.Text = value; } }
		public string CloseMessage { get { return closeMessage.Text; } set { closeMessage.Text = value; } }
		public bool CloseMessageLableVisible { get { return closeMessage.Visible; } set { closeMessage.Visible = value; } }

		internal void StepsChanged()
		{
			if (current >= WizardSteps.Count) current = WizardSteps.Count - 1;
			if (current < 0 && WizardSteps.Count > 0) current = 0;
			ShowCurrent();
		}

		private void ShowCurrent()
		{
			foreach (Control c in host.Controls)
				if (!WizardSteps.Contains(c as WizardStep)) c.Visible = false;
			for (int i = 0; i < WizardSteps.Count; i++)
			{
				if (WizardSteps[i].Parent != host) host.Controls.Add(WizardSteps[i]);
				WizardSteps[i].Visible = i == current;
			}
			back.Enabled = current > 0;
			next.Text = current >= WizardSteps.Count - 1 ? FinishButtonText : NextButtonText;
		}
	}
}
