/*
 * Provides three custom WinForms pieces: a progress bar that paints its own gradient fill, a
 * collapsible panel under a CloudHeader that animates its height with a timer, and an internal
 * helper that blends a button's background colours between Normal, Hover and Clicked states. The
 * progress bar keeps min, val and max consistent in its setters and repaints only what changed.
 * The panel forwards most of its appearance properties to its header. When its parent is a
 * CloudGroupBoxContainer, the panel asks that container to re-sort after each resize or move. The
 * button helper advances its blend one step on each paint call, so the animation runs only as
 * often as the owning control repaints and calls Update or drawBackground.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.Drawing.Design;
using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;
using System.Runtime.CompilerServices;
using System.Threading;

namespace CloudToolkitN6
{
    /// <summary>
    /// Self-painted progress bar: the background, the filled fraction, a translucent highlight and
    /// a one-pixel border are all drawn in OnPaint from the fields below, and every setter
    /// invalidates so a change shows up on the next paint.
    /// </summary>
    [ToolboxBitmap(typeof(resfinder), "CloudToolkitN6.cloudprogressbar.png")]
    public class CloudProgressBar : System.Windows.Forms.UserControl
    {
        #region Fields (4) 

        /// <summary>
        /// Range and current value; the setters keep min &lt;= val &lt;= max, and OnPaint and the
        /// Value setter turn val into a fraction of (max - min).
        /// </summary>
        private int min = 0;
        private int max = 100;
        private int val = 0;
        /// <summary>
        /// The two ends of the horizontal fill gradient, the plain background colour and the border
        /// colour, exposed as BarColor1, BarColor2, BackgroundColor and BorderColor.
        /// </summary>
        private Color ProgressBarColor1 = Color.FromArgb(229, 238, 249);
        private Color ProgressBarColor2 = Color.FromArgb(206, 223, 245);
        private Color BackColor1 = Color.FromArgb(246, 249, 253);
        private Color LineColor = Color.FromArgb(181, 207, 241);

        #endregion Fields 

        #region Constructors (1) 

        public CloudProgressBar()
        {
            this.InitializeComponent();
            // UserPaint together with AllPaintingInWmPaint makes OnPaint draw the whole control
            // with no separate background erase; SupportsTransparentBackColor allows a transparent
            // BackColor, and ResizeRedraw repaints the full area on resize.
            this.SetStyle(ControlStyles.AllPaintingInWmPaint |
               ControlStyles.UserPaint | ControlStyles.SupportsTransparentBackColor |
               ControlStyles.ResizeRedraw, true);
        }

        #endregion Constructors 

        #region Methods (5) 

        // Protected Methods (4) 

        protected override void OnResize(EventArgs e)
        {
            // Repaints the whole control so the filled width is recomputed for the new size.
            this.Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics G = e.Graphics;
            Rectangle R = this.ClientRectangle;
            Rectangle relativeUpper = this.ClientRectangle;
            // The gradient is built on the full client rectangle before R is narrowed, so its
            // colours stay tied to the full width: a half-full bar shows only the first half of
            // the gradient rather than the whole gradient squeezed in.
            Brush progressBarBrush = new LinearGradientBrush(R, ProgressBarColor1, ProgressBarColor2,
                LinearGradientMode.Horizontal);
            Brush backgroundBrush = new SolidBrush(BackColor1);
            // White at alpha 128 is painted over the top half to give the bar a glossy highlight.
            Brush whitePart = new SolidBrush(Color.FromArgb(128, System.Drawing.Color.White));
            Pen BorderPen = new Pen(LineColor, 1);

            // Filled width is the value's share of the range, truncated to whole pixels: with min
            // 0, max 100, val 25 and a 200 px wide control, Percent is 0.25 and R.Width becomes
            // 50.
            float Percent = (float)(val - min) / (max - min);
            R.Width = (int)(R.Width * Percent);
            // Only relativeUpper's height is halved; it keeps the full width, so the highlight
            // also covers the unfilled part.
            relativeUpper.Height = this.Height / 2;

            G.FillRectangle(backgroundBrush, this.ClientRectangle);
            G.FillRectangle(progressBarBrush, R);
            G.FillRectangle(whitePart, relativeUpper);
            // Order matters: background first, then the fill, then the highlight, then the border
            // on top of everything.
            this.drawBorder(G);

            whitePart.Dispose();
            backgroundBrush.Dispose();
            progressBarBrush.Dispose();
            BorderPen.Dispose();
        }

        private void drawBorder(Graphics g)
        {
            Rectangle borderBox = this.ClientRectangle;
            // GDI+ DrawRectangle draws one pixel past Width and Height, so shrinking both by one
            // keeps the right and bottom edges inside the client area.
            borderBox.Height = borderBox.Height - 1;
            borderBox.Width = borderBox.Width - 1;
            Pen borderPen = new Pen(LineColor);
            g.DrawRectangle(borderPen, borderBox);
            borderPen.Dispose();
        }

       

        #endregion Methods 

        #region Properties (5) 
          
        public int Minimum
        {
            get
            {
                return min;
            }

            set
            {
                // Negative minimums are raised to 0.
                if (value < 0)
                {
                    min = 0;
                }
                else
                {
                    min = value;
                }
                // Pulls the current value up into the new range so the painted fraction never
                // drops below zero.
                if (val < min)
                {
                    val = min;
                }
                this.Invalidate();
            }
        }

        public int Maximum
        {
            get
            {
                return max;
            }

            set
            {
                // A maximum below the current minimum drags the minimum down to the same number,
                // so this setter always leaves min <= max.
                if (value < min)
                {
                    min = value;
                }
                max = value;
                // Pulls the current value down into the new range so the painted fraction never
                // goes above one.
                if (val > max)
                {
                    val = max;
                }
                this.Invalidate();
            }
        }

        public int Value
        {
            get
            {
                return val;
            }

            set
            {
                // The old value is kept so only the strip between the old and new fill edges gets
                // repainted.
                int oldValue = val;

                // Out-of-range input is clamped rather than rejected: with min 0 and max 100,
                // setting 150 stores 100 and setting -5 stores 0.
                if (value < min)
                {
                    val = min;
                }
                else if (value > max)
                {
                    val = max;
                }
                else
                {
                    val = value;
                }

                Rectangle newValueRect = this.ClientRectangle;
                Rectangle oldValueRect = this.ClientRectangle;

                // Both widths use the same formula as OnPaint, so the invalidated strip lines up
                // with what OnPaint will draw.
                float percent = (float)(val - min) / (max - min);
                newValueRect.Width = (int)(newValueRect.Width * percent);

                percent = (float)(oldValue - min) / (max - min);
                oldValueRect.Width = (int)(oldValueRect.Width * percent);

                Rectangle updateRect = new Rectangle();
                // The strip always starts at the narrower edge: on a 200 px bar going from 20 to
                // 50 of 0 to 100, the old width is 40 and the new width is 100, so the strip has X
                // 40 and Width 60; going back from 50 to 20 gives the same strip.
                if (newValueRect.Width > oldValueRect.Width)
                {
                    updateRect.X = oldValueRect.Size.Width;
                    updateRect.Width = newValueRect.Width - oldValueRect.Width;
                }
                else
                {
                    updateRect.X = newValueRect.Size.Width;
                    updateRect.Width = oldValueRect.Width - newValueRect.Width;
                }
                // The strip covers the full height because the highlight and border cross the
                // changed area too; if the value is unchanged, the strip has zero width and
                // nothing is repainted.
                updateRect.Height = this.Height;
                this.Invalidate(updateRect);
            }
        }

        public Color BarColor1
        {
            get
            {
                return ProgressBarColor1;
            }

            set
            {
                ProgressBarColor1 = value;
                this.Invalidate();
            }
        }

        public Color BarColor2
        {
            get
            {
                return ProgressBarColor2;
            }

            set
            {
                ProgressBarColor2 = value;
                this.Invalidate();
            }
        }

        public Color BackgroundColor
        {
            get
            {
                return BackColor1;
            }

            set
            {
                BackColor1 = value;
                this.Invalidate();
            }
        }

        public Color BorderColor
        {
            get
            {
                return LineColor;
            }

            set
            {
                LineColor = value;
                this.Invalidate();
            }
        }   
          
        #endregion Properties 

        #region Designer

        #region Fields (1) 

        private IContainer components = null;

        #endregion Fields 

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // CloudProgressBar
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(249)))), ((int)(((byte)(253)))));
            this.Name = "CloudProgressBar";
            this.Size = new System.Drawing.Size(100, 30);
            this.ResumeLayout(false);
        }

        #endregion

        #endregion Designer
    }

    /// <summary>
    /// Collapsible panel: the header stays at the top, and the body is shown or hidden by resizing
    /// the panel between the header's height and maximumHeight, either at once or step by step on
    /// sizingTimer.
    /// </summary>
    [ToolboxBitmap(typeof(resfinder), "CloudToolkitN6.cloudgroup.png")]
    public class CloudGroup : System.Windows.Forms.Panel
    {
        #region Fields (13) 

        Pen backColorPen;
        Brush backColorBrush;
        /// <summary>
        /// Created in InitializeComponent and added as the first child; most appearance properties
        /// below are passed straight through to it.
        /// </summary>
        public CloudHeader header1;
        /// <summary>
        /// Flips only when an animation finishes or a WithoutAnimation method runs, never when an
        /// animation starts.
        /// </summary>
        private bool isOpen = true;
        /// <summary>
        /// Pixels per tick set through AnimationSpeed; changeOpenState copies it into
        /// animationIncrease, negated when closing.
        /// </summary>
        private int sizeIncrease = 4;
        private int animationIncrease = 4;
        /// <summary>
        /// Height the panel grows back to when opened; the constructor overwrites this with the
        /// designer height.
        /// </summary>
        private int maximumHeight = 70;
        private Boolean animationsEnabled = true;
        private Color panelColor = Color.Black;       

        /// <summary>
        /// While set, Move events are ignored; it is cleared by timer1 after maximumWaitingTime
        /// ticks.
        /// </summary>
        private bool isControlJustMoved = false;


        /// <summary>
        /// Number of timer1 ticks, 10 ms apart in the designer setup, before Move events are
        /// handled again, so 2 ticks gives roughly 20 ms.
        /// </summary>
        private int maximumWaitingTime = 2;
        private int counter = 0;

        #endregion Fields 

        #region Constructors (2) 

        public CloudGroup()
        {



            this.InitializeComponent();

            // Must run after InitializeComponent, because the pen takes its colour and width from
            // header1, which is created there.
            generateBrushes();

            this.SetStyle(ControlStyles.AllPaintingInWmPaint |
               ControlStyles.OptimizedDoubleBuffer | ControlStyles.SupportsTransparentBackColor, true);

            // Setting a transparent BackColor needs the SupportsTransparentBackColor style, so
            // this line has to stay after SetStyle.
            this.BackColor = Color.Transparent;

            // The height set by the designer becomes the open height.
            maximumHeight = this.Height;
            header1.Location = new Point(0, 0);
            

        }

        //Erstellt die Stifte und Bürsten

        private void generateBrushes()
        {
            // The pen and brush are created together, so checking the pen is enough to know both
            // exist and can be disposed before being replaced.
            if (this.backColorPen != null)
            {
                this.backColorPen.Dispose();
                this.backColorBrush.Dispose();
            }
            // The body border uses the same colour and width as the header border, so these must
            // be rebuilt whenever either value changes, as the BorderColor and BorderWidth setters
            // do.
            this.backColorPen = new Pen(header1.BorderColor);
            this.backColorPen.Width = this.header1.BorderWidth;
            this.backColorBrush = new SolidBrush(panelColor);
        }

        //Überschreibt die Fill-Methode

        protected override void OnPaint(PaintEventArgs e)
        {
            // The fill starts at y 15, behind the lower part of the header, and extends past the
            // bottom edge, where it is clipped.
            e.Graphics.FillRectangle(this.backColorBrush, 0, 15, this.Width, this.Height);
            // The top edge sits on the header's last pixel row (header height - 1), and a height
            // of Height - header height puts the bottom edge at Height - 1, so the whole frame
            // stays inside the control.
            e.Graphics.DrawRectangle(this.backColorPen, 0, this.header1.Height - 1, this.Width - 1, this.Height - header1.Height);
        }

        #endregion Constructors 

        #region Methods (8) 

        // Public Methods (4) 

        //Schliesst die Box (falls sie schon nicht geschlossen ist)
        public void Close()
        {
            // Shrink the window to the height of the header

            if (isOpen)
            {
                // isOpen stays true until the animation ends, so calling Close again while closing
                // simply restarts the timer with the same step.
                this.changeOpenState(true);
            }
        }

        //Öffnet die Box (falls sie schon nicht geöffnet ist)
        public void Open()
        {
            // Expand the window to the height of the maximumHeight-property
            if (!isOpen)
            {
                // During a closing animation isOpen is still true, so Open does nothing until that
                // animation has finished.
                changeOpenState(false);
            }
        }
         

        /// <summary>
        /// Closes the panel without a chosen animation
        /// </summary>
        public void CloseWithoutAnimation()
        {
            if (isOpen)
            {
                // Collapsing leaves only the header visible; the width is kept.
                this.Size = new Size(this.Width, this.header1.Height);
                isOpen = false;
            }
        }

        /// <summary>
        /// Opens the panel without a chosen animation
        /// </summary>
        public void OpenWithoutAnimation()
        {
            if (!isOpen)
            {
                // Restores maximumHeight directly, with no timer involved.
                this.Size = new Size(this.Width, this.maximumHeight);
                isOpen = true;
            }
        }

        /// <summary>
        /// Sets up the values which are needed for the animation
        /// </summary>
        /// <param name="isClosing">Specifies whether the window is closed or becomes opened.</param>
        private void changeOpenState(Boolean isClosing)
        {
            // With animations turned off, both branches fall through to the immediate
            // WithoutAnimation methods, so isOpen changes at once.
            if (isClosing)
            {
                if (animationsEnabled)
                {
                    // A negative step makes sizingTimer_Tick shrink the panel: with AnimationSpeed
                    // 4, the height falls by 4 px per tick.
                    this.animationIncrease = -1 * sizeIncrease;
                    this.sizingTimer.Start();
                }
                else
                    CloseWithoutAnimation();
            }
            else
            {
                if (animationsEnabled)
                {
                    this.animationIncrease = sizeIncrease;
                    this.sizingTimer.Start();
                }
                else
                    OpenWithoutAnimation();
            }
        }

        // Private Methods (3) 

        private void sizingTimer_Tick(object sender, EventArgs e)
        {
            // Each Size change raises SizeChanged, so on every animation frame the header is
            // resized and the container is asked to re-sort.
            this.Size = new Size(this.Width, this.Height + animationIncrease);
            this.Invalidate();
            // Stops only once the height has gone past the header height and then snaps back to
            // it: closing from 191 in steps of 4 with a 27 px header reaches 23, stops, and is set
            // to 27.
            if (this.Height < header1.Height)
            {
                this.sizingTimer.Stop();
                isOpen = !isOpen;
                this.Height = header1.Height;
            }
            // Opening works the same way, overshooting maximumHeight by less than one step and
            // then clamping to it.
            if (this.Height > this.maximumHeight)
            {
                this.sizingTimer.Stop();
                isOpen = !isOpen;
                this.Height = maximumHeight;
            }
        }

        private void CloudGroup_SizeChanged(object sender, EventArgs e)
        {
            // Keeps the header as wide as the panel and lets it reposition its icon for the new
            // width.
            header1.Size = new Size(this.Width, header1.Height);
            this.header1.CalculateIconPoint();
            // A missing parent or a failed cast throws, and the empty catch discards it, which
            // also skips ControlSizeChanged in that case.
            try
            {
                // The type-name test matches any parent whose full type name contains
                // "CloudGroup"; the cast that follows throws for anything other than
                // CloudGroupBoxContainer.
                if (this.Parent.GetType().ToString().Contains("CloudGroup"))
                {
                    CloudGroupBoxContainer valueRef = (CloudGroupBoxContainer)this.Parent;
                    valueRef.SortItems();

                    // Raised only after the container has re-sorted, so subscribers see the new
                    // layout.
                    this.OnControlSizeChanged(new EventArgs());
                }
            }
            catch { }
        }

        public event EventHandler ControlSizeChanged;

        protected virtual void OnControlSizeChanged(EventArgs e)
        {
            if (this.ControlSizeChanged != null)
            {
                this.ControlSizeChanged(this, e);
            }
        }

        private void CloudGroup_Move(object sender, EventArgs e)
        {
            // Guard against re-entry: after a handled Move, any further Move events are ignored
            // until timer1 clears the flag.
            if (!isControlJustMoved)
            {
                try
                {
                    if (this.Parent.GetType().ToString().Contains("CloudGroupBoxContainer"))
                    {
                        // In the designer the container is not re-sorted, but the flag and timer
                        // still start below.
                        if (!this.DesignMode)
                        {
                            CloudGroupBoxContainer valueRef = (CloudGroupBoxContainer)this.Parent;
                            valueRef.SortItems();
                        }
                        isControlJustMoved = true;
                        this.timer1.Start();
                    }
                }
                catch { }
            }
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // Counts ticks since the last handled Move; the counter is reset here so the next Move
            // waits the full period again.
            counter += 1;

            if (counter == maximumWaitingTime)
            {
                isControlJustMoved = false;
                counter = 0;
                this.timer1.Stop();
            }
        }

        #endregion Methods 

        #region Properties (20) 

        /// <summary>
        /// ImageHeader, Icon, IconAlign, IconPadding and the three header bitmaps keep no state of
        /// their own here; they read and write header1 directly.
        /// </summary>
        public bool ImageHeader
        {
            get { return header1.ImageHeader; }
            set { header1.ImageHeader = value; }
        }
        public Bitmap Icon
        {
            get { return header1.Icon; }
            set { header1.Icon = value; }
        }
        public CloudHeader.IconAlignement IconAlign
        {
            get { return header1.IconAlign; }
            set { header1.IconAlign = value; }
        }
        public int IconPadding
        {
            get { return header1.IconPadding; }
            set { header1.IconPadding = value; }
        }

        [DefaultValue(null)]
        public Bitmap HeaderLeftSide
        {
            get { return this.header1.HeaderLeftSide; }
            set { this.header1.HeaderLeftSide = value; }
        }

        [DefaultValue(null)]
        public Bitmap HeaderCenter
        {
            get { return this.header1.HeaderCenter; }
            set { this.header1.HeaderCenter = value; }
        }

        [DefaultValue(null)]        
        public Bitmap HeaderRightSide
        {
            get { return this.header1.HeaderRightSide; }
            set { this.header1.HeaderRightSide = value; }
        }

        [Browsable(true)]
        public Boolean AnimationEnabled
        {
            get { return animationsEnabled; }
            set { animationsEnabled = value; }
        }

        /// <summary>
        /// Defines the maximum height of the window
        /// </summary>
        public int MaximumHeight
        {
            get { return this.maximumHeight; }
            // Changing the limit does not resize the panel; it only takes effect the next time the
            // panel opens.
            set { this.maximumHeight = value; }
        }       

        /// <summary>
        /// specifies how fast the animation is
        /// </summary>
        public int AnimationSpeed
        {
            // Read when an animation starts, so changing it during an animation affects only the
            // next one.
            get { return this.sizeIncrease; }
            set { this.sizeIncrease = value; }
        }
        
        /// <summary>
        /// Specifies whether the window is opened
        /// </summary>
        public Boolean IsOpen
        {
            get { return this.isOpen; }
            set
            {
                // Always uses the immediate open and close paths, ignoring AnimationEnabled.
                if (!value)
                    CloseWithoutAnimation();
                else if (value == true)
                    OpenWithoutAnimation();
            }
        }

        /// <summary>
        /// The panels Backcolor
        /// </summary>
        public Color PanelColor
        {
            get { return this.panelColor; }
            set
            {
                this.panelColor = value;
                // The body brush has to be rebuilt because it holds its colour from the moment it
                // was created.
                generateBrushes();
                this.Invalidate();
            }
        }

        [Browsable(true)]
        [Description("Text which is shown in the header")]
        public String HeaderText
        {
            get
            {
                return header1.HeaderText;
            }
            set
            {
                header1.HeaderText = value;
            }
        }

        [Browsable(true)]
        [Description("Header's border color")]
        public Color BorderColor
        {
            get
            {
                return header1.BorderColor;
            }
            set
            {
                header1.BorderColor = value;
                // The header border also sets the body border, so the pen is rebuilt from the new
                // header value.
                this.generateBrushes();
                this.Invalidate();
            }
        }

        [Browsable(true)]
        [Description("Width of the border")]
        public float BorderWidth
        {
            get
            {
                return header1.BorderWidth;
            }
            set
            {
                header1.BorderWidth = value;
                this.generateBrushes();
                this.Invalidate();
            }
        }

        [Browsable(true)]
        [Description("First color of header's gradient")]
        public Color FillColor1
        {
            get
            {
                return header1.FillColor1;
            }
            set
            {
                header1.FillColor1 = value;
                // The fill colours live only on the header, but the brushes are still rebuilt and
                // the panel repainted.
                this.generateBrushes();
                this.Invalidate();
            }
        }

        [Browsable(true)]
        [Description("Second color of header's gradient")]
        public Color FillColor2
        {
            get
            {
                return header1.FillColor2;
            }
            set
            {
                header1.FillColor2 = value;
                this.generateBrushes();
                this.Invalidate();
            }
        }

        [Browsable(true)]
        [Description("First color of header's second part's gradient")]
        public Color FillColor2_1
        {
            get
            {
                return header1.FillColor2_1;
            }
            set
            {
                header1.FillColor2_1 = value;
                this.generateBrushes();
                this.Invalidate();
            }
        }

        [Browsable(true)]
        [Description("Second color of header's second part's gradient")]
        public Color FillColor2_2
        {
            get
            {
                return header1.FillColor2_2;
            }
            set
            {
                header1.FillColor2_2 = value;
                this.generateBrushes();
                this.Invalidate();
            }
        }

        [Browsable(true)]
        [Description("Text color when the mouse doesn't hover the header")]
        public Color FontColorNormal
        {
            get
            {
                return header1.FontColorNormal;
            }
            set
            {
                // Font colours affect only the header, so the panel itself is not repainted.
                header1.FontColorNormal = value;
            }
        }

        [Browsable(true)]
        [Description("Text color when the mouse hovers the header")]
        public Color FontColorMouseOn
        {
            get
            {
                return header1.FontColorMouseOn;
            }
            set
            {
                header1.FontColorMouseOn = value;
            }
        }        

        #endregion Properties 

        #region Designer
        public enum IconAlignement
        {
            Left = 0,
            Center = 1,
            Right = 2
        }

        #region Fields (1) 

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Timer sizingTimer;
        private System.Windows.Forms.Timer timer1;

        #endregion Fields 

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            if (disposing)
            {
                // The pen and brush were created by generateBrushes in the constructor, so they
                // exist by the time a disposing call arrives.
                this.backColorPen.Dispose();
                this.backColorBrush.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.sizingTimer = new System.Windows.Forms.Timer(this.components);
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.header1 = new CloudHeader();
            this.SuspendLayout();
            // 
            // sizingTimer
            // 
            this.sizingTimer.Interval = 1;
            this.sizingTimer.Tick += new System.EventHandler(this.sizingTimer_Tick);
            // 
            // timer1
            // 
            this.timer1.Interval = 10;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // header1
            // 
            this.header1.BackColor = System.Drawing.Color.Transparent;
            this.header1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.header1.BorderColor = System.Drawing.Color.DarkGray;
            this.header1.BorderWidth = ((float)(1));
            this.header1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.header1.FillColor1 = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(249)))), ((int)(((byte)(253)))));
            this.header1.FillColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(239)))), ((int)(((byte)(249)))));
            this.header1.HeaderText = null;
            this.header1.Icon = null;
            this.header1.IconAlign = CloudToolkitN6.CloudHeader.IconAlignement.Right;
            this.header1.IconPadding = 5;
            this.header1.Location = new System.Drawing.Point(0, 0);
            this.header1.Name = "header1";
            this.header1.Size = new System.Drawing.Size(254, 27);
            this.header1.TabIndex = 0;
            // 
            // CloudGroup
            // 
            this.Controls.Add(this.header1);
            this.Name = "CloudGroup";
            this.Size = new System.Drawing.Size(254, 191);
            this.Move += new System.EventHandler(this.CloudGroup_Move);
            this.SizeChanged += new System.EventHandler(this.CloudGroup_SizeChanged);
            this.ResumeLayout(false);
        }

        #endregion
        #endregion Designer
    }

    /// <summary>
    /// Blends a button's background between three colour states over numberOfSteps paint calls,
    /// then draws the fill, the border and an outer glow from the paths its caller passes in.
    /// </summary>
    internal class ButtonAnimator
    {
        public enum AnimationState
        {
            Normal,
            Hover,
            Clicked
        }
        

        
        /// <summary>
        /// The state being blended toward; it becomes currentState after numberOfSteps animated
        /// draws.
        /// </summary>
        private AnimationState nextState;
        private BackgroundStyle buttonBackground;
        /// <summary>
        /// Set by Update; fillBackground takes its gradient extent from this control's size.
        /// </summary>
        private Control parent;


        
        private Boolean isAnimationOn = false;
        private int animationStep = 0;
        /// <summary>
        /// Number of drawBackground calls one transition takes; the animation advances per call,
        /// not per unit of time.
        /// </summary>
        private int numberOfSteps = 20;

        private AnimationState currentState = AnimationState.Normal;

        /// <summary>
        /// Alpha applied to every fill and border colour, replacing the alphas from the style.
        /// </summary>
        private int controlOpacity = 255;

        /// <summary>
        /// Creates an animator-property used inside the button-animations.
        /// </summary>
        public ButtonAnimator()
        {

        }

        /// <summary>
        /// describes whether the animation is currently happening.
        /// </summary>
        public Boolean IsAnimationOn
        {
            get { return this.isAnimationOn; }
        }

        /// <summary>
        /// starts the animation from the current button-state to another one.
        /// </summary>
        /// <param name="nextButtonState">the state it should animate to.</param>
        public void startAnimation(AnimationState nextButtonState)
        {
            // Restarts from step 0 while currentState still holds the old state, so a transition
            // started mid-animation blends from the old state's colours, not from the partly
            // blended ones.
            this.animationStep = 0;
            this.isAnimationOn = true;
            this.nextState = nextButtonState;
        }

        /// <summary>
        /// This changes the opcacity of the background color of the control
        /// (GDI+ doesn't know any opacity-settings so that we have to programm this)
        /// </summary>
        public int ControlOpacity
        {
            get { return this.controlOpacity; }
            set { this.controlOpacity = value; }
        }

        /// <summary>
        /// Updates the background whether the animation is on or not
        /// </summary>
        /// <param name="buttonStyle">the style which should be used for the next steps</param>
        /// <param name="graphics">the graphics-object which should be used to paint the background in</param>
        /// <param name="parent">the control which it should paint the background of</param>
        /// <param name="borderPath">the path-object of the border</param>
        /// <param name="clientRectangle">the rectangle in which it should be painted</param>
        public void Update(BackgroundStyle buttonStyle, Graphics graphics, Control parent, GraphicsPath borderPath, GraphicsPath glowPath, Rectangle clientRectangle)
        {
            // Style and parent are stored before drawing because fillBackground reads parent;
            // calling drawBackground directly before any Update leaves parent unset.
            this.buttonBackground = buttonStyle;
            this.parent = parent;

            drawBackground(graphics, borderPath, glowPath, clientRectangle);
        }

        /// <summary>
        /// draws the background
        /// </summary>
        /// <param name="graphics">the graphics-object which should be used to paint the background in</param>
        /// <param name="borderPath">the path-object of the border</param>
        /// <param name="clientRectangle">the rectangle in which it should be painted</param>
        public void drawBackground(Graphics graphics, GraphicsPath borderPath, GraphicsPath glowPath, Rectangle clientRectangle)
        {
            // empty object that no exception is caused
            if (this.buttonBackground == null)
                this.buttonBackground = new BackgroundStyle();

            // animate from one state to another:
            if (isAnimationOn)
            {
                // used opacity for current color
                int currentColorOpacity = (int)((numberOfSteps - (float)animationStep) / numberOfSteps * 255);

                // Start values that the switch below replaces for every AnimationState member.
                Color fill1 = Color.White;
                Color fill2 = Color.White;
                Color fill3 = Color.White;
                Color fill4 = Color.White;
                Color border = Color.White;

                // declare variables for the current state color
                switch (currentState)
                {
                    // First pick up the colours of the state being left.
                    case AnimationState.Normal:
                        fill1 = this.buttonBackground.Normal_FillColor1;
                        fill2 = this.buttonBackground.Normal_FillColor2;
                        fill3 = this.buttonBackground.Normal_FillColor3;
                        fill4 = this.buttonBackground.Normal_FillColor4;
                        border = this.buttonBackground.Normal_BorderColor;
                        break;
                    case AnimationState.Hover:
                        fill1 = this.buttonBackground.Hover_FillColor1;
                        fill2 = this.buttonBackground.Hover_FillColor2;
                        fill3 = this.buttonBackground.Hover_FillColor3;
                        fill4 = this.buttonBackground.Hover_FillColor4;
                        border = this.buttonBackground.Hover_BorderColor;
                        break;
                    case AnimationState.Clicked:
                        fill1 = this.buttonBackground.Clicked_FillColor1;
                        fill2 = this.buttonBackground.Clicked_FillColor2;
                        fill3 = this.buttonBackground.Clicked_FillColor3;
                        fill4 = this.buttonBackground.Clicked_FillColor4;
                        border = this.buttonBackground.Clicked_BorderColor;
                        break;
                }

                // blend with the colors of the next state
                switch (this.nextState)
                {
                    // Then blend them toward the target state's colours, giving the old state the
                    // weight currentColorOpacity: at step 0 the weight is 255 (all old colour); at
                    // step 5 of 20 it is (20 - 5) / 20 * 255 = 191.
                    case AnimationState.Normal:
                        fill1 = constructAverageColorForAnimation(fill1, currentColorOpacity, this.buttonBackground.Normal_FillColor1);
                        fill2 = constructAverageColorForAnimation(fill2, currentColorOpacity, this.buttonBackground.Normal_FillColor2);
                        fill3 = constructAverageColorForAnimation(fill3, currentColorOpacity, this.buttonBackground.Normal_FillColor3);
                        fill4 = constructAverageColorForAnimation(fill4, currentColorOpacity, this.buttonBackground.Normal_FillColor4);
                        border = constructAverageColorForAnimation(border, currentColorOpacity, this.buttonBackground.Normal_BorderColor);
                        break;
                    case AnimationState.Hover:
                        fill1 = constructAverageColorForAnimation(fill1, currentColorOpacity, this.buttonBackground.Hover_FillColor1);
                        fill2 = constructAverageColorForAnimation(fill2, currentColorOpacity, this.buttonBackground.Hover_FillColor2);
                        fill3 = constructAverageColorForAnimation(fill3, currentColorOpacity, this.buttonBackground.Hover_FillColor3);
                        fill4 = constructAverageColorForAnimation(fill4, currentColorOpacity, this.buttonBackground.Hover_FillColor4);
                        border = constructAverageColorForAnimation(border, currentColorOpacity, this.buttonBackground.Hover_BorderColor);
                        break;
                    case AnimationState.Clicked:
                        fill1 = constructAverageColorForAnimation(fill1, currentColorOpacity, this.buttonBackground.Clicked_FillColor1);
                        fill2 = constructAverageColorForAnimation(fill2, currentColorOpacity, this.buttonBackground.Clicked_FillColor2);
                        fill3 = constructAverageColorForAnimation(fill3, currentColorOpacity, this.buttonBackground.Clicked_FillColor3);
                        fill4 = constructAverageColorForAnimation(fill4, currentColorOpacity, this.buttonBackground.Clicked_FillColor4);
                        border = constructAverageColorForAnimation(border, currentColorOpacity, this.buttonBackground.Clicked_BorderColor);
                        break;
                }


                // fills in the background.
                this.fillBackground(graphics, Color.FromArgb(controlOpacity, fill1.R, fill1.G, fill1.B), Color.FromArgb(controlOpacity, fill2.R, fill2.G, fill2.B), Color.FromArgb(controlOpacity, fill3.R, fill3.G, fill3.B), Color.FromArgb(controlOpacity, fill4.R, fill4.G, fill4.B), borderPath);
                // draws the border.
                this.drawBorder(graphics, Color.FromArgb(controlOpacity, border.R, border.G, border.B), borderPath);

                // Each animated draw moves the blend one step, so the 20th call, whose weight is
                // 13, is the last blended frame before the state switches.
                animationStep += 1;

                // change "state" and stop animation when the state is reached.
                if (animationStep == numberOfSteps)
                {
                    // From here on, the non-animated branch paints the target state's colours
                    // unblended.
                    this.currentState = this.nextState;
                    this.isAnimationOn = false;
                    animationStep = 0;
                }
            }
            else
            {
                // single color filling
                switch (this.currentState)
                {
                    case AnimationState.Normal:
                        // Color.FromArgb(alpha, color) keeps the style colour's RGB and replaces
                        // its alpha with controlOpacity.
                        fillBackground(graphics, Color.FromArgb(controlOpacity, this.buttonBackground.Normal_FillColor1), Color.FromArgb(controlOpacity, this.buttonBackground.Normal_FillColor2), Color.FromArgb(controlOpacity, this.buttonBackground.Normal_FillColor3), Color.FromArgb(controlOpacity, this.buttonBackground.Normal_FillColor4), borderPath);
                        drawBorder(graphics, Color.FromArgb(controlOpacity, this.buttonBackground.Normal_BorderColor), borderPath);
                        break;
                    case AnimationState.Hover:
                        fillBackground(graphics, Color.FromArgb(controlOpacity, this.buttonBackground.Hover_FillColor1), Color.FromArgb(controlOpacity, this.buttonBackground.Hover_FillColor2), Color.FromArgb(controlOpacity, this.buttonBackground.Hover_FillColor3), Color.FromArgb(controlOpacity, this.buttonBackground.Hover_FillColor4), borderPath);
                        drawBorder(graphics, Color.FromArgb(controlOpacity, this.buttonBackground.Hover_BorderColor), borderPath);
                        break;
                    case AnimationState.Clicked:
                        fillBackground(graphics, Color.FromArgb(controlOpacity, this.buttonBackground.Clicked_FillColor1), Color.FromArgb(controlOpacity, this.buttonBackground.Clicked_FillColor2), Color.FromArgb(controlOpacity, this.buttonBackground.Clicked_FillColor3), Color.FromArgb(controlOpacity, this.buttonBackground.Clicked_FillColor4), borderPath);
                        drawBorder(graphics, Color.FromArgb(controlOpacity, this.buttonBackground.Clicked_BorderColor), borderPath);
                        break;
                }

                // startAnimation resets this counter to 0, so what is added here never carries
                // into the next transition.
                animationStep++;
            }

            // draws the "glow-effect" around the border
            drawHalo(graphics, 1, glowPath, borderPath, clientRectangle);
        }

        /// <summary>
        /// used to construct the average between two colors which is used for animation.
        /// </summary>
        /// <param name="firstColor">the first color which schould be averaged</param>
        /// <param name="opacityValue">the opacity of the first-color (0-255)</param>
        /// <param name="secondColor">the second color which schould be averaged</param>
        /// <returns>a color which is averaged between both colors.</returns>
        public Color constructAverageColorForAnimation(Color firstColor, int opacityValue, Color secondColor)
        {
            // Weighted average per channel using integer division, with alpha left at 255: with
            // first R 200, weight 191 and second R 100, the result is (200*191 + 100*64) / 255 =
            // 174.
            return Color.FromArgb((firstColor.R * opacityValue + secondColor.R * (255 - opacityValue)) / 255, (firstColor.G * opacityValue + secondColor.G * (255 - opacityValue)) / 255, (firstColor.B * opacityValue + secondColor.B * (255 - opacityValue)) / 255);
        }

        /// <summary>
        /// Fills the background with the specified colors.
        /// </summary>
        /// <param name="graphics">the graphics-object which should be used to paint the background in</param>
        /// <param name="fill1">the first color</param>
        /// <param name="fill2">the second color</param>
        /// <param name="fill3">the third color</param>
        /// <param name="fill4">the fourth color</param>
        /// <param name="borderPath">the path-object of the border</param>
        public void fillBackground(Graphics graphics, System.Drawing.Color fill1, System.Drawing.Color fill2, System.Drawing.Color fill3, System.Drawing.Color fill4, System.Drawing.Drawing2D.GraphicsPath borderPath)
        {
            // The gradient runs diagonally from fill1 at the top-left corner to fill2 at the
            // parent's bottom-right corner; the region then limits the fill to the inside of the
            // border path.
            using (Brush brush = new LinearGradientBrush(new Point(0, 0), new Point(this.parent.Width, this.parent.Height), fill1, fill2))
            using (Region region = new Region(borderPath))
            {
                graphics.FillRegion(brush, region);
            }
        }

        /// <summary>
        /// Draws the border around the button specified through GraphicsPath
        /// </summary>
        /// <param name="graphics">the graphics-object which should be used to paint the background in</param>
        /// <param name="color">the color in which it has to be drawn</param>
        /// <param name="borderPath">the path-object of the border</param>
        public void drawBorder(Graphics graphics, System.Drawing.Color color, System.Drawing.Drawing2D.GraphicsPath borderPath)
        {
            using (Pen pen = new Pen(color))
            {
                graphics.DrawPath(pen, borderPath);
            }
        }

        /// <summary>
        /// Draws the "glow-effect" around the button - specified with a gradients-brush
        /// </summary>
        /// <param name="graphics">the graphics-object which should be used to paint the background in</param>
        /// <param name="opacity">the "strenght" of the glow effect</param>
        /// <param name="glowPath">the path-object of the glow-effect around the border</param>
        /// <param name="borderPath">the path-object of the border</param>
        /// <param name="clientRectangle">the rectangle in which it should be painted</param>
        public void drawHalo(Graphics graphics, int opacity, System.Drawing.Drawing2D.GraphicsPath glowPath, System.Drawing.Drawing2D.GraphicsPath borderPath, Rectangle clientRectangle)
        {
            Rectangle rectangle = clientRectangle;
            // Excluding the border path from the clip means the glow is painted only outside the
            // button's outline.
            graphics.SetClip(borderPath, CombineMode.Exclude);
            // The using block disposes the glowPath the caller passed in, so that path cannot be
            // used again after this call.
            using (GraphicsPath path = glowPath)
            { 
                using (PathGradientBrush brush = new PathGradientBrush(path))
                {
                    // The glow fades from alpha 1 at the path's centre to alpha 0 at its edge.
                    brush.CenterColor = Color.FromArgb(1, Color.Red);
                    brush.SurroundColors = new Color[] { Color.FromArgb(0, Color.Red) };
                    graphics.FillPath(brush, path);
                }
                    
            }
            // Clears all clipping on the graphics object, including any clip the caller had set
            // before this call.
            graphics.ResetClip();
        }
    }
}
