using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Windows.Forms;
using System.Drawing.Design;

namespace CloudToolkitN6
{
    /// <summary>
    /// Es wird ein ''Plus''-Zeichen gezeichnet.
    /// </summary>
    [ToolboxBitmapAttribute(typeof(resfinder), "CloudToolkitN6.plus.png")]
    public class PlusMark : UserControl
    {
        /// <summary>
        /// Gibt die erste Farbe des Farbgradienten zurück...
        /// Ist der Zeichengrund.
        /// </summary>
        private Color gradient1;
        /// <summary>
        /// Zweite Farbe des Gradienten.
        /// </summary>
        private Color gradient2;

        //Alle Farben...
        public Color gradient1_Normal;///<value>Die Standardfarbe 1 welche die Steuerelement als Hintergrund hat.</value>
        /// <summary>
        /// These fields can also be set directly, bypassing the properties; nothing is redrawn
        /// until the next mouse state change copies them into gradient1 and gradient2.
        /// </summary>
        public Color gradient2_Normal;///<value>Die Standardfarbe 2 welche die Steuerelement als Hintergrund hat.</value>
        public Color gradient1_MouseOn;///<value>Farbe 1 wenn sich der Mauszeiger über dem Element befindet..</value>
        public Color gradient2_MouseOn;///<value>Farbe 2 wenn sich der Mauszeiger über dem Element befindet..</value>
        public Color gradient1_MouseDown;///<value>Farbe 1 wenn der Mauszeiger über dem Element gedrückt wurde..</value>
        public Color gradient2_MouseDown;///<value>Farbe 2 wenn der Mauszeiger über dem Element gedrückt wurde..</value>
        private Color borderColor;

        /// <summary>
        /// The gradient brush spans 0 to Height as it was when built; SizeChanged rebuilds it with
        /// the path.
        /// </summary>
        private GraphicsPath graphicsPath_plus;
        private Brush gradientBrush_plus;
        private Pen borderPen;
        private Pen lightBorderPen;

        /// <summary>
        /// Gibt die verwendeten Ressourcen frei.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen freigegeben werden sollen.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Initialisiert die Komponenten des Steuerelements.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Name = "PlusMark";
            this.MouseLeave += new EventHandler(this.PlusMark_MouseLeave);
            this.MouseDown += new MouseEventHandler(this.PlusMark_MouseDown);
            this.MouseUp += new MouseEventHandler(this.PlusMark_MouseUp);
            this.SizeChanged += new EventHandler(this.PlusMark_SizeChanged);
            this.MouseEnter += new EventHandler(this.PlusMark_MouseEnter);
            this.ResumeLayout(false);
        }

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Anteil eines Drittels an Breite und Höhe.
        /// </summary>
        private float factor = 1.0f / 3.0f;

        /// <summary>
        /// Initialisiert eine neue Instanz der <see cref="PlusMark"/> Klasse.
        /// </summary>
        public PlusMark()
        {
            // Runs first so the mouse and size handlers are attached. createPath then uses the
            // default size, and SizeChanged rebuilds it later.
            this.InitializeComponent();
            this.createPath();
            this.gradient1_Normal = Color.FromArgb(229, 238, 249);
            this.gradient2_Normal = Color.FromArgb(206, 223, 245);
            this.gradient1_MouseOn = Color.FromArgb(239, 247, 255);
            this.gradient2_MouseOn = Color.FromArgb(231, 242, 255);
            this.gradient1_MouseDown = Color.FromArgb(209, 224, 243);
            this.gradient2_MouseDown = Color.FromArgb(170, 197, 234);
            this.borderColor = Color.FromArgb(181, 207, 241);
            // These pens are replaced by generateBrushes when mouseLeave runs below.
            this.borderPen = new Pen(this.borderColor);
            this.lightBorderPen = new Pen(Color.FromArgb(193, 210, 232));

            // Double buffering with all painting in WM_PAINT avoids flicker from the Invalidate
            // calls on every mouse event.
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            // Must be set before BackColor becomes Transparent; WinForms rejects a transparent
            // back colour on a control without this style.
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            this.BackColor = Color.Transparent;
            // Must run after the normal colours are assigned. It copies them into the active
            // gradient and builds gradientBrush_plus, which OnPaint needs.
            mouseLeave();
        }

