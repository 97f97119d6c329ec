/*
 * Draws a clickable header strip, either as a two-band vertical gradient with a border or as three
 * stretched bitmaps, with a text line and an optional icon on top. Colour and size changes rebuild
 * the shared pens and brushes through generatePensNBrushes, and icon, alignment, padding and size
 * changes recompute iconPoint through CalculateIconPoint, ahead of the repaint that OnPaint then
 * performs from those fields. Mouse enter and leave only flip isMouseOn to swap the text brush,
 * and a mouse release asks a parent CloudGroup to open or close.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Drawing.Text;

namespace CloudToolkitN6
{
    [ToolboxBitmap(typeof(CloudToolkitN6.resfinder), "CloudToolkitN6.cloudheader.png")]
    public partial class CloudHeader : UserControl
    {
        #region Private Fields

        /// <summary>
        /// Font for the header text; its Height is used in OnPaint to centre the text vertically.
        /// </summary>
        private Font useFont;
        private Brush textBrush;
        private string text;
        /// <summary>
        /// Rebuilt by generatePensNBrushes, which carries the current Width into the new pen, so a
        /// BorderWidth setting survives colour and size changes.
        /// </summary>
        private Pen borderPen;
        private Color borderColor;
        /// <summary>
        /// Top-half gradient in gradient mode, from fillColor1 to fillColor2 between y 0 and
        /// Height/2 once generatePensNBrushes has run.
        /// </summary>
        private Brush fillBrush;
        /// <summary>
        /// Bottom-half gradient, from fillColor2_1 to fillColor2_2 between y Height/2 and Height.
        /// </summary>
        private Brush fillBrush2;
        private Color fillColor1;
        private Color fillColor2;
        private Color fillColor2_1;
        private Color fillColor2_2;
        private Color fontColor1;
        private Color fontColor2;
        /// <summary>
        /// OnPaint picks textBrushNormal or textBrushMouseOn according to isMouseOn.
        /// </summary>
        private Brush textBrushNormal;
        private Brush textBrushMouseOn;
        /// <summary>
        /// Top-left corner where drawIcon places the icon; set in the constructor and kept current
        /// by CalculateIconPoint.
        /// </summary>
        private Point iconPoint;
        private Bitmap icon;
        private int iconPadding = 5;
        private IconAlignement currentIconAlign = IconAlignement.Right;
        private bool isMouseOn = false;
        /// <summary>
        /// The three header images are drawn only when imageHeader is true and all three are set.
        /// </summary>
        private Bitmap headerLeftSide;
        private Bitmap headerCenter;
        private Bitmap headerRightSide;
        private bool imageHeader = false;

        #endregion

        /// <summary>
        /// Chooses where CalculateIconPoint puts the icon along the width; vertically the icon is
        /// centred in every case.
        /// </summary>
        public enum IconAlignement
        {
            Left,
            Center,
            Right
        }

        #region Public Constructors

        public CloudHeader()
        {
            // InitializeComponent sets the 252x27 size before the SizeChanged handler is attached,
            // so Width and Height read below are 252 and 27.
            InitializeComponent();
            fontColor1 = Color.FromArgb(33, 93, 198); 
            fontColor2 = Color.FromArgb(66, 142, 255);
            useFont = new Font("Eurostile", 16, FontStyle.Regular, GraphicsUnit.Pixel);
            textBrush = new SolidBrush(fontColor1);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            // A transparent back colour is accepted only because SupportsTransparentBackColor is
            // set just above; setting it first would throw.
            this.BackColor = Color.Transparent;

            // Icon is still null here, so only the no-icon position applies; with the default
            // Right alignment and a 252x27 size this gives (252 - 5 - 22, 27/2 - 11) = (225, 2).
            switch (currentIconAlign)
            {
                case IconAlignement.Left:
                {
                    iconPoint = new Point(iconPadding, this.Height / 2 - 11);
                    break;
                }
                case IconAlignement.Center:
                {
                    iconPoint = new Point(this.Width / 2 - 11, this.Height / 2 - 11);
                    break;
                }
                case IconAlignement.Right:
                {
                    iconPoint = new Point(this.Width - iconPadding - 22, this.Height / 2 - 11);
                    break;
                }
            }

            borderColor = Color.DarkGray;

            fillColor1 = Color.FromArgb(225, 238, 253); //light
            fillColor2 = Color.FromArgb(227, 238, 253);

            fillColor2_1 = Color.FromArgb(205, 225, 250);
            fillColor2_2 = Color.FromArgb(226, 237, 253);


            // borderPen is still null at this point, so nothing is disposed and the pen gets width
            // 1.
            generatePensNBrushes();  
          

            // Replaces the pen and top brush built just above. This fillBrush spans the full
            // height rather than the top half, and it stays in use until a colour setter or a
            // resize calls generatePensNBrushes again.
            borderPen.Dispose();
            fillBrush.Dispose();
            borderPen = new Pen(borderColor);
            fillBrush = new LinearGradientBrush(new Point(0, 0), new Point(0, this.Height), fillColor1,fillColor2);
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Header içerisindeki yazıyı değiştirir.
        /// </summary>
        public string HeaderText
        {
            get { return text; }
            set
            {
                text = value;
                this.Invalidate();
            }
        }

        /// <summary>
        /// Header'ın çizdiği çerçevenin rengini ayarlar.
        /// </summary>
        public Color BorderColor
        {
            get { return borderColor; }
            set
            {
                borderColor = value;
                generatePensNBrushes();
                this.Invalidate();
            }
        }

        /// <summary>
        /// Header'ın çizdiği çerçevenin kalınlığını belirler.
        /// </summary>
        public float BorderWidth
        {
            // Edits the live pen directly; later rebuilds copy this width into the new pen.
            get { return borderPen.Width; }
            set
            {
                borderPen.Width = value;
                this.Invalidate();
            }
        }

        /// <summary>
        /// Fill area'nın üst kısmının dolgu rengini belirler.
        /// </summary>
        public Color FillColor1
        {
            get { return fillColor1; }
            set
            {
                fillColor1 = value;
                generatePensNBrushes();
                this.Invalidate();
            }
        }

        /// <summary>
        /// Fill area'nın alt kısmının dolgu rengini belirler.
        /// </summary>
        public Color FillColor2
        {
            get { return fillColor2; }
            set
            {
                fillColor2 = value;
                generatePensNBrushes();
                this.Invalidate();
            }
        }

        /// <summary>
        /// Fill area'nın tam ortasındaki rengini belirler.
        /// </summary>
        public Color FillColor2_1
        {
            get { return fillColor2_1; }
            set
            {
                fillColor2_1 = value;
                generatePensNBrushes();
                this.Invalidate();
            }
        }

        /// <summary>
        /// Fill area'nın en alt ortasındaki rengini belirler.
        /// </summary>
        public Color FillColor2_2
        {
            get { return fillColor2_2; }
            set
            {
                fillColor2_2 = value;
                generatePensNBrushes();
                this.Invalidate();
            }
        }

        /// <summary>
        /// Görsel çeşitlilik için font'un normal durumdaki rengini belirler.
        /// </summary>
        public Color FontColorNormal
        {
            get { return fontColor1; }
            set
            {
                fontColor1 = value;
                generatePensNBrushes();
                this.Invalidate();
            }
        }

        /// <summary>
        /// Görsel çeşitlilik için font'un mouse üzerindeyken alacağı rengi belirler.
        /// </summary>
        public Color FontColorMouseOn
        {
            get { return fontColor2; }
            set
            {
                fontColor2 = value;
                generatePensNBrushes();
                this.Invalidate();
            }
        }
        #endregion

        #region Private Methods

        /// <summary>
        /// Pen ve brush'ları yeniden oluşturur.
        /// </summary>
        private void generatePensNBrushes()
        {
            // On the first call there is no pen yet, so the width falls back to 1 and the null
            // check also skips disposing brushes that do not exist yet.
            float borderWidth = borderPen != null ? borderPen.Width : 1f;
            if (borderPen != null)
            {
                borderPen.Dispose();
                fillBrush.Dispose();
                fillBrush2.Dispose();
                textBrushNormal.Dispose();
                textBrushMouseOn.Dispose();
            }
            borderPen = new Pen(borderColor, borderWidth);
            // With a height of 27, Height/2 is 13, so the top gradient spans y 0..13 and the
            // bottom one y 13..27.
            fillBrush = new LinearGradientBrush(new Point(0, 0), new Point(0, this.Height / 2), fillColor1, fillColor2);
            fillBrush2 = new LinearGradientBrush(new Point(0, this.Height / 2), new Point(0, this.Height), fillColor2_1, fillColor2_2);
            textBrushNormal = new SolidBrush(fontColor1);
            textBrushMouseOn = new SolidBrush(fontColor2);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            e.Graphics.TextRenderingHint = TextRenderingHint.ClearTypeGridFit;

            // Gradient mode paints two bands and a border; image mode paints the three bitmaps
            // instead.
            if (!imageHeader)
            {
                e.Graphics.FillRectangle(fillBrush, 0, 0, this.Width, this.Height/2);
                e.Graphics.FillRectangle(fillBrush2, 0, this.Height / 2, this.Width, this.Height / 2);
                // The rectangle is shrunk by the pen width so its right and bottom edges stay
                // inside the control.
                e.Graphics.DrawRectangle(borderPen, 0, 0, this.Width - borderPen.Width, this.Height - borderPen.Width);
            }
            else
            {
                // If any of the three images is missing, image mode paints no background at all,
                // only text and icon.
                if(headerCenter !=null && headerLeftSide !=null && headerRightSide!=null)
                {
                    e.Graphics.DrawImage(headerLeftSide, 0, 0, headerLeftSide.Width, this.Height);
                    // The centre image fills the width left between the two end images at full
                    // height; a width of 252 with end images 10 and 12 wide gives a centre 230
                    // wide at x 10.
                    e.Graphics.DrawImage(headerCenter, headerLeftSide.Width, 0, this.Width - (headerLeftSide.Width + headerRightSide.Width), this.Height);
                    // The x expression reduces to Width minus the right image width, 240 in that
                    // example, so the right image ends flush with the control's right edge.
                    e.Graphics.DrawImage(headerRightSide, headerLeftSide.Width + this.Width - (headerLeftSide.Width + headerRightSide.Width), 0, headerRightSide.Width, this.Height);
                }
            }

            // Text starts 5 px from the left, centred on the font height; hover state only changes
            // the brush.
            if (!isMouseOn)
                e.Graphics.DrawString(text, useFont, textBrushNormal, new PointF(5, (this.Height / 2) - (useFont.Height / 2)));
            else
                e.Graphics.DrawString(text, useFont, textBrushMouseOn, new PointF(5, (this.Height / 2) - (useFont.Height / 2)));
            // The icon is drawn last so it sits above background and text.
            drawIcon(e.Graphics);
        }

        private void drawIcon(Graphics graphics)
        {
            // Any exception from drawing the icon is swallowed and the rest of the paint stands.
            try
            {
                if (icon != null)
                {
                    graphics.DrawImage(icon, iconPoint.X, iconPoint.Y, icon.Width, icon.Height);
                }
            }
            catch { }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Icon'un hizalandığı noktayı yeniden hesaplar.
        /// </summary>
        public void CalculateIconPoint()
        {
            try
            {
                // Without an icon a 22x22 box is assumed (offsets 22 and 11). With a 16x16 icon in
                // a 252x27 header, Right gives (252 - 5 - 16, 13 - 8) = (231, 5), Center (118, 5)
                // and Left (5, 5).
                switch (currentIconAlign)
                {
                    case IconAlignement.Left:
                        {
                            if (icon != null)
                            {
                                iconPoint = new Point(iconPadding, this.Height / 2 - icon.Height / 2);
                            }
                            else
                            {
                                iconPoint = new Point(iconPadding, this.Height / 2 - 11);
                            }
                            break;
                        }
                    case IconAlignement.Center:
                        {
                            if (icon != null)
                            {
                                iconPoint = new Point(this.Width / 2 - icon.Width / 2, this.Height / 2 - icon.Height / 2);
                            }
                            else
                            {
                                iconPoint = new Point(this.Width / 2 - 11, this.Height / 2 - 11);
                            }
                            break;
                        }
                    case IconAlignement.Right:
                        {
                            if (icon != null)
                            {
                                iconPoint = new Point(this.Width - iconPadding - icon.Width, this.Height / 2 - icon.Height / 2);
                            }
                            else
                            {
                                iconPoint = new Point(this.Width - iconPadding - 22, this.Height / 2 - 11);
                            }
                            break;
                        }
                }
            }
            catch { }
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Header'ın içindeki icon.
        /// </summary>
        public Bitmap Icon
        {
            get { return icon; }
            set
            {
                // The icon point is recomputed for the new icon's size.
                icon = value;
                CalculateIconPoint();
                this.Invalidate();
            }
        }

        /// <summary>
        /// Header'ın içindeki icon'un hizalanması.
        /// </summary>
        public IconAlignement IconAlign
        {
            get { return currentIconAlign; }
            set
            {
                currentIconAlign = value;
                CalculateIconPoint();
                this.Invalidate();
            }
        }

        /// <summary>
        /// Header'ın içindeki icon'un kenarlara olan taban boşluğu.
        /// </summary>
        public int IconPadding
        {
            get { return iconPadding; }
            set
            {
                iconPadding = value;
                CalculateIconPoint();
                this.Invalidate();
            }
        }

        #endregion

        #region Events

        /// <summary>
        /// Hover state only selects which text brush OnPaint uses.
        /// </summary>
        private void Header_MouseEnter(object sender, EventArgs e)
        {
            isMouseOn = true;
            this.Invalidate();
        }

        private void Header_MouseLeave(object sender, EventArgs e)
        {
            isMouseOn = false;
            this.Invalidate();
        }

        /// <summary>
        /// The gradients and the icon point hold the size they were built for, so both follow a
        /// new size.
        /// </summary>
        private void Header_SizeChanged(object sender, EventArgs e)
        {
            // This rebuild also replaces the full-height fillBrush set up in the constructor with
            // the top-half gradient.
            generatePensNBrushes();
            CalculateIconPoint();
        }

        private void Header_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                // The parent is matched by its runtime type name containing "Group" and cast to
                // CloudGroup; each release toggles the group between open and closed. Any
                // exception in this handler is swallowed.
                if (this.Parent.GetType().ToString().Contains("Group"))
                {
                    
                    CloudGroup group = this.Parent as CloudGroup;
                    
                    if (group.IsOpen)
                    {
                        group.Close();
                    }
                    else
                    {
                        group.Open();
                    }

                }
            }
            catch
            {
            }
        }

        #endregion


        /// <summary>
        /// Left end image, drawn at its own width and stretched to the header height in image mode;
        /// setting it only repaints and leaves the gradients alone.
        /// </summary>
        [DefaultValue(null)]
        public Bitmap HeaderLeftSide
        {
            get { return headerLeftSide; }
            set { headerLeftSide = value; this.Invalidate(); }
        }

        [DefaultValue(null)]
        public Bitmap HeaderCenter
        {
            get { return headerCenter; }
            set { headerCenter = value; this.Invalidate(); }
        }

        [DefaultValue(null)]
        public Bitmap HeaderRightSide
        {
            get { return headerRightSide; }
            set { headerRightSide = value; this.Invalidate(); }
        }

        /// <summary>
        /// Switches OnPaint between gradient mode and image mode; text and icon are drawn in both.
        /// </summary>
        public bool ImageHeader
        {
            get { return imageHeader; }
            set { imageHeader = value; this.Invalidate(); }
        }
    }
}
