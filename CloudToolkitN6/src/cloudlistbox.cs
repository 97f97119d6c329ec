using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Collections.Generic;

namespace CloudToolkitN6
{
    [ToolboxBitmap(typeof(resfinder), "CloudToolkitN6.cloudlistbox.png")]
    public partial class CloudListBox : ListBox
    {
        #region Fields

        /// <summary>
        /// Collection for icon bitmaps. 
        /// for index 0 element 0 of this collection will be returned.
        /// </summary>
        List<Bitmap> icons;
        /// <summary>
        /// Collection for container icon bitmaps. 
        /// </summary>
        List<Bitmap> iconIndexes;
        /// <summary>
        /// GraphicPath shape of each item based on "Radiys".
        /// </summary>
        GraphicsPath borderPath;
        /// <summary>
        /// Color of the upper layer of item background in the form of a LinearGradient brush.
        /// </summary>
        Brush upperBrush;
        /// <summary>
        /// Color of the lower layer of item background in the form of a LinearGradient brush.
        /// </summary>
        Brush lowerBrush;
        /// <summary>
        /// Item text color in the form of a solid brush.
        /// </summary>
        Brush foreColorBrush;
        /// <summary>
        /// Icon left edge. Text after an icon starts at iconXLocation + the icon width, which is
        /// exactly the icon's right edge.
        /// </summary>
        int iconXLocation = 3;
        int textDistanceFromBorderOrIcon = 5;
        int radius = 6;
        /// <summary>
        /// Alpha 100 on all four highlight colors lets BackColor show through the rounded
        /// selection.
        /// </summary>
        Color fillColorUpper_1 = Color.FromArgb(100, 176, 176, 176);
        Color fillColorUpper_2 = Color.FromArgb(100, 91, 91, 91);
        Color fillColorLower_1 = Color.FromArgb(100, 27, 27, 27);
        Color fillColorLower_2 = Color.FromArgb(100, 15, 15, 15);
        #endregion

