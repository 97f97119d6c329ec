/*
 * Implements a horizontal slider control that paints its own track, a draggable handle and an
 * optional centred value label, with a minus mark and a plus mark hosted as child controls at its
 * left and right ends. An integer value between minimumValue and maximumValue maps to a handle
 * position through valueChange, the value units per pixel of track width. valueChange must be
 * recomputed whenever the track width or range changes, and before generateGraphicsPaths places
 * the handle from it. generateGraphicsPaths rebuilds both rectangles and the brushes and pens from
 * the current fields, so the geometry, colour and value setters call it and then invalidate. A
 * drag runs MouseDown, which records the grab, then MouseMove, which turns the cursor into a
 * clamped, rounded value and raises ValueChanged, then MouseUp, which ends it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;


namespace CloudToolkitN6
{
    /// <summary>
    /// The toolbox icon is the embedded resource named here, looked up through the assembly of
    /// resfinder; the Designer attribute attaches TrackBarDesigner at design time.
    /// </summary>
    [ToolboxBitmap(typeof(resfinder), "CloudToolkitN6.cloudtrackbar.png")]
    [Designer(typeof(TrackBarDesigner))]
    public class CloudTrackBar : UserControl
    {

        /// <summary>
        /// Gap from the control's left and right edges to the minus and plus marks.
        /// </summary>
        float distanceFromBorder = 5;
        /// <summary>
        /// Extra gap between a mark's area and the track; the track starts at distanceFromBorder +
        /// distanceFromMark + 4 * markSize.
        /// </summary>
        float distanceFromMark = 5;
        /// <summary>
        /// Marks are 3 * markSize square and the track is inset 4 * markSize per side, so with 8
        /// the marks are 24 px and the track starts 13 px past the minus mark's right edge (5 + 24
        /// = 29, track at 42).
        /// </summary>
        float markSize = 8;
        /// <summary>
        /// Thickness of the track, which is centred vertically.
        /// </summary>
        float adjusterHeight = 6;

        float adjusterBarWidth = 10;
        float adjusterBarHeight = 24;

        /// <summary>
        /// Top and bottom colours of the handle fill, exposed as AdjusterGradient1 and
        /// AdjusterGradient2.
        /// </summary>
        Color upperGradientColor1 = Color.FromArgb(246, 249, 253);
        Color upperGradientColor2 = Color.FromArgb(229, 238, 249);
        Color lowerGradientColor1 = Color.FromArgb(210, 225, 244);
        Color lowerGradientColor2 = Color.FromArgb(233, 242, 253);

        /// <summary>
        /// Zero until calculateValueChange first runs; generateGraphicsPaths divides by it to place
        /// the handle.
        /// </summary>
        float valueChange = 0;
        int value = 0;
        int minimumValue = 0;
        int maximumValue = 1000;
        /// <summary>
        /// Set by MouseDown only when the press hits the handle, cleared by MouseUp; MouseMove does
        /// nothing while it is false.
        /// </summary>
        bool isCarryingAdjusterBar = false;
        /// <summary>
        /// Pixels from the handle's left edge to the grab point, subtracted in MouseMove so the
        /// value follows the handle edge rather than the cursor.
        /// </summary>
        float mousePointFromLeftBorderOfSlider = 0;

        PlusMark plusMark1;
        MinusMark minusMark1;

        bool showText = false;
        Color textColor = Color.FromArgb(133, 164, 206);
        string valueText = "";
        /// <summary>
        /// Kept as separate parts so updateFont can rebuild the Font after any one of them changes;
        /// with Pixel sizing, textSize is in pixels.
        /// </summary>
        float textSize = 12;
        string textFontFamilyName = "Segoe UI";
        FontStyle textStyle = FontStyle.Regular;
        GraphicsUnit textSizing = GraphicsUnit.Pixel;

        /// <summary>
        /// Assigning these fields directly rebuilds no brush or pen; the Gradient1, Gradient2 and
        /// BorderColor setters do.
        /// </summary>
        public Color gradient1;
        public Color gradient2;
        public Color borderColor;

        /// <summary>
        /// Created by generateGraphicsPaths, which disposes the previous set each time it runs.
        /// </summary>
        Brush gradientBrush_minus;
        Brush gradientBrush_plus;
        Brush gradientBrush_adjuster;
        Brush gradientBrush_adjusterBar;
        Brush gradientBrush2_adjusterBar;

        Pen borderPen;
        Pen lightBorderPen;
        /// <summary>
        /// Track and handle bounds in control coordinates; the handle rectangle is also the hit
        /// area for starting a drag.
        /// </summary>
        RectangleF adjusterRectangle;
        RectangleF adjusterBarRectangle;

        Brush textBrush;
        Font textFont;

        /// <summary>
        /// Left offset is recomputed on every paint to centre the text; the top offset stays 5.
        /// </summary>
        float textDistanceFromLeftBorder;
        float textDistanceFromUpBorder;

        float handleOffsetValue;



        public CloudTrackBar()
        {
            // Creates the two marks, which the lines below size and place.
            InitializeComponent();

            // Double-buffered user painting; SupportsTransparentBackColor must be set before
            // BackColor = Transparent below, which otherwise throws.
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            SetStyle(ControlStyles.ResizeRedraw, true);
            SetStyle(ControlStyles.OptimizedDoubleBuffer, true);

            BackColor = Color.Transparent;
            gradient1 = Color.FromArgb(229, 238, 249);
            gradient2 = Color.FromArgb(206, 223, 245);
            borderColor = Color.FromArgb(181, 207, 241);

            // These brushes are replaced and disposed by the first generateGraphicsPaths run,
            // reached through CloudTrackBar_SizeChanged below.
            gradientBrush_minus = new LinearGradientBrush(
                 new PointF(0, this.Height / 2 - (markSize / 2)),
                new PointF(0, this.Height / 2 + (markSize / 2)),
                gradient1,
               gradient2);

            gradientBrush_plus = new LinearGradientBrush(
                                 new PointF(0, this.Height / 2 - (markSize / 2 + markSize)),
                                new PointF(0, this.Height / 2 + (markSize / 2 + markSize)),
                                gradient1,
                               gradient2);

            gradientBrush_adjuster = new LinearGradientBrush(
                                    new PointF(0, this.Height / 2 - (adjusterHeight / 2)),
                                   new PointF(0, this.Height / 2 + (adjusterHeight / 2)),
                                   gradient1,
                                   gradient2);

            borderPen = new Pen(borderColor);
            lightBorderPen = new Pen(Color.FromArgb(193, 210, 232));

            textBrush = new SolidBrush(textColor);

            textDistanceFromUpBorder = 5;

            // Replaces the sizes from InitializeComponent with 24 x 24 for markSize 8.
            plusMark1.Size = new Size((int)markSize * 3, (int)markSize * 3);
            minusMark1.Size = new Size((int)markSize * 3, (int)markSize * 3);

            // InitializeComponent sets Size before it wires SizeChanged, so the handler is called
            // by hand to lay out the track and move the marks to the ends.
            CloudTrackBar_SizeChanged(this,null);

            updateFont();

            // This rebuild uses the valueChange computed by the SizeChanged call, so the handle is
            // placed from the real ratio.
            generateGraphicsPaths();

            calculateValueChange();

            Invalidate();

            

        }

        /// <summary>
        /// Font is immutable, so any change of size, family, style or unit builds a new Font from
        /// the stored parts.
        /// </summary>
        void updateFont()
        {
            setFont(textFontFamilyName, textSize, textStyle, textSizing);
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            base.OnPaintBackground(e);
        }

        public Color Gradient1
        {
            get { return gradient1; }
            set
            {
                gradient1 = value;

                // Brushes capture their colours when created, so they are rebuilt for the new
                // colour to show.
                generateGraphicsPaths();
                Invalidate();
                
            }
        }

        public Color Gradient2
        {
            get { return gradient2; }
            set
            {
                gradient2 = value;

                generateGraphicsPaths();
                Invalidate();
                
            }
        }

       
       
        /// <summary>
        /// Order sets the stacking: track, then the handle over it, then the text on top; the marks
        /// paint themselves as child controls.
        /// </summary>
        protected override void OnPaint( PaintEventArgs e )
        {
            drawAdjuster(e.Graphics);
            drawAdjusterBar(e.Graphics);
            drawText(e.Graphics);
        }

        [Browsable(true)]
        public float FigureSize { get { return markSize; } set{
           
                markSize = value;

                generateGraphicsPaths();
                // The track's width depends on markSize, so the ratio is recomputed and the handle
                // placed again from it.
                calculateValueChange();
                generateGraphicsPaths();

                // With Width 369, Height 86 and 24 px marks, the plus mark lands at (340, 31) and
                // the minus mark at (5, 31).
                plusMark1.Location = new Point(this.Width - (int)distanceFromBorder - plusMark1.Width,
                                                this.Height / 2 - plusMark1.Height / 2);
                minusMark1.Location = new Point((int)distanceFromBorder,
                                              this.Height / 2 - minusMark1.Height / 2);
                Invalidate();
            } 
        
        }

        [Browsable(true)]
        public float AdjusterHeight
        {
            get { return adjusterHeight; }
            set
            {

                // Only the track's rectangle changes; the handle and the ratio are unaffected.
                adjusterHeight = value;

                generateGraphicsPaths();
              
                Invalidate();
            }
        }

        [Browsable(true)]
        public float AdjusterBarWidth
        {
            get { return adjusterBarWidth; }
            set
            {

                adjusterBarWidth = value;
                generateGraphicsPaths();
                calculateValueChange();
                Invalidate();
            }
        }

        [Browsable(true)]
        public float AdjusterBarHeight
        {
            get { return adjusterBarHeight; }
            set
            {

                adjusterBarHeight = value;

                generateGraphicsPaths();

                Invalidate();
            }
        }

        [Browsable(true)]
        public Color AdjusterGradient1
        {
            get { return upperGradientColor1; }
            set
            {

                // Colour at the control's top edge in the handle's fill gradient.
                upperGradientColor1 = value;

                generateGraphicsPaths();

                calculateValueChange();
                Invalidate();
            }
        }

        [Browsable(true)]
        public Color AdjusterGradient2
        {
            get { return upperGradientColor2; }
            set
            {
                upperGradientColor2 = value;

                generateGraphicsPaths();

                calculateValueChange();
                Invalidate();
            }
        }

        [Browsable(true)]
        public Color BorderColor
        {
            get { return borderColor; }
            set
            {
                // One pen outlines both the track and the handle.
                borderColor = value;

                generateGraphicsPaths();

 
                calculateValueChange();
                Invalidate();
            }
        }

        void generateGraphicsPaths()
        {
            // With Width 369 and Height 86 the track is X 42, Y 40, width 285, height 6;
            // this.Height / 2 is integer division, so Height 87 gives the same Y.
            adjusterRectangle = new RectangleF(
               distanceFromBorder + distanceFromMark + (markSize * 4),
               this.Height / 2 - adjusterHeight / 2,
               this.Width - (2 * (distanceFromMark + distanceFromBorder + (markSize * 4))),
               adjusterHeight);

            // The handle's pixel offset is (value - minimumValue) / valueChange. With the range 0 to
            // 1000 and a 200 px track, valueChange is 5, so value 250 puts the handle 50 px right
            // of the track's left edge.
            IDisposable[] oldTools = { gradientBrush_minus, gradientBrush_plus, gradientBrush_adjusterBar, gradientBrush2_adjusterBar, gradientBrush_adjuster, borderPen, textBrush };
            adjusterBarRectangle = new RectangleF(adjusterRectangle.X + (value - minimumValue) / valueChange,
                                                 this.Height / 2 - adjusterBarHeight / 2,
                                                 adjusterBarWidth,
                                                 adjusterBarHeight);






            // Old tools were gathered in oldTools before these assignments and are disposed only
            // after them, so the fields never hold a disposed tool; the null check covers the two
            // handle brushes, which the constructor doesn't create.
            gradientBrush_minus = new LinearGradientBrush(
                 new PointF(0, this.Height / 2 - (markSize / 2)),
                new PointF(0, this.Height / 2 + (markSize / 2)),
                gradient1,
               gradient2);

            gradientBrush_plus = new LinearGradientBrush(
                                 new PointF(0, this.Height / 2 - (markSize / 2 + markSize)),
                                new PointF(0, this.Height / 2 + (markSize / 2 + markSize)),
                                gradient1,
                               gradient2);

            // The handle's gradient spans from the control's top edge to its vertical middle, not
            // the handle's own rectangle.
            gradientBrush_adjusterBar = new LinearGradientBrush(
                    new PointF(0, 0),
                    new PointF(0, this.Height / 2),
                    upperGradientColor1,
                    upperGradientColor2);

            gradientBrush2_adjusterBar = new LinearGradientBrush(
                    new PointF(0, this.Height / 2),
                    new PointF(0, this.Height),
                   lowerGradientColor1,
                    lowerGradientColor2);

            // LinearGradientBrush rejects a zero-width or zero-height rectangle, so an
            // AdjusterBarWidth or AdjusterBarHeight of 0 makes this throw ArgumentException.
            gradientBrush_adjuster = new LinearGradientBrush(
                                    adjusterBarRectangle,
                                  gradient1,
                                   gradient2, LinearGradientMode.Vertical);


            borderPen = new Pen(borderColor);

            textBrush = new SolidBrush(textColor);
            foreach (IDisposable tool in oldTools)
            {
                if (tool != null)
                {
                    tool.Dispose();
                }
            }

            // The cast truncates before multiplying: markSize 8.6 gives 8 * 3 = 24, not 25.
            minusMark1.Width = (int)markSize * 3;
            plusMark1.Width = (int)markSize * 3;
            minusMark1.Height = (int)markSize * 3;
            plusMark1.Height = (int)markSize * 3;

        }

        void drawAdjuster(Graphics e)
        {
            // The fill's gradient spans 3 * markSize about the middle, wider than the track, so
            // only its central band shows: with markSize 8 and Height 86 it runs 31 to 55 while
            // the track covers 40 to 46.
            e.FillRectangle(gradientBrush_plus, adjusterRectangle);
            e.DrawRectangle(borderPen, adjusterRectangle.X, adjusterRectangle.Y, adjusterRectangle.Width, adjusterRectangle.Height);
        }

        private void CloudTrackBar_Resize(object sender, EventArgs e)
        {
            generateGraphicsPaths();
            
            // calculateValueChange reads adjusterRectangle.Width, so it must follow the rebuild to
            // use the new width.
            calculateValueChange();
            Invalidate();
            
        }

        /// <summary>
        /// Value units per pixel of track width, over the range from minimumValue to maximumValue.
        /// With the default 0 to 1000 and a 369 px wide control, the track is 369 - 84 = 285 px,
        /// giving about 3.51.
        /// </summary>
        void calculateValueChange()
        {
            // Float division doesn't throw: a control 84 px wide leaves a 0 px track and gives
            // infinity.
            valueChange = (maximumValue - minimumValue) / adjusterRectangle.Width;

        }

        public int Value
        {
            get { return value; }
            set
            {
                // Out-of-range values are dropped silently, with no event; an in-range value
                // always raises ValueChanged, even when unchanged.
                if (value <= maximumValue && value >= minimumValue)
                {
                    this.value = value;

                    // Recomputed first because generateGraphicsPaths reads it to place the handle.
                    calculateValueChange();

                    generateGraphicsPaths();
                    Invalidate();

                    updateValueText();

                    OnValueChanged(new EventArgs());
                }
            }
        }

        public int MinimumValue
        {
            get { return minimumValue; }
            set
            {
                // The current value is pulled into the new range without raising ValueChanged. The
                // ratio is recomputed before generateGraphicsPaths places the handle from it.
                minimumValue = value;

                // With value 50 and a new minimum of 100, value becomes 100.
                if( this.value < value )
                {
                    this.value = value;
                }


                calculateValueChange();
                generateGraphicsPaths();
                updateValueText();
                Invalidate();
            }
        }

        public int MaximumValue
        {
            get { return maximumValue; }
            set
            {
                // The current value is pulled down to the new maximum without raising ValueChanged.
                // The ratio is recomputed before generateGraphicsPaths places the handle from it.
                maximumValue = value;

                // With value 800 and a new maximum of 500, value becomes 500.
                if( this.value > value )
                {
                    this.value = value;
                }

                calculateValueChange();
                generateGraphicsPaths();
                updateValueText();
                Invalidate();
            }
        }
        private void CloudTrackBar_MouseDown(object sender, MouseEventArgs e)
        {
            // Any mouse button counts, and a press on the bare track starts nothing.
            if (adjusterBarRectangle.Contains(e.Location))
            {
                isCarryingAdjusterBar = true;
                // Handle at X 92 pressed at X 96 records an offset of 4.
                mousePointFromLeftBorderOfSlider = e.Location.X - adjusterBarRectangle.Left;

            }
        }

        public bool ShowText
        {
            get
            {
                return showText;
            }
            set
            {
                // The setter requests no repaint, so the change shows at the next paint.
                showText = value;
            }
        }
        void drawAdjusterBar(Graphics e)
        {
            // Any exception while drawing is swallowed and the handle is skipped for that paint.
            try
            {
                 //for upper part of the slider
                    e.FillRectangle(gradientBrush_adjusterBar,
                    adjusterBarRectangle.X, adjusterBarRectangle.Y,
                    adjusterBarRectangle.Width, adjusterBarRectangle.Height);


                e.DrawRectangle(borderPen,
                    adjusterBarRectangle.X, adjusterBarRectangle.Y,
                    adjusterBarRectangle.Width, adjusterBarRectangle.Height);

            }
            catch { }

        }
        void drawText(Graphics e)
        {
            if (showText)
            {
                // Centred from a fresh measurement each paint: Width 369 and a 30 px wide text
                // give 184 - 15 = 169.
                textDistanceFromLeftBorder = this.Width / 2 - e.MeasureString(valueText, textFont).Width / 2;

                e.DrawString( valueText, textFont, textBrush, new PointF(textDistanceFromLeftBorder, textDistanceFromUpBorder));
            }
        }

        public void setFont(string fontName, float fontSize, FontStyle fontStyle, GraphicsUnit fontSizing)
        {
            // The stored parts aren't updated here, so a later TextSize or TextColor change
            // rebuilds the font from the stored family, style and unit, not from these arguments.
            textFont = new Font(fontName, fontSize, fontStyle, fontSizing);
        }
        
        public Color TextColor
        {

            get { return textColor; }
            set
            {

                textColor = value;
                // The rebuild recreates textBrush from the new colour; the font is rebuilt from
                // the stored parts.
                generateGraphicsPaths();
                updateFont();
                Invalidate();
            }
        }


        public Font TextFont
        {
            get { return textFont; }
            set
            {
                // A null font throws at the next line; the assigned instance is then replaced by
                // the fresh Font that updateFont builds from its parts.
                textFont = value;

                textSize = textFont.Size;
                textFontFamilyName = textFont.FontFamily.Name;
                textStyle = textFont.Style;
                textSizing = textFont.Unit;
                updateFont();
                Invalidate();
            }
        }

        public float TextSize
        {
            get { return textSize; }
            set
            {
     
                textSize = value;
                updateFont();
                Invalidate();

            }
        }
        void updateValueText()
        {
            // Refreshed only by the Value, MinimumValue and MaximumValue setters, the drag and
            // increaseValue.
            valueText = "" + value;
        }
        private void CloudTrackBar_MouseMove(object sender, MouseEventArgs e)
        {
            if (isCarryingAdjusterBar)
            {
                // After each rebuild the handle's left edge lies from the track's left edge to its
                // right edge, so this holds for every value in range.
                if (adjusterBarRectangle.X >= adjusterRectangle.X && 
                    adjusterBarRectangle.X + adjusterBarRectangle.Width <= adjusterRectangle.X + adjusterRectangle.Width + adjusterBarWidth)
                {
                    // The handle is centred on the cursor, but draggedValue is computed from the
                    // grab offset recorded on MouseDown. This location is also overwritten when
                    // generateGraphicsPaths rebuilds the handle from value.
                    adjusterBarRectangle.Location = new PointF(e.X - adjusterBarWidth / 2, adjusterBarRectangle.Location.Y);


                    // Track X 42, ratio 1000 / 285 ≈ 3.509, offset 4, cursor at 146: 146 - 42 - 4
                    // = 100 px gives about 350.88.
                    float draggedValue = minimumValue + valueChange * (e.X - adjusterRectangle.X - mousePointFromLeftBorderOfSlider );
                    handleOffsetValue = valueChange * (adjusterBarRectangle.X - adjusterRectangle.X);

                    if (draggedValue < minimumValue)
                    {
                        draggedValue = minimumValue;
                    }

                    if (draggedValue > maximumValue)
                    {
                        draggedValue = maximumValue;
                    }



                    value = (int)draggedValue;

                    // Rounds up only when the first decimal exceeds 5: 350.88 becomes 351, while
                    // 350.5 stays 350.
                    int firstDecimal = (int)((draggedValue - value) * 10);

                    if (firstDecimal > 5)
                    {
                        value++;
                    }

                    

                    // Raised on every move during a drag, even when the value is unchanged, and
                    // before valueText is refreshed.
                    OnValueChanged(new EventArgs());

                    updateValueText();


                    generateGraphicsPaths();
                    Invalidate();
                    
                }
            }
            

        }

        private void CloudTrackBar_MouseUp(object sender, MouseEventArgs e)
        {
            // Ends the drag; moves are ignored until the handle is pressed again.
            isCarryingAdjusterBar = false;

        }

        /// <summary>
        /// Raised by the Value setter, dragging and increaseValue, not by the range setters.
        /// </summary>
        public event EventHandler ValueChanged;

        /// <summary>
        /// Handlers run synchronously, so a handler that sets Value re-enters the setter before
        /// this returns.
        /// </summary>
        protected virtual void OnValueChanged( EventArgs e )
        {
            if (ValueChanged != null)
            {
                ValueChanged(this, e);
            }
        }

        private void CloudTrackBar_SizeChanged(object sender, EventArgs e)
        {
            // Rebuilds the track first so calculateValueChange reads the new width, then moves the
            // marks to the new ends.
            generateGraphicsPaths();
            calculateValueChange();

            plusMark1.Location = new Point(this.Width - (int)distanceFromBorder - plusMark1.Width ,
                                                this.Height / 2 - plusMark1.Height / 2);
            minusMark1.Location = new Point((int)distanceFromBorder,
                                              this.Height / 2 - minusMark1.Height / 2);


        }

        /// <summary>
        /// A negative increase steps down; the range is unchanged, so valueChange isn't recomputed.
        /// </summary>
        public void increaseValue(int increase)     
        {
 
            // A step may land on minimumValue or maximumValue but not beyond them. With max 1000,
            // value 999 plus 1 gives 1000 and 1000 plus 1 is refused.
            if (!(value + increase < minimumValue || value + increase > maximumValue))
            {
                value += increase;
                OnValueChanged(new EventArgs());
                updateValueText();
                generateGraphicsPaths();
                Invalidate();
            }
        }
   
        public Color Gradient1_Normal
        {
            // Reads the plus mark only; the setter writes both, so they agree unless a mark is
            // changed directly.
            get { return plusMark1.gradient1_Normal; }
            set{
                 plusMark1.Gradient1_Normal = value;
                 minusMark1.Gradient1_Normal = value;
                 plusMark1.Invalidate();
                 minusMark1.Invalidate();
                 Invalidate();
            }
        }

        public Color Gradient2_Normal
        {
            get { return plusMark1.gradient2_Normal; }
            set{
                 plusMark1.Gradient2_Normal = value;
                 minusMark1.Gradient2_Normal = value;
                 plusMark1.Invalidate();
                 minusMark1.Invalidate();
                Invalidate();
            }
        }

        public Color Gradient1_MouseOn
        {
            get { return plusMark1.gradient1_MouseOn; }
            set{
                 // Only the colour fields are set; neither mark is repainted here.
                 plusMark1.gradient1_MouseOn = value;
                 minusMark1.gradient1_MouseOn = value;
            }
        }

        public Color Gradient2_MouseOn
        {
            get { return plusMark1.gradient2_MouseOn; }
            set{
                 plusMark1.gradient2_MouseOn = value;
                 minusMark1.gradient2_MouseOn = value;
            }
        }

        public Color Gradient1_MouseDown
        {
            get { return plusMark1.gradient1_MouseDown; }
            set{
                 plusMark1.gradient1_MouseDown = value;
                 minusMark1.gradient1_MouseDown = value;
            }
        }

        public Color Gradient2_MouseDown
        {
            get { return plusMark1.gradient2_MouseDown; }
            set{
                 plusMark1.gradient2_MouseDown = value;
                 minusMark1.gradient2_MouseDown = value;
            }
        }


        #region designercode
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

  

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // base.Dispose also disposes the child controls in Controls, the two marks among them.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.plusMark1 = new CloudToolkitN6.PlusMark();
            this.minusMark1 = new CloudToolkitN6.MinusMark();
            this.SuspendLayout();
            // 
            // plusMark1
            // 
            this.plusMark1.BackColor = System.Drawing.Color.Transparent;
            this.plusMark1.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(181)))), ((int)(((byte)(207)))), ((int)(((byte)(241)))));
            this.plusMark1.Gradient1_MouseDown = System.Drawing.Color.FromArgb(((int)(((byte)(209)))), ((int)(((byte)(224)))), ((int)(((byte)(243)))));
            this.plusMark1.Gradient1_MouseOn = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(247)))), ((int)(((byte)(255)))));
            this.plusMark1.Gradient1_Normal = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(238)))), ((int)(((byte)(249)))));
            this.plusMark1.Gradient2_MouseDown = System.Drawing.Color.FromArgb(((int)(((byte)(170)))), ((int)(((byte)(197)))), ((int)(((byte)(234)))));
            this.plusMark1.Gradient2_MouseOn = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(242)))), ((int)(((byte)(255)))));
            this.plusMark1.Gradient2_Normal = System.Drawing.Color.FromArgb(((int)(((byte)(206)))), ((int)(((byte)(223)))), ((int)(((byte)(245)))));
            this.plusMark1.Location = new System.Drawing.Point(294, 15);
            this.plusMark1.Name = "plusMark1";
            this.plusMark1.Size = new System.Drawing.Size(62, 56);
            this.plusMark1.TabIndex = 0;
            // 
            // minusMark1
            // 
            this.minusMark1.BackColor = System.Drawing.Color.Transparent;
            this.minusMark1.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(181)))), ((int)(((byte)(207)))), ((int)(((byte)(241)))));
            this.minusMark1.Gradient1_MouseDown = System.Drawing.Color.FromArgb(((int)(((byte)(209)))), ((int)(((byte)(224)))), ((int)(((byte)(243)))));
            this.minusMark1.Gradient1_MouseOn = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(247)))), ((int)(((byte)(255)))));
            this.minusMark1.Gradient1_Normal = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(238)))), ((int)(((byte)(249)))));
            this.minusMark1.Gradient2_MouseDown = System.Drawing.Color.FromArgb(((int)(((byte)(170)))), ((int)(((byte)(197)))), ((int)(((byte)(234)))));
            this.minusMark1.Gradient2_MouseOn = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(242)))), ((int)(((byte)(255)))));
            this.minusMark1.Gradient2_Normal = System.Drawing.Color.FromArgb(((int)(((byte)(206)))), ((int)(((byte)(223)))), ((int)(((byte)(245)))));
            this.minusMark1.Location = new System.Drawing.Point(3, 3);
            this.minusMark1.Name = "minusMark1";
            this.minusMark1.Size = new System.Drawing.Size(66, 85);
            this.minusMark1.TabIndex = 1;
            // 
            // CloudTrackBar
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.minusMark1);
            this.Controls.Add(this.plusMark1);
            this.Name = "CloudTrackBar";
            this.Size = new System.Drawing.Size(369, 86);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.CloudTrackBar_MouseDown);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.CloudTrackBar_MouseMove);
            this.Resize += new System.EventHandler(this.CloudTrackBar_Resize);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.CloudTrackBar_MouseUp);
            this.SizeChanged += new System.EventHandler(this.CloudTrackBar_SizeChanged);
            this.ResumeLayout(false);

        }

        #endregion
        #endregion

    }
}
