/*
 * Checks CloudChat's message lines and scrolling, its Renderer's fade-in passes, CloudListBox's
 * per-row icons and selection, CloudLabel's colour, and CloudNotificationWindow's slide and
 * background. Each test builds a control, adds data or raises events on it, then reads Bitmap
 * pixels at fixed coordinates, so the numbers here encode each control's layout. Say is the shared
 * step for adding a chat message, and the chat test's row checks rely on each message having
 * settled before the next is added.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CloudToolkitN6;
using Xunit;

namespace Tests
{
    public class ChatAndListTests
    {
        /// <summary>
        /// Adds one message and asserts that timerState() comes to return the string "False" before
        /// going on, so messages are taken one at a time.
        /// </summary>
        static void Say(CloudChat chat, string text, string sender)
        {
            chat.AddMessage(text, sender);
            Assert.True(Ui.Until(() => chat.timerState() == "False"));
            Ui.Pump(60);
        }

        /// <summary>
        /// True when the area below the top fade, left of the arrows, shows old moved down by dy.
        /// </summary>
        static bool Shifted(Bitmap old, Bitmap now, int dy)
        {
            // Samples every third row from 60 to 327 and every second column from 0 to 478. With
            // dy 30 the lowest row read from now is 357, so both bitmaps must be at least 358
            // pixels tall. A single differing sample makes the result false.
            for (int y = 60; y < 330; y += 3)
            {
                for (int x = 0; x < 480; x += 2)
                {
                    if (now.GetPixel(x, y + dy) != old.GetPixel(x, y))
                    {
                        return false;
                    }
                }
            }
            return true;
        }

        [Fact]
        public void CloudChat_DrawsSenderAndText_ScrollsUp16PerMessage_AndTheArrowsScrollBack()
        {
            CloudChat chat = new CloudChat();
            using (Form form = Ui.Show(chat))
            {
                Say(chat, "hello there", "bob:");
                Bitmap one = Ui.Snap(chat);
                // line reports whether any pixel in the 16 rows starting at top, within columns 0
                // to 199, satisfies colour; one message fills one such band.
                Func<Bitmap, int, Func<Color, bool>, bool> line = (shot, top, colour) =>
                    Enumerable.Range(top, 16).Any(y => Enumerable.Range(0, 200).Any(x => colour(shot.GetPixel(x, y))));
                Func<Color, bool> gold = c => c.R > 200 && c.G > 150 && c.B < 80;
                Func<Color, bool> white = c => c.R > 200 && c.G > 200 && c.B > 200;
                // The first message lands in the band 338–353, with the gold sender and the white
                // text sharing it. The bands 300–331 above it hold no pixel with any red.
                Assert.True(line(one, 338, gold));
                Assert.True(line(one, 338, white));
                Assert.False(line(one, 300, c => c.R > 0) || line(one, 316, c => c.R > 0));

                Say(chat, "second", "ann:");
                Bitmap two = Ui.Snap(chat);
                // Row 330 after the second message equals row 346 before it, so the earlier line
                // moved up exactly 16 pixels. Bands 322 and 338 then each hold a gold sender.
                Assert.True(Enumerable.Range(0, 200).All(x => two.GetPixel(x, 330) == one.GetPixel(x, 346)));
                Assert.True(line(two, 322, gold) && line(two, 338, gold));

                // Thirty messages in all; only after these does the test require images on both
                // arrow picture boxes.
                for (int i = 0; i < 28; i++)
                {
                    Say(chat, "line " + i, "bob:");
                }
                Control up = Ui.Child(chat, "pictureBoxUp"), down = Ui.Child(chat, "pictureBoxDown");
                Assert.NotNull(((PictureBox)up).Image);
                Assert.NotNull(((PictureBox)down).Image);

                Bitmap latest = Ui.Snap(chat);
                for (int i = 0; i < 3; i++)
                {
                    // Three up clicks together move the content 30 pixels down from the latest
                    // view.
                    Ui.Raise(up, "OnClick", EventArgs.Empty);
                }
                Assert.True(Shifted(latest, Ui.Snap(chat), 30));
                for (int i = 0; i < 3; i++)
                {
                    // Three down clicks undo that, so Shifted with dy 0 needs every sample
                    // identical.
                    Ui.Raise(down, "OnClick", EventArgs.Empty);
                }
                Assert.True(Shifted(latest, Ui.Snap(chat), 0));
            }
        }

        [Fact]
        public void Renderer_FadesEachLineInOverTenPasses_ThenMarksItReady_AndFinishesOnTheLastReadyItem()
        {
            CloudChat chat = new CloudChat();
            Renderer renderer = new Renderer(chat);
            TextItem item = new TextItem("hi", "me", Color.White, Color.Gold, chat);
            renderer.addToQueue(item);
            List<float> opacities = new List<float>();
            List<int> alphas = new List<int>();
            using (Bitmap area = new Bitmap(200, 40))
            using (Graphics graphics = Graphics.FromImage(area))
            {
                // Each of the first ten Render calls returns true, raises Opacity by a tenth and
                // leaves the item not ready. The area is cleared first so the alpha read belongs
                // to that pass alone.
                for (int pass = 0; pass < 10; pass++)
                {
                    graphics.Clear(Color.Transparent);
                    Assert.True(renderer.Render(graphics));
                    opacities.Add(item.Opacity);
                    alphas.Add(Enumerable.Range(0, 100).SelectMany(x => Enumerable.Range(0, 20).Select(y => (int)area.GetPixel(x, y).A)).Max());
                    Assert.False(item.Ready);
                }
                // An eleventh call, at full opacity, still returns true and marks the item ready.
                // A twelfth returns false.
                Assert.True(renderer.Render(graphics));
                Assert.True(item.Ready);
                Assert.False(renderer.Render(graphics));
            }
            Assert.Equal(Enumerable.Range(1, 10).Select(i => i / 10f), opacities);
            // Alpha below 60 after the first pass and above 240 after the tenth fits opacities 0.1
            // and 1.0 of a 255 scale.
            Assert.True(alphas[0] > 0 && alphas[0] < 60 && alphas[9] > 240, string.Join(",", alphas));
        }

        [Fact]
        public void CloudListBox_DrawsItemsWithTheirIcons_AddIconSetsAnItemsIcon_DeleteItemRemovesBoth()
        {
            CloudListBox list = new CloudListBox { Size = new Size(200, 100), BackColor = Color.White };
            using (Form form = Ui.Show(list))
            {
                list.addItem("one", 0, null);
                list.addItem("two", 1, Ui.Flat(16, 16, Color.Red));
                // Rows are 22 pixels tall and the icon is read at column 4, row*22+5; row 1, for
                // example, is read at y 27.
                Func<int, Color> icon = row => Ui.Snap(list).GetPixel(4, row * 22 + 5);
                // The item added with a null image shows the list's white background where its
                // icon would be.
                Assert.Equal(Color.White.ToArgb(), icon(0).ToArgb());
                Assert.Equal(Color.Red.ToArgb(), icon(1).ToArgb());

                // addIcon replaces row 0's icon only; row 1 keeps its red.
                list.addIcon(Ui.Flat(16, 16, Color.Lime), 0);
                Assert.Equal(Color.Lime.ToArgb(), icon(0).ToArgb());
                Assert.Equal(Color.Red.ToArgb(), icon(1).ToArgb());

                list.SelectedIndex = 1;
                // Selecting row 1 colours column 150 of that row, away from the icon, while row 0
                // stays white.
                Assert.NotEqual(Color.White.ToArgb(), Ui.Snap(list).GetPixel(150, 22 + 5).ToArgb());
                Assert.Equal(Color.White.ToArgb(), Ui.Snap(list).GetPixel(150, 5).ToArgb());

                // Deleting row 0 removes its text and its icon together, so "two" moves up to row
                // 0 still showing red.
                list.deleteItem(0);
                Assert.Equal(new object[] { "two" }, list.Items.Cast<object>());
                Assert.Equal(Color.Red.ToArgb(), icon(0).ToArgb());
            }
        }

        [Fact]
        public void CloudLabel_DrawsItsTextAntialiasedInItsBlue()
        {
            CloudLabel label = new CloudLabel { Text = "Cloud label", BackColor = Color.White };
            using (Form form = Ui.Show(label))
            {
                Assert.Equal(Color.FromArgb(50, 79, 118), label.ForeColor);
                Bitmap shot = Ui.Snap(label);
                List<Color> pixels = Enumerable.Range(0, shot.Width).SelectMany(x => Enumerable.Range(0, shot.Height).Select(y => shot.GetPixel(x, y))).ToList();
                // Some pixel must lie within 30 of the text colour, and another must be a lighter
                // blend: red between 120 and 220 but with more blue, as antialiasing over white
                // gives.
                Assert.Contains(pixels, c => Ui.Near(c, Color.FromArgb(50, 79, 118), 30));
                Assert.Contains(pixels, c => c.R > 120 && c.R < 220 && c.B > c.R);
            }
        }

        [Fact]
        public void CloudNotificationWindow_SlidesUpAtTheRightEdgeUntilItsBottomMeetsTheWorkingArea()
        {
            Rectangle area = Screen.PrimaryScreen.WorkingArea;
            using (CloudNotificationWindow window = new CloudNotificationWindow())
            {
                List<int> tops = new List<int>();
                // Every Move records Top, so the list traces the whole slide.
                window.Move += (s, e) => tops.Add(window.Top);
                window.Show();
                Assert.True(Ui.Until(() => window.Top == area.Height - window.Height));
                Assert.Equal(area.Width - window.Width, window.Left);
                // One recorded Top equals area.Height, where the slide starts. More than 50 lie
                // strictly between start and rest, so the window moves in many small steps.
                Assert.Contains(area.Height, tops);
                Assert.True(tops.Count(t => t < area.Height && t > area.Height - window.Height) > 50);

                Bitmap background = (Bitmap)window.BackgroundImage;
                // Column 0 and the last column are black at y 50. Inside, y 2 is bluer than red, y
                // 60 is bluer by over 40, and y 2 has more red than y 60.
                Assert.Equal(Color.Black.ToArgb(), background.GetPixel(0, 50).ToArgb());
                Assert.Equal(Color.Black.ToArgb(), background.GetPixel(window.Width - 1, 50).ToArgb());
                Color top = background.GetPixel(100, 2), middle = background.GetPixel(100, 60);
                Assert.True(top.B > top.R && middle.B > middle.R + 40 && top.R > middle.R, top + " " + middle);
            }
        }
    }
}
