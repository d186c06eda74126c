/*
 * Tests the themed progress bar, tab control, check box and radio button, mostly by putting them
 * on a shown form and reading the screen through Paint. LimeScheme sets the progress and tab
 * colours to pure Lime, Red and Yellow, so pixel counts can tell filled from empty and hot from
 * plain. The last test shows, closes and releases a set of themed controls, then checks that
 * garbage collection can reclaim each of them.
 */
using System;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Xunit;

namespace CustomToolStripRendererControls.Tests
{
    public class ControlTests
    {
        /// <summary>
        /// Switches the manager to ColorIce through Paint.Scheme and changes colours on the
        /// renderer it returns, which is the manager's current one; callers that ignore the return
        /// value rely on that shared renderer.
        /// </summary>
        private static BaseRenderer LimeScheme()
        {
            BaseRenderer renderer = Paint.Scheme(Renderer.ColorIce);
            renderer.Themed_ProgressBar_Color1 = renderer.Themed_ProgressBar_Color2 = Color.Lime;
            renderer.Themed_ProgressBar_TextColor = Color.Red;
            renderer.Themed_Tab_Color1 = renderer.Themed_Tab_Color2 = Color.Lime;
            renderer.Themed_Tab_HighlightColor1 = renderer.Themed_Tab_HighlightColor2 = Color.Yellow;
            renderer.Themed_ComboBox_Color1 = renderer.Themed_ComboBox_Color2 = Color.Lime;
            return renderer;
        }

        [Fact]
        public void ProgressBarItem_FillsToItsValueWithThePercentText()
        {
            LimeScheme();
            ToolStripEnhancedProgressBar item = new ToolStripEnhancedProgressBar() { AutoSize = false, Size = new Size(200, 24) };
            item.Value = 50;
            ToolStrip strip = new ToolStrip() { AutoSize = false, Width = 300, Height = 30 };
            strip.Items.Add(item);

            using (Paint.Show(strip))
            {
                // The bar's hosted control is captured, not the strip, so pixel positions are
                // relative to the bar itself.
                Bitmap shown = Paint.Screen(item.ProgressBar);
                int width = item.ProgressBar.Width;

                // At value 50 a point 10 pixels from the left lies in the lime fill and one 10
                // pixels from the right lies in the white empty part; red percent text must also
                // reach the right half.
                Assert.True(Paint.Near(Color.Lime, shown.GetPixel(10, 12)));
                Assert.True(Paint.Near(Color.White, shown.GetPixel(width - 10, 12)));
                Assert.True(Paint.Count(shown, new Rectangle(width / 2, 0, width / 2, 24), Color.Red) > 10);
            }
        }

        [Fact]
        public void ProgressBar_FillsAndCountsThePercentFromItsMinimum()
        {
            LimeScheme();
            // Range 100 to 300 at value 200 is (200 − 100) / (300 − 100) = 50 %, the same as 50 on
            // a default 0 to 100 bar, so both must paint the same, text included; measuring Value
            // against Maximum alone would give 200 / 300, about 66 %.
            ThemedProgressBar offset = new ThemedProgressBar() { Size = new Size(200, 24), Minimum = 100, Maximum = 300, Value = 200 };
            // Placed 40 pixels lower so the two 24 high bars do not overlap on the form.
            ThemedProgressBar plain = new ThemedProgressBar() { Size = new Size(200, 24), Location = new Point(0, 40), Value = 50 };

            using (Paint.Show(offset, plain))
            {
                Bitmap expected = Paint.Screen(plain);
                Bitmap shown = Paint.Screen(offset);

                for (int x = 0; x < 200; x++)
                {
                    for (int y = 0; y < 24; y++)
                    {
                        Assert.Equal(expected.GetPixel(x, y), shown.GetPixel(x, y));
                    }
                }
            }
        }

        /// <summary>
        /// At value 50 one point near the starting end must be filled and one near the far end
        /// empty: horizontal bars fill from the left, or from the right under RightToLeft, and
        /// vertical bars fill from the bottom, or from the top under RightToLeft.
        /// </summary>
        [Theory]
        [InlineData(Orientation.Horizontal, RightToLeft.No, 10, 12, 190, 12)]
        [InlineData(Orientation.Horizontal, RightToLeft.Yes, 190, 12, 10, 12)]
        [InlineData(Orientation.Vertical, RightToLeft.No, 12, 190, 12, 10)]
        [InlineData(Orientation.Vertical, RightToLeft.Yes, 12, 10, 12, 190)]
        public void ProgressBar_FillsFromItsStartingSide(Orientation orientation, RightToLeft rtl, int filledX, int filledY, int emptyX, int emptyY)
        {
            LimeScheme();
            // Width and height swap for vertical bars, so the fill always runs along 200 pixels
            // and the sample points 10 and 190 sit near both ends.
            Size size = orientation == Orientation.Horizontal ? new Size(200, 24) : new Size(24, 200);
            ThemedProgressBar bar = new ThemedProgressBar() { Size = size, Orientation = orientation, RightToLeft = rtl, Value = 50 };

            using (Paint.Show(bar))
            {
                Bitmap shown = Paint.Screen(bar);

                Assert.True(Paint.Near(Color.Lime, shown.GetPixel(filledX, filledY)));
                Assert.True(Paint.Near(Color.White, shown.GetPixel(emptyX, emptyY)));
            }
        }

