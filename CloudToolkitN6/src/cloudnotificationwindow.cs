using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Threading;

namespace CloudToolkitN6
{
    public partial class CloudNotificationWindow : Form
    {
        public CloudNotificationWindow()
        {
            InitializeComponent();
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
        }
        private void CloudNotificationWindow_Paint(object sender, PaintEventArgs e)
        {
        }
        /// <summary>
        /// Creatres a bitmap for the background of the form.
        /// 3 layers:
        /// 1- Upper most top layer: This part colors only top of the form.
        /// 2- Second top layer: This part colors the rest of the form.
        /// 3- Border of the form: Colors the border around the form.
        /// </summary>
        private void generateBitmap()
        {
            // ClientRectangle covers the whole bitmap because the form has no border.
            Bitmap bmp = new Bitmap(Width, Height);
            Graphics newGraphics = Graphics.FromImage(bmp);
            Rectangle topPanel = new Rectangle(0, 0, Width, 30);
            Rectangle outerBorder = ClientRectangle;
            // DrawRectangle covers Width+1 by Height+1 pixels. Shrinking by 1 keeps the right and
            // bottom edges inside the bitmap.
            outerBorder.Height -= 1;
            outerBorder.Width -= 1;
            Brush secondLayer = new LinearGradientBrush(ClientRectangle, Color.AliceBlue, Color.CornflowerBlue, LinearGradientMode.Vertical);
            Brush topLayer = new LinearGradientBrush(topPanel, Color.AliceBlue, Color.CornflowerBlue, LinearGradientMode.Vertical);
            
            newGraphics.FillRectangle(secondLayer, ClientRectangle);
            // The 30-pixel top band repeats the full gradient over a shorter span, so it stands
            // apart from the body.
            newGraphics.FillRectangle(topLayer, topPanel);
            newGraphics.DrawRectangle(Pens.Black, outerBorder);
            BackgroundImage = bmp;
            secondLayer.Dispose();
            topLayer.Dispose();
            newGraphics.Dispose();
        }
        /// <summary>
        /// Sets location of the form and slides it up from the bottom of the working area.
        /// </summary>
        private void CloudNotificationWindow_Shown(object sender, EventArgs e)
        {
            Left = Screen.PrimaryScreen.WorkingArea.Width - Width;
            // Left meets the working area's right edge. Top starts at the working area's bottom
            // edge, so the window begins below it.
            Top = Screen.PrimaryScreen.WorkingArea.Height;
            // Built before the slide so the background is in place while the window moves.
            generateBitmap();
            // Moves 1 pixel per pass on the UI thread. The 106-pixel height takes 106 passes, and
            // the handler returns only once the window rests on the working area's bottom edge.
            while (Top != Screen.PrimaryScreen.WorkingArea.Height - Height)
            {
                Top -= 1;
                Thread.Sleep(1);
            }
        }
    }
}
