/*
 * Exercises CloudForm: its rounded region and painted header, the smart-tag action list, caption
 * buttons and double-click, pointer handling at the edges, themes loaded from a 17-line file, the
 * toolstrip renderer it gives child strips, and the two caption-button controls. Most tests show a
 * form through ShowCloudForm and read pixels or properties after an action. The window-state tests
 * use a form never shown. Theme writes a temporary file with a chosen extension and line count, so
 * parsing tests can cut a theme short.
 */
using System;
using System.ComponentModel.Design;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using CloudToolkitN6;
using Xunit;

namespace Tests
{
    public class CloudFormTests
    {
        /// <summary>
        /// Returns the shown form to the caller, which owns and disposes it.
        /// </summary>
        static CloudForm ShowCloudForm()
        {
            CloudForm form = new CloudForm();
            form.Show();
            Ui.Pump(50);
            return form;
        }

        [Fact]
        public void CloudForm_IsRoundedWithFilledAndUnderlinedHeader_AndRepaintsWhenAPropertyChanges()
        {
            using (CloudForm form = ShowCloudForm())
            {
                Assert.Equal(FormBorderStyle.None, form.FormBorderStyle);
                // With no system border the shape comes from Region, which cuts the corner point
                // (1, 1) but keeps (12, 12), where the icon holder also sits.
                Assert.False(form.Region.IsVisible(1, 1));
                Assert.True(form.Region.IsVisible(12, 12));
                Assert.Equal(new Point(12, 12), Ui.Child(form, "originalIconHolder1").Location);

                // The header gradient runs from black at the top to (71, 149, 215) at y 70, where
                // the underline starts; the side lines below it are in the header colour.
                Bitmap shot = Ui.Snap(form);
                // Mid-header row 60 is already strongly blue. At the left of row 70, blue stays
                // under 40, and row 73 below shows the plain BackColor.
                Color header = shot.GetPixel(400, 60);
                Assert.True(header.B > 150 && header.B > header.R, header.ToString());
                Assert.True(shot.GetPixel(10, 70).B < 40);
                Assert.Equal(form.BackColor.ToArgb(), shot.GetPixel(10, 73).ToArgb());
                // The side line at x 2, well below the header, is exactly the header colour.
                Assert.Equal(Color.FromArgb(71, 149, 215), shot.GetPixel(2, 200));

                // Changing HeaderHeight repaints: row 90, below the old 70-pixel header, is now
                // header blue.
                form.HeaderHeight = 100;
                Ui.Pump(50);
                Color lowered = Ui.Snap(form).GetPixel(400, 90);
                Assert.True(lowered.B > 150, lowered.ToString());
            }
        }

        [Fact]
        public void CloudForm_SmartTagItemsNameItsMembers_NoImageOrZeroRadiusStillPaint_AndIconOpacityOneIsOpaque()
        {
            using (CloudForm form = ShowCloudForm())
            {
                foreach (DesignerActionItem item in new CloudForm.CloudFormActionList(form).GetSortedActionItems())
                {
                    if (item is DesignerActionPropertyItem)
                    {
                        // Every property item's MemberName must name a real property of
                        // CloudFormActionList, found by reflection.
                        Assert.NotNull(typeof(CloudForm.CloudFormActionList).GetProperty(((DesignerActionPropertyItem)item).MemberName));
                    }
                }

                // Center layout with no background image; the bitmap is taken only so painting
                // runs, and it must not throw.
                form.BackgroundImageLayout = ImageLayout.Center;
                Ui.Snap(form);

                // With CornerRadius 0 the region follows the new 500 × 300 size: (495, 150) is
                // inside, (600, 150) outside.
                form.CornerRadius = 0;
                form.Size = new Size(500, 300);
                Assert.True(form.Region.IsVisible(495, 150));
                Assert.False(form.Region.IsVisible(600, 150));

                form.FormIcon = Ui.Flat(20, 20, Color.Red);
                form.UseOriginalIcon = false;
                form.DrawIcon = true;
                form.FormIconOpacity = 1.0f;
                // At opacity 1, pixel (15, 15) is pure red, with no blend into the header.
                Assert.Equal(Color.Red.ToArgb(), Ui.Snap(form).GetPixel(15, 15).ToArgb());
            }
        }