        /// <summary>
        /// Legt die Farbe des Elementrahmens fest...
        /// </summary>
        /// <value>Die Farbe des Elementrahmens.</value>
        public Color BorderColor
        {
            get { return borderColor; }
            // mouseLeave already rebuilds the brushes and resets the look to the normal colours,
            // whatever the mouse state is.
            set { this.borderColor = value; this.mouseLeave(); this.generateBrushes(); this.Invalidate(); }
        }

        /// <summary>
        /// Gets or sets the gradient1_ normal.
        /// </summary>
        /// <value>Die Normalfarbe 1.</value>
        public Color Gradient1_Normal
        {
            get { return this.gradient1_Normal; }
            set { this.gradient1_Normal = value; this.mouseLeave(); this.Invalidate(); } //Wenn sich die Farbe zur Designzeit ändert soll sie sofort wirksam sein!
        }
        /// <summary>
        /// Gibt die Normalfarbe 2 zurück...
        /// </summary>
        /// <value>Die Normalfarbe 2 zurück..</value>
        public Color Gradient2_Normal
        {
            get { return this.gradient2_Normal; }
            set { this.gradient2_Normal = value; this.mouseLeave(); this.Invalidate(); }
        }
        /// <summary>
        /// Gibt die Farbe 1 des Gradienten welcher beim daraufgehen mit der Mouse sichtbar wird zurück...
        /// </summary>
        /// <value>Die Farbe 1 des Gradienten welcher beim daraufgehen mit der Mouse sichtbar wird zurück.</value>
        public Color Gradient1_MouseOn
        {
            get { return this.gradient1_MouseOn; }
            // Rebuilds from the active gradient1 and gradient2; the new colour is used only once
            // the pointer next enters the control.
            set { this.gradient1_MouseOn = value; this.generateBrushes(); this.Invalidate(); }
        }

        /// <summary>
        /// Gets or sets the gradient2_ mouse on.
        /// </summary>
        /// <value>The gradient2_ mouse on.</value>
        public Color Gradient2_MouseOn
        {
            get { return this.gradient2_MouseOn; }
            set { this.gradient2_MouseOn = value; this.generateBrushes(); this.Invalidate(); }
        }
        /// <summary>
        /// Gets or sets the gradient1_ mouse down.
        /// </summary>
        /// <value>The gradient1_ mouse down.</value>
        public Color Gradient1_MouseDown
        {
            get { return this.gradient1_MouseDown; }
            set { this.gradient1_MouseDown = value; this.generateBrushes(); this.Invalidate(); }
        }

        /// <summary>
        /// Gets or sets the gradient2_ mouse down.
        /// </summary>
        /// <value>The gradient2_ mouse down.</value>
        public Color Gradient2_MouseDown
        {
            get { return this.gradient2_MouseDown; }
            set { this.gradient2_MouseDown = value; this.generateBrushes(); this.Invalidate(); }
        }

        /// <summary>
        /// Generates the brushes.
        /// </summary>
        private void generateBrushes()
        {
            if (this.gradientBrush_plus != null)
            {
                this.gradientBrush_plus.Dispose();
            }
            this.borderPen.Dispose();
            this.lightBorderPen.Dispose();
            // A vertical gradient running from gradient1 at the top to gradient2 at y = Height.
            this.gradientBrush_plus = new LinearGradientBrush(new PointF(0, 0), new PointF(0, this.Height), this.gradient1, this.gradient2);
            this.borderPen = new Pen(this.borderColor);
            this.lightBorderPen = new Pen(Color.FromArgb(193, 210, 232));
        }

        /// <summary>
        /// Mouses the leave.
        /// </summary>
        private void mouseLeave()
        {
            this.gradient1 = this.gradient1_Normal;
            this.gradient2 = this.gradient2_Normal;
            this.generateBrushes();
            this.Invalidate();
        }

        /// <summary>
        /// Mouses the enter.
        /// </summary>
        private void mouseEnter()
        {
            this.gradient1 = this.gradient1_MouseOn;
            this.gradient2 = this.gradient2_MouseOn;
            this.generateBrushes();
            this.Invalidate();
        }

        /// <summary>
        /// Mouses the down.
        /// </summary>
        private void mouseDown()
        {
            this.gradient1 = this.gradient1_MouseDown;
            this.gradient2 = this.gradient2_MouseDown;
            this.generateBrushes();
            this.Invalidate();
        }