        /// <summary>
        /// Items and icons are kept index-parallel: every item position needs an entry in icons,
        /// with null meaning no icon.
        /// </summary>
        public CloudListBox()
        {
            InitializeComponent();
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            DrawMode = DrawMode.OwnerDrawVariable;
            // Row layout below uses ItemHeight rather than e.Bounds.Height, so each row is laid
            // out for 22 pixels.
            ItemHeight = 22;
            icons = new List<Bitmap>();
            iconIndexes = new List<Bitmap>();
            // Built once from the current ForeColor; CloudListBox_ForeColorChanged replaces it,
            // otherwise text would keep the first color.
            foreColorBrush = new SolidBrush(ForeColor);
        }
        /// <summary>
        /// Adds a new item at a specified position. The positions of the items is the index in the collection + 1. The new item is icon.
        /// </summary>
        /// <param name="text">Text of the new item.</param>
        /// <param name="index">Item position.</param>
        /// <param name="bitmap">Item icon</param>
        public void addItem(string text, int index, Bitmap bitmap)
        {
            Items.Insert(index, text);
            if (bitmap != null)
            {
                icons.Insert(index, bitmap);
            }
            else
            {
                icons.Insert(index, null);
            }
            Invalidate();
        }
        /// <summary>
        /// Adds an icon to an existing item at the item's index in the collection.
        /// </summary>
        /// <param name="iconBitmap">Icon bitmap.</param>
        /// <param name="index">Index of the existing item.</param>
        public void addIcon(Bitmap iconBitmap, int index)
        {
            icons[index] = iconBitmap;
            Invalidate();
        }
        /// <summary>
        /// Deletes an item at a specified index.
        /// </summary>
        public void deleteItem(int index)
        {
            Items.RemoveAt(index);
            // Removed at the same index so later icons stay aligned with their items.
            icons.RemoveAt(index);
            Invalidate();
        }
        /// <summary>
        /// Create LinearGradient brushes for background of items. 
        /// </summary>
        /// <param name="bounds">e.Bounds provided by onDrawitem method.</param>
        void createBrush(Rectangle bounds)
        {
            // With ItemHeight 22 the upper gradient spans Y..Y+11 and the lower Y+11..Y+22, each
            // running diagonally across the full Width.
            if (upperBrush != null)
            {
                upperBrush.Dispose();
                lowerBrush.Dispose();
            }
            upperBrush = new LinearGradientBrush(new Point(0, bounds.Y), new Point(Width, bounds.Y + ItemHeight / 2), fillColorUpper_1, fillColorUpper_2);
            lowerBrush = new LinearGradientBrush(new Point(0, bounds.Y + ItemHeight / 2), new Point(Width, bounds.Y + ItemHeight), fillColorLower_1, fillColorLower_2);
        }
        /// <summary>
        /// Overrided DrawItem method from base class is replaced by this method. 
        /// This is for the purpose of adding some custom characteristics to the default DrawItem method.
        /// </summary>
        /// <param name="e">Usefull data about bounds e.Bounds, indexes e.Index for items and a graphics object e.Graphics are provided.</param>
        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            // Every row is first cleared to BackColor, so a row that loses selection drops its old
            // highlight.
            using (Brush backBrush = new SolidBrush(BackColor))
            {
                e.Graphics.FillRectangle(backBrush, e.Bounds);
            }
            // A combined state prints as a flag list such as "Selected, Focus", so Contains still
            // finds Selected.
            if (e.State.ToString().Contains(DrawItemState.Selected.ToString()))
            {
                createBrush(e.Bounds);
                borderPath = new GraphicsPath();

                // The shape spans x 0..Width-3 and y Y..Y+ItemHeight-3. With radius 6 and
                // ItemHeight 22 the bottom arcs sit at Y+13..Y+19.

                //top left arc 
                borderPath.AddArc(0, e.Bounds.Y, radius, radius, 180, 90); 

                //top right arc  
                borderPath.AddArc(Width - radius - 3, e.Bounds.Y, radius, radius, 270, 90);
                
                //bottom right arc  
                borderPath.AddArc(Width - radius - 3, e.Bounds.Y + ItemHeight - radius - 3, radius, radius, 0, 90);
                
                //bottom left arc 
                borderPath.AddArc(0, e.Bounds.Y + ItemHeight - radius - 3, radius, radius, 90, 90);

                borderPath.CloseFigure();

                Region upperRegion = new Region(borderPath);
                // The upper fill keeps only the part above Y + ItemHeight/2 + 2, which is Y+13 for
                // a 22-pixel row. The lower region keeps the rest, so the two meet without gap or
                // overlap.
                upperRegion.Exclude(new RectangleF(0, e.Bounds.Y + ItemHeight / 2 + 2, Width, ItemHeight / 2));
                e.Graphics.FillRegion(upperBrush, upperRegion);

                Region lowerRegion = new Region(borderPath);
                lowerRegion.Exclude(new RectangleF(0, 0, Width, e.Bounds.Y + ItemHeight / 2 + 2));
                e.Graphics.FillRegion(lowerBrush, lowerRegion);
            }

            // An item with no icons entry, such as one added through Items directly, is drawn as
            // text without an icon. Drawing errors are ignored.
            try
            {
                if (e.Index < icons.Count && icons[e.Index] != null)
                {
                    e.Graphics.DrawImage(icons[e.Index], iconXLocation, e.Bounds.Y + ItemHeight / 2 - icons[e.Index].Height / 2, icons[e.Index].Width, icons[e.Index].Height);
                    // A 16-pixel icon puts the text at x 19. Icon and text are both centred on Y +
                    // ItemHeight/2.
                    e.Graphics.DrawString(Items[e.Index].ToString(), Font, foreColorBrush, new PointF(iconXLocation + icons[e.Index].Width, e.Bounds.Y + ItemHeight / 2 - e.Graphics.MeasureString(Items[e.Index].ToString(), Font).Height / 2));
                }
                else
                {
                    e.Graphics.DrawString(Items[e.Index].ToString(), Font, foreColorBrush, new PointF(textDistanceFromBorderOrIcon, e.Bounds.Y + ItemHeight / 2 - e.Graphics.MeasureString(Items[e.Index].ToString(), Font).Height / 2));
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Creates the new brush if ForeColor is changed by user.
        /// </summary>
        private void CloudListBox_ForeColorChanged(object sender, System.EventArgs e)
        {
            foreColorBrush = new SolidBrush(ForeColor);
        }
    }

}
