/*
 * Paints the control from three images in imageList1: normal at index 0, hover at 1 and pressed at
 * 2. It then draws the parent form's icon centred on top. Mouse handlers set mouseOn and
 * mouseDown, which pick the still image. While animations are enabled, the handlers also raise a
 * transition flag and start timerAnimation. Each tick blends that transition's start and end
 * images into animationBitmap, which Paint shows instead of the still image. When the count
 * reaches animationSteps, the timer stops, the flags clear and the still image returns.
 */
namespace CloudToolkitN6
{
 using System;
 using System.Drawing;
 using System.Drawing.Drawing2D;
 using System.Windows.Forms;
    
 [
 ToolboxBitmap(typeof(resfinder), "CloudToolkitN6.originalIconHolder.png")
 ]
 public partial class OriginalIconHolder : UserControl
 {
  
  bool mouseOn = false;
  bool mouseDown = false;

  /// <summary>
  /// More than one flag can be set at once. The timer builds a blend for each flag in this order:
  /// Normal to Hover, Hover to Down, Down to Hover, Hover to Normal. The last one set in that order
  /// is the frame left in animationBitmap.
  /// </summary>
  bool fromNormalToHover = false;
  bool fromHoverToDown = false;
  bool fromDownToHover = false;
  bool fromHoverToNormal = false;

  bool isAnimationOn = false;

  /// <summary>
  /// Frames are drawn while counter runs from 1 to 14, and the tick at 15 ends the transition. At
  /// the 50 ms timer interval this takes about 750 ms.
  /// </summary>
  int animationSteps = 15;

  int counter = 1;

  Bitmap animationBitmap;

  bool animationsEnabled = true;

  public OriginalIconHolder()
  {
   InitializeComponent();

   this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
   this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
   this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
   this.SetStyle(ControlStyles.UserPaint, true);

   this.BackColor = Color.Transparent;
  }

  private void OriginalIconHolder_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
  {
   e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
   Bitmap bitmapToDraw = (Bitmap)imageList1.Images[0];

   if (!isAnimationOn)
   {
    drawIconHolder(e.Graphics, bitmapToDraw);
   }
   else
   {
    try
    {
     e.Graphics.DrawImage(animationBitmap, 0, 0, this.Width, this.Height);
    }
    catch
    {
     // Reached when animationBitmap can't be drawn, for example before the first tick has created
     // it. The start image of each active transition is drawn in its place.
     if (fromNormalToHover)
     {
      e.Graphics.DrawImage((Bitmap)imageList1.Images[0], 0, 0, this.Width, this.Height);
     }

     if (fromHoverToDown)
     {
      e.Graphics.DrawImage((Bitmap)imageList1.Images[1], 0, 0, this.Width, this.Height);
     }

     if (fromDownToHover)
     {
      e.Graphics.DrawImage((Bitmap)imageList1.Images[2], 0, 0, this.Width, this.Height);
     }

     if (fromHoverToNormal)
     {
      e.Graphics.DrawImage((Bitmap)imageList1.Images[1], 0, 0, this.Width, this.Height);
     }
    }
   }
   // Images[0] hands out a copy of the image each time, so the copy taken above is released here.
   bitmapToDraw.Dispose();
   #region draw icon
   try
   {
    // Anywhere but directly on a Form, or on a form without an icon, this throws and the empty
    // catch swallows it, so only the holder images appear.
    System.Windows.Forms.Form parentForm = this.Parent as System.Windows.Forms.Form;
    using (Bitmap iconBitmap = parentForm.Icon.ToBitmap())
    {
     e.Graphics.DrawImage(iconBitmap, this.Width / 2 - iconBitmap.Width / 2, this.Height / 2 - iconBitmap.Height / 2, iconBitmap.Width, iconBitmap.Height);
    }
   }
   catch
   {
   }
   #endregion
  }

  public void drawIconHolder(Graphics e, Bitmap bitmapToDraw)
  {
   if (!mouseOn && !mouseDown)
   {
    bitmapToDraw = (Bitmap)imageList1.Images[0];
   }
   if (mouseOn)
   {
    bitmapToDraw = (Bitmap)imageList1.Images[1];
   }
   // Checked last, so the pressed image wins over hover.
   if (mouseDown)
   {
    bitmapToDraw = (Bitmap)imageList1.Images[2];
   }
   e.DrawImage(bitmapToDraw, 0, 0, this.Width, this.Height);
   // One of the checks above always replaces bitmapToDraw with a fresh copy from imageList1.
   bitmapToDraw.Dispose();
  }

  private void OriginalIconHolder_MouseEnter(object sender, EventArgs e)
  {
   if (animationsEnabled)
   {
    // counter restarts only if this transition isn't already running. Another transition still in
    // progress shares the same counter, so it is restarted along with this one.
    if (!fromNormalToHover)
    {
     counter = 1;
    }

    fromNormalToHover = true;
    isAnimationOn = true;
    timerAnimation.Start();
   }

   mouseOn = true;
   this.Invalidate();
  }

