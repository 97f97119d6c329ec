/*
 * Tests for the cloud group, group container, header and visual-style controls, each placed on a
 * real shown form through the Ui helpers. Each test changes a control and checks the result as
 * heights, top positions, recorded events or pixel colours read from a snapshot. Animated changes
 * are awaited with Ui.Until or Ui.Pump, because their steps only run while the message loop is
 * running. Settings that take effect at once are asserted straight after they are set, with no
 * pumping.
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
    public class GroupTests
    {
        [Fact]
        public void CloudGroup_ReleaseOnItsHeader_ClosesStepwiseToTheHeader_AndAgainOpensToMaximumHeight()
        {
            CloudGroup group = new CloudGroup { HeaderText = "Settings" };
            using (Form form = Ui.Show(group))
            {
                // Mouse-up on this header is what toggles the group, so the test raises it
                // directly on the header rather than on the group.
                Control header = group.header1;
                Assert.Equal("Settings", group.header1.HeaderText);
                List<int> heights = new List<int>();
                // Every intermediate height is recorded, so the test can see the animation's steps
                // and not just where it ends.
                group.SizeChanged += (s, e) => heights.Add(group.Height);

                Ui.Raise(header, "OnMouseUp", Ui.Mouse(10, 10));
                // Until keeps pumping messages so the animation timer can tick, and gives up with
                // false after 5 seconds.
                Assert.True(Ui.Until(() => !group.IsOpen));
                Assert.Equal(27, group.Height);
                // The collapse must take more than ten steps, and the first three must fall 4
                // pixels each (187, 183, 179). On failure the message lists every recorded height.
                Assert.True(heights.Count > 10 && heights.Take(3).SequenceEqual(new[] { 187, 183, 179 }), string.Join(",", heights));

                Ui.Raise(header, "OnMouseUp", Ui.Mouse(10, 10));
                Assert.True(Ui.Until(() => group.IsOpen));
                // A second mouse-up animates the group back open to 191, its height before the
                // first close.
                Assert.Equal(191, group.Height);

                group.CloseWithoutAnimation();
                Assert.Equal(27, group.Height);
                Assert.False(group.IsOpen);
                // The height is asserted straight after IsOpen is set, with no pumping, so this
                // path must apply MaximumHeight to Height synchronously.
                group.MaximumHeight = 120;
                group.IsOpen = true;
                Assert.Equal(120, group.Height);

                // With animation off, Close and Open must also change Height before they return.
                group.AnimationEnabled = false;
                group.Close();
                Assert.Equal(27, group.Height);
                group.Open();
                Assert.Equal(120, group.Height);
            }
        }

        [Fact]
        public void CloudGroupBoxContainer_AddsNamedGroupsStacked_ReStacksOnRemoval_AndPassesAnimationEnabled()
        {
            CloudGroupBoxContainer container = new CloudGroupBoxContainer();
            using (Form form = Ui.Show(container))
            {
                // This child is not a group. The later counts show it raises no GroupAdded and is
                // left out of groupBoxes.
                container.Controls.Add(new CloudGroupBoxContainer { Height = 20 });
                int added = 0;
                string[] namesSeen = null;
                // The names are read inside the handler, so namesSeen holds the list as it stood
                // when the event fired.
                container.GroupAdded += (s, e) => { added++; namesSeen = container.GroupBoxName; };
                container.AddGroupBox();
                container.AddGroupBox();
                CloudGroup own = new CloudGroup { Height = 100 };
                // Adding a ready-made group neither raises GroupAdded nor adds a name: added stays
                // 2 and only two names are listed.
                container.AddGroupBox(own);

                Assert.Equal(new[] { "groupToAdd0", "groupToAdd1" }, container.GroupBoxName);
                Assert.Equal(new[] { "groupToAdd0", "groupToAdd1" }, namesSeen);
                Assert.Equal(2, added);
                // The three groups are stacked 155 pixels apart, in the order they were added.
                Assert.Equal(new[] { 5, 160, 315 }, container.groupBoxes.Select(g => g.Top));
                Assert.All(container.groupBoxes, g => Assert.Equal(229, g.Width));
                Assert.Equal("groupToAdd1", container.groupBoxes[1].HeaderText);

                // Past the groups' Move window, each move sorts the stack again from inside the loop.
                Ui.Pump(300);
                container.Controls.Remove(container.groupBoxes[0]);
                Ui.Pump(100);
                Assert.Equal(new[] { 5, 160 }, container.groupBoxes.Select(g => g.Top));
                // After the first group is removed, the caller's own group moves up into second
                // place.
                Assert.Same(own, container.groupBoxes[1]);

                container.AnimationEnabled = false;
                // Turning animation off on the container must reach every group it already holds.
                Assert.All(container.groupBoxes, g => Assert.False(g.AnimationEnabled));
                container.AddGroupBox();
                Ui.Pump(300);
                Ui.Raise(container.groupBoxes[0].header1, "OnMouseUp", Ui.Mouse(10, 10));
                Ui.Pump(300);
                // The first group is closed to its 27-pixel header, and the tops fit a 5-pixel
                // gap: 5 + 27 + 5 = 37, then 37 + 100 (the own group's height) + 5 = 142.
                Assert.Equal(new[] { 5, 37, 142 }, container.groupBoxes.Select(g => g.Top));
            }
        }

        [Fact]
        public void CloudHeader_DrawsGradientBorderAndIcon_WhereIconAlignAndPaddingPutIt_AndImageHeader()
        {
            CloudHeader header = new CloudHeader { HeaderText = "Header", BorderColor = Color.Red };
            using (Form form = Ui.Show(header))
            {
                Bitmap shot = Ui.Snap(header);
                // The border colour must appear on the top row and on the left column.
                Assert.Equal(Color.Red.ToArgb(), shot.GetPixel(100, 0).ToArgb());
                Assert.Equal(Color.Red.ToArgb(), shot.GetPixel(0, 13).ToArgb());
                // Halfway down, the gradient must come within 10 per channel of the expected light
                // blue.
                Assert.True(Ui.Near(Color.FromArgb(205, 225, 250), shot.GetPixel(150, 14), 10), shot.GetPixel(150, 14).ToString());

                header.Icon = Ui.Flat(16, 16, Color.Lime);
                header.IconAlign = CloudHeader.IconAlignement.Right;
                // The default header is 252 wide. A right-aligned 16-pixel icon with a 5-pixel
                // margin spans 231 to 246, so 252 - 5 - 8 = 239 is its middle.
                Assert.Equal(Color.Lime.ToArgb(), Ui.Snap(header).GetPixel(252 - 5 - 8, 13).ToArgb());
                header.IconAlign = CloudHeader.IconAlignement.Left;
                header.IconPadding = 20;
                Bitmap padded = Ui.Snap(header);
                // With IconPadding 20 the left icon covers x 20 to 35, so x 21 is lime and x 18,
                // still in the padding, is not.
                Assert.Equal(Color.Lime.ToArgb(), padded.GetPixel(21, 13).ToArgb());
                Assert.NotEqual(Color.Lime.ToArgb(), padded.GetPixel(18, 13).ToArgb());

                header.HeaderLeftSide = Ui.Flat(10, 27, Color.Blue);
                header.HeaderCenter = Ui.Flat(232, 27, Color.Yellow);
                header.HeaderRightSide = Ui.Flat(10, 27, Color.Magenta);
                header.ImageHeader = true;
                Bitmap image = Ui.Snap(header);
                // In image mode the three bitmaps are laid edge to edge: 10 + 232 + 10 = 252. So x
                // 4 falls in the left piece and x 247 in the right piece.
                Assert.Equal(Color.Blue.ToArgb(), image.GetPixel(4, 25).ToArgb());
                Assert.Equal(Color.Yellow.ToArgb(), image.GetPixel(150, 3).ToArgb());
                Assert.Equal(Color.Magenta.ToArgb(), image.GetPixel(247, 25).ToArgb());

                // A new size moves the icon and stretches the gradients with it.
                header.ImageHeader = false;
                header.IconAlign = CloudHeader.IconAlignement.Right;
                header.Size = new Size(300, 40);
                Bitmap resized = Ui.Snap(header);
                // At 300 × 40 the right icon keeps its 20-pixel padding, so its middle is 300 - 20
                // - 8 = 272 at y 20, half the new height.
                Assert.Equal(Color.Lime.ToArgb(), resized.GetPixel(300 - 20 - 8, 20).ToArgb());
                Assert.True(Ui.Near(Color.FromArgb(205, 225, 250), resized.GetPixel(150, 21), 4), resized.GetPixel(150, 21).ToString());
            }
        }

        [Fact]
        public void CloudHeader_HoverDrawsTheTextInFontColorMouseOn()
        {
            CloudHeader header = new CloudHeader { HeaderText = "WWWWWWWW", FontColorNormal = Color.Blue, FontColorMouseOn = Color.Red };
            using (Form form = Ui.Show(header))
            {
                Func<Color, int> count = colour =>
                {
                    Bitmap shot = Ui.Snap(header);
                    // The pixels are counted over the left 120 × 27 block, so only the header text
                    // colour decides the result.
                    return Enumerable.Range(0, 120).SelectMany(x => Enumerable.Range(0, 27).Select(y => shot.GetPixel(x, y))).Count(c => c.ToArgb() == colour.ToArgb());
                };
                Assert.True(count(Color.Blue) > 0);
                Assert.Equal(0, count(Color.Red));
                // After mouse-enter, every text pixel must change colour, so not one normal-colour
                // pixel may remain.
                Ui.Raise(header, "OnMouseEnter", EventArgs.Empty);
                Assert.True(count(Color.Red) > 0);
                Assert.Equal(0, count(Color.Blue));
            }
        }

        [Fact]
        public void CloudVisualStyle_ColoursTheCloudGroupsOnTheForm_InTheSelectedRenderer()
        {
            CloudGroup group = new CloudGroup();
            Panel other = new Panel();
            using (Form form = Ui.Show(group, other))
            {
                CloudVisualStyle style = new CloudVisualStyle(form) { SelectedRenderer = CloudVisualStyle.ControlRenderer.Gold };
                // The answerer closes any modal box that appears. It sits around the call so a
                // message box could not block the test.
                using (MessageBoxAnswerer answerer = new MessageBoxAnswerer(DialogResult.OK))
                {
                    style.SetControlSettings();
                    // No captions were recorded, so applying the Gold renderer showed no message
                    // box at all.
                    Assert.Empty(answerer.Captions);
                }
                Assert.Equal(Color.Gold, group.PanelColor);
                Assert.Equal(Color.White, group.BorderColor);
                Assert.Equal(Color.Gold, group.FillColor1);
                Assert.Equal(Color.Gold, group.FillColor2_2);
                // The point (100, 100) lies in the group's body, which must now be painted gold.
                Assert.Equal(Color.Gold.ToArgb(), Ui.Snap(group).GetPixel(100, 100).ToArgb());
            }
        }
    }
}
