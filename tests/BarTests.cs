using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CloudToolkitN6;
using Xunit;

namespace Tests
{
    public class BarTests
    {
        [Fact]
        public void CloudProgressBar_FillsTheShareOfTheWidthThatValueHoldsBetweenMinimumAndMaximum()
        {
            CloudProgressBar bar = new CloudProgressBar { Size = new Size(200, 30), Minimum = 0, Maximum = 100, Value = 25 };
            using (Form form = Ui.Show(bar))
            {
                Bitmap shot = Ui.Snap(bar);
                // Value 25 of 0 to 100 fills a quarter of 200 pixels. That puts the edge at 50,
                // between the two samples.
                Assert.NotEqual(Color.FromArgb(246, 249, 253), shot.GetPixel(45, 25));
                Assert.Equal(Color.FromArgb(246, 249, 253), shot.GetPixel(55, 25));

                bar.Minimum = 50;
                Assert.Equal(50, bar.Value);
                bar.Value = 75;
                // 75 is halfway through 50 to 100, so the edge moves to 100, between 95 and 105.
                shot = Ui.Snap(bar);
                Assert.NotEqual(Color.FromArgb(246, 249, 253), shot.GetPixel(95, 25));
                Assert.Equal(Color.FromArgb(246, 249, 253), shot.GetPixel(105, 25));
            }
        }

        [Fact]
        public void CloudProgressBar_ClampsValue_AndAMaximumBelowTheMinimumPullsTheMinimumDown()
        {
            CloudProgressBar bar = new CloudProgressBar();
            // The defaults are 0 to 100. The value clamps to them, and the minimum cannot go below
            // 0.
            bar.Value = 150;
            Assert.Equal(100, bar.Value);
            bar.Value = -5;
            Assert.Equal(0, bar.Value);
            bar.Minimum = -3;
            Assert.Equal(0, bar.Minimum);

            bar.Minimum = 20;
            bar.Value = 60;
            // A maximum below the minimum drags the minimum down to it, and the value follows.
            bar.Maximum = 10;
            Assert.Equal(10, bar.Minimum);
            Assert.Equal(10, bar.Value);
        }

        [Fact]
        public void CloudProgressBarN6_FillsValueOverMaximumValueOfTheWidth_AndIgnoresValuesOutOfRange()
        {
            CloudProgressBarN6 bar = new CloudProgressBarN6();
            using (Form form = Ui.Show(bar))
            {
                Func<int, bool> filled = x => { Color c = Ui.Snap(bar).GetPixel(x, 18); return c.G > 200 && c.R < 160; };
                Assert.True(filled(130));
                Assert.False(filled(150));
                Color upperHalf = Ui.Snap(bar).GetPixel(60, 5);
                Assert.True(upperHalf.R > 190, upperHalf.ToString());
                Assert.Equal(Color.FromArgb(169, 169, 169), Ui.Snap(bar).GetPixel(140, 0));

                bar.Value = 25;
                Assert.True(filled(65));
                Assert.False(filled(80));

                // 150 is out of range for the current MaximumValue, so it is ignored rather than
                // clamped.
                bar.Value = 150;
                Assert.Equal(25, bar.Value);
                // Halving MaximumValue doubles the fill for 25, so the edge that was past 65 now
                // passes 130.
                bar.MaximumValue = 50;
                Assert.True(filled(135));
            }
        }

