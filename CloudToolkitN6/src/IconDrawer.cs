/*
 * Draws a bitmap centred on a control. When opacity is nonzero, it first makes a faded 32-bit ARGB
 * copy by scaling the alpha channel with a colour matrix, then disposes that copy after drawing.
 */
namespace CloudToolkitN6
{
 using System;
 using System.Drawing;
 using System.Windows.Forms;

 internal class IconDrawer
 {
  public static void DrawIcon(Bitmap icon, Graphics graphics, float opacity, Control parent)
  {
   Bitmap simage = icon;
   // opacity is the share of alpha removed, not kept. 0 draws the icon as it is, 0.3 draws it at
   // 70%, and values outside 0 to 1 throw from MakeTransparentImage.
   if (opacity != 0)
   {
    simage = MakeTransparentImage(icon, opacity);
   }
   // The centre offsets use integer division, so with odd sizes the image lands up to half a pixel
   // left of or above true centre.
   graphics.DrawImage(simage, parent.Width / 2 - simage.Width / 2, parent.Height / 2 - simage.Height / 2, icon.Width, icon.Height);
   if (simage != icon)
   {
    simage.Dispose();
   }
  }

  static Bitmap MakeTransparentImage(Image image, float alpha)
  {
   if (image == null)
    throw new ArgumentNullException("image");
   if (alpha < 0 || alpha > 1)
    throw new ArgumentOutOfRangeException("alpha", "Must be between 0.0 and 1.0.");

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
 }
}
