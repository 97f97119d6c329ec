using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Text;
namespace CloudToolkitN6
{
    [ToolboxBitmap(typeof(resfinder), "CloudToolkitN6.cloudlabel.png")]
    public partial class CloudLabel : Label
    {
        public CloudLabel()
        {
            InitializeComponent();
            ForeColor = Color.FromArgb(50, 79, 118);
        }
        /// <summary>
        /// Anti-aliasing and ClearType text rendering applied at the start of each paint.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            // The hints are set on the Graphics that base.OnPaint receives, so the base text
            // drawing uses them.
            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            e.Graphics.TextRenderingHint = TextRenderingHint.ClearTypeGridFit;
            base.OnPaint(e);
        }
    }
}