        [Fact]
        public void CloudTrackBar_ValueMovesTheHandle_DragSetsValue_MarksStepToTheBounds_AndShowTextDrawsIt()
        {
            CloudTrackBar track = new CloudTrackBar();
            using (Form form = Ui.Show(track))
            {
                int changes = 0;
                track.ValueChanged += (s, e) => changes++;
                // Any non-black pixel on row 33 counts as part of the handle.
                Func<int, bool> handleAt = x => Ui.Snap(track).GetPixel(x, 33).ToArgb() != Color.Black.ToArgb();
                Assert.True(handleAt(46));
                Assert.False(handleAt(189));

                // Value 0 puts the handle at 46 and 500 puts it at 189. So 1000 spans 286 pixels,
                // about 0.286 per unit.
                track.Value = 500;
                Assert.Equal(1, changes);
                Assert.True(handleAt(189));
                Assert.False(handleAt(46));

                Ui.Raise(track, "OnMouseDown", Ui.Mouse(189, 43));
                // Dragging 100 pixels adds about 100 / 0.286 ≈ 350, taking 500 to about 850. The
                // range allows for rounding.
                Ui.Raise(track, "OnMouseMove", Ui.Mouse(289, 43));
                Ui.Raise(track, "OnMouseUp", Ui.Mouse(289, 43));
                Assert.InRange(track.Value, 849, 853);
                Assert.True(changes > 1);
                Ui.Raise(track, "OnMouseMove", Ui.Mouse(100, 43));
                Assert.InRange(track.Value, 849, 853);

                Control plus = track.Controls.OfType<PlusMark>().Single();
                Control minus = track.Controls.OfType<MinusMark>().Single();
                // Plus and minus step by one and stop at the bounds.
                track.Value = 999;
                Ui.Raise(plus, "OnMouseDown", Ui.Mouse(5, 5));
                Assert.Equal(1000, track.Value);
                Ui.Raise(plus, "OnMouseDown", Ui.Mouse(5, 5));
                Assert.Equal(1000, track.Value);
                track.Value = 1;
                Ui.Raise(minus, "OnMouseDown", Ui.Mouse(5, 5));
                Assert.Equal(0, track.Value);
                Ui.Raise(minus, "OnMouseDown", Ui.Mouse(5, 5));
                Assert.Equal(0, track.Value);

                Func<bool> text = () => { Bitmap shot = Ui.Snap(track); return Enumerable.Range(150, 70).Any(x => shot.GetPixel(x, 12).ToArgb() != Color.Black.ToArgb()); };
                Assert.False(text());
                track.ShowText = true;
                Assert.True(text());
            }
        }

        [Fact]
        public void CloudTrackBar_NewBoundsAndFigureSizePlaceTheHandleAgain_AndANormalColourShowsAtOnce()
        {
            CloudTrackBar track = new CloudTrackBar { Value = 500 };
            using (Form form = Ui.Show(track))
            {
                Func<int, bool> handleAt = x => Ui.Snap(track).GetPixel(x, 33).ToArgb() != Color.Black.ToArgb();
                // 500 of 0 to 750 is two thirds of 286 pixels: 46 + 191 ≈ 237.
                track.MaximumValue = 750;
                Assert.True(handleAt(237));
                Assert.False(handleAt(189));
                // 500 is now halfway through 250 to 750, so the handle returns to 46 + 143 = 189.
                track.MinimumValue = 250;
                Assert.True(handleAt(189));
                Assert.False(handleAt(237));
                track.MinimumValue = 0;
                track.MaximumValue = 1000;

                // Setting a normal colour repaints the marks at once, with no hover needed.
                track.Gradient2_Normal = Color.Red;
                Color plus = Ui.Snap(track.Controls.OfType<PlusMark>().Single()).GetPixel(12, 20);
                Assert.True(plus.R > 200 && plus.G < 120, plus.ToString());

                track.FigureSize = 4;
                Assert.True(handleAt(190));
                Assert.False(handleAt(172));
            }
        }

        [Fact]
        public void CloudTrackBar_IgnoresAValueOutOfRange_AndNewBoundsPullTheValueIn()
        {
            CloudTrackBar track = new CloudTrackBar();
            int changes = 0;
            track.ValueChanged += (s, e) => changes++;
            track.Value = 1001;
            track.Value = -1;
            Assert.Equal(0, track.Value);
            Assert.Equal(0, changes);

            track.Value = 600;
            track.MaximumValue = 400;
            Assert.Equal(400, track.Value);
            track.MinimumValue = 450;
            // Bounds pull the value in without raising ValueChanged. The one change counted is
            // from setting 600.
            Assert.Equal(450, track.Value);
            Assert.Equal(1, changes);
        }

