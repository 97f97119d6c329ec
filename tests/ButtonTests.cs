using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CloudToolkitN6;
using Xunit;

namespace Tests
{
    public class ButtonTests
    {
        [Fact]
        public void CloudButton_DrawsTextAndIcon_FadesToHoverAndPressedColours_AndAPressAndReleaseClicks()
        {
            CloudButton button = new CloudButton { ButtonText = "Go", Size = new Size(120, 40), ForeColor = Color.Black };
            using (Form form = Ui.Show(button))
            {
                int clicks = 0;
                button.Click += (s, e) => clicks++;
                Bitmap shot = Ui.Snap(button);
                Color normal = shot.GetPixel(10, 20);
                Assert.True(Enumerable.Range(40, 40).Any(x => shot.GetPixel(x, 20).R < 100), "no text drawn");

                button.ButtonText = "";
                button.Icon = Ui.Flat(8, 8, Color.Red);
                Ui.Pump(50);
                // (60, 17) falls inside the 8-by-8 icon when it is centred in the 120-by-40
                // button, covering x 56 to 63 and y 16 to 23.
                Assert.Equal(Color.Red.ToArgb(), Ui.Snap(button).GetPixel(60, 17).ToArgb());

                Ui.Raise(button, "OnMouseEnter", EventArgs.Empty);
                // The 300 ms pumps let each fade finish before the colour is sampled.
                Ui.Pump(300);
                Color hover = Ui.Snap(button).GetPixel(10, 20);
                Ui.Raise(button, "OnMouseDown", Ui.Mouse(10, 20));
                Ui.Pump(300);
                Color pressed = Ui.Snap(button).GetPixel(10, 20);
                Assert.NotEqual(normal, hover);
                Assert.NotEqual(hover, pressed);
                Assert.NotEqual(normal, pressed);

                // Leaving while still pressed fades all the way back to the normal colour.
                Ui.Raise(button, "OnMouseLeave", EventArgs.Empty);
                Ui.Pump(300);
                Assert.Equal(normal, Ui.Snap(button).GetPixel(10, 20));

                Ui.Click(button, 10, 20);
                Assert.Equal(1, clicks);
            }
        }

        [Fact]
        public void ButtonAnimator_BlendsTowardsTheNextStateOverTwentyPaints()
        {
            ButtonAnimator animator = new ButtonAnimator();
            // The first colour gets a weight of 127 out of 255, and the result is truncated:
            // (200·127 + 100·128) / 255 = 149.8, giving 149.
            Assert.Equal(Color.FromArgb(149, 0, 0), animator.constructAverageColorForAnimation(Color.FromArgb(200, 0, 0), 127, Color.FromArgb(100, 0, 0)));

            BackgroundStyle style = new BackgroundStyle();
            Control control = new Control { Size = new Size(10, 10) };
            using (Bitmap bitmap = new Bitmap(10, 10))
            using (Graphics graphics = Graphics.FromImage(bitmap))
            {
                animator.startAnimation(ButtonAnimator.AnimationState.Clicked);
                // The animation stays on for exactly twenty updates and is off after them.
                for (int i = 0; i < 20; i++)
                {
                    Assert.True(animator.IsAnimationOn);
                    animator.Update(style, graphics, control, Path(), Path(), control.ClientRectangle);
                }
                Assert.False(animator.IsAnimationOn);
                // The update after the last step draws the full Clicked border colour on the
                // path's left edge.
                animator.Update(style, graphics, control, Path(), Path(), control.ClientRectangle);
                Assert.Equal(style.Clicked_BorderColor.ToArgb(), bitmap.GetPixel(0, 5).ToArgb());
            }
        }

        static System.Drawing.Drawing2D.GraphicsPath Path()
        {
            System.Drawing.Drawing2D.GraphicsPath path = new System.Drawing.Drawing2D.GraphicsPath();
            // The 0 to 9 rectangle keeps the outline inside the 10-by-10 bitmap, so column 0
            // carries the border.
            path.AddRectangle(new Rectangle(0, 0, 9, 9));
            return path;
        }

        [Fact]
        public void CloudButtonListControl_StacksButtonsOverlappingByOnePixel_AndReSortsOnStandardHeight()
        {
            CloudButtonListControl list = new CloudButtonListControl { Width = 150 };
            using (Form form = Ui.Show(list))
            {
                CloudButton[] buttons = { new CloudButton(), new CloudButton(), new CloudButton() };
                foreach (CloudButton button in buttons)
                {
                    list.AddButton(button);
                }
                // Buttons default to 20 pixels high and overlap by one pixel: each top is the
                // previous bottom minus one.
                Assert.Equal(new[] { 0, 19, 38 }, buttons.Select(b => b.Top));
                Assert.All(buttons, b => Assert.Equal(new Size(150, 20), b.Size));

                list.StandardHeight = 30;
                Assert.Equal(new[] { 0, 29, 58 }, buttons.Select(b => b.Top));
                Assert.All(buttons, b => Assert.Equal(30, b.Height));

                list.UseStandardHeight = false;
                buttons[0].Height = 10;
                list.Width = 100;
                // Without the standard height, each button keeps its own height. A 10-high first
                // button puts the next at 9, and that 30-high button puts the third at 9 + 30 - 1
                // = 38.
                Assert.Equal(new[] { 0, 9, 38 }, buttons.Select(b => b.Top));
                Assert.All(buttons, b => Assert.Equal(100, b.Width));
            }
        }

        [Fact]
        public void Cloudifier_AnsweredYes_ReplacesEachButtonOfItsFormWithACloudButton()
        {
            Bitmap image = Ui.Flat(8, 8, Color.Green);
            Button plain = new Button { Text = "Save", Name = "saveButton", Bounds = new Rectangle(200, 30, 90, 28), Image = image };
            using (MessageBoxAnswerer answerer = new MessageBoxAnswerer(DialogResult.Yes))
            using (Form form = Ui.Show(plain, new Cloudifier()))
            {
                // Answering Yes replaces the button. The original is disposed, and the new one
                // takes its text, name, bounds, and its image as Icon.
                Assert.Equal(new[] { "Notice!" }, answerer.Captions);
                Assert.True(plain.IsDisposed);
                Assert.Empty(form.Controls.OfType<Button>());
                CloudButton cloud = form.Controls.OfType<CloudButton>().Single();
                Assert.Equal("Save", cloud.ButtonText);
                Assert.Equal("saveButton", cloud.Name);
                Assert.Equal(new Rectangle(200, 30, 90, 28), cloud.Bounds);
                Assert.Same(image, cloud.Icon);
            }
        }

        [Fact]
        public void Cloudifier_OnAParentThatIsNotAForm_ShowsItsFailImage_AndAnsweredNoKeepsTheButtons()
        {
            Cloudifier cloudifier = new Cloudifier();
            Panel panel = new Panel { Size = new Size(200, 200) };
            panel.Controls.Add(cloudifier);
            using (new MessageBoxAnswerer(DialogResult.Yes))
            using (Form form = Ui.Show(panel))
            {
                Color fail = Ui.Snap(cloudifier).GetPixel(30, 30);
                // When its parent is not a form, the cloudifier draws a reddish fail image.
                Assert.True(fail.R > 150 && fail.G < 100, fail.ToString());
            }
            Button plain = new Button();
            using (new MessageBoxAnswerer(DialogResult.No))
            using (Form form = Ui.Show(plain, new Cloudifier()))
            {
                Assert.False(plain.IsDisposed);
                Assert.Empty(form.Controls.OfType<CloudButton>());
            }
        }
    }
}