  private void OriginalIconHolder_MouseLeave(object sender, System.EventArgs e)
  {
   if (animationsEnabled)
   {
    if (!fromHoverToNormal)
    {
     counter = 1;
    }

    fromHoverToNormal = true;
    isAnimationOn = true;
    timerAnimation.Start();
   }

   mouseOn = false;
   this.Invalidate();
  }

  private void OriginalIconHolder_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
  {
   if (animationsEnabled)
   {
    if (!fromHoverToDown)
    {
     counter = 1;
    }

    fromHoverToDown = true;
    isAnimationOn = true;
    timerAnimation.Start();
   }
   mouseDown = true;
   mouseOn = false;
   this.Invalidate();
  }

  private void OriginalIconHolder_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
  {

   if (animationsEnabled)
   {
    if (!fromDownToHover)
    {
     counter = 1;
    }

    fromDownToHover = true;
    isAnimationOn = true;
    timerAnimation.Start();
   }
   mouseDown = false;
   mouseOn = true;
   this.Invalidate();
  }

  static Bitmap MakeTransparentImage(Image image, float alpha)
  {
   if (image == null)
    throw new ArgumentNullException("image");
   if (alpha < 0 || alpha > 1)
    throw new ArgumentOutOfRangeException("alpha", "Must be between 0.0 and 1.0.");

   // Matrix33 scales each pixel's alpha, so alpha here is the share removed. 0.25 leaves 75%
   // opacity, 1 makes the copy fully transparent and 0 leaves it unchanged.
   System.Drawing.Imaging.ColorMatrix colorTransform = new System.Drawing.Imaging.ColorMatrix();
   colorTransform.Matrix33 = 1 - alpha;
   Bitmap dest = new Bitmap(image.Width, image.Height, System.Drawing.Imaging.PixelFormat.Format32bppArgb);
   using (System.Drawing.Imaging.ImageAttributes imageAttributes = new System.Drawing.Imaging.ImageAttributes())
   {
    imageAttributes.SetColorMatrix(colorTransform);
    using (Graphics g = Graphics.FromImage(dest))
    {
     g.DrawImage(image, new Rectangle(Point.Empty, new Size(image.Width, image.Height)),
     0, 0, image.Width, image.Height,
     GraphicsUnit.Pixel, imageAttributes);
    }
   }
   return dest;
  }

  private void timerAnimation_Tick(object sender, EventArgs e)
  {
   if (counter < animationSteps)
   {
    #region image transition
    if (fromNormalToHover)
    {
     processEventImage((Bitmap)imageList1.Images[0], (Bitmap)imageList1.Images[1]);
    }
    if (fromHoverToDown)
    {
     processEventImage((Bitmap)imageList1.Images[1], (Bitmap)imageList1.Images[2]);
    }
    if (fromDownToHover)
    {
     processEventImage((Bitmap)imageList1.Images[2], (Bitmap)imageList1.Images[1]);
    }
    if (fromHoverToNormal)
    {
     processEventImage((Bitmap)imageList1.Images[1], (Bitmap)imageList1.Images[0]);
    }
    #endregion
   }
   else
   {
    isAnimationOn = false;
    timerAnimation.Stop();
    // counter is set to 1 here and then incremented to 2 below. Every mouse handler still sets it
    // back to 1, because all flags are clear by then.
    counter = 1;
    fromNormalToHover = false;
    fromHoverToDown = false;
    fromDownToHover = false;
    fromHoverToNormal = false;
    this.Invalidate();
   }
   counter++;
  }

  /// <summary>
  /// start and finish are the copies the timer takes from imageList1; they, the previous frame and
  /// this frame's drawing tools are released here.
  /// </summary>
  private void processEventImage(Bitmap start, Bitmap finish)
  {
   if (animationBitmap != null)
   {
    animationBitmap.Dispose();
   }
   animationBitmap = new Bitmap(this.Width, this.Height);
   // The end image's opacity is 1 - 1/counter, drawn over the full start image. counter 1 gives 0
   // (start image only), 2 gives 0.5 and 14 gives about 0.93.
   using (Bitmap bitmapTransparent = MakeTransparentImage(finish, (float)animationSteps / counter / animationSteps))
   using (Graphics g = Graphics.FromImage(animationBitmap))
   {
    g.DrawImage(start, 0, 0, this.Width, this.Height);
    g.DrawImage(bitmapTransparent, 0, 0, this.Width, this.Height);
   }
   start.Dispose();
   finish.Dispose();
   this.Invalidate();
  }

  #region properties
  /// <summary>
  /// Enables and disables animations
  /// </summary>
  public bool AnimationsEnaled
  {
   // Turning this off leaves the handlers updating only mouseOn and mouseDown. A timer that is
   // already running still finishes its transition.
   get { return animationsEnabled; }
   set { animationsEnabled = value; }
  }
  #endregion

  private void OriginalIconHolder_Load(object sender, EventArgs e)
  {
  }

  private void OriginalIconHolder_Leave(object sender, EventArgs e)
  {
   // Losing focus is handled like the pointer leaving, which starts the fade back to the normal
   // image.
   OriginalIconHolder_MouseLeave(this, null);
  }
 }
}
