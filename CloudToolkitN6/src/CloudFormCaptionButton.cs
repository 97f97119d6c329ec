using System;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.ComponentModel;

namespace CloudToolkitN6
{
    [ToolboxBitmap(typeof(resfinder), "CloudToolkitN6.cloudcaptionbutton.png")]
    [DefaultEvent("ButtonClicked")]
    public partial class CloudFormCaptionButton : UserControl
    {
        #region Fields
        private int radius = 5;
        private Color borderColor = Color.Gray;
        private Color fillColor = Color.White;
        private Bitmap icon;
        GraphicsPath borderPath;
        Pen borderPen;
        float opacityValue = 0F;
        /// <summary>
        /// isMouseOn selects fade-in and isMouseNormal selects fade-out; entering and leaving each
        /// clear the other. The timer clears both when step reaches animationSteps.
        /// </summary>
        bool isMouseOn = false;
        bool isMouseNormal = false;
        bool isAnimationOn = false;
        bool isMouseDown = false;
        /// <summary>
        /// 30 steps at the 10 ms timer interval give a fade of about 300 ms. Alpha moves by 255/30
        /// = 8.5 per step.
        /// </summary>
        int animationSteps = 30;
        int step = 0;
        #endregion

        public CloudFormCaptionButton()
        {
            InitializeComponent();
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            SetStyle(ControlStyles.UserPaint, true);
            BackColor = Color.Transparent;
            // Alpha 0 keeps the border invisible until the first hover fades it in.
            borderPen = new Pen(Color.FromArgb(0, borderColor));
            createBorderPath();
        }
        /// <summary>
        /// Gets or sets the border color of the button.
        /// </summary>
        public Color BorderColor
        {
            get {return borderColor;}
            // Setting a color also resets alpha to 0, hiding the border until the next hover
            // animation.
            set { borderColor = value; borderPen.Dispose(); borderPen = new Pen(Color.FromArgb(0, borderColor)); Invalidate(); }
        }
        /// <summary>
        /// Gets or sets the background color of the button.
        /// </summary>
        public Color FillColor
        {
            get { return fillColor; }
            set { fillColor = value; Invalidate(); }
        }
        /// <summary>
        /// Gets or sets the icon bitmap of the button.
        /// </summary>
        public Bitmap Icon
        {
            get { return icon; }
            set { icon = value; Invalidate(); }
        }
        /// <summary>
        /// OnPaint method of base class is replaced by this method. 
        /// This is for the purpose of filling the background or drawing the border of the button or its icon.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        { 
            // The background is painted first so the icon and border paint over it.
            if (isMouseDown)
            fillBackground(e.Graphics);
            if (icon != null)
            drawIcon(e.Graphics);
            drawBorder(e.Graphics);
        }
        /// <summary>
        /// Filles background of the button when the mouse is down on it; 
        /// provides the effect of clicking by paiting the background.
        /// </summary>
        /// <param name="graphics">Graphics tool provided by OnPaint method.</param>
        private void fillBackground(Graphics graphics)
        {
            // Fixed alpha 120 keeps the pressed fill translucent over whatever shows through the
            // transparent control.
            using (Brush fillBrush = new SolidBrush(Color.FromArgb(120, fillColor)))
            {
                graphics.FillPath(fillBrush, borderPath);
            }
        }
        /// <summary>
        /// Applies fadein and fadeout animations by incrimentally changing the Alpha value of the Color for the pen that draws the border of the button.
        /// </summary>
        private void drawBorder(Graphics graphics)
        {
            if (isAnimationOn)
            {
                //animation in
                if (isMouseOn)
                {
                    // Step 15 gives 8.5 × 15 = 127.5, cast to alpha 127. Step 30 gives exactly
                    // 255.
                    opacityValue = (255F / animationSteps) * step;
                    borderPen.Dispose();
                    borderPen = new Pen(Color.FromArgb((int)opacityValue, borderColor));
                }
                //animation out
                if (isMouseNormal)
                {
                    opacityValue = 255f - ((255F / animationSteps) * step);
                    borderPen.Dispose();
                    borderPen = new Pen(Color.FromArgb((int)opacityValue, borderColor));
                }
            }
            // Outside an animation, the pen left by the last animated paint is reused, so the
            // final alpha stays.
            graphics.DrawPath(borderPen, borderPath);
        }
        /// <summary>
        /// Draws the icon at the center of the control based on its width and height as rectangle.
        /// </summary>
        /// <param name="graphics">Graphics provided by the OnPaint method.</param>
        private void drawIcon(Graphics graphics)
        {
            // Halves use integer division. A 16-pixel icon on the default 41×39 size lands at 20 −
            // 8 = 12, 19 − 8 = 11.
            PointF iconLocation = new PointF(Width / 2 - icon.Width / 2, Height / 2 - icon.Height / 2);
            graphics.DrawImage(icon, iconLocation.X, iconLocation.Y, icon.Width, icon.Height);
        }
        /// <summary>
        /// Calculates GraphicsPath based on the radius specified.
        /// </summary>
        private void createBorderPath()
        {
            // Right and bottom arcs are pulled in 2 pixels so the stroke stays inside the client
            // area. The default 41×39 size with radius 5 puts the bottom-right arc at x 34..39, y
            // 32..37.
            if (borderPath != null)
            {
                borderPath.Dispose();
            }
            borderPath = new GraphicsPath();

            //top left arc 
            borderPath.AddArc(0, 0, radius, radius, 180, 90);
            //top right arc  
            borderPath.AddArc(Width - radius - 2, 0, radius, radius, 270, 90);
            
            //bottom right arc  
            borderPath.AddArc(Width - radius - 2, Height - radius - 2, radius, radius, 0, 90); 
            //bottom left arc  
            borderPath.AddArc(0, Height - radius - 2, radius, radius, 90, 90);
            //close the path  
            borderPath.CloseFigure();
        }
        /// <summary>
        /// Calculates new GraphicsPath when the size of the button is changed.
        /// </summary>
        private void CloudFormCaptionButton_SizeChanged(object sender, System.EventArgs e)
        {
            // The path holds absolute coordinates, so it must be rebuilt on every resize.
            createBorderPath();
            Invalidate();
        }
        /// <summary>
        /// Start applying fade in animations when mouse hovers over the button. Fade In means incrimentally showing the border
        /// by changing the Alpha value of the Color for the pen that draws the border.
        /// </summary>
        private void CloudFormCaptionButton_MouseEnter(object sender, System.EventArgs e)
        {
            // A hover that interrupts a running fade restarts the ramp from step 0 and ends the
            // fade-out.
            step = 0;
            isMouseNormal = false;
            isMouseOn = true;
            isAnimationOn = true;
            timer1.Start();
        }
        /// <summary>
        /// This timer is responsible for calculating the Alpha value to apply fade animations. 
        /// Each time the timer ticks, this method initiates a repaint of the control.
        /// Drawing the border is provided by onpaint.
        /// </summary>
        private void timer1_Tick(object sender, System.EventArgs e)
        {
            Invalidate();
            // Invalidate does not paint at once. The repaint runs after this handler, so it sees
            // step already incremented.
            if (step == animationSteps)
            {
                isAnimationOn = false;
                isMouseNormal = false;
                isMouseOn = false;
                timer1.Stop();
            }
            step++;
        }
        /// <summary>
        /// Start applying fade out animation when mouse leaves the button. Fade Out means incrimentally hiding the border 
        /// by changing the Alpha value of the Color for the pen that draws the border.
        /// </summary>
        private void CloudFormCaptionButton_MouseLeave(object sender, System.EventArgs e)
        {
            step = 0;
            isMouseOn = false;
            isMouseNormal = true;
            isAnimationOn = true;
            // Leaving drops the pressed fill at once.
            isMouseDown = false;
            timer1.Start();
        }
        /// <summary>
        /// Start filling the background of the control and provides the effect of clicking on the button.
        /// </summary>
        private void CloudFormCaptionButton_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            isMouseDown = true;
            Invalidate();
        }
        /// <summary>
        /// Stop filling the background when the mouse button is released.
        /// </summary>
        private void CloudFormCaptionButton_MouseUp(object sender, MouseEventArgs e)
        {
            isMouseDown = false;
            Invalidate();
            // Raised only for a left button released over the button; a press dragged off it
            // and released elsewhere is cancelled.
            if (e.Button == MouseButtons.Left && ClientRectangle.Contains(e.Location))
            {
                OnButtonClicked(new EventArgs());
            }
        }
        /// <summary>
        /// Raise an event when the mouse button is released over the control. 
        /// This is the only event for this control that is declared by the user.
        /// </summary>
        public event EventHandler ButtonClicked;
        protected virtual void OnButtonClicked(EventArgs e)
        {
            // Copied to a local so a handler removed between the null check and the call cannot
            // cause a null invocation.
            EventHandler handler = ButtonClicked;
            if (handler != null)
            {
                handler(this, e);
            }
        }
    }
}