        /// <summary>
        /// Xvfb runs no window manager, so a shown window never reports itself maximized; the
        /// toggles run on a form not yet shown, whose WindowState is the one the code sets.
        /// </summary>
        [Fact]
        public void CloudForm_CaptionButtonsMinimizeMaximizeRestoreAndClose_AndDoubleClickToggles()
        {
            using (CloudForm form = new CloudForm())
            {
                // Button 2 toggles maximize, setting CornerRadius to 1 when maximized and 20 when
                // restored.
                Ui.Raise(Ui.Child(form, "cloudFormCaptionButton2"), "OnMouseUp", Ui.Mouse(5, 5));
                Assert.Equal(FormWindowState.Maximized, form.WindowState);
                Assert.Equal(1, form.CornerRadius);
                Ui.Raise(Ui.Child(form, "cloudFormCaptionButton2"), "OnMouseUp", Ui.Mouse(5, 5));
                Assert.Equal(FormWindowState.Normal, form.WindowState);
                Assert.Equal(20, form.CornerRadius);

                // Double-click on the form toggles the same two states.
                Ui.Raise(form, "OnDoubleClick", EventArgs.Empty);
                Assert.Equal(FormWindowState.Maximized, form.WindowState);
                Ui.Raise(form, "OnDoubleClick", EventArgs.Empty);
                Assert.Equal(FormWindowState.Normal, form.WindowState);

                // Button 1 minimizes.
                Ui.Raise(Ui.Child(form, "cloudFormCaptionButton1"), "OnMouseUp", Ui.Mouse(5, 5));
                Assert.Equal(FormWindowState.Minimized, form.WindowState);
            }
            using (CloudForm form = ShowCloudForm())
            {
                // Button 3 closes the form, which is then disposed.
                Ui.Raise(Ui.Child(form, "cloudFormCaptionButton3"), "OnMouseUp", Ui.Mouse(5, 5));
                Ui.Pump(50);
                Assert.True(form.IsDisposed);
            }
        }

        [Fact]
        public void CloudForm_MousePressInHeaderAndOnEdges_RunsDoResizingThroughUser32()
        {
            using (CloudForm form = ShowCloudForm())
            {
                // Presses go in the header, on the left edge, on the bottom-right corner and in
                // the client area, each after a move to the same point. None may throw.
                foreach (Point point in new[] { new Point(300, 30), new Point(2, 200), new Point(form.Width - 2, form.Height - 2), new Point(300, 200) })
                {
                    Ui.Raise(form, "OnMouseMove", Ui.Mouse(point.X, point.Y));
                    Ui.Raise(form, "OnMouseDown", Ui.Mouse(point.X, point.Y));
                }
                // Near the left edge the cursor becomes SizeWE; in the header it returns to
                // Default.
                Ui.Raise(form, "OnMouseMove", Ui.Mouse(2, 200));
                Assert.Equal(Cursors.SizeWE, form.Cursor);
                Ui.Raise(form, "OnMouseMove", Ui.Mouse(300, 30));
                Assert.Equal(Cursors.Default, form.Cursor);
            }
        }

        static string Theme(string extension, int lines)
        {
            // Nine RGB colours, then header height 90, corner radius 8, four Yes/No switches, and
            // header offsets X 25 and Y 15.
            string[] theme =
            {
                "10,20,30", "200,0,0", "1,2,3", "4,5,6", "7,8,9", "0,128,0", "0,0,128", "255,255,0", "0,255,255",
                "90", "8", "No", "Yes", "No", "No", "25", "15"
            };
            // A GUID keeps files from separate runs apart. lines keeps only the first entries, so
            // 9 leaves just the colours.
            string path = Path.Combine(Path.GetTempPath(), "cloud-theme-" + Guid.NewGuid() + extension);
            File.WriteAllLines(path, new System.Collections.Generic.List<string>(theme).GetRange(0, lines));
            return path;
        }

