using System.Drawing;

namespace CloudToolkitN6
{
    /// <summary>
    /// The fill and border colours ButtonAnimator blends between for the Normal, Hover and
    /// Clicked states. A new instance already holds the light blue set the other controls use.
    /// </summary>
    internal class BackgroundStyle
    {
        public Color Normal_FillColor1 { get; set; } = Color.FromArgb(246, 249, 253);
        public Color Normal_FillColor2 { get; set; } = Color.FromArgb(229, 238, 249);
        public Color Normal_FillColor3 { get; set; } = Color.FromArgb(210, 225, 244);
        public Color Normal_FillColor4 { get; set; } = Color.FromArgb(233, 242, 253);
        public Color Normal_BorderColor { get; set; } = Color.FromArgb(181, 207, 241);

        public Color Hover_FillColor1 { get; set; } = Color.FromArgb(239, 247, 255);
        public Color Hover_FillColor2 { get; set; } = Color.FromArgb(162, 204, 255);
        public Color Hover_FillColor3 { get; set; } = Color.FromArgb(205, 225, 250);
        public Color Hover_FillColor4 { get; set; } = Color.FromArgb(231, 242, 255);
        public Color Hover_BorderColor { get; set; } = Color.FromArgb(140, 184, 238);

        public Color Clicked_FillColor1 { get; set; } = Color.FromArgb(209, 224, 243);
        public Color Clicked_FillColor2 { get; set; } = Color.FromArgb(170, 197, 234);
        public Color Clicked_FillColor3 { get; set; } = Color.FromArgb(140, 184, 238);
        public Color Clicked_FillColor4 { get; set; } = Color.FromArgb(209, 224, 243);
        public Color Clicked_BorderColor { get; set; } = Color.FromArgb(133, 164, 206);
    }
}
