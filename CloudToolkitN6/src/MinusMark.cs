namespace CloudToolkitN6
{
 using System;
 using System.Drawing;
 using System.Drawing.Drawing2D;
 using System.Windows.Forms;
    
 [
 ToolboxBitmap(typeof(resfinder), "CloudToolkitN6.minus.png")
 ]
 public partial class MinusMark : UserControl
 {
  /// <summary>
  /// These are the colours of the current state. generateBrushes builds the fill from these, not
  /// from the _Normal, _MouseOn or _MouseDown values.
  /// </summary>
  Color gradient1;
  Color gradient2;

  public Color gradient1_Normal;
  public Color gradient2_Normal;
  public Color gradient1_MouseOn;
  public Color gradient2_MouseOn;
  public Color gradient1_MouseDown;
  public Color gradient2_MouseDown;

  Color borderColor;

  GraphicsPath graphicsPath_minus;
  Brush gradientBrush_minus;
  Pen borderPen;
  Pen lightBorderPen;

  /// <summary>
  /// One third, so the bar fills the middle third of the height.
  /// </summary>
  float factor = 0.33333333333333333333333333333333f;

  public MinusMark()
  {
   InitializeComponent();
   createPath();
   gradient1_Normal = Color.FromArgb(229, 238, 249);
   gradient2_Normal = Color.FromArgb(206, 223, 245);
   gradient1_MouseOn = Color.FromArgb(239, 247, 255);
   gradient2_MouseOn = Color.FromArgb(231, 242, 255);
   gradient1_MouseDown = Color.FromArgb(209, 224, 243);
   gradient2_MouseDown = Color.FromArgb(170, 197, 234);
   borderColor = Color.FromArgb(181, 207, 241);
   borderPen = new Pen(borderColor);
   lightBorderPen = new Pen(Color.FromArgb(193, 210, 232));
   this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
   this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
   this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
   this.BackColor = Color.Transparent;
   // This applies the normal colours and builds the first brush, so it must follow the colour
   // assignments above.
   mouseLeave();
  }

  /// <summary>
  /// The border color of the control.
  /// </summary>
  public Color BorderColor
  {
   get { return borderColor; }
   set
   {
    borderColor = value;
    generateBrushes();
    this.Invalidate();
   }
  }

  /// <summary>
  /// The gradient normal color for the top of the control.
  /// </summary>
  public Color Gradient1_Normal
  {
   get { return gradient1_Normal; }
   set
   {
    // The normal colours are reapplied at once through mouseLeave, even while the pointer is over
    // the control.
    gradient1_Normal = value;
    mouseLeave();
    this.Invalidate();
   }
  }

  /// <summary>
  /// The gradient normal color for the bottom of the control.
  /// </summary>
  public Color Gradient2_Normal
  {
   get { return gradient2_Normal; }
   set
   {
    gradient2_Normal = value;
    mouseLeave();
    this.Invalidate();
   }
  }
  /// <summary>
  /// The gradient mouse hover color for the top of the control.
  /// </summary>
  public Color Gradient1_MouseOn
  {
   get { return gradient1_MouseOn; }
   set
   {
    // The value is only stored. It shows on the next hover, because generateBrushes rebuilds from
    // the current state colours.
    gradient1_MouseOn = value;
    generateBrushes();
    this.Invalidate();
   }
  }
  /// <summary>
  /// The gradient mouse hover color for the bottom of the control.
  /// </summary>
  public Color Gradient2_MouseOn
  {
   get { return gradient2_MouseOn; }
   set
   {
    gradient2_MouseOn = value;
    generateBrushes();
    this.Invalidate();
   }
  }

  /// <summary>
  /// The gradient mouse pressed color for the top of the control.
  /// </summary>
  public Color Gradient1_MouseDown
  {
   get { return gradient1_MouseDown; }
   set
   {
    gradient1_MouseDown = value;
    generateBrushes();
    this.Invalidate();
   }
  }

  /// <summary>
  /// The gradient mouse pressed color for the bottom of the control.
  /// </summary>
  public Color Gradient2_MouseDown
  {
   get { return gradient2_MouseDown; }
   set
   {
    gradient2_MouseDown = value;
    generateBrushes();
    this.Invalidate();
   }
  }

  private void generateBrushes()
  {
   borderPen.Dispose();
   if (gradientBrush_minus != null)
   {
    gradientBrush_minus.Dispose();
   }
   borderPen = new Pen(borderColor);
   // The gradient runs top to bottom over the Height at the time of this call.
   gradientBrush_minus = new LinearGradientBrush(new PointF(0, 0), new PointF(0, this.Height), gradient1, gradient2);
  }

  private void mouseLeave()
  {
   gradient1 = gradient1_Normal;
   gradient2 = gradient2_Normal;
   generateBrushes();
   this.Invalidate();
  }

  private void mouseEnter()
  {
   gradient1 = gradient1_MouseOn;
   gradient2 = gradient2_MouseOn;
   generateBrushes();
   this.Invalidate();
  }

  private void mouseDown()
  {
   gradient1 = gradient1_MouseDown;
   gradient2 = gradient2_MouseDown;
   generateBrushes();
   this.Invalidate();
  }

  private void createPath()
  {
   if (graphicsPath_minus != null)
   {
    graphicsPath_minus.Dispose();
   }
   graphicsPath_minus = new GraphicsPath();

   PointF[] pointsMinus = new PointF[5];
   // Example: Height 30 and Width 40 give a bar from (1, 10) to (38, 20). The fifth point repeats
   // the first to close the outline.
   pointsMinus[0] = new PointF(1, this.Height * factor);
   pointsMinus[1] = new PointF(this.Width - 2, this.Height * factor);
   pointsMinus[2] = new PointF(this.Width - 2, this.Height * (factor * 2));
   pointsMinus[3] = new PointF(1, this.Height * (factor * 2));
   pointsMinus[4] = new PointF(1, this.Height * factor);

   graphicsPath_minus.AddLines(pointsMinus);
  }

  private void drawMinus(Graphics e)
  {
   e.FillPath(gradientBrush_minus, graphicsPath_minus);
   e.DrawPath(borderPen, graphicsPath_minus);
  }

  protected override void OnPaint(PaintEventArgs e)
  {
   drawMinus(e.Graphics);
  }

  private void MinusMark_SizeChanged(object sender, EventArgs e)
  {
   // The path and the brush, whose gradient spans the height, follow the new size.
   createPath();
   generateBrushes();
  }

  private void MinusMark_MouseLeave(object sender, System.EventArgs e)
  {
   mouseLeave();
  }

  private void MinusMark_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
  {
   mouseDown();
   // Each press lowers the parent's value by one; anywhere but on a CloudTrackBar the press only
   // changes the look.
   CloudTrackBar parentControl = this.Parent as CloudTrackBar;
   if (parentControl != null)
   {
    parentControl.increaseValue(-1);
   }
  }

  private void MinusMark_MouseEnter(object sender, EventArgs e)
  {
   mouseEnter();
  }

  private void MinusMark_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
  {
   // Release shows the hover look, not the normal one.
   mouseEnter();
  }
 }
}