        [Fact]
        public void ThemeFile_ThmAppliesAllSeventeenLines_OtherExtensionShowsErrorAndAppliesNothing()
        {
            using (CloudForm form = ShowCloudForm())
            {
                form.UseThemeFromFile = true;
                form.ThemeFile = Theme(".thm", 17);

                Assert.Equal(Color.FromArgb(10, 20, 30), form.BorderColor);
                Assert.Equal(Color.FromArgb(200, 0, 0), form.HeaderColor);
                Assert.Equal(Color.FromArgb(0, 255, 255), form.HeaderGradientColor2);
                Assert.Equal(90, form.HeaderHeight);
                Assert.Equal(8, form.CornerRadius);
                Assert.Equal(CloudForm.HeaderFillStyle.Solid, form.HeaderBackStyle);
                Assert.Equal(CloudForm.BackColorStyle.LinearGradient, form.BackColorsStyle);
                Assert.False(form.UseShadowInHeaderText);
                Assert.False(form.UseOriginalIcon);
                Assert.Equal(25, form.HeaderDistanceFromBorderX);
                Assert.Equal(15, form.HeaderDistanceFromBorderY);
                Assert.Equal(Color.FromArgb(200, 0, 0), Ui.Snap(form).GetPixel(400, 50));

                // Switching the theme off restores the default black border.
                form.UseThemeFromFile = false;
                Assert.Equal(Color.Black, form.BorderColor);
                form.ThemeFile = Theme(".txt", 17);
                using (MessageBoxAnswerer answerer = new MessageBoxAnswerer(DialogResult.OK))
                {
                    // Switching on with a .txt file raises one "Error!" box, applies nothing and
                    // clears ThemeFile to an empty string.
                    form.UseThemeFromFile = true;
                    Assert.Equal(new[] { "Error!" }, answerer.Captions);
                }
                Assert.Equal(Color.Black, form.BorderColor);
                Assert.Equal("", form.ThemeFile);
            }
        }

        [Fact]
        public void ThemeFile_ParsesRgbLines_AndAMissingLineStopsWithTheLinesBeforeItApplied()
        {
            using (CloudForm form = ShowCloudForm())
            {
                // parseColors reads "R,G,B" with commas; another separator makes it throw.
                Assert.Equal(Color.FromArgb(71, 149, 215), form.parseColors("71,149,215"));
                Assert.Throws<ArgumentOutOfRangeException>(() => form.parseColors("71;149;215"));

                string shortTheme = Theme(".thm", 9);
                // A nine-line file throws ArgumentNullException partway through, yet the lines
                // already read stay applied: BorderColor is the theme's while HeaderHeight keeps
                // its default 70.
                Assert.Throws<ArgumentNullException>(() => form.loadThemeFromFile(shortTheme));
                Assert.Equal(Color.FromArgb(10, 20, 30), form.BorderColor);
                Assert.Equal(70, form.HeaderHeight);
            }
        }

        [Fact]
        public void CloudToolstripRenderer_IsGivenToStripsOnTheForm_AndSwitchedByUseCloudToolstripRenderer()
        {
            using (CloudForm form = ShowCloudForm())
            {
                // Strips named "ToolStrip" and "MenuStrip", one with a designer-style name, and a
                // Label sharing a strip's name. The label must not disturb renderer assignment.
                ToolStrip strip = new ToolStrip { Name = "ToolStrip" };
                ToolStripButton item = new ToolStripButton("Item");
                strip.Items.Add(item);
                MenuStrip menu = new MenuStrip { Name = "MenuStrip" };
                ToolStripMenuItem file = new ToolStripMenuItem("File");
                menu.Items.Add(file);
                ToolStrip designerNamed = new ToolStrip { Name = "toolStrip1" };
                form.Controls.Add(strip);
                form.Controls.Add(menu);
                form.Controls.Add(designerNamed);
                form.Controls.Add(new Label { Name = "ToolStrip" });
                Ui.Pump(50);
                Assert.Equal("CloudToolstripRenderer", strip.Renderer.GetType().Name);
                Assert.Equal("CloudToolstripRenderer", menu.Renderer.GetType().Name);

                Bitmap shot = Ui.Snap(strip);
                // The strip's background near its right end is black. A selected button shows a
                // bright gold band near its top, and a selected menu item a light band at its
                // upper right.
                Assert.Equal(Color.Black.ToArgb(), shot.GetPixel(strip.Width - 20, strip.Height / 2).ToArgb());
                item.Select();
                Bitmap selected = Ui.Snap(strip);
                Color gold = selected.GetPixel(item.Bounds.X + item.Width / 2, item.Bounds.Y + 4);
                Assert.True(gold.R > 240 && gold.G > 200 && gold.B < 220, gold.ToString());
                file.Select();
                Color upperBand = Ui.Snap(menu).GetPixel(file.Bounds.Right - 6, file.Bounds.Y + 3);
                Assert.True(upperBand.R > 240 && upperBand.B > 170, upperBand.ToString());

                // Turning the renderer off sets System render mode on every strip, including the
                // designer-named one.
                form.UseCloudToolstripRenderer = false;
                Assert.Equal(ToolStripRenderMode.System, strip.RenderMode);
                Assert.Equal(ToolStripRenderMode.System, menu.RenderMode);
                Assert.Equal(ToolStripRenderMode.System, designerNamed.RenderMode);
                // A strip added while off gets the renderer, with Custom mode, once it is switched
                // back on.
                ToolStrip addedWhileOff = new ToolStrip();
                addedWhileOff.Items.Add(new ToolStripButton("Later"));
                form.Controls.Add(addedWhileOff);
                form.UseCloudToolstripRenderer = true;
                Assert.Equal("CloudToolstripRenderer", strip.Renderer.GetType().Name);
                Assert.Equal("CloudToolstripRenderer", designerNamed.Renderer.GetType().Name);
                Assert.Equal("CloudToolstripRenderer", addedWhileOff.Renderer.GetType().Name);
                Assert.Equal(ToolStripRenderMode.Custom, addedWhileOff.RenderMode);
            }
        }

