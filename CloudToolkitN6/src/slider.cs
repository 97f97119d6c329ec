using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Reflection;
using System.IO;

namespace CloudToolkitN6
{
    [ToolboxBitmap(typeof(resfinder), "CloudToolkitN6.slider.png")]
    public partial class Slider : UserControl
    {
        #region Fields
        int sliderHeight = 5;
        int distanceFromBorder = 5;
        /// <summary>
        /// Value is on a 0..1000 scale regardless of Width. The default 500 fills half the track.
        /// </summary>
        int value = 500;
        /// <summary>
        /// Alpha for every track color. 100 is the resting level that fade-out returns to.
        /// </summary>
        int opacity = 100;
        bool isFadingIn = true;
        /// <summary>
        /// Change in alpha per 50 ms tick of timerFader.
        /// </summary>
        int opacityStep = 5;
        Bitmap runningSliderBitmap;
        Color sliderRectangleColor;
        Pen sliderRectangleBorderPen;
        Color sliderColor1;
        Color sliderColor2;
        Color sliderColor3;
        Color sliderColor4;
        Brush sliderRectangleBrushUpper;
        Brush sliderRectangleBrushLower;
        Brush runningSliderBrush;
        Brush runningSliderBrushEnd; 
        #endregion

        public Slider()
        {
            InitializeComponent();          
            SetStyle(ControlStyles.AllPaintingInWmPaint, true); 
            SetStyle(ControlStyles.OptimizedDoubleBuffer, true); 
            SetStyle(ControlStyles.UserPaint, true);            
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            SetStyle(ControlStyles.ResizeRedraw, true);
            // The name must match the embedded resource's manifest name (default namespace plus
            // file name), or no stream is found.
            Stream runningSliderStream = Assembly.GetExecutingAssembly().GetManifestResourceStream("CloudToolkitN6.RunningSliderLong.png");
            runningSliderBitmap = (Bitmap)Image.FromStream(runningSliderStream);
        }
        /// <summary>
        /// Gets or sets the distance between right and left end of the slider and the control's 
        /// right and left end.
        /// </summary>
        public int DistanceFromBorder
        {
            get { return distanceFromBorder; }
            set { distanceFromBorder = value; Invalidate(); }
        }
        /// <summary>
        /// Gets or sets the value for position of the knob. 
        /// Value is calculated for a whole length of 1000 regardless of the length of the 
        /// control.
        /// </summary>
        public int Value
        {
            get { return value; }
            // Not clamped. The stored number is used as is in drawRunningSlider.
            set { this.value = value; Invalidate(); } 
        }
        /// <summary>
        /// Gets or sets the bitmap image of the slider.
        /// </summary>
        public Bitmap RunningSliderBitmap
        {
            get { return runningSliderBitmap; }
            // Rebuilds the texture brush from the new bitmap.
            set { runningSliderBitmap = value; createDrawingTools(); }
        }
       /// <summary>
       /// Paint handler of the control. As it is very easy to draw 
       /// different parts of the control which is just bitmap images, it is chosen to draw the 
       /// control manualy instead of creating it with sub controls and arranging it all together.
       /// </summary>
       /// <param name="e">Provides the Graphics tool for drawing by GDI</param>
        private void Slider_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            // The track fill comes first so the running slider covers it.
            fillSliderRectangle(e.Graphics);
            drawRunningSlider(e.Graphics);
            drawSliderRectangle(e.Graphics); //draws last because it needs to be on top.
        }
        /// <summary>
        /// Draws the moving part of the slider. Calculated based on the distance
        /// from correct border and right and left end of the control and the value set by user.
        /// A drawn length past the track, from a value over 1000, is cut back to the track's length;
        /// drawing errors are ignored.
        /// </summary>
        /// <param name="e">Graphics tool provided by Paint event in this method is used for drawing.</param>
        private void drawRunningSlider(Graphics e)
        {
            try
            {
                // Width 748 and DistanceFromBorder 5 give a 738-pixel track. Value 500 then draws
                // 369 pixels.
                float totalSliderRunningLength = this.Width - distanceFromBorder * 2;
                float sliderLength = (totalSliderRunningLength / 1000) * value;
                int sliderLengthInt = (int)sliderLength;
                if (sliderLengthInt > totalSliderRunningLength)
                {
                    sliderLengthInt = (int)totalSliderRunningLength;
                }
                e.FillRectangle(runningSliderBrush, new Rectangle(new Point(distanceFromBorder, Height / 2 - sliderHeight / 2), new Size(sliderLengthInt, sliderHeight)));
                // The 3-pixel white strip marks the moving end and sits inside the filled part. It
                // is omitted once Value reaches 1000.
                if (value < 1000)
                {
                    e.FillRectangle(runningSliderBrushEnd, new Rectangle(new Point(distanceFromBorder + sliderLengthInt - 3, Height / 2 - sliderHeight / 2), new Size(3, sliderHeight)));
                }
            }
            catch
            { }
        }
        /// <summary>
        /// Fills the background of the control and colors the upper and lower part
        /// of the control with different LinearGradient brushes.
        /// This method provides the sence of depth and dimentoin for the control.
        /// </summary>
        /// <param name="e">Graphics tool provided by Paint event in this method is used for drawing.</param>
        void fillSliderRectangle(Graphics e)
        {
            // sliderHeight/2 is 2 by integer division. With Height 20 the upper band covers rows
            // 8..9 and the lower band, 4 high, covers rows 10..13, matching the border's 8..13.
            e.FillRectangle(sliderRectangleBrushUpper, new Rectangle(distanceFromBorder, Height / 2 - sliderHeight / 2, Width - distanceFromBorder * 2, sliderHeight / 2));
            e.FillRectangle(sliderRectangleBrushLower, new Rectangle(distanceFromBorder, Height / 2, Width - distanceFromBorder * 2, sliderHeight / 2 + 2));
        }
        /// <summary>
        /// Draws the border of the control.
        /// </summary>
        /// <param name="e">Graphics tool provided by Paint event in this method is used for drawing.</param>
        void drawSliderRectangle(Graphics e)
        {
            e.DrawRectangle(sliderRectangleBorderPen, new Rectangle(distanceFromBorder, Height / 2 - sliderHeight / 2, Width - distanceFromBorder * 2, sliderHeight));
        }
        private void Slider_Load(object sender, System.EventArgs e)
        {
            BackColor = Color.Transparent;
            // The brushes used by the paint handlers are built here, once the control loads.
            createDrawingTools();
        }
        /// <summary>
        /// Fade in animation is provided by this method by changing the AlphaValue of the Color for the 
        /// brushes used in drawing.
        /// </summary>
        private void createDrawingTools()
        {
            // Color.FromArgb throws once opacity leaves 0..255. timerFader_Tick depends on that to
            // end a fade-in.
            sliderRectangleColor = Color.FromArgb(opacity, Color.White);
            sliderColor1 = Color.FromArgb(opacity, 44, 138, 217);
            sliderColor2 = Color.FromArgb(opacity, 88, 171, 241);
            sliderColor3 = Color.FromArgb(opacity, 71, 158, 232);
            sliderColor4 = Color.FromArgb(opacity, 58, 148, 225);
            // The tools of the previous tick are released once the colours above are known good.
            if (sliderRectangleBorderPen != null)
            {
                sliderRectangleBorderPen.Dispose();
                sliderRectangleBrushUpper.Dispose();
                sliderRectangleBrushLower.Dispose();
                runningSliderBrushEnd.Dispose();
            }
            sliderRectangleBorderPen = new Pen(sliderRectangleColor);
            sliderRectangleBrushUpper = new LinearGradientBrush(new Point(0, 0), new Point(0, sliderHeight / 2), sliderColor1, sliderColor2);
            sliderRectangleBrushLower = new LinearGradientBrush(new Point(0, sliderHeight / 2), new Point(0, sliderHeight), sliderColor3, sliderColor4);
            if (runningSliderBitmap != null)
            {
                // When the bitmap is null, the previous texture brush is kept.
                if (runningSliderBrush != null)
                {
                    runningSliderBrush.Dispose();
                }
                runningSliderBrush = new TextureBrush(runningSliderBitmap);
            }
            runningSliderBrushEnd = new SolidBrush(Color.White);
        }
        /// <summary>
        /// Changes the Slider.Value property from the mouse position when a mouse button is pressed 
        /// on the control.
        /// </summary>
        private void Slider_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // A click at x 369 on a 748-wide control with border 5 gives 369 / 738 × 1000 = 500.
            Value = (int)((float)e.X / (this.Width - distanceFromBorder * 2) * 1000);
            // Raised only here, on a mouse press. Setting Value in code does not raise it.
            OnValueChangedByUser(new System.EventArgs());
        }
        /// <summary>
        /// Starts fade in animation when mouse hovers on the control.
        /// </summary>
        private void Slider_MouseEnter(object sender, System.EventArgs e)
        {
            isFadingIn = true;
            timerFader.Start();
        }
        /// <summary>
        /// This is an event declared for this control.
        /// CloudToolkitN6.Slider.ValueChangedByUser event fires when a mouse button is pressed on the 
        /// slider. For example a valume slider or progress bar.
        /// </summary>
        public event System.EventHandler ValueChangedByUser;
        protected virtual void OnValueChangedByUser(System.EventArgs e)
        {
            System.EventHandler handler = ValueChangedByUser;
            if (handler != null)
            {
                handler(this, e);
            }
        }
        /// <summary>
        /// This timer is responsible for creating necessary animations and repaints the control.
        /// By changing the Alpha value of the Colors for each brushes, the method provides the fade animation.
        /// Animation steps are provided by the value of the Opacitystep which is preset and created drawing 
        /// tools again in createdrawingtools(). Thus new opacity value is used in drawing code and the control 
        /// is repainted.
        /// </summary>
        private void timerFader_Tick(object sender, System.EventArgs e)
        {
            try
            {
                if (isFadingIn)
                {
                    // A fade-in ends through the catch below. At 260 the FromArgb call throws and
                    // the timer stops with the brushes still at 255. From 100 that takes 32 ticks,
                    // about 1.6 s.
                    opacity += opacityStep;
                }
                else
                {
                    // A fade-out goes no lower than the resting level of 100.
                    opacity = System.Math.Max(opacity - opacityStep, 100);
                }
                createDrawingTools();
                Invalidate();
                // Fade-out stops at the resting level of 100 and re-arms fade-in.
                if (opacity <= 100)
                {
                    timerFader.Stop();
                    isFadingIn = true;
                }
            }
            catch
            {
                timerFader.Stop();
                isFadingIn = false;
            }
        }
        /// <summary>
        /// Starts the fade out animation when mouse leaves the control.
        /// </summary>
        private void Slider_MouseLeave(object sender, System.EventArgs e)
        {
            isFadingIn = false;
            timerFader.Start();
        }
        /// <summary>
        /// Leave fires on focus loss, so losing focus also fades the track out.
        /// </summary>
        private void Slider_Leave(object sender, System.EventArgs e)
        {
            isFadingIn = false;
            timerFader.Start();
        }    
    }
}