        [Fact]
        public void Slider_PressSetsValueFromX_TrackFadesOnHover_AndTheRunningPartIsTheTexture()
        {
            Slider slider = new Slider();
            using (Form form = Ui.Show(slider))
            {
                int byUser = 0;
                slider.ValueChangedByUser += (s, e) => byUser++;
                // A press at x 369 maps to 500, so the value is taken from the press point.
                Ui.Raise(slider, "OnMouseDown", Ui.Mouse(369, 10));
                Assert.Equal(500, slider.Value);
                Assert.Equal(1, byUser);
                slider.Value = 250;
                // Setting Value from code does not raise ValueChangedByUser.
                Assert.Equal(1, byUser);

                Bitmap shot = Ui.Snap(slider);
                // At 250 the part left of the handle shows the texture colour, and the part right
                // of it does not.
                Assert.Equal(Color.FromArgb(44, 138, 217), shot.GetPixel(100, 10));
                Assert.NotEqual(Color.FromArgb(44, 138, 217), shot.GetPixel(300, 10));
                Color resting = shot.GetPixel(600, 9);

                // A leave while resting keeps the resting level, so the next hover still fades in.
                Ui.Raise(slider, "OnMouseLeave", EventArgs.Empty);
                Ui.Pump(200);
                Ui.Raise(slider, "OnMouseEnter", EventArgs.Empty);
                Ui.Pump(800);
                Color hovered = Ui.Snap(slider).GetPixel(600, 9);
                Assert.True(hovered.B > resting.B + 40, resting + " " + hovered);
                Ui.Raise(slider, "OnMouseLeave", EventArgs.Empty);
                Ui.Pump(1500);
                Assert.True(Ui.Snap(slider).GetPixel(600, 9).B < hovered.B);
            }
        }

        [Fact]
        public void CloudStarRating_HoverHighlights_PressAndStarsSelect_AndLeavingFocusDisables()
        {
            CloudStarRating rating = new CloudStarRating();
            using (Form form = Ui.Show(rating))
            {
                int changes = 0;
                rating.ValueChanged += (s, e) => changes++;
                PictureBox[] stars = Enumerable.Range(1, 5).Select(i => (PictureBox)Ui.Child(rating, "star" + i)).ToArray();
                Func<int[]> look = () => stars.Select(s => ((Bitmap)s.Image).GetPixel(10, 9).ToArgb()).ToArray();

                // Hovering the second star lights it and every star before it.
                Ui.Raise(stars[1], "OnMouseEnter", EventArgs.Empty);
                int[] hovered = look();
                int hover = hovered[0], plain = hovered[4];
                Assert.Equal(new[] { hover, hover, plain, plain, plain }, hovered);
                Assert.NotEqual(hover, plain);

                // Pressing the fourth star selects four. A later leave from the hovered star keeps
                // that selection.
                Ui.Raise(stars[3], "OnMouseDown", Ui.Mouse(5, 5));
                Ui.Raise(stars[1], "OnMouseLeave", EventArgs.Empty);
                Assert.Equal(4, rating.Stars);
                Assert.Equal(1, changes);
                int selected = look()[0];
                Assert.Equal(new[] { selected, selected, selected, selected, plain }, look());
                Assert.NotEqual(selected, plain);
                Assert.NotEqual(selected, hover);

                // Setting Stars from code also raises ValueChanged and redraws the stars.
                rating.Stars = 2;
                Assert.Equal(2, changes);
                Assert.Equal(new[] { selected, selected, plain, plain, plain }, look());

                // Losing focus shows a disabled look. It still tells selected stars from
                // unselected ones, in colours unlike either enabled look.
                Ui.Raise(rating, "OnLeave", EventArgs.Empty);
                int[] disabled = look();
                Assert.Equal(disabled[0], disabled[1]);
                Assert.Equal(new[] { disabled[2], disabled[2], disabled[2] }, disabled.Skip(2));
                Assert.NotEqual(selected, disabled[0]);
                Assert.NotEqual(plain, disabled[2]);
                Assert.NotEqual(disabled[0], disabled[2]);

                Ui.Raise(rating, "OnMouseEnter", EventArgs.Empty);
                Assert.Equal(new[] { selected, selected, plain, plain, plain }, look());
            }
        }
    }
}
