using System;
using System.Drawing;
using System.Windows.Forms;
using CloudToolkitN6;

namespace CloudToolkitN6.Example
{
    /// <summary>
    /// Opens a CloudForm holding a few of the toolkit's controls.
    /// </summary>
    static class Program
    {
        /// <summary>
        /// Windows Forms expects its UI thread to be in a single-threaded apartment.
        /// </summary>
        [STAThread]
        static void Main()
        {
            CloudForm form = new CloudForm();
            form.Text = "Example";

            CloudButtonListControl buttons = new CloudButtonListControl();
            buttons.Location = new Point(20, 90);
            buttons.Size = new Size(150, 100);
            form.Controls.Add(buttons);
            foreach (string text in new[] { "Open", "Save", "Quit" })
            {
                buttons.AddButton(new CloudButton { ButtonText = text });
            }
            // Index 2 is the third button added, "Quit". This relies on AddButton putting buttons
            // into Controls in call order.
            buttons.Controls[2].Click += (sender, e) => form.Close();

            CloudGroup group = new CloudGroup();
            group.HeaderText = "Group";
            group.Location = new Point(190, 90);
            form.Controls.Add(group);

            CloudStarRating rating = new CloudStarRating();
            rating.Location = new Point(20, 210);
            form.Controls.Add(rating);

            CloudTrackBar trackBar = new CloudTrackBar();
            trackBar.Location = new Point(20, 300);
            // This stays inside the default 0 to 1000 range. An out-of-range value is ignored and
            // would leave the value at 0.
            trackBar.Value = 400;
            trackBar.ShowText = true;
            form.Controls.Add(trackBar);

            CloudDigitalClock clock = new CloudDigitalClock();
            clock.Location = new Point(420, 300);
            form.Controls.Add(clock);

            Application.Run(form);
        }
    }
}
