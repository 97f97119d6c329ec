using System;
using System.Drawing;
using System.Drawing.Design;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace CloudToolkitN6
{
    /// <summary>
    /// A rounded bar whose filled width is Value / MaximumValue of the control width.
    /// </summary>
    [ToolboxBitmapAttribute(typeof(resfinder), "CloudToolkitN6.cloudprogressbarn6.png")]
    public class CloudProgressBarN6 : UserControl
    {
        /// <summary>
        /// The radius
        /// </summary>
        private int radius = 5;

        /// <summary>
        /// Colors
        /// </summary>
        private Color fillColorUpper_1, fillColorUpper_2, fillColorLower_1, fillColorLower_2;

        /// <summary>
        /// The control opacity
        /// </summary>
        private int controlOpacity = 255;

        /// <summary>
        /// The value
        /// </summary>
        private int value = 50;

        /// <summary>
        /// The minimum value
        /// </summary>
        private int minimumValue = 0;

        /// <summary>
        /// The maximum value
        /// </summary>
        private int maximumValue = 100;

        /// <summary>
        /// Color for Border
        /// </summary>
        private Color borderColor = Color.DarkGray;

        /// <summary>
        /// BackgroundColor
        /// </summary>
        private Color backgroundColor;

        /// <summary>
        /// Pen for drawing the border
        /// </summary>
        private Pen borderPen;

        /// <summary>
        /// Path for drawing the border
        /// </summary>
        private GraphicsPath borderPath;

        /// <summary>
        /// Upper Brush
        /// </summary>
        private Brush upperBrush;

        /// <summary>
        /// Lower Brush
        /// </summary>
        private Brush lowerBrush;

        /// <summary>
        /// Background Brush
        /// </summary>
        private Brush backgroundBrush;

        /// <summary>
        /// Designer components
        /// </summary>
        private System.ComponentModel.IContainer components = null;


        public CloudProgressBarN6()
        {
            // Sets the 282x36 size, which fires Resize and builds the path and brushes before the
            // default colours exist. The calls below rebuild both.
            this.InitializeComponent();

            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            // A resize repaints the whole control, because the path and the fill edge depend on
            // the size.
            this.SetStyle(ControlStyles.ResizeRedraw, true);

            this.BackColor = Color.Transparent;

            //Init Base :)
            createBorderPath();

            // Must come before createDrawingTools, because each brush and pen takes its colours
            // when it is created.
            setDefaultColors();

            createDrawingTools();

            this.Invalidate();
        }


        public int Value
        {
            get { return this.value; }
            // An out-of-range value is ignored and the old one kept. Changing the bounds later
            // does not clamp the current value.
            set { if (value <= maximumValue && value >= minimumValue) { this.value = value; } this.Invalidate() ; }
        }

        public int MinimumValue
        {
            get { return this.minimumValue; }
            set { this.minimumValue = value; this.Invalidate(); }
        }

        public int MaximumValue
        {
            get { return this.maximumValue; }
            set { this.maximumValue = value; this.Invalidate(); }
        }

        public int Radius
        {
            get { return this.radius; }
            // The path is built from radius only in createBorderPath, so a new radius shows after
            // the next resize.
            set { this.radius = value; this.Invalidate(); }
        }

        /// <summary>
        /// Creates the drawing tools.
        /// </summary>
        private void createDrawingTools()
        {
            if (this.borderPen != null)
            {
                this.upperBrush.Dispose();
                this.lowerBrush.Dispose();
                this.backgroundBrush.Dispose();
                this.borderPen.Dispose();
            }
            // Integer halves split the height: with Height 36 the upper gradient spans y 0 to 18
            // and the lower one 18 to 36.
            this.upperBrush = new LinearGradientBrush(new Point(0, 0), new Point(0, this.Height / 2), this.fillColorUpper_1, this.fillColorUpper_2);
            this.lowerBrush = new LinearGradientBrush(new Point(0, this.Height / 2), new Point(0, this.Height), this.fillColorLower_1, this.fillColorLower_2);
            this.backgroundBrush = new SolidBrush(this.backgroundColor);
            this.borderPen = new Pen(this.borderColor);
        }

        /// <summary>
        /// Sets the default colors.
        /// </summary>
        private void setDefaultColors()
        {
            // controlOpacity becomes the alpha of every default colour; it is applied only here.
            this.fillColorUpper_1 = Color.FromArgb(this.controlOpacity, 226, 253, 229);
            this.fillColorUpper_2 = Color.FromArgb(this.controlOpacity, 202, 244, 212);
            this.fillColorLower_1 = Color.FromArgb(this.controlOpacity, 124, 230, 146);
            this.fillColorLower_2 = Color.FromArgb(this.controlOpacity, 139, 239, 152);
            this.borderColor = Color.FromArgb(this.controlOpacity, Color.DarkGray);
            this.backgroundColor = Color.FromArgb(this.controlOpacity, Color.White);
        }

        #region Event's
        /// <summary>
        /// Raises the <see cref="System.Windows.Forms.Control.Paint"/> event.
        /// </summary>
        /// <param name="e">A <see cref="System.Windows.Forms.PaintEventArgs"/> that contains the event data.</param>
        protected override void OnPaint(PaintEventArgs e)
        {
            // Background, then fill, then border, so the outline stays on top of both fills.
            this.fillBackground(e.Graphics);
            this.fillProgressBar(e.Graphics);
            this.drawBorder(e.Graphics);
        }

        /// <summary>
        /// Draws the border.
        /// </summary>
        /// <param name="graphics">The graphics.</param>
        private void drawBorder(Graphics graphics)
        {
            graphics.DrawPath(this.borderPen, this.borderPath);
        }

        /// <summary>
        /// Fills the background.
        /// </summary>
        /// <param name="graphics">The graphics.</param>
        private void fillBackground(Graphics graphics)
        {
            Region region = new Region(this.borderPath);
            graphics.FillRegion(this.backgroundBrush, region);
            region.Dispose();
        }

        /// <summary>
        /// Fills the progress bar.
        /// </summary>
        /// <param name="graphics">The graphics.</param>
        private void fillProgressBar(Graphics graphics)
        {
            Region region = new Region(this.borderPath);
            // MinimumValue plays no part in the width. With value 50, maximum 100 and Width 282,
            // xValue is 141, and everything to its right is cut from the region.
            float percentageValue = (float)value / maximumValue;
            float xValue = this.Width * percentageValue;
            region.Exclude(new RectangleF(xValue, 0, this.Width - xValue, Height));

            // The upper brush fills the whole share, then the lower brush fills only its half,
            // from Height / 2 down.
            graphics.FillRegion(this.upperBrush, region);
            region.Exclude(new Rectangle(0, 0, this.Width, this.Height / 2));
            graphics.FillRegion(this.lowerBrush, region);
            // Marks the fill edge with a vertical line in the border colour.
            graphics.DrawLine(this.borderPen, new PointF(xValue, 0), new PointF(xValue, this.Height));
            region.Dispose();
        }

        /// <summary>
        /// Creates the border path.
        /// </summary>
        private void createBorderPath()
        {
            if (this.borderPath != null)
            {
                this.borderPath.Dispose();
            }
            this.borderPath = new GraphicsPath();

            // The arc box is radius wide and high, so with radius 5 each corner arc is 5 pixels
            // across. The -1 offsets below keep the right and bottom arcs inside the client area.
            this.borderPath.AddArc(0, 0, this.radius, this.radius, 180, 90);

            this.borderPath.AddArc(this.Width - this.radius - 1, 0, this.radius, this.radius, 270, 90);

            this.borderPath.AddArc(this.Width - this.radius - 1, this.Height - this.radius - 1, this.radius, this.radius, 0, 90);

            this.borderPath.AddArc(0, this.Height - this.radius - 1, this.radius, this.radius, 90, 90);

            // AddArc joins consecutive arcs with straight edges; CloseFigure adds the last edge,
            // from the bottom-left arc back to the top-left one.
            this.borderPath.CloseFigure();


        }


        /// <summary>
        /// Handles the Resize event of the CloudProgressBarN6 control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void CloudProgressBarN6_Resize(object sender, EventArgs e)
        {
            // Both the path and the brush end points hold pixel sizes, so both must be rebuilt
            // after a resize.
            this.createBorderPath();
            this.createDrawingTools();
        }
        #endregion

        /// <summary>
        /// Releases the used resources.
        /// </summary>
        /// <param name="disposing">true to release managed resources.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Initializes the control's components.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Name = "CloudProgressBarN6";
            this.Size = new Size(282, 36);
            this.Resize += new EventHandler(this.CloudProgressBarN6_Resize);
            this.ResumeLayout(false);
        }
    }

}
