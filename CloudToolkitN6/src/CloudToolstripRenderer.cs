/*
 * Paints tool strips, menu strips, drop-down menus and status strips with a two-band vertical
 * gradient whose upper band is h/3 + h/4 pixels high, and highlights selected or pressed items
 * with golden gradients inside a rounded outline. Every method needing the rounded shape calls
 * createPath, which replaces the shared menuPath, and each background or item method overwrites
 * the shared firstGradientHeight before using it, so neither value carries meaning from one call
 * to the next. Item text is redrawn in a fixed font, white normally and black when selected, and
 * drop-down menus get no border.
 */
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace CloudToolkitN6
{
    class CloudToolstripRenderer : ToolStripRenderer
    {
        /// <summary>
        /// Line pen and fill brush used by OnRenderImageMargin.
        /// </summary>
        private Pen imageBorderPen = new Pen(Color.White);
        private Brush imageMarginBrush = new SolidBrush(Color.Black);
        #region Menustrip Variables
        private Pen toolstripBorderPen = new Pen(Color.DarkGray);
        private Pen toolstripBorderPen2 = new Pen(Color.DarkGray);

        /// <summary>
        /// gradientBrush1 and gradientBrush2 are kept from one background paint to the next and
        /// disposed together at the start of the following one.
        /// </summary>
        private Brush gradientBrush1;
        private Brush gradientBrush2;
        /// <summary>
        /// Upper band height, recomputed per call as height/3 + height/4 with integer division; a
        /// 22 px item gives 7 + 5 = 12.
        /// </summary>
        private int firstGradientHeight;
        private Color firstGradientColor_1;
        private Color firstGradientColor_2;
        private Color secondGradientColor_1;
        private Color secondGradientColor_2;
        #endregion

        #region Separator Variables

        private Pen separatorPen = new Pen(Color.Gray);

        #endregion

        #region Menuitem Variables

        private Pen menuItemBackgroundPenLight = new Pen(Color.FromArgb(255, 244, 208));
        private Pen menuItemBackgroundPenWhite = new Pen(Color.FromArgb(255, 255, 255));
        /// <summary>
        /// Outlines a highlighted item on a MenuStrip; menuItemBackgroundPen2 outlines it on any
        /// other strip.
        /// </summary>
        private Pen menuItemBackgroundPen = new Pen(Color.DarkGray);
        private Pen menuItemBackgroundPen2 = new Pen(Color.FromArgb(194, 169, 119));
        private Pen menuItemBackgroundPen3 = new Pen(Color.FromArgb(112, 148, 191));

        /// <summary>
        /// Solid fill of a pressed item on a MenuStrip.
        /// </summary>
        private Color menuItemBackgroundFillBrushColor = Color.Black;
        /// <summary>
        /// The Brush1 pair colours the upper band and the Brush2 pair the lower band of a
        /// highlighted item; the _2 variants below are used for a pressed item outside a MenuStrip.
        /// </summary>
        private Color goldenBrush1_Color1 = Color.FromArgb(255, 245, 206);
        private Color goldenBrush1_Color2 = Color.FromArgb(255, 226, 135);
        private Color goldenBrush2_Color1 = Color.FromArgb(255, 214, 80);
        private Color goldenBrush2_Color2 = Color.FromArgb(255, 232, 149);

        private Color goldenBrush1_Color1_2 = Color.FromArgb(245, 231, 176);
        private Color goldenBrush1_Color2_2 = Color.FromArgb(245, 210, 102);
        private Color goldenBrush2_Color1_2 = Color.FromArgb(245, 196, 35);
        private Color goldenBrush2_Color2_2 = Color.FromArgb(245, 214, 104);

        private Brush menuItemBrush;

        private GraphicsPath menuPath;
        /// <summary>
        /// Used as both width and height of each corner arc in createPath.
        /// </summary>
        private int menuRadius = 8;
        #endregion

        public CloudToolstripRenderer()
        {
            // menuPath must exist before the first createPath call, which disposes it before
            // building a new one.
            menuPath = new GraphicsPath();
            // All four strip gradient colours are black, so every background branch paints solid
            // black.
            firstGradientColor_1 = Color.FromArgb(0, 0, 0);
            firstGradientColor_2 = Color.FromArgb(0, 0, 0);
            secondGradientColor_1 = Color.FromArgb(0, 0, 0);
            secondGradientColor_2 = Color.FromArgb(0, 0, 0);
            menuItemBrush = new SolidBrush(Color.FromArgb(223, 237, 254));
        }

        #region Menu Item Underlay Colors

        protected override void OnRenderArrow(ToolStripArrowRenderEventArgs e)
        {
            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            Brush arrowFillBrush;

            // The arrow is white on an unselected item and black on a selected one, matching the
            // text colours in OnRenderItemText.
            if (!e.Item.Selected)
            {
                arrowFillBrush = new SolidBrush(Color.White);
            }
            else
            {
                arrowFillBrush = new SolidBrush(Color.Black);
            }

            GraphicsPath buttonArrow = new GraphicsPath();

            // The three lines form a right-pointing triangle near the item's right edge; for a
            // 100x22 item its corners are (80, 7.33), (80, 14) and (85, 11), the middle y using
            // integer division, 22/3*2 = 14.
            buttonArrow.AddLine(new PointF(e.Item.Width - 20, e.Item.Height / 3f), new PointF(e.Item.Width - 20, e.Item.Height / 3 * 2));
            buttonArrow.AddLine(new PointF(e.Item.Width - 20, e.Item.Height / 3 * 2), new PointF(e.Item.Width - 15, e.Item.Height / 2f));
            buttonArrow.AddLine(new PointF(e.Item.Width - 15, e.Item.Height / 2f), new PointF(e.Item.Width - 20, e.Item.Height / 3f));

            e.Graphics.FillPath(arrowFillBrush, buttonArrow);
        }

        protected override void OnRenderButtonBackground(ToolStripItemRenderEventArgs e)
        {
            // Nothing is drawn for an unselected or disabled button, so the strip background shows
            // through.
            if (e.Item.Selected)
            {
                if (e.Item.Enabled)
                {
                    // For a 100x22 item this gives an upper rectangle (1,1,99,12) and a lower one
                    // (1,12,99,9).
                    firstGradientHeight = (e.Item.Height / 3) + (e.Item.Height / 4);

                    Brush buttonBrush1 = new LinearGradientBrush(new Point(1, 1),
                        new Point(1, firstGradientHeight), goldenBrush1_Color1, goldenBrush1_Color2);

                    Brush buttonBrush2 = new LinearGradientBrush(new Point(1,
                        firstGradientHeight - 1), new Point(1, e.Item.Height - 1),
                        goldenBrush2_Color1, goldenBrush2_Color2);

                    Rectangle button1 = new Rectangle(1, 1, e.Item.Width - 1, firstGradientHeight);
                    Rectangle button2 = new Rectangle(1, firstGradientHeight,
                        e.Item.Width - 1, e.Item.Height - firstGradientHeight - 1);

                    e.Graphics.FillRectangle(buttonBrush1, button1);
                    e.Graphics.FillRectangle(buttonBrush2, button2);
                }
            }
        }

        protected override void OnRenderDropDownButtonBackground(ToolStripItemRenderEventArgs e)
        {
            // Drop-down buttons reuse the plain button highlight.
            OnRenderButtonBackground(e);
        }

        /// <summary>
        /// Overridden with no body, so nothing is painted behind generic items and the base method
        /// is not called.
        /// </summary>
        protected override void OnRenderItemBackground(ToolStripItemRenderEventArgs e)
        {
        }

        protected override void OnRenderImageMargin(ToolStripRenderEventArgs e)
        {
            Rectangle imageRectangle = e.AffectedBounds;
            // The margin is filled black and closed on its right by a white line at x equal to the
            // margin width.
            e.Graphics.FillRectangle(imageMarginBrush, imageRectangle);
            e.Graphics.DrawLine(imageBorderPen, new Point(e.AffectedBounds.Width, e.AffectedBounds.Y),
                new Point(e.AffectedBounds.Width, e.AffectedBounds.Height));
        }

        /// <summary>
        /// Builds a rounded outline from four corner arcs. The arc size equals the radius, so with
        /// radius 8 each corner is a quarter of an 8 px circle. The right and bottom arcs are
        /// placed from rectangle.Right and rectangle.Bottom.
        /// </summary>
        private void createPath(Rectangle rectangle, int radius)
        {
            // The previous path is released before being replaced, since every call builds a fresh
            // one.
            menuPath.Dispose();
            menuPath = new GraphicsPath();

            menuPath.AddArc(rectangle.X, rectangle.Y, radius, radius, 180.0f, 90.0f);
            // For a 100x22 item the rectangle is (3,1,94,20). The arcs sit at x 3 and 89 and at y
            // 1 and 13, so the path spans x 3..97 and y 1..21.
            menuPath.AddArc(rectangle.Right - radius, rectangle.Y, radius, radius, 270.0f, 90.0f);
            menuPath.AddArc(rectangle.Right - radius, rectangle.Bottom - radius, radius, radius, 0.0f, 90.0f);
            menuPath.AddArc(rectangle.X, rectangle.Bottom - radius, radius, radius, 90.0f, 90.0f);
            menuPath.CloseFigure();
        }

        protected override void OnRenderMenuItemBackground(ToolStripItemRenderEventArgs e)
        {


            // Selected and pressed are tested separately, so an item that is both gets the
            // highlight first and the pressed look painted over it.
            if (e.Item.Selected)
            {
                if (e.Item.Enabled)
                {



                    firstGradientHeight = (e.Item.Height / 3) + (e.Item.Height / 4);

                    Brush buttonBrush1 = new LinearGradientBrush(new Point(4, 1),
                        new Point(4, firstGradientHeight), goldenBrush1_Color1, goldenBrush1_Color2);

                    Brush buttonBrush2 = new LinearGradientBrush(new Point(4,
                        firstGradientHeight - 1), new Point(4, e.Item.Height - 1),
                        goldenBrush2_Color1, goldenBrush2_Color2);


                    // The shape is inset 3 px at the sides and 1 px top and bottom; the upper
                    // gradient first fills the whole rounded shape.
                    Rectangle rectangle = new Rectangle(3, 1, e.Item.Width - 6, e.Item.Height - 2);
                    createPath(rectangle, menuRadius);
                    e.Graphics.FillPath(buttonBrush1, menuPath);
                    // The lower band covers only the path below the upper band.
                    using (Region lowerBand = new Region(menuPath))
                    {
                        lowerBand.Exclude(new Rectangle(0, 0, e.Item.Width, firstGradientHeight));
                        e.Graphics.FillRegion(buttonBrush2, lowerBand);
                    }

                    // The path is rebuilt from the same rectangle, so the outline matches the
                    // filled shape; only the pen depends on the strip type.
                    if (e.ToolStrip is MenuStrip)
                    {
                        createPath(rectangle, menuRadius);
                        e.Graphics.DrawPath(menuItemBackgroundPen, menuPath);
                    }
                    else
                    {
                        createPath(rectangle, menuRadius);
                        e.Graphics.DrawPath(menuItemBackgroundPen2, menuPath);
                    }

                }
            }
            if (e.Item.Pressed)
            {
                if (e.Item.Enabled)
                {
                    // On a MenuStrip a pressed item becomes a solid rounded fill of
                    // menuItemBackgroundFillBrushColor, from a rectangle offset 1 px and as large
                    // as the item.
                    if (e.ToolStrip is MenuStrip)
                    {
                        Brush itemBrush = new SolidBrush(menuItemBackgroundFillBrushColor);

                        Rectangle rectangle = new Rectangle(1, 1, e.Item.Width, e.Item.Height);
                        createPath(rectangle, menuRadius);
                        e.Graphics.FillPath(itemBrush, menuPath);
                    }

                    else
                    {


                        // Outside a MenuStrip the pressed look repeats the highlight with the
                        // darker _2 golden colours and draws no outline.
                        firstGradientHeight = (e.Item.Height / 3) + (e.Item.Height / 4);

                        Brush buttonBrush1 = new LinearGradientBrush(new Point(1, 1),
                            new Point(1, firstGradientHeight), goldenBrush1_Color1_2, goldenBrush1_Color2_2);

                        Brush buttonBrush2 = new LinearGradientBrush(new Point(1,
                            firstGradientHeight - 1), new Point(1, e.Item.Height - 1),
                            goldenBrush2_Color1_2, goldenBrush2_Color2_2);

                        Rectangle rectangle = new Rectangle(3, 1, e.Item.Width - 6, e.Item.Height - 2);
                        createPath(rectangle, menuRadius);
                        e.Graphics.FillPath(buttonBrush1, menuPath);
                        using (Region lowerBand = new Region(menuPath))
                        {
                            lowerBand.Exclude(new Rectangle(0, 0, e.Item.Width, firstGradientHeight));
                            e.Graphics.FillRegion(buttonBrush2, lowerBand);
                        }
                    }
                }

            }
        }
        #endregion

        #region ToolStrip Backcolor

        protected override void OnRenderToolStripBackground(ToolStripRenderEventArgs e)
        {
            // The brushes of the previous paint are released before any branch replaces them.
            if (gradientBrush1 != null)
            {
                gradientBrush1.Dispose();
                gradientBrush2.Dispose();
            }
            // MenuStrip, drop-down menu and status strip are tested in turn, and any other
            // non-null strip falls to the last branch.
            if (e.ToolStrip is MenuStrip)
            {
                e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;

                // For a 24 px strip this gives 8 + 6 = 14, so the bands are (0,0,W,14) and
                // (0,14,W,10).
                firstGradientHeight = (e.AffectedBounds.Height / 3) + (e.AffectedBounds.Height / 4);

                // Both ends of both MenuStrip brushes use firstGradientColor_2, so a menu bar is
                // one flat colour.
                gradientBrush1 = new LinearGradientBrush(new Point(0, 0),
                    new Point(0, firstGradientHeight), firstGradientColor_2, firstGradientColor_2);

                gradientBrush2 = new LinearGradientBrush(new Point(0,
                    firstGradientHeight - 1), new Point(0, e.AffectedBounds.Height),
                    firstGradientColor_2, firstGradientColor_2);

                Rectangle gradientRect1 = new Rectangle(0, 0, e.AffectedBounds.Width,
                    firstGradientHeight);

                Rectangle gradientRect2 = new Rectangle(0, firstGradientHeight,
                    e.AffectedBounds.Width, (e.AffectedBounds.Height - firstGradientHeight));

                e.Graphics.FillRectangle(gradientBrush1, gradientRect1);
                e.Graphics.FillRectangle(gradientBrush2, gradientRect2);
            }
            else if (e.ToolStrip is ToolStripDropDownMenu)
            {
                e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;

                firstGradientHeight = (e.AffectedBounds.Height / 3) + (e.AffectedBounds.Height / 4);

                gradientBrush1 = new LinearGradientBrush(new Point(0, 0),
                    new Point(0, firstGradientHeight), firstGradientColor_1, firstGradientColor_2);

                gradientBrush2 = new LinearGradientBrush(new Point(0,
                    firstGradientHeight - 1), new Point(0, e.AffectedBounds.Height),
                    secondGradientColor_1, secondGradientColor_2);

                Rectangle gradientRect1 = new Rectangle(0, 0, e.AffectedBounds.Width,
                    firstGradientHeight);

                Rectangle gradientRect2 = new Rectangle(0, firstGradientHeight,
                    e.AffectedBounds.Width, (e.AffectedBounds.Height - firstGradientHeight));

                e.Graphics.FillRectangle(gradientBrush1, gradientRect1);
                e.Graphics.FillRectangle(gradientBrush2, gradientRect2);
            }
            else if (e.ToolStrip is StatusStrip)
            {
                // Status strips skip antialiasing but are otherwise painted like the other strip
                // types.
                firstGradientHeight = (e.AffectedBounds.Height / 3) + (e.AffectedBounds.Height / 4);

                gradientBrush1 = new LinearGradientBrush(new Point(0, 0),
                    new Point(0, firstGradientHeight), firstGradientColor_1, firstGradientColor_2);

                gradientBrush2 = new LinearGradientBrush(new Point(0,
                    firstGradientHeight - 1), new Point(0, e.AffectedBounds.Height),
                    secondGradientColor_1, secondGradientColor_2);

                Rectangle gradientRect1 = new Rectangle(0, 0, e.AffectedBounds.Width,
                    firstGradientHeight);

                Rectangle gradientRect2 = new Rectangle(0, firstGradientHeight,
                    e.AffectedBounds.Width, (e.AffectedBounds.Height - firstGradientHeight));

                e.Graphics.FillRectangle(gradientBrush1, gradientRect1);
                e.Graphics.FillRectangle(gradientBrush2, gradientRect2);
            }
            else if (e.ToolStrip != null)
            {
                e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;

                firstGradientHeight = (e.AffectedBounds.Height / 3) + (e.AffectedBounds.Height / 4);

                gradientBrush1 = new LinearGradientBrush(new Point(0, 0),
                    new Point(0, firstGradientHeight), firstGradientColor_1, firstGradientColor_2);

                gradientBrush2 = new LinearGradientBrush(new Point(0,
                    firstGradientHeight - 1), new Point(0, e.AffectedBounds.Height),
                    secondGradientColor_1, secondGradientColor_2);

                Rectangle gradientRect1 = new Rectangle(0, 0, e.AffectedBounds.Width,
                    firstGradientHeight);

                Rectangle gradientRect2 = new Rectangle(0, firstGradientHeight,
                    e.AffectedBounds.Width, (e.AffectedBounds.Height - firstGradientHeight));

                e.Graphics.FillRectangle(gradientBrush1, gradientRect1);
                e.Graphics.FillRectangle(gradientBrush2, gradientRect2);
            }
        }

        #endregion

        #region Text Color & Format

        protected override void OnRenderItemText(ToolStripItemTextRenderEventArgs e)
        {
            if (!e.Item.Selected)
            {
                // A new font is created on every text render and released once the text is drawn.
                Font textFont2 = new Font("Nina", e.TextFont.Size + 3, FontStyle.Regular, GraphicsUnit.Pixel);
                // The item's font size plus 3 is taken as pixels, so a size of 9 becomes a 12 px
                // font; unselected text is white, left-aligned and centred vertically.
                ToolStripItemTextRenderEventArgs tsr = new ToolStripItemTextRenderEventArgs(e.Graphics,
                e.Item, e.Text, e.TextRectangle, Color.White, textFont2, ContentAlignment.MiddleLeft);
                // The base renderer draws the text with the substituted colour, font and
                // alignment.
                base.OnRenderItemText(tsr);
                textFont2.Dispose();
            }
            else
            {
                Font textFont2 = new Font("Nina", e.TextFont.Size + 3, FontStyle.Regular, GraphicsUnit.Pixel);
                // Selected text uses the same font and alignment but black, to stand out on the
                // golden highlight.
                ToolStripItemTextRenderEventArgs tsr = new ToolStripItemTextRenderEventArgs(e.Graphics,
                e.Item, e.Text, e.TextRectangle, Color.Black, textFont2, ContentAlignment.MiddleLeft);
                base.OnRenderItemText(tsr);
                textFont2.Dispose();
            }
        }
        #endregion

        #region Seperator

        protected override void OnRenderSeparator(ToolStripSeparatorRenderEventArgs e)
        {
            if (!e.Vertical)
            {
                // Horizontal separators start at x 30 and stop 2 px before the right edge; a 100x6
                // item gives a line from (30,3) to (98,3).
                e.Graphics.DrawLine(separatorPen, new Point(30, e.Item.Height / 2),
                    new Point(e.Item.Width - 2, e.Item.Height / 2));
            }
            else
            {
                // Vertical separators run down the middle, 2 px in from top and bottom.
                e.Graphics.DrawLine(separatorPen, new Point(e.Item.Width / 2, 2),
                        new Point(e.Item.Width / 2, e.Item.Height - 2));
            }
        }

        #endregion

        protected override void OnRenderToolStripBorder(ToolStripRenderEventArgs e)
        {
            // Drop-down menus get no border at all; every other strip gets the base border with
            // antialiasing.
            if (e.ToolStrip is ToolStripDropDownMenu)
            {
            }
            else
            {
                e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
                base.OnRenderToolStripBorder(e);
            }
        }
    }
}
