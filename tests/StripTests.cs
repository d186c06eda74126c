/*
 * Draws tool strips, status strips and menus under a scheme and checks by pixels that backgrounds,
 * grips, the overflow button, item text, image highlights, drop-downs and menu-bar highlights take
 * the renderer's colours and shapes. Tests first set renderer colours to pure Red, Lime, Blue or
 * Magenta, so Paint.Count can tie pixels to one colour slot. Most reads use Paint.Draw; one reads
 * the screen, and one calls GetWindowLong on the drop-down's handle to check a window style.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Xunit;

namespace CustomToolStripRendererControls.Tests
{
    public class StripTests
    {
        /// <summary>
        /// The Win32 GetWindowLong through its ANSI entry point; the menu test reads the
        /// drop-down's extended window style with it.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "GetWindowLongA")]
        private static extern int GetWindowLong(IntPtr hwnd, int nIndex);

        /// <summary>
        /// A plain red 16 by 16 image whose pixels can be found wherever an item draws it.
        /// </summary>
        private static Bitmap RedImage()
        {
            Bitmap image = new Bitmap(16, 16);
            using (Graphics g = Graphics.FromImage(image))
            {
                g.Clear(Color.Red);
            }
            return image;
        }

        [Fact]
        public void ThemedStrips_PaintBackgroundsPanelAndTextInTheSchemeColours()
        {
            BaseRenderer renderer = Paint.Scheme(Renderer.ColorHalloween);
            ToolStripContainer container = new ToolStripContainer() { Dock = DockStyle.Fill };
            ToolStrip strip = new ToolStrip();
            strip.Items.Add(new ToolStripButton("Button"));
            container.TopToolStripPanel.Controls.Add(strip);
            // ManagerRenderMode makes the status strip paint with ToolStripManager.Renderer, like
            // the tool strip.
            StatusStrip status = new StatusStrip() { RenderMode = ToolStripRenderMode.ManagerRenderMode };
            status.Items.Add(new ToolStripStatusLabel("Ready"));

            using (Paint.Show(container, status))
            {
                Bitmap panel = Paint.Draw(container.TopToolStripPanel);
                Bitmap drawnStatus = Paint.Draw(status);
                Bitmap drawnStrip = Paint.Draw(strip);

                // The panel is sampled near its right end against ToolStripPanel_Color2 and the
                // status strip near its left edge against Universal_Color1; item text must match
                // Universal_TextColor exactly, tolerance 0, in more than 5 pixels.
                Assert.True(Paint.Near(renderer.ToolStripPanel_Color2, panel.GetPixel(panel.Width - 2, 5)));
                Assert.True(Paint.Near(renderer.Universal_Color1, drawnStatus.GetPixel(1, status.Height / 2)));
                Assert.True(Paint.Count(drawnStatus, status.Items[0].Bounds, renderer.Universal_TextColor, 0) > 5);
                Assert.True(Paint.Count(drawnStrip, strip.Items[0].Bounds, renderer.Universal_TextColor, 0) > 5);
            }
        }

        [Theory]
        [InlineData(ToolStripGripHandleType.dotted, "6,7")]
        [InlineData(ToolStripGripHandleType.line, "3")]
        [InlineData(ToolStripGripHandleType.doubleline, "1,5")]
        public void Grip_IsDrawnInItsHandleType(ToolStripGripHandleType type, string columns)
        {
            BaseRenderer renderer = Paint.Scheme(Renderer.ColorIce);
            renderer.GripHandle_HandleType = type;
            renderer.GripHandle_Color1 = Color.Red;
            renderer.GripHandle_Color2 = Color.Red;
            ToolStrip strip = new ToolStrip();

            using (Paint.Show(strip))
            {
                Bitmap drawn = Paint.Draw(strip);

                // Lists, comma separated, which of the first 10 columns on row 3 are red, so each
                // handle type must give exactly its columns, for example "6,7" for dotted and "3"
                // for line.
                string red = string.Join(",", Enumerable.Range(0, 10).Where(x => Paint.Near(Color.Red, drawn.GetPixel(x, 3))));
                Assert.Equal(columns, red);
            }
        }

        [Fact]
        public void Grip_OnAVerticalStrip_IsDrawnAcrossIt()
        {
            BaseRenderer renderer = Paint.Scheme(Renderer.ColorIce);
            renderer.GripHandle_HandleType = ToolStripGripHandleType.line;
            renderer.GripHandle_Color1 = Color.Red;
            renderer.GripHandle_Color2 = Color.Red;
            // Docked left with vertical stacking, the strip is tall and narrow; the grip must lie
            // across it, with more than half its width red in the top 4 rows.
            ToolStrip strip = new ToolStrip() { Dock = DockStyle.Left, LayoutStyle = ToolStripLayoutStyle.VerticalStackWithOverflow };

            using (Paint.Show(strip))
            {
                Bitmap drawn = Paint.Draw(strip);

                Assert.True(Paint.Count(drawn, new Rectangle(0, 0, strip.Width, 4), Color.Red) > strip.Width / 2);
            }
        }

        [Fact]
        public void OverflowButton_IsFilledInTheSchemeWithATransparentArrow()
        {
            BaseRenderer renderer = Paint.Scheme(Renderer.ColorIce);
            renderer.Overflow_Color1 = Color.Lime;
            renderer.Overflow_Color2 = Color.Lime;
            // AutoSize off holds the strip at 120 pixels, too narrow for eight buttons, so items
            // overflow and the overflow button shows.
            ToolStrip strip = new ToolStrip() { Dock = DockStyle.None, AutoSize = false, Width = 120 };
            for (int i = 0; i < 8; i++)
            {
                strip.Items.Add(new ToolStripButton("Button"));
            }

            using (Paint.Show(strip))
            {
                Bitmap drawn = Paint.Draw(strip);
                Rectangle overflow = strip.OverflowButton.Bounds;

                Assert.True(strip.OverflowButton.Visible);
                Assert.True(Paint.Count(drawn, overflow, Color.Lime) > overflow.Width * overflow.Height / 2);
                Assert.True(Paint.Count(drawn, overflow, Color.Black) > 3);
                // No white in the button: the arrow must be drawn without painting its background.
                Assert.Equal(0, Paint.Count(drawn, overflow, Color.White));
                // the arrow keeps its own height at the bottom of the button
                Bitmap arrow = new Bitmap(typeof(BaseRenderer), "OverflowArrowVertical.bmp");
                // The rows of the arrow bitmap that contain black give the arrow's top and bottom.
                int[] arrowRows = Enumerable.Range(0, arrow.Height).Where(y => Paint.Count(arrow, new Rectangle(0, y, arrow.Width, 1), Color.Black) > 0).ToArray();
                int[] drawnRows = Enumerable.Range(0, overflow.Height).Where(y => Paint.Count(drawn, new Rectangle(overflow.X, overflow.Y + y, overflow.Width, 1), Color.Black) > 0).ToArray();
                // Shifting those rows by overflow.Height − arrow.Height pins them to the button's
                // bottom: for a 25 high button, a 16 high arrow and black rows 6 to 9, each drawn
                // black row must lie from 15 to 18.
                Assert.All(drawnRows, y => Assert.InRange(y, arrowRows.First() + overflow.Height - arrow.Height, arrowRows.Last() + overflow.Height - arrow.Height));
                Bitmap shown = Paint.Screen(strip);
                // After a real on-screen paint, all lime on the strip must lie inside the overflow
                // button, so its colours do not spill over the rest of the strip.
                Assert.Equal(Paint.Count(shown, overflow, Color.Lime), Paint.Count(shown, new Rectangle(Point.Empty, strip.Size), Color.Lime));
            }
        }

        [Fact]
        public void ItemsAreDrawnBySchemeRules_TextColourBorderAndImageHighlight()
        {
            BaseRenderer renderer = Paint.Scheme(Renderer.ColorIce);
            // Red and blue mark enabled and disabled text, so the two kinds of item can be told
            // apart.
            renderer.Universal_TextColor = Color.Red;
            renderer.Universal_DisabledTextColor = Color.Blue;
            ToolStripButton enabled = new ToolStripButton("Enabled");
            ToolStripButton disabled = new ToolStripButton("Disabled") { Enabled = false };
            ToolStripButton image = new ToolStripButton(RedImage());
            ToolStripSplitButton split = new ToolStripSplitButton("Split");
            ToolStrip strip = new ToolStrip() { Dock = DockStyle.Top };
            strip.Items.AddRange(new ToolStripItem[] { enabled, disabled, image, split });

            using (Paint.Show(strip))
            {
                Bitmap plain = Paint.Draw(strip);
                // Select highlights an item without a pointer, and each Draw captures the strip in
                // the state it is in at that moment.
                image.Select();
                Bitmap imageSelected = Paint.Draw(strip);
                split.Select();
                Bitmap splitSelected = Paint.Draw(strip);
                // The effect changes only after the first two captures, so imageSelected shows
                // whatever effect the scheme set and imageShadowUp shows shadowupright.
                renderer.MenuDropDown_HighlightImageEffect = MenuHighlightImageEffect.shadowupright;
                image.Select();
                Bitmap imageShadowUp = Paint.Draw(strip);

                Assert.True(Paint.Count(plain, enabled.Bounds, Color.Red) > 5);
                Assert.Equal(0, Paint.Count(plain, enabled.Bounds, Color.Blue));
                Assert.True(Paint.Count(plain, disabled.Bounds, Color.Blue) > 5);
                // the image moves one pixel to the left, over a shadow, while its item is highlighted
                Assert.False(Paint.Near(Color.Red, plain.GetPixel(image.Bounds.X + 4, image.Bounds.Y + 8)));
                Assert.True(Paint.Near(Color.Red, imageSelected.GetPixel(image.Bounds.X + 4, image.Bounds.Y + 8)));
                // the shadow of an up effect shows above the image, that of a down effect does not
                Point above = new Point(image.Bounds.X + 10, image.Bounds.Y + 2);
                Assert.Equal(plain.GetPixel(above.X, above.Y), imageSelected.GetPixel(above.X, above.Y));
                Assert.NotEqual(plain.GetPixel(above.X, above.Y), imageShadowUp.GetPixel(above.X, above.Y));
                // a selected button gets a black border
                Assert.Equal(0, Paint.Count(plain, new Rectangle(split.Bounds.X, split.Bounds.Y, split.Width, 1), Color.Black, 10));
                Assert.True(Paint.Count(splitSelected, new Rectangle(split.Bounds.X, split.Bounds.Y, split.Width, 1), Color.Black, 10) > split.Width / 2);
            }
        }

        [Fact]
        public void MenuDropDown_ShowsEveryItemThemedAndTakesTheTransparency()
        {
            CustomRenderer custom = new CustomRenderer();
            custom.CustomRender = Renderer.ColorIce;
            // Set after the scheme; the style check at the end expects the drop-down to have
            // become a layered window.
            custom.Menu_Transparency = 200;
            // The colour changes go to CustomRendererData, the scheme's renderer object, before
            // the drop-down is first shown.
            BaseRenderer renderer = custom.CustomRendererData;
            renderer.Universal_TextColor = Color.Red;
            renderer.Universal_DisabledTextColor = Color.Blue;
            renderer.MenuDropDown_HiglightBorderColor = Color.Lime;
            renderer.MenuDropDown_ImageBackColor1 = Color.Magenta;
            MenuStrip menu = new MenuStrip();
            ToolStripMenuItem file = new ToolStripMenuItem("File");
            ToolStripMenuItem sub = new ToolStripMenuItem("More");
            sub.DropDownItems.Add("Sub item");
            file.DropDownItems.Add(new ToolStripMenuItem("Open", RedImage()));
            file.DropDownItems.Add(new ToolStripMenuItem("Checked") { Checked = true });
            file.DropDownItems.Add(new ToolStripSeparator());
            file.DropDownItems.Add(new ToolStripMenuItem("Disabled") { Enabled = false });
            file.DropDownItems.Add(sub);
            menu.Items.Add(file);

            using (Paint.Show(menu))
            {
                // Showing the drop-down and pumping messages once creates and lays it out, so item
                // bounds are valid; selecting sub highlights it before Draw captures the drop-down
                // itself.
                file.ShowDropDown();
                Application.DoEvents();
                sub.Select();
                Bitmap drawn = Paint.Draw(file.DropDown);

                foreach (ToolStripItem item in new ToolStripItem[] { file.DropDownItems[0], file.DropDownItems[1], sub })
                {
                    Assert.True(Paint.Count(drawn, item.Bounds, Color.Red) > 5, item.Text);
                }
                Assert.True(Paint.Count(drawn, file.DropDownItems[3].Bounds, Color.Blue) > 5);
                // Exact magenta, the image back colour, must appear within the checked item.
                Assert.True(Paint.Count(drawn, file.DropDownItems[1].Bounds, Color.Magenta, 0) > 10);
                // The separator must show its exact colour in more than 20 pixels.
                Assert.True(Paint.Count(drawn, file.DropDownItems[2].Bounds, renderer.MenuDropDown_SeparatorColor, 0) > 20);
                // The Lime highlight border must show around the selected sub item, in more pixels
                // than its width, and nowhere on the unselected first item.
                Assert.True(Paint.Count(drawn, sub.Bounds, Color.Lime, 0) > sub.Width);
                Assert.Equal(0, Paint.Count(drawn, file.DropDownItems[0].Bounds, Color.Lime, 0));
                // Index -20 reads the extended window style, and 0x80000 is the Win32
                // layered-window flag that per-window transparency relies on.
                Assert.NotEqual(0, GetWindowLong(file.DropDown.Handle, -20) & 0x80000);
                file.HideDropDown();
            }
        }

        [Theory]
        [InlineData(ToolStripDropDownDirection.BelowRight, 3, 3, ToolStripTextDirection.Horizontal)]
        [InlineData(ToolStripDropDownDirection.AboveRight, 0, 0, ToolStripTextDirection.Horizontal)]
        [InlineData(ToolStripDropDownDirection.Right, 3, 1, ToolStripTextDirection.Vertical270)]
        [InlineData(ToolStripDropDownDirection.Left, 0, 1, ToolStripTextDirection.Vertical90)]
        public void MenuBarHighlight_FollowsTheDropDirection(ToolStripDropDownDirection direction, int x, int y, ToolStripTextDirection text)
        {
            BaseRenderer renderer = Paint.Scheme(Renderer.ColorIce);
            renderer.Menu_HighlightColor1 = Color.Lime;
            renderer.Menu_HighlightColor2 = Color.Lime;
            MenuStrip menu = new MenuStrip();
            ToolStripMenuItem file = new ToolStripMenuItem("File") { DropDownDirection = direction };
            menu.Items.Add(file);

            using (Paint.Show(menu))
            {
                file.Select();
                Bitmap drawn = Paint.Draw(menu);
                // The highlight's corner moves with the drop direction, relative to the item:
                // (3,3) below right, (0,0) above right, (3,1) right and (0,1) left.
                Point corner = new Point(file.Bounds.X + x, file.Bounds.Y + y);

                // the highlight's white border starts at its corner, its fill just inside
                Assert.True(Paint.Near(Color.White, drawn.GetPixel(corner.X, corner.Y)));
                Assert.True(Paint.Near(Color.White, drawn.GetPixel(corner.X + 1, corner.Y)));
                Assert.True(Paint.Near(Color.White, drawn.GetPixel(corner.X, corner.Y + 1)));
                Assert.True(Paint.Near(Color.Lime, drawn.GetPixel(corner.X + 1, corner.Y + 1)));
                // Dropping right or left must also turn the whole menu's text to Vertical270 or
                // Vertical90, while the two downward and upward directions keep it horizontal.
                Assert.Equal(text, menu.TextDirection);
            }
        }
    }
}