        [Fact]
        public void OriginalIconHolder_FadesToHoverAndPressed_ClickRaisesFormEvent_AndFadesCanBeTurnedOff()
        {
            using (CloudForm form = ShowCloudForm())
            {
                Control holder = Ui.Child(form, "originalIconHolder1");
                bool clicked = false;
                form.OriginalIconHolderClicked += (s, e) => clicked = true;
                Color normal = Ui.Snap(holder).GetPixel(4, 4);

                // Hover fades in: right after entering the colour is unchanged, and after a second
                // it differs.
                Ui.Raise(holder, "OnMouseEnter", EventArgs.Empty);
                Assert.Equal(normal, Ui.Snap(holder).GetPixel(4, 4));
                Ui.Pump(1000);
                Color hover = Ui.Snap(holder).GetPixel(4, 4);
                Assert.NotEqual(normal, hover);

                // Pressing fades to a third colour, distinct from normal and hover.
                Ui.Raise(holder, "OnMouseDown", Ui.Mouse(4, 4));
                Ui.Pump(1000);
                Color pressed = Ui.Snap(holder).GetPixel(4, 4);
                Assert.NotEqual(hover, pressed);
                Assert.NotEqual(normal, pressed);

                // A click on the holder raises the form's OriginalIconHolderClicked.
                Ui.Raise(holder, "OnClick", EventArgs.Empty);
                Assert.True(clicked);

                Ui.Raise(holder, "OnMouseUp", Ui.Mouse(4, 4));
                Ui.Raise(holder, "OnMouseLeave", EventArgs.Empty);
                Ui.Pump(1000);
                // With fades off, entering shows the full hover colour at once.
                form.AnimateFormIconHolder = false;
                Ui.Raise(holder, "OnMouseEnter", EventArgs.Empty);
                Assert.Equal(hover, Ui.Snap(holder).GetPixel(4, 4));
            }
        }

        [Fact]
        public void CloudFormCaptionButton_BorderFadesInAndOut_PressFills_AndReleaseRaisesButtonClicked()
        {
            CloudFormCaptionButton button = new CloudFormCaptionButton { BorderColor = Color.Red, FillColor = Color.White, Size = new Size(32, 32) };
            using (Form form = Ui.Show(button))
            {
                int clicks = 0;
                button.ButtonClicked += (s, e) => clicks++;
                // Before hover, the border at top centre (16, 0) is black, not BorderColor.
                Assert.Equal(Color.Black.ToArgb(), Ui.Snap(button).GetPixel(16, 0).ToArgb());

                // The fades take 31 timer ticks, which run late on a loaded machine: wait for them.
                Ui.Raise(button, "OnMouseEnter", EventArgs.Empty);
                Assert.True(Ui.Until(() => Ui.Snap(button).GetPixel(16, 0).R > 150));
                Color border = Ui.Snap(button).GetPixel(16, 0);
                Assert.True(border.R > 150 && border.G < 40, border.ToString());

                Ui.Raise(button, "OnMouseDown", Ui.Mouse(16, 16));
                Color fill = Ui.Snap(button).GetPixel(16, 16);
                // Pressing fills the centre with a neutral tone, red and blue within 5 of each
                // other.
                Assert.True(fill.R > 100 && Math.Abs(fill.R - fill.B) < 5, fill.ToString());
                Ui.Raise(button, "OnMouseUp", Ui.Mouse(16, 16));
                // A release over the button counts one click and returns the fill to black.
                Assert.Equal(1, clicks);
                Assert.Equal(Color.Black.ToArgb(), Ui.Snap(button).GetPixel(16, 16).ToArgb());

                Ui.Raise(button, "OnMouseLeave", EventArgs.Empty);
                // Leaving fades the border back toward black.
                Assert.True(Ui.Until(() => Ui.Snap(button).GetPixel(16, 0).R < 30));

                // A press dragged off the button, or a right button, is no click.
                Ui.Raise(button, "OnMouseDown", Ui.Mouse(16, 16));
                Ui.Raise(button, "OnMouseUp", Ui.Mouse(60, 16));
                Ui.Raise(button, "OnMouseUp", new MouseEventArgs(MouseButtons.Right, 1, 16, 16, 0));
                Assert.Equal(1, clicks);

                // Coming back before the fade-out ends fades the border in again.
                Ui.Raise(button, "OnMouseEnter", EventArgs.Empty);
                Ui.Raise(button, "OnMouseLeave", EventArgs.Empty);
                Ui.Raise(button, "OnMouseEnter", EventArgs.Empty);
                // An enter right after a leave wins: the border reaches red and is still red after
                // a further 600 ms.
                Assert.True(Ui.Until(() => Ui.Snap(button).GetPixel(16, 0).R > 150));
                Ui.Pump(600);
                Assert.True(Ui.Snap(button).GetPixel(16, 0).R > 150);
            }
        }

