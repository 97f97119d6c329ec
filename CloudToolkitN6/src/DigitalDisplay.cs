/*
 * Draws a clock string centred in a control and, when drawDate is set, a date string below it,
 * with the two lines centred together as one block. The brushes are built once from the
 * constructor's colours and reused on every call.
 */
namespace CloudToolkitN6
{
 using System.Drawing;
 using System.Windows.Forms;

 internal class DigitalDisplay
 {
  Color dateColor;

  Color numberColor;

  Control parentControl;

  Font numberFont, dateFont;

  Brush displayTextBrush;
  
  Brush dateTextBrush;

  bool drawDate = true;
  public DigitalDisplay(Color numberColor, Color dateColor, Control parentControl, Font numberFont, Font dateFont, bool drawDate)
  {
   this.numberColor = numberColor;
   this.parentControl = parentControl;
   this.numberFont = numberFont;
   this.dateFont = dateFont;
   this.drawDate = drawDate;
   this.dateColor = dateColor;
   displayTextBrush = new SolidBrush(numberColor);
   dateTextBrush = new SolidBrush(dateColor);
  }

  public void drawDisplay(Graphics e, string clocktime, string date)
  {
   e.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;
   float centerControlX = parentControl.Width / 2;
   float centerControlY = parentControl.Height / 2;
   // MeasureString sizes are halved here, so textHeight * 2 further down is the full height of the
   // time string.
   float textWidth = e.MeasureString(clocktime, numberFont).Width / 2;
   float textHeight = e.MeasureString(clocktime, numberFont).Height / 2;
   float dateWidth = e.MeasureString(date, dateFont).Width / 2;
   float dateHeight = e.MeasureString(date, dateFont).Height / 2;
   float x = centerControlX - textWidth;
   float y = centerControlY - textHeight;
   float datex = centerControlX - dateWidth;
   float datey = 0;
   float dateAndTimeHeight = e.MeasureString(date, dateFont).Height + e.MeasureString(clocktime, numberFont).Height;

   if (drawDate)
   {
    // Centres the time and date together as one block. For example, with a 100-pixel control, a
    // time height of 40 and a date height of 20, y = 50 - 30 = 20 and datey = 20 + 40 = 60.
    // Without the date, y = 50 - 20 = 30.
    y = centerControlY - dateAndTimeHeight / 2;
    datey = y + textHeight * 2;
   }


   PointF numberPoint = new PointF(x, y);
   PointF datePoint = new PointF(0, 0);

   if (drawDate)
   {
    datePoint = new PointF(datex, datey);
   }

   e.DrawString(clocktime, numberFont, displayTextBrush, numberPoint);
   if (drawDate)
   {
    e.DrawString(date, dateFont, dateTextBrush, datePoint);
   }
  }
 }
}
