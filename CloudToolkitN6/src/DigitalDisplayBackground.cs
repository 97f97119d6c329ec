namespace CloudToolkitN6
{
 using System.Drawing;
 using System.Drawing.Drawing2D;
 using System.Windows.Forms;

 internal class DigitalDisplayBackground
 {
  Color upperColor1, upperColor2, lowerColor1, lowerColor2;

  Control parentControl;

  public DigitalDisplayBackground(Color upperColor1, Color upperColor2, Color lowerColor1, Color lowerColor2, Control parentControl)
  {
   this.upperColor1 = upperColor1;
   this.upperColor2 = upperColor2;
   this.lowerColor1 = lowerColor1;
   this.lowerColor2 = lowerColor2;
   this.parentControl = parentControl;
  }

  /// <summary>
  /// Fills the upper half of the parent with a vertical gradient from the first to the second
  /// upper colour, and the lower half from the first to the second lower colour.
  /// </summary>
  public void drawBackground(Graphics e)
  {
   int upperHeight = parentControl.Height / 2;
   Rectangle upper = new Rectangle(0, 0, parentControl.Width, upperHeight);
   Rectangle lower = new Rectangle(0, upperHeight, parentControl.Width, parentControl.Height - upperHeight);
   using (Brush upperBrush = new LinearGradientBrush(upper, upperColor1, upperColor2, LinearGradientMode.Vertical))
   using (Brush lowerBrush = new LinearGradientBrush(lower, lowerColor1, lowerColor2, LinearGradientMode.Vertical))
   {
    e.FillRectangle(upperBrush, upper);
    e.FillRectangle(lowerBrush, lower);
   }
  }
 }
}
