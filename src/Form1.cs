/*
 * Times how long each key is held down in a text box and shows running statistics for the presses.
 * KeyDown stores the current clock, in milliseconds, in TextBox1.Tag. KeyUp subtracts that value
 * from the clock and folds the result into four shared fields: highest, lowest, total and count.
 * It then writes all four to Label1. The reset button sets those fields back to their starting
 * values. The control properties attach and detach the event handlers each time a control is
 * assigned, so InitializeComponent must assign controls through the properties for the handlers to
 * be wired.
 */
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace Keypresstimer
{
    [global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
    public class Form1 : global::System.Windows.Forms.Form
    {
        public Form1() : base()
        {
            // The stats start with lowest at 100000, above any press shorter than 100 seconds.
            // Button2_Click resets them to the same values.
            this.highest = 0;
            this.lowest = 100000;
            this.total = 0;
            this.numtimes = 0;
            InitializeComponent();
        }

        private System.ComponentModel.IContainer components;
        [System.Runtime.CompilerServices.AccessedThroughProperty("TextBox1")]
        private System.Windows.Forms.TextBox _TextBox1;
        [System.Runtime.CompilerServices.AccessedThroughProperty("Label1")]
        private System.Windows.Forms.Label _Label1;
        [System.Runtime.CompilerServices.AccessedThroughProperty("Button2")]
        private System.Windows.Forms.Button _Button2;
        [System.Runtime.CompilerServices.AccessedThroughProperty("TextBox2")]
        private System.Windows.Forms.TextBox _TextBox2;
        [System.Runtime.CompilerServices.AccessedThroughProperty("LinkLabel1")]
        private System.Windows.Forms.LinkLabel _LinkLabel1;

        /// <summary>
        /// Longest press seen since start or reset, in milliseconds; starting at 0 means the first
        /// press longer than 0 ms replaces it.
        /// </summary>
        private int highest;
        /// <summary>
        /// Shortest press longer than 0 ms; a 0 ms press is never taken here, so after only
        /// zero-length presses it still shows its starting value.
        /// </summary>
        private int lowest;
        /// <summary>
        /// Sum of every recorded press length, zeros included; the checked addition in KeyUp throws
        /// OverflowException rather than wrapping to a negative sum.
        /// </summary>
        private int total;
        /// <summary>
        /// Number of recorded presses; KeyUp increments it before dividing, so the mean never
        /// divides by zero.
        /// </summary>
        private int numtimes;

        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing && this.components != null)
                {
                    this.components.Dispose();
                }
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        /// <summary>
        /// Each control is assigned through its property, not its backing field, and that
        /// assignment attaches the key, click and link handlers. SuspendLayout and ResumeLayout
        /// bracket the setup so layout is done once at the end.
        /// </summary>
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            TextBox1 = new System.Windows.Forms.TextBox();
            Label1 = new System.Windows.Forms.Label();
            Button2 = new System.Windows.Forms.Button();
            TextBox2 = new System.Windows.Forms.TextBox();
            LinkLabel1 = new System.Windows.Forms.LinkLabel();
            SuspendLayout();
            this.TextBox1.Location = new System.Drawing.Point(13, 75);
            this.TextBox1.Multiline = true;
            this.TextBox1.Name = "TextBox1";
            this.TextBox1.Size = new System.Drawing.Size(279, 96);
            this.TextBox1.TabIndex = 1;
            this.Label1.AutoSize = true;
            this.Label1.Location = new System.Drawing.Point(13, 50);
            this.Label1.Name = "Label1";
            this.Label1.Size = new System.Drawing.Size(72, 13);
            this.Label1.TabIndex = 2;
            this.Label1.Text = "(No stats yet.)";
            this.Button2.Location = new System.Drawing.Point(13, 183);
            this.Button2.Name = "Button2";
            this.Button2.Size = new System.Drawing.Size(279, 30);
            this.Button2.TabIndex = 3;
            this.Button2.Text = "Reset Stats";
            this.Button2.UseVisualStyleBackColor = true;
            this.TextBox2.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.TextBox2.Location = new System.Drawing.Point(13, 11);
            this.TextBox2.Multiline = true;
            this.TextBox2.Name = "TextBox2";
            this.TextBox2.ReadOnly = true;
            this.TextBox2.Size = new System.Drawing.Size(279, 27);
            this.TextBox2.TabIndex = 4;
            this.TextBox2.Text = "Type freely in the text box below.  The approximate length of each keypress will be reported in milliseconds:";
            this.LinkLabel1.AutoSize = true;
            this.LinkLabel1.Location = new System.Drawing.Point(13, 225);
            this.LinkLabel1.Name = "LinkLabel1";
            this.LinkLabel1.Size = new System.Drawing.Size(279, 13);
            this.LinkLabel1.TabIndex = 5;
            this.LinkLabel1.TabStop = true;
            this.LinkLabel1.Text = "http://www.toolmaker.example/projects/keypress_timer.php";
            this.AutoScaleDimensions = new System.Drawing.SizeF(6.0F, 13.0F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(304, 249);
            this.Controls.Add(LinkLabel1);
            this.Controls.Add(TextBox2);
            this.Controls.Add(Button2);
            this.Controls.Add(Label1);
            this.Controls.Add(TextBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "Form1";
            this.Text = "  Keypress Timer";
            ResumeLayout(false);
            PerformLayout();
        }

        internal virtual System.Windows.Forms.TextBox TextBox1
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _TextBox1;
            }

            // Handlers come off the old text box before the new one is stored, so reassigning the
            // control never leaves handlers on two boxes or doubled on one; Synchronized locks the
            // form instance for the assignment.
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized), System.Diagnostics.DebuggerNonUserCode()]
            set
            {
                if (_TextBox1 != null)
                {
                    _TextBox1.KeyDown -= TextBox1_KeyDown;
                    _TextBox1.KeyUp -= TextBox1_KeyUp;
                }

                _TextBox1 = value;
                if (_TextBox1 != null)
                {
                    _TextBox1.KeyDown += TextBox1_KeyDown;
                    _TextBox1.KeyUp += TextBox1_KeyUp;
                }
            }
        }
        internal virtual System.Windows.Forms.Label Label1
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _Label1;
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized), System.Diagnostics.DebuggerNonUserCode()]
            set
            {
                _Label1 = value;
            }
        }
        internal virtual System.Windows.Forms.Button Button2
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _Button2;
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized), System.Diagnostics.DebuggerNonUserCode()]
            set
            {
                if (_Button2 != null)
                {
                    _Button2.Click -= Button2_Click;
                }

                _Button2 = value;
                if (_Button2 != null)
                {
                    _Button2.Click += Button2_Click;
                }
            }
        }
        internal virtual System.Windows.Forms.TextBox TextBox2
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _TextBox2;
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized), System.Diagnostics.DebuggerNonUserCode()]
            set
            {
                _TextBox2 = value;
            }
        }
        internal virtual System.Windows.Forms.LinkLabel LinkLabel1
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _LinkLabel1;
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized), System.Diagnostics.DebuggerNonUserCode()]
            set
            {
                if (_LinkLabel1 != null)
                {
                    _LinkLabel1.LinkClicked -= LinkLabel1_LinkClicked;
                }

                _LinkLabel1 = value;
                if (_LinkLabel1 != null)
                {
                    _LinkLabel1.LinkClicked += LinkLabel1_LinkClicked;
                }
            }
        }

        /// <summary>
        /// While a key is held, auto-repeat raises KeyDown again, so Tag ends up with the time of
        /// the latest KeyDown before the release.
        /// </summary>
        private void TextBox1_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // The whole clock is stored, in milliseconds, so a press longer than a second is timed
            // in full. It goes into Tag as a boxed long.
            TextBox1.Tag = Microsoft.VisualBasic.DateAndTime.Now.Ticks / System.TimeSpan.TicksPerMillisecond;
        }

        private void TextBox1_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            int time;
            var nowMs = Microsoft.VisualBasic.DateAndTime.Now.Ticks / System.TimeSpan.TicksPerMillisecond;
            // Tag holds the long written by KeyDown; SubtractObject subtracts late-bound and
            // ToInteger narrows the difference to int. Example: KeyDown at 5000 ms and KeyUp at
            // 5085 ms give 85.
            time = Conversions.ToInteger(Operators.SubtractObject(nowMs, TextBox1.Tag));
            // A negative result means the clock was set back while the key was held; a second is
            // then added.
            if (time < 0)
                time = Conversions.ToInteger(Operators.SubtractObject(nowMs + 1000, TextBox1.Tag));
            // The first press longer than 0 ms after a reset becomes both highest and lowest,
            // because highest starts at 0 and lowest at 100000.
            if (time > highest)
                highest = time;
            if (time < lowest && time > 0)
                lowest = time;
            // Zero-length presses still add to total and numtimes, so they lower the mean even
            // though lowest skips them.
            total = checked(total + time);
            numtimes = checked(numtimes + 1);
            // Conversion.Int takes the floor of the mean: a total of 250 over 3 presses gives
            // 83.33, shown as 83.
            Label1.Text = "last: " + Conversions.ToString(time) + " highest: " + Conversions.ToString(highest) + " lowest: " + Conversions.ToString(lowest) + " mean: " + Conversions.ToString(Conversion.Int((double)total / numtimes));
        }

        private void Button2_Click(object sender, System.EventArgs e)
        {
            highest = 0;
            lowest = 100000;
            total = 0;
            numtimes = 0;
            // Clearing the text also clears the typed characters; Tag keeps the last KeyDown time.
            TextBox1.Text = "";
            Label1.Text = "Stats reset.";
        }

        private void LinkLabel1_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            // Starts explorer with the link label's text as its argument, in a minimized window
            // that has focus, and returns without waiting for explorer to finish.
            Microsoft.VisualBasic.Interaction.Shell("explorer " + LinkLabel1.Text, Microsoft.VisualBasic.AppWinStyle.MinimizedFocus, false, -1);
        }
    }
}