        /// <summary>
        /// Erstellt den GraphicsPath des Plus-Icons...
        /// </summary>
        private void createPath()
        {
            if (this.graphicsPath_plus != null)
            {
                this.graphicsPath_plus.Dispose();
            }
            this.graphicsPath_plus = new GraphicsPath();

            // Twelve corners of the plus plus the first point repeated, so the outline closes.
            // With Width = Height = 30 the arms split at 10 and 20, and the outer edges sit at 1
            // and 28, so the 1-pixel border stays inside the control.
            PointF[] linesPlus = new PointF[13];
            linesPlus[0] = new PointF(1, this.Height * factor);
            linesPlus[1] = new PointF(this.Width * factor, this.Height * factor);
            linesPlus[2] = new PointF(this.Width * factor, 1);
            linesPlus[3] = new PointF(this.Width * (factor * 2), 1);
            linesPlus[4] = new PointF(this.Width * (factor * 2), this.Height * factor);
            linesPlus[5] = new PointF(this.Width - 2, this.Height * factor);
            linesPlus[6] = new PointF(this.Width - 2, this.Height * (factor * 2));
            linesPlus[7] = new PointF(this.Width * (factor * 2), this.Height * (factor * 2));
            linesPlus[8] = new PointF(this.Width * (factor * 2), this.Height - 2);
            linesPlus[9] = new PointF(this.Width * factor, this.Height - 2);
            linesPlus[10] = new PointF(this.Width * factor, this.Height * (factor * 2));
            linesPlus[11] = new PointF(1, this.Height * (factor * 2));
            linesPlus[12] = new PointF(1, this.Height * factor);
            this.graphicsPath_plus.AddLines(linesPlus);
        }

        /// <summary>
        /// Zeichenfunktion...
        /// </summary>
        /// <param name="e">Graphics-Objekt zum Zeichnen.</param>
        private void drawPlus(Graphics e)
        {
            // The fill comes first so the border is drawn over its edge.
            e.FillPath(this.gradientBrush_plus, this.graphicsPath_plus);
            e.DrawPath(this.borderPen, this.graphicsPath_plus);
        }

        #region Events
        /// <summary>
        /// Tritt ein wenn das Element gezeichnet werden soll...
        /// </summary>
        /// <param name="e">The <see cref="System.Windows.Forms.PaintEventArgs"/> instance containing the event data.</param>
        protected override void OnPaint(PaintEventArgs e)
        {
            this.drawPlus(e.Graphics);
        }
        /// <summary>
        /// Tritt ein wenn sich die Größe des Elements ändert.
        /// </summary>
        /// <param name="sender">Eventauslöser.</param>
        /// <param name="e">Eventargument.</param>
        private void PlusMark_SizeChanged(object sender, EventArgs e)
        {
            // The path and the brush, whose gradient spans the height, follow the new size.
            this.createPath();
            this.generateBrushes();
        }
        /// <summary>
        /// Tritt ein wenn die Maus das Steuerelement verlässt.
        /// </summary>
        /// <param name="sender">Eventauslöser.</param>
        /// <param name="e">Eventargument.</param>
        private void PlusMark_MouseLeave(object sender, EventArgs e)
        {
            this.mouseLeave();
        }
        /// <summary>
        /// Tritt ein wenn das Steuerelement mit der Maus gedrückt wird.
        /// </summary>
        /// <param name="sender">Eventauslöser.</param>
        /// <param name="e">Eventargument.</param>
        private void PlusMark_MouseDown(object sender, MouseEventArgs e)
        {
            // Each press raises the value by exactly 1, with no repeat while the button is held.
            // Only a CloudTrackBar that is the direct parent is affected; anywhere else the press
            // only changes the look.
            this.mouseDown();
            CloudTrackBar parentControl = this.Parent as CloudTrackBar;
            if (parentControl != null)
                parentControl.increaseValue(1);
        }
        /// <summary>
        /// Tritt ein wenn die Maus über dem Steuerelement schwebt.
        /// </summary>
        /// <param name="sender">Eventauslöser.</param>
        /// <param name="e">Eventargument.</param>
        private void PlusMark_MouseEnter(object sender, EventArgs e)
        {
            this.mouseEnter();
        }
        /// <summary>
        /// Tritt ein wenn die Maus über dem Steuerelement losgelassen wird.
        /// </summary>
        /// <param name="sender">Eventauslöser.</param>
        /// <param name="e">Eventargument.</param>
        private void PlusMark_MouseUp(object sender, MouseEventArgs e)
        {
            // The hover colours come back on release because the pointer is still over the
            // control; MouseLeave restores the normal colours.
            this.mouseEnter();
        }


        #endregion
    }

}