        [Theory]
        [InlineData(true, "Yellow")]
        [InlineData(false, "Lime")]
        public void TabControlItem_DrawsTabsInTheSchemeAndHighlightsTheTabUnderThePointer(bool hotTrack, string hot)
        {
            // With HotTrack on, the tab under the pointer must show the Yellow highlight; with it
            // off, that tab stays Lime like the first.
            LimeScheme();
            ToolStripEnhancedTabControl item = new ToolStripEnhancedTabControl() { AutoSize = false, Size = new Size(200, 60) };
            item.TabPages.Add("First");
            item.TabPages.Add("Second");
            item.HotTrack = hotTrack;
            ToolStrip strip = new ToolStrip() { AutoSize = false, Width = 300, Height = 70 };
            strip.Items.Add(item);

            using (Paint.Show(strip))
            {
                ThemedTabControl tabs = item.TabControl;
                Rectangle first = tabs.GetTabRect(0);
                Rectangle second = tabs.GetTabRect(1);
                // The first Screen paints everything; then the real pointer moves over the second
                // tab and the second read skips Invalidate, so the hover look comes only from the
                // control's own response to the pointer.
                Paint.Screen(tabs);
                Cursor.Position = tabs.PointToScreen(new Point(second.X + second.Width / 2, second.Y + second.Height / 2));
                Bitmap shown = Paint.Screen(tabs, false);

                // More matches than the tab's width means at least about one full row's worth of
                // that colour in each tab rectangle.
                Assert.True(Paint.Count(shown, first, Color.Lime) > first.Width);
                Assert.True(Paint.Count(shown, second, Color.FromName(hot)) > second.Width);
                Cursor.Position = Point.Empty;
            }
        }

        /// <summary>
        /// No form is shown: setting CustomRender must push the scheme's text colour into check and
        /// radio items that already exist, white for ColorHalloween and black again after System.
        /// </summary>
        [Fact]
        public void CheckAndRadioText_FollowsEveryChangeOfRenderer()
        {
            ToolStripEnhancedCheckBox check = new ToolStripEnhancedCheckBox();
            ToolStripEnhancedRadioButton radio = new ToolStripEnhancedRadioButton();
            CustomRenderer custom = new CustomRenderer();

            custom.CustomRender = Renderer.ColorHalloween;
            Assert.Equal(Color.White, check.CheckBox.ForeColor);
            Assert.Equal(Color.White, radio.RadioButton.ForeColor);

            custom.CustomRender = Renderer.System;
            Assert.Equal(Color.Black, check.CheckBox.ForeColor);
            Assert.Equal(Color.Black, radio.RadioButton.ForeColor);
        }

        [Theory]
        [InlineData(false, 0)]
        [InlineData(true, 100)]
        public void IsRendered_SwitchesEachItemBetweenThePlainAndTheThemedControl(bool rendered, int lime)
        {
            // With IsRendered false each control must show no Lime at all; with it true each must
            // show more than 100 Lime pixels.
            LimeScheme();
            ToolStripEnhancedComboBox combo = new ToolStripEnhancedComboBox() { IsRendered = rendered };
            ToolStripEnhancedProgressBar bar = new ToolStripEnhancedProgressBar() { IsRendered = rendered, Value = 50 };
            ToolStripEnhancedTabControl tabs = new ToolStripEnhancedTabControl() { IsRendered = rendered, AutoSize = false, Size = new Size(150, 60) };
            tabs.TabPages.Add("First");
            ToolStrip strip = new ToolStrip() { AutoSize = false, Width = 400, Height = 70 };
            strip.Items.AddRange(new ToolStripItem[] { combo, bar, tabs });

            using (Paint.Show(strip))
            {
                foreach (Control control in new Control[] { combo.ComboBox, bar.ProgressBar, tabs.TabControl })
                {
                    Bitmap shown = Paint.Screen(control);
                    int found = Paint.Count(shown, new Rectangle(Point.Empty, control.Size), Color.Lime);

                    // The message names the control type and the count, so a failure shows which
                    // of the three controls broke the rule.
                    Assert.True(rendered ? found > lime : found == lime, control.GetType().Name + " " + found);
                }
            }
        }

        /// <summary>
        /// No inlining keeps the controls and the form as locals of this frame only, so once it
        /// returns nothing on the test's stack refers to them and the collections can reclaim them.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static WeakReference[] ShowAndClose()
        {
            Control[] controls = { new ThemedComboBox(), new ThemedCheckBox(), new ThemedRadioButton(), new ThemedProgressBar(), new ThemedTabControl() };
            Form form = Paint.Show(controls);
            form.Close();
            // Only weak references leave the method; they report whether a control was collected
            // without keeping it alive.
            return Array.ConvertAll(controls, control => new WeakReference(control));
        }

        [Fact]
        public void ClosingAForm_LetsItsThemedControlsGo()
        {
            WeakReference[] closed = ShowAndClose();
            // Collecting, waiting for finalizers and collecting again also frees objects that were
            // reachable only from finalizable ones.
            GC.Collect();
            GC.WaitForPendingFinalizers();
            GC.Collect();

            foreach (WeakReference control in closed)
            {
                // A control still alive means some reference outlived the closed form; the message
                // names the control through its ToString.
                Assert.False(control.IsAlive, control.Target + " is still alive");
            }
        }
    }
}
