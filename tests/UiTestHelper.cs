/*
 * Helpers for the UI tests, plus a class that closes modal message boxes. Ui puts controls on a
 * shown form and runs the message loop, so timers and painting can happen. It fakes input through
 * reflection, snapshots controls to bitmaps and compares colours. MessageBoxAnswerer's timer ticks
 * on that same loop, including inside a modal dialog's own loop, and closes any modal form it
 * finds.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace Tests
{
    /// <summary>
    /// Places controls on a shown form and drives them as the user would, under Mono and Xvfb.
    /// </summary>
    static class Ui
    {
        public static Form Show(params Control[] controls)
        {
            Form form = new Form();
            // The form is black and 900 × 600, so the controls' own colours stand out in snapshots
            // and the tested controls fit.
            form.BackColor = Color.Black;
            form.ClientSize = new Size(900, 600);
            form.Controls.AddRange(controls);
            form.Show();
            // A short pump lets the form create handles and paint before the test looks at it.
            Pump(50);
            return form;
        }

        /// <summary>
        /// Lets the message loop run, so timers tick and invalidated controls repaint.
        /// </summary>
        public static void Pump(int milliseconds)
        {
            Stopwatch watch = Stopwatch.StartNew();
            // A do-while runs DoEvents at least once, even for zero milliseconds.
            do
            {
                Application.DoEvents();
                Thread.Sleep(5);
            }
            while (watch.ElapsedMilliseconds < milliseconds);
        }

        public static bool Until(Func<bool> condition, int milliseconds = 5000)
        {
            Stopwatch watch = Stopwatch.StartNew();
            // The condition is checked before each wait, so a condition that is already true
            // returns at once without pumping.
            while (!condition())
            {
                if (watch.ElapsedMilliseconds > milliseconds)
                {
                    return false;
                }
                Application.DoEvents();
                Thread.Sleep(5);
            }
            return true;
        }

        /// <summary>
        /// Calls a control's protected On... method, so the handlers its designer code attached run.
        /// </summary>
        public static void Raise(Control control, string method, EventArgs e)
        {
            // The overload is picked by argument type: MouseEventArgs finds
            // OnMouseUp(MouseEventArgs), and anything else looks for an On... method that takes
            // EventArgs, such as OnMouseEnter.
            typeof(Control).GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { e is MouseEventArgs ? typeof(MouseEventArgs) : typeof(EventArgs) }, null)
                .Invoke(control, new object[] { e });
        }

        public static MouseEventArgs Mouse(int x, int y)
        {
            return new MouseEventArgs(MouseButtons.Left, 1, x, y, 0);
        }

        /// <summary>
        /// A press and release at (x, y) as mouse messages, so WinForms itself raises Click.
        /// </summary>
        public static void Click(Control control, int x, int y)
        {
            MethodInfo wndProc = typeof(Control).GetMethod("WndProc", BindingFlags.Instance | BindingFlags.NonPublic);
            // lParam packs y into the high 16 bits and x into the low ones: (10, 10) becomes
            // 0x000A000A.
            IntPtr position = (IntPtr)((y << 16) | x);
            foreach (int msg in new[] { 0x201, 0x202 })
            {
                // The Win32 left-button down message (0x201) carries wParam 1, meaning the button
                // is held, and the up message (0x202) carries 0.
                object[] args = { Message.Create(control.Handle, msg, (IntPtr)(msg == 0x201 ? 1 : 0), position) };
                wndProc.Invoke(control, args);
            }
        }

        public static Control Child(Control parent, string name)
        {
            // Single throws unless exactly one control with that name exists anywhere under the
            // parent.
            return parent.Controls.Find(name, true).Single();
        }

        public static Bitmap Snap(Control control)
        {
            Bitmap bitmap = new Bitmap(control.Width, control.Height);
            // The snapshot covers the whole control from its own origin, so pixel coordinates
            // match the control's client layout.
            control.DrawToBitmap(bitmap, new Rectangle(Point.Empty, control.Size));
            return bitmap;
        }

        public static bool Near(Color a, Color b, int tolerance = 3)
        {
            // Each channel is compared on its own and alpha is ignored, so tolerance 3 allows up
            // to 3 steps in each of red, green and blue.
            return Math.Abs(a.R - b.R) <= tolerance && Math.Abs(a.G - b.G) <= tolerance && Math.Abs(a.B - b.B) <= tolerance;
        }

        public static Bitmap Flat(int width, int height, Color color)
        {
            Bitmap bitmap = new Bitmap(width, height);
            using (Graphics g = Graphics.FromImage(bitmap))
            {
                g.Clear(color);
            }
            return bitmap;
        }
    }

    /// <summary>
    /// Answers every modal message box with the given result and keeps their captions.
    /// </summary>
    sealed class MessageBoxAnswerer : IDisposable
    {
        /// <summary>
        /// A WinForms timer is used so its ticks run on the UI thread's message loop, which keeps
        /// running while a modal dialog is open.
        /// </summary>
        private readonly System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
        public readonly List<string> Captions = new List<string>();

        public MessageBoxAnswerer(DialogResult answer)
        {
            timer.Interval = 50;
            timer.Tick += (sender, e) =>
            {
                // The open forms are copied first, because setting DialogResult closes a form and
                // would change Application.OpenForms during the loop.
                foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                {
                    // Only forms still waiting for an answer are handled, so a box is answered and
                    // recorded once even if it stays open across ticks.
                    if (form.Modal && form.Visible && form.DialogResult == DialogResult.None)
                    {
                        Captions.Add(form.Text);
                        form.DialogResult = answer;
                    }
                }
            };
            timer.Start();
        }

        public void Dispose()
        {
            // Disposing stops the timer, so later modal forms are no longer answered.
            timer.Dispose();
        }
    }
}
