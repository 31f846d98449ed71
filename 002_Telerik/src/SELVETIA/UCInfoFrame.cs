/*
 * Wraps designer-built nested panels and five labels into a reusable info frame, exposing colour,
 * padding and text properties whose setters store a backing field and push it onto the matching
 * child control. The constructor seeds the colour fields and hooks Load before InitializeComponent
 * creates the children. Load then applies the stored colours over the designer's defaults.
 * Double-clicking the inner table calls into the main form's schedule object.
 */
using System;

namespace SELVETIA
{
    public partial class UCInfoFrame
    {
        public UCInfoFrame()
        {
            // Fields are written directly rather than through the public setters, because those
            // setters dereference child controls that exist only after InitializeComponent.
            Load += this.UCFrame_Load;
            _OuterFrameBackColor = ApplicatiopnHeaderRGB();
            _InnerFrameBackColor = System.Drawing.SystemColors.Control;
            // _CountDown starts as an empty string, so Info_CountDown reads "" until set, while
            // the other text fields stay null.
            _CountDown = "";
            InitializeComponent();
        }

        /// <summary>
        /// Runs after the designer has built the frames, which replaces the designer's green border
        /// and the inner panel colour with the values held in the backing fields.
        /// </summary>
        private void UCFrame_Load(object sender, EventArgs e)
        {
            // The backing fields start as the header colour and the system control colour, and keep
            // any value set before Load, so the getter and the screen agree.
            OuterFrame.BackColor = _OuterFrameBackColor;
            InnerFrame.BackColor = _InnerFrameBackColor;
        }

        public System.Windows.Forms.Padding OuterFramePadding
        {
            get
            {
                return _OuterFramePadding;
            }

            // Setters write through to OuterFrame, so they need the constructor's
            // InitializeComponent call to have run first.
            set
            {
                _OuterFramePadding = value;
                OuterFrame.Padding = _OuterFramePadding;
            }
        }

        /// <summary>
        /// Holds default(Padding), all zeros, until assigned, and does not read back the padding of
        /// 4 the designer gives OuterFrame.
        /// </summary>
        private System.Windows.Forms.Padding _OuterFramePadding;

        public System.Drawing.Color OuterFrameBackColor
        {
            get
            {
                return _OuterFrameBackColor;
            }

            set
            {
                _OuterFrameBackColor = value;
                OuterFrame.BackColor = _OuterFrameBackColor;
            }
        }

        private System.Drawing.Color _OuterFrameBackColor;

        public System.Windows.Forms.Padding InnerFramePadding
        {
            get
            {
                return _InnerFramePadding;
            }

            set
            {
                _InnerFramePadding = value;
                InnerFrame.Padding = _InnerFramePadding;
            }
        }

        /// <summary>
        /// Also starts as all zeros until assigned.
        /// </summary>
        private System.Windows.Forms.Padding _InnerFramePadding;

        public System.Drawing.Color InnerFrameBackColor
        {
            get
            {
                return _InnerFrameBackColor;
            }

            set
            {
                _InnerFrameBackColor = value;
                InnerFrame.BackColor = _InnerFrameBackColor;
            }
        }

        private System.Drawing.Color _InnerFrameBackColor;

        /// <summary>
        /// Each text property stores its value and copies it into its label, so the label shows
        /// what the getter returns.
        /// </summary>
        public string Info_Title
        {
            get
            {
                return _Title;
            }

            set
            {
                _Title = value;
                InfoTitle.Text = _Title;
            }
        }

        private string _Title;

        public string Info_Subject
        {
            get
            {
                return _Subject;
            }

            set
            {
                _Subject = value;
                InfoSubject.Text = _Subject;
            }
        }

        private string _Subject;

        public string Info_Information
        {
            get
            {
                return _Information;
            }

            set
            {
                _Information = value;
                InfoInformation.Text = _Information;
            }
        }

        private string _Information;

        public string Info_CountDown
        {
            get
            {
                return _CountDown;
            }

            set
            {
                _CountDown = value;
                InfoCountDown.Text = _CountDown;
            }
        }

        private string _CountDown;

        public string Info_Footer
        {
            get
            {
                return _Footer;
            }

            set
            {
                _Footer = value;
                InfoFooter.Text = _Footer;
            }
        }

        private string _Footer;

        internal System.Drawing.Color ApplicatiopnHeaderRGB()
        {
            System.Drawing.Color ApplicatiopnHeaderRGBRet = default;
            // The three-argument FromArgb yields an opaque colour with alpha 255, which the
            // constructor uses as the initial outer border colour.
            ApplicatiopnHeaderRGBRet = System.Drawing.Color.FromArgb(26, 102, 46);
            return ApplicatiopnHeaderRGBRet;
        }

        private void TableLayoutPanel1_DoubleClick(object sender, EventArgs e)
        {
            // The TableLayoutPanel1 setter attaches this handler. It reaches the main form through
            // My.MyProject.Forms and discards the returned value.
            My.MyProject.Forms.MainForm.SyncSchedule1.GetNextScheduledRunTime();
        }
    }
}
