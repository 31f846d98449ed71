/*
 * Measures how long an operation takes and shows it as hh:mm:ss on a single label inside a
 * WinForms user control. Start creates a fresh stopwatch and records the local start time.
 * ReStartElapsedTime resets and restarts the same stopwatch. ElapsedAsTimeSpan reads the running
 * time and writes it to the label. Finish stops the stopwatch, records the end time and writes the
 * final text. The read-only properties return values those methods stored, while several elapsed
 * properties read the stopwatch at each call, and each of the four timing methods catches and
 * clears any exception.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;

namespace TimeElapsed
{
    [Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
    public class ElapsedTime : UserControl
    {
        private System.ComponentModel.IContainer components;

        private Label _lblEnd;

        internal virtual Label lblEnd
        {
            get
            {
                return _lblEnd;
            }

            // Synchronized makes the setter lock on this instance, so concurrent assignments run
            // one at a time.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _lblEnd = value;
            }
        }

        public ElapsedTime()
        {
            // This call is required by the Component Designer.
            InitializeComponent();
        }

        // UserControl overrides dispose to clean up the component list.
        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing && components != null)
                {
                    components.Dispose();
                }
            }
            finally
            {
                // Runs in finally so the base control is disposed even if disposing the component
                // container throws.
                base.Dispose(disposing);
            }
        }

        /// <summary>
        /// Created idle, so elapsed readings are zero until Start or ReStartElapsedTime runs; Start
        /// replaces this instance.
        /// </summary>
        private Stopwatch ElapsedTimeStopWatch = new Stopwatch();

        // NOTE: The following procedure is required by the Component Designer
        // It can be modified using the Component Designer.
        // Do not modify it using the code editor.
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            lblEnd = new Label();
            SuspendLayout();
            // 
            // lblEnd
            // 
            lblEnd.AutoSize = true;
            lblEnd.Location = new System.Drawing.Point(0, 0);
            lblEnd.Margin = new Padding(0);
            lblEnd.Name = "lblEnd";
            lblEnd.Size = new System.Drawing.Size(49, 13);
            lblEnd.TabIndex = 1;
            lblEnd.Text = "00:00:00";
            // 
            // ElapsedTime
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(lblEnd);
            Name = "ElapsedTime";
            Size = new System.Drawing.Size(92, 29);
            ResumeLayout(false);
            PerformLayout();
        }

        private DateTime tStartTime = DateTime.MinValue;
        private DateTime tEndTime = DateTime.MinValue;
        /// <summary>
        /// Start and end stamps stay DateTime.MinValue until Start or Finish first runs.
        /// </summary>
        private DateTime _StartDateTime = DateTime.MinValue;
        private string _StartDateTimeAmPm = "";
        private DateTime _EndDateTime = DateTime.MinValue;
        private string _EndDateTimeAmPm = "";

        public DateTime StartDateTime
        {
            get
            {
                return _StartDateTime;
            }
        }

        public string StartDateTimeAmPm
        {
            get
            {
                return _StartDateTimeAmPm;
            }
        }

        public DateTime EndDateTime
        {
            get
            {
                return _EndDateTime;
            }
        }

        public string EndDateTimeAmPm
        {
            get
            {
                // Reads the clock on every call rather than returning a value stored by Finish, so
                // two reads a minute apart differ.
                DateTime ldtTime = DateTime.Now;
                string laTime;
                laTime = ldtTime.ToShortTimeString();
                return laTime;
            }
        }

        private TimeSpan _StartTimeAsTimeSpan;

        public TimeSpan StartTimeAsTimeSpan
        {
            get
            {
                return _StartTimeAsTimeSpan;
            }
        }

        private string _StartTimeTimeSpanAsString;

        public string StartTimeTimeSpanAsString
        {
            get
            {
                return _StartTimeTimeSpanAsString;
            }
        }

        private TimeSpan _EndTimeAsTimeSpan;

        public TimeSpan EndTimeAsTimeSpan
        {
            get
            {
                // This is the time of day at the moment Finish ran.
                return _EndTimeAsTimeSpan;
            }
        }

        private string _EndTimeAsTimeSpanAsString;

        public string EndTimeAsTimeSpanAsString
        {
            get
            {
                // This is the end time recorded by Finish.
                return _EndTimeAsTimeSpanAsString;
            }
        }

        private TimeSpan _ElapsedTimeAsTimeSpan;

        public TimeSpan ElapsedTimeAsTimeSpan
        {
            get
            {
                // This is the stopwatch time, so it stops growing after Finish and is zero before
                // any start.
                _ElapsedTimeAsTimeSpan = this.ElapsedTimeStopWatch.Elapsed;
                return _ElapsedTimeAsTimeSpan;
            }
        }

        private string _ElapsedTimeSpanAsString;

        public string ElapsedTimeSpanAsString
        {
            get
            {
                TimeSpan ldtYTimeSpan = this.ElapsedTimeStopWatch.Elapsed;
                // Only the hours, minutes and seconds components are formatted and fractions are
                // dropped, e.g. 1 h 2 min 5.7 s gives 01:02:05; days are not shown.
                string laTimeSpan = string.Format("{0:00}:{1:00}:{2:00}", ldtYTimeSpan.Hours, ldtYTimeSpan.Minutes, ldtYTimeSpan.Seconds);
                return laTimeSpan;
            }
        }

        private int _ElapsedTimeSpanInSeconds;

        public string ElapsedTimeSpanInSeconds
        {
            get
            {
                TimeSpan ldtYTimeSpan = this.ElapsedTimeStopWatch.Elapsed;
                // TotalSeconds keeps the fraction and the whole duration, so 65.5 s elapsed gives
                // the text of 65.5.
                string laTimeSpan = Microsoft.VisualBasic.CompilerServices.Conversions.ToString(ldtYTimeSpan.TotalSeconds);
                return laTimeSpan;
            }
        }

        private DateTime _ElapsedDateTime = DateTime.MinValue;

        public DateTime ElapsedDateTime
        {
            get
            {
                return _ElapsedDateTime;
            }
        }

        private string _ElapsedTimeAmPm = "";

        public string ElapsedTimeAmPm
        {
            get
            {
                return _ElapsedTimeAmPm;
            }
        }

        public void Start()
        {
            try
            {
                // A new stopwatch makes elapsed time start from zero even if a previous run was
                // never finished.
                this.ElapsedTimeStopWatch = new Stopwatch();
                _StartDateTime = Microsoft.VisualBasic.DateAndTime.Now;
                _StartDateTimeAmPm = DateTime.Now.ToShortTimeString();
                // TimeOfDay drops the date, e.g. a start at 14:05:09.3 is formatted below as
                // 14:05:09.
                _StartTimeAsTimeSpan = _StartDateTime.TimeOfDay;
                _StartTimeTimeSpanAsString = string.Format("{0:00}:{1:00}:{2:00}", _StartTimeAsTimeSpan.Hours, _StartTimeAsTimeSpan.Minutes, _StartTimeAsTimeSpan.Seconds);
                // The stopwatch starts after the start stamps are taken, so the stamps slightly
                // precede the measured interval.
                this.ElapsedTimeStopWatch.Start();
            }
            catch (Exception ex)
            {
                // The exception is recorded in the Visual Basic error state and at once cleared,
                // so the method returns normally and keeps any fields set before the failure.
                Microsoft.VisualBasic.CompilerServices.ProjectData.SetProjectError(ex);
                Exception ldtException = ex;
                Microsoft.VisualBasic.CompilerServices.ProjectData.ClearProjectError();
            }
        }

        public void ReStartElapsedTime()
        {
            try
            {
                _StartDateTime = Microsoft.VisualBasic.DateAndTime.Now;
                _StartDateTimeAmPm = DateTime.Now.ToShortTimeString();
                _StartTimeAsTimeSpan = _StartDateTime.TimeOfDay;
                _StartTimeTimeSpanAsString = string.Format("{0:00}:{1:00}:{2:00}", _StartTimeAsTimeSpan.Hours, _StartTimeAsTimeSpan.Minutes, _StartTimeAsTimeSpan.Seconds);
                // Restart resets the existing stopwatch to zero and starts it, whether it was
                // running or stopped.
                this.ElapsedTimeStopWatch.Restart();
            }
            catch (Exception ex)
            {
                Microsoft.VisualBasic.CompilerServices.ProjectData.SetProjectError(ex);
                Exception ldtException = ex;
                Microsoft.VisualBasic.CompilerServices.ProjectData.ClearProjectError();
            }
        }

        public void Finish()
        {
            try
            {
                // Stopping first freezes Elapsed, so the steps below do not add to the measured
                // time and later elapsed reads return this same value.
                this.ElapsedTimeStopWatch.Stop();
                _EndDateTime = Microsoft.VisualBasic.DateAndTime.Now;
                _EndDateTimeAmPm = DateTime.Now.ToShortTimeString();
                _ElapsedTimeAmPm = DateTime.Now.ToShortTimeString();
                _EndTimeAsTimeSpan = _EndDateTime.TimeOfDay;
                _EndTimeAsTimeSpanAsString = string.Format("{0:00}:{1:00}:{2:00}", _EndTimeAsTimeSpan.Hours, _EndTimeAsTimeSpan.Minutes, _EndTimeAsTimeSpan.Seconds);
                TimeSpan ldtYTimeSpan = this.ElapsedTimeStopWatch.Elapsed;
                // Uses the same hh:mm:ss format as ElapsedTimeSpanAsString, so the label shows the
                // final interval.
                _ElapsedTimeSpanAsString = string.Format("{0:00}:{1:00}:{2:00}", ldtYTimeSpan.Hours, ldtYTimeSpan.Minutes, ldtYTimeSpan.Seconds);
                lblEnd.Text = _ElapsedTimeSpanAsString;
            }
            catch (Exception ex)
            {
                Microsoft.VisualBasic.CompilerServices.ProjectData.SetProjectError(ex);
                Exception ldtException = ex;
                Microsoft.VisualBasic.CompilerServices.ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// Unlike Finish, this leaves the stopwatch running, so it can be called repeatedly to
        /// refresh the label with the live time.
        /// </summary>
        public TimeSpan ElapsedAsTimeSpan()
        {
            TimeSpan laReturnValue = default;
            try
            {
                _ElapsedDateTime = Microsoft.VisualBasic.DateAndTime.Now;
                _ElapsedTimeAmPm = DateTime.Now.ToShortTimeString();
                var ldtTimeSpan = this.ElapsedTimeStopWatch.Elapsed;
                _ElapsedTimeAsTimeSpan = ldtTimeSpan;
                lblEnd.Text = string.Format("{0:00}:{1:00}:{2:00}", ldtTimeSpan.Hours, ldtTimeSpan.Minutes, ldtTimeSpan.Seconds);
                // Elapsed is read a second time, so the returned value can be slightly later than
                // the one shown on the label.
                laReturnValue = this.ElapsedTimeStopWatch.Elapsed;
            }
            catch (Exception ex)
            {
                Microsoft.VisualBasic.CompilerServices.ProjectData.SetProjectError(ex);
                Exception ldtException = ex;
                Microsoft.VisualBasic.CompilerServices.ProjectData.ClearProjectError();
            }
            // After a caught failure this is the default, a zero TimeSpan.
            return laReturnValue;
        }
    }
}
