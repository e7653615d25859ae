/*
 * Drives Form1 in-process by invoking the protected On... methods of its controls, so its handlers
 * run without real input, and reads results back by parsing Label1. Press sends a key-down, sleeps
 * for the hold time and sends a key-up, so a duration is measured against the wall clock. Tests
 * run one at a time because they share the default form instance, environment variables and the
 * clock.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using Keypresstimer.My;
using Microsoft.VisualBasic;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Keypresstimer.Tests
{
    /// <summary>
    /// Tests that create their own Form1 are not affected by presses made on the shared
    /// MyProject.Forms.Form1.
    /// </summary>
    public class Form1Tests
    {
        // Calls a control's protected On... method, which raises the event that Form1 handles.
        static void Raise(Control control, string method, EventArgs e) =>
            control.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { e.GetType() }, null).Invoke(control, new object[] { e });

        static void Key(Form1 form, string method) => Raise(form.TextBox1, method, new KeyEventArgs(Keys.A));

        /// <summary>
        /// Returns the four stats that Label1 shows after the release.
        /// </summary>
        static int[] Press(Form1 form, int holdMs)
        {
            Key(form, "OnKeyDown");
            Thread.Sleep(holdMs);
            Key(form, "OnKeyUp");
            return Stats(form);
        }

        // last, highest, lowest, mean from Label1.
        static int[] Stats(Form1 form)
        {
            // A Label1 that doesn't match, such as the reset message, fails with its text as the
            // assertion message.
            var m = Regex.Match(form.Label1.Text, @"^last: (-?\d+) highest: (-?\d+) lowest: (-?\d+) mean: (-?\d+)$");
            Assert.True(m.Success, form.Label1.Text);
            return Enumerable.Range(1, 4).Select(i => int.Parse(m.Groups[i].Value)).ToArray();
        }

        [Fact]
        public void MainShowsForm1AndEndsWhenItCloses()
        {
            // WinForms needs an STA thread, and Main blocks until its form closes, so it runs off
            // the test thread.
            var app = new Thread(() => MyApplication.Main(new string[0]));
            app.SetApartmentState(ApartmentState.STA);
            app.Start();
            Form1 form = null;
            // Polls for up to 10 s (200 × 50 ms) for a visible Form1 to appear.
            for (var i = 0; i < 200 && form == null; i++)
            {
                Thread.Sleep(50);
                form = Application.OpenForms.OfType<Form1>().FirstOrDefault(f => f.Visible);
            }
            Assert.NotNull(form);
            // Label1 is read and the form closed through Invoke, on the thread that owns the form.
            Assert.Equal("(No stats yet.)", (string)form.Invoke(new Func<string>(() => form.Label1.Text)));
            form.Invoke(new Action(form.Close));
            Assert.True(app.Join(10000));
        }

        [Fact]
        public void KeypressesShowLastHighestLowestAndTruncatedMean()
        {
            var form = MyProject.Forms.Form1;
            var first = Press(form, 60)[0];
            var second = Press(form, 1100);
            // Each range allows for sleep overshoot. For holds of 60 and 1100 ms the expected mean
            // is (60 + 1100) / 2 = 580, with integer division.
            Assert.InRange(first, 50, 999);
            Assert.InRange(second[0], 1090, 1999);
            Assert.Equal(new[] { second[0], Math.Max(first, second[0]), Math.Min(first, second[0]), (first + second[0]) / 2 }, second);
        }

        [Fact]
        public void ResetStatsClearsTextAndStartsAfresh()
        {
            var form = new Form1();
            Press(form, 300);
            form.TextBox1.Text = "typed";
            Raise(form.Button2, "OnClick", EventArgs.Empty);
            Assert.Equal("", form.TextBox1.Text);
            Assert.Equal("Stats reset.", form.Label1.Text);
            var stats = Press(form, 60);
            // After a reset, one press makes that duration the last, highest, lowest and mean.
            Assert.Equal(new[] { stats[0], stats[0], stats[0], stats[0] }, stats);
        }

        [Fact]
        public void LinkOpensTheProjectPageThroughExplorer()
        {
            var dir = new DirectoryInfo(AppContext.BaseDirectory);
            // Walks up from the output folder to the first ancestor that holds a stubs folder.
            while (!Directory.Exists(Path.Combine(dir.FullName, "stubs")))
                dir = dir.Parent;
            // Putting stubs first on PATH means the explorer launched by the link is the one found
            // there, and it logs its arguments to EXPLORER_LOG.
            Environment.SetEnvironmentVariable("PATH", Path.Combine(dir.FullName, "stubs") + Path.PathSeparator + Environment.GetEnvironmentVariable("PATH"));
            var log = Path.GetTempFileName();
            Environment.SetEnvironmentVariable("EXPLORER_LOG", log);
            var form = new Form1();
            Raise(form.LinkLabel1, "OnLinkClicked", new LinkLabelLinkClickedEventArgs(form.LinkLabel1.Links[0]));
            // The launch runs in another process, so the test waits up to 5 s for the log to fill.
            for (var i = 0; i < 100 && new FileInfo(log).Length == 0; i++)
                Thread.Sleep(50);
            Assert.Equal("http://www.toolmaker.example/projects/keypress_timer.php\n", File.ReadAllText(log));
        }

        [Fact]
        public void KeyUpAddsASecondWhenTheClockGoesBackAndKeepsZeroOutOfLowest()
        {
            Press(new Form1(), 0); // runs the handlers once, so the timed press below fits in one millisecond
            var form = new Form1();
            // Released in the millisecond of the press: 0 counts in the mean, not in lowest.
            var ms = DateAndTime.Now.Millisecond;
            // Spinning to the start of a new millisecond leaves the down and up events the whole
            // millisecond.
            while (DateAndTime.Now.Millisecond == ms) { }
            Key(form, "OnKeyDown");
            Key(form, "OnKeyUp");
            // 100000 stays as the lowest because a 0 duration isn't taken into it.
            Assert.Equal(new[] { 0, 0, 100000, 0 }, Stats(form));
            // Pressed, by the clock, 500 ms after the release: the clock was set back.
            Key(form, "OnKeyDown");
            // Moving the stored press time 500 ms later makes the release look 500 ms before the
            // press, and a result of 500–599 shows that a second was added.
            form.TextBox1.Tag = (long)form.TextBox1.Tag + 500;
            Key(form, "OnKeyUp");
            var stats = Stats(form);
            Assert.InRange(stats[0], 500, 599);
            // The mean covers both presses, the 0 and the roughly 500 ms one, and is truncated.
            Assert.Equal(new[] { stats[0], stats[0], stats[0], stats[0] / 2 }, stats);
        }

        [Fact]
        public void DefaultForm1IsReplacedWhenDisposedAndOnlyNothingMayBeAssigned()
        {
            var forms = MyProject.Forms;
            var form = forms.Form1;
            Assert.Same(form, forms.Form1);
            form.Dispose();
            var next = forms.Form1;
            Assert.False(next.IsDisposed);
            Assert.NotSame(form, next);
            // Only null may be assigned. Setting null disposes the current form and clears
            // m_Form1.
            Assert.Throws<ArgumentException>(() => forms.Form1 = new Form1());
            forms.Form1 = null;
            Assert.True(next.IsDisposed);
            Assert.Null(forms.m_Form1);
        }
    }
}