        [Fact]
        public void CloudCaptionButton_WarnsOnCreation_DrawsItsTypeAndState_AndActsOnItsCloudForm()
        {
            CloudCaptionButton button;
            using (MessageBoxAnswerer answerer = new MessageBoxAnswerer(DialogResult.OK))
            {
                button = new CloudCaptionButton();
                // Constructing a CloudCaptionButton shows exactly one box captioned "Warning!".
                Assert.Equal(new[] { "Warning!" }, answerer.Captions);
            }
            using (CloudForm form = new CloudForm())
            {
                // Not shown: see the caption button test above for why.
                form.Controls.Add(button);
                // A Maximize button maximizes its parent CloudForm, sets radius 1 and becomes
                // MaximizeModeLeave. Released again, it restores the form, reverts to Maximize and
                // sets radius 20, so (2, 2) is cut from the region.
                button.CaptionButtonType = CloudCaptionButton.ButtonType.Maximize;
                Ui.Raise(button, "OnMouseUp", Ui.Mouse(5, 5));
                Assert.Equal(FormWindowState.Maximized, form.WindowState);
                Assert.Equal(1, form.CornerRadius);
                Assert.Equal(CloudCaptionButton.ButtonType.MaximizeModeLeave, button.CaptionButtonType);
                Ui.Raise(button, "OnMouseUp", Ui.Mouse(5, 5));
                Assert.Equal(FormWindowState.Normal, form.WindowState);
                Assert.Equal(CloudCaptionButton.ButtonType.Maximize, button.CaptionButtonType);
                Assert.Equal(20, form.CornerRadius);
                Assert.False(form.Region.IsVisible(2, 2));

                // The Minimize type minimizes the form.
                button.CaptionButtonType = CloudCaptionButton.ButtonType.Minimize;
                Ui.Raise(button, "OnMouseUp", Ui.Mouse(5, 5));
                Assert.Equal(FormWindowState.Minimized, form.WindowState);
            }
            using (CloudForm form = ShowCloudForm())
            {
                using (new MessageBoxAnswerer(DialogResult.OK))
                {
                    button = new CloudCaptionButton();
                }
                form.Controls.Add(button);
                Ui.Pump(50);
                // Normal, hover and pressed states each draw a different colour at (12, 11).
                Color minimize = Ui.Snap(button).GetPixel(12, 11);
                Ui.Raise(button, "OnMouseEnter", EventArgs.Empty);
                Color hover = Ui.Snap(button).GetPixel(12, 11);
                Ui.Raise(button, "OnMouseDown", Ui.Mouse(5, 5));
                Color pressed = Ui.Snap(button).GetPixel(12, 11);
                Assert.NotEqual(minimize, hover);
                Assert.NotEqual(hover, pressed);

                // Changing the type to Close redraws at once.
                button.CaptionButtonType = CloudCaptionButton.ButtonType.Close;
                Assert.NotEqual(pressed, Ui.Snap(button).GetPixel(12, 11));
                // A release outside the button, or with the right button, leaves the form open;
                // only a left release inside closes and disposes it.
                Ui.Raise(button, "OnMouseUp", Ui.Mouse(40, 5));
                Ui.Raise(button, "OnMouseUp", new MouseEventArgs(MouseButtons.Right, 1, 5, 5, 0));
                Ui.Pump(50);
                Assert.False(form.IsDisposed);
                Ui.Raise(button, "OnMouseUp", Ui.Mouse(5, 5));
                Ui.Pump(50);
                Assert.True(form.IsDisposed);
            }
        }
    }
}
