/*
 * Checks the themed combo boxes in two ways: shown on a real form and read back from the screen
 * through the Paint helpers, or, for the colour and font boxes, drawn by calling their protected
 * OnDrawItem into a private bitmap. Each visual test first takes a scheme from Paint.Scheme. It
 * then overwrites that renderer's combo colours with pure colours such as Lime or Magenta, so
 * counted pixels show which colour slot was painted. The last test subscribes to the pass-through
 * events of several tool strip items and checks that each arrives, in the order the actions were
 * made.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace CustomToolStripRendererControls.Tests
{
    public class ComboBoxTests
    {
        /// <summary>
        /// A subclass only to reach the protected mouse handlers, so a test can move the combo
        /// between states without a real pointer.
        /// </summary>
        private class ProbeComboBox : ThemedComboBox
        {
            public void Raise(string action)
            {
                MouseEventArgs click = new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0);
                switch (action)
                {
                    case "enter": this.OnMouseEnter(EventArgs.Empty); break;
                    // Leave and up first enter or press, so the tested change starts from hot or
                    // pressed rather than from the starting state; in both cases the expected
                    // result is normal.
                    case "leave": this.OnMouseEnter(EventArgs.Empty); this.OnMouseLeave(EventArgs.Empty); break;
                    case "down": this.OnMouseDown(click); break;
                    case "up": this.OnMouseDown(click); this.OnMouseUp(click); break;
                    // Disabling before the enter checks that a disabled combo stays in the
                    // disabled state even when the pointer arrives.
                    case "disabled": this.Enabled = false; this.OnMouseEnter(EventArgs.Empty); break;
                }
            }
        }

        /// <summary>
        /// Reflection reaches protected handlers such as OnDrawItem and OnDropDown that the test
        /// cannot call directly; an unknown name makes GetMethod return null, so the call fails
        /// with a null reference.
        /// </summary>
        private static void Invoke(Control control, string method, EventArgs e)
        {
            control.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, new object[] { e });
        }

        /// <summary>
        /// The drop-down button area the tests sample is 15 pixels wide, ends 2 pixels in from the
        /// right edge and is inset 2 pixels top and bottom; for a combo 121 by 21 that is x 104 to
        /// 118 and y 2 to 18.
        /// </summary>
        private static Rectangle Button(Control combo)
        {
            return new Rectangle(combo.Width - 17, 2, 15, combo.Height - 4);
        }

        [Fact]
        public void ThemedComboBox_DrawsItsBorderAndButtonInTheSchemeWithTheArrowBitmap()
        {
            BaseRenderer renderer = Paint.Scheme(Renderer.ColorIce);
            Bitmap arrow = new Bitmap(17, 21);
            using (Graphics g = Graphics.FromImage(arrow))
            {
                // A red block in the middle of the 17 by 21 bitmap marks the custom arrow, so red
                // pixels inside the button prove this bitmap was drawn there.
                g.FillRectangle(Brushes.Red, 6, 8, 5, 5);
            }
            renderer.Themed_ComboBox_ArrowBitmap = arrow;
            renderer.Themed_ComboBox_Color1 = Color.Lime;
            renderer.Themed_ComboBox_Color2 = Color.Lime;
            renderer.Themed_ComboBox_BorderColor = Color.Blue;
            ThemedComboBox combo = new ThemedComboBox() { Location = new Point(10, 10) };

            using (Paint.Show(combo))
            {
                Bitmap shown = Paint.Screen(combo);

                Assert.True(Paint.Count(shown, Button(combo), Color.Lime) > 100);
                Assert.True(Paint.Count(shown, Button(combo), Color.Red) > 10);
                // The top row at the horizontal middle belongs to the border, so it must match the
                // blue border colour.
                Assert.True(Paint.Near(Color.Blue, shown.GetPixel(combo.Width / 2, 0)));
                // back to the default arrow, which is drawn with a transparent background too
                renderer.Themed_ComboBox_ArrowBitmap = null;
                shown = Paint.Screen(combo);
                // Black pixels in the button show that an arrow is still drawn once the custom
                // bitmap is cleared; zero magenta shows that no magenta from it reaches the
                // screen.
                Assert.True(Paint.Count(shown, Button(combo), Color.Black) > 5);
                Assert.Equal(0, Paint.Count(shown, Button(combo), Color.Magenta));
            }
        }

        [Theory]
        [InlineData("enter", State.hot, "Yellow")]
        [InlineData("leave", State.normal, "Lime")]
        [InlineData("down", State.pressed, "Magenta")]
        [InlineData("up", State.normal, "Lime")]
        [InlineData("disabled", State.disabled, "Cyan")]
        public void ThemedComboBox_ButtonFollowsTheMouseState(string action, State state, string colour)
        {
            BaseRenderer renderer = Paint.Scheme(Renderer.ColorIce);
            // Both gradient ends of each state get one pure colour, so a button painted in that
            // state comes out flat and Paint.Count can match it within its default tolerance of
            // 40.
            renderer.Themed_ComboBox_Color1 = renderer.Themed_ComboBox_Color2 = Color.Lime;
            renderer.Themed_ComboBox_HighlightColor1 = renderer.Themed_ComboBox_HighlightColor2 = Color.Yellow;
            renderer.Themed_ComboBox_PressedColor1 = renderer.Themed_ComboBox_PressedColor2 = Color.Magenta;
            renderer.Themed_ComboBox_DisabledColor1 = renderer.Themed_ComboBox_DisabledColor2 = Color.Cyan;
            ProbeComboBox combo = new ProbeComboBox() { Location = new Point(10, 10) };

            using (Paint.Show(combo))
            {
                combo.Raise(action);
                Bitmap shown = Paint.Screen(combo);

                // The state is checked as well as the pixels, so a failure separates wrong state
                // tracking from wrong painting.
                Assert.Equal(state, combo.State);
                // More than 100 matches in a button area of about 15 by 17, which is 255 pixels,
                // means most of the button has that state's colour.
                Assert.True(Paint.Count(shown, Button(combo), Color.FromName(colour)) > 100);
            }
        }

        [Fact]
        public void ThemedColorComboBox_ListsNamedColoursWithASwatchAndSelectsTheColour()
        {
            ToolStripEnhancedColorComboBox item = new ToolStripEnhancedColorComboBox();
            ThemedColorComboBox combo = item.ComboBox;
            // Color equality also compares the name and kind, so IndexOf finds Color.Red only if
            // the items hold named known colours; otherwise red is -1.
            int red = combo.Items.IndexOf(Color.Red);
            Bitmap drawn = new Bitmap(200, 20);

            using (Graphics g = Graphics.FromImage(drawn))
            {
                // The red item is drawn into a 200 by 20 bitmap, and its swatch must cover the
                // pixel at (12, 10) in exactly red, since the tolerance there is 0.
                Invoke(combo, "OnDrawItem", new DrawItemEventArgs(g, combo.Font, new Rectangle(0, 0, 200, 20), red, DrawItemState.None));
            }
            combo.SelectedIndex = red;

            Assert.True(combo.Items.Count > 100);
            string[] names = combo.Items.Cast<Color>().Select(colour => colour.Name).ToArray();
            // The names must already be in ordinal order with no repeats: comparing them with a
            // distinct, sorted copy catches both a duplicate and an out-of-order name.
            Assert.Equal(names.Distinct().OrderBy(name => name, StringComparer.Ordinal), names);
            Assert.True(Paint.Near(Color.Red, drawn.GetPixel(12, 10), 0));
            Assert.Equal(Color.Red, (Color)combo.SelectedItem);
        }

        [Fact]
        public void ThemedFontComboBox_DrawsEachFamilyInItsOwnFaceAndSelectsTheFamily()
        {
            ToolStripEnhancedFontComboBox item = new ToolStripEnhancedFontComboBox();
            ThemedFontComboBox combo = item.ComboBox;
            int last = combo.Items.Count - 1;
            FontFamily family = (FontFamily)combo.Items[last];
            Rectangle bounds = new Rectangle(0, 0, 200, 20);
            Bitmap drawn = new Bitmap(200, 20);
            // The expected picture is built independently: the standard background, then the
            // family's name in its own face, 12 pixels, italic, black, over the same bounds.
            Bitmap expected = new Bitmap(200, 20);

            using (Graphics g = Graphics.FromImage(drawn))
            {
                // Black fore and white back colours are passed explicitly, so the drawn item and
                // the expected DrawBackground start from the same white.
                Invoke(combo, "OnDrawItem", new DrawItemEventArgs(g, combo.Font, bounds, last, DrawItemState.None, Color.Black, Color.White));
            }
            using (Graphics g = Graphics.FromImage(expected))
            {
                new DrawItemEventArgs(g, combo.Font, bounds, last, DrawItemState.None, Color.Black, Color.White).DrawBackground();
                g.DrawString(family.GetName(0), new Font(family, 12f, FontStyle.Italic, GraphicsUnit.Pixel), Brushes.Black, bounds);
            }
            combo.SelectedIndex = last;

            // The list must hold exactly as many items as FontFamily.Families returns.
            Assert.Equal(FontFamily.Families.Length, combo.Items.Count);
            // Every second column of the middle row is compared, 100 samples, enough to catch a
            // different face, size, style or position of the text.
            for (int x = 0; x < 200; x += 2)
            {
                Assert.Equal(expected.GetPixel(x, 10), drawn.GetPixel(x, 10));
            }
            Assert.Equal(family, combo.SelectedItem);
        }

        [Fact]
        public void ToolStripItems_PassTheirControlsEventsThrough()
        {
            // Each handler appends its own tag, so the final string records both which events
            // arrived and in what order.
            string raised = "";
            ToolStripEnhancedComboBox combo = new ToolStripEnhancedComboBox();
            combo.Items.Add("One");
            combo.EnhancedComboBox_DropDown += delegate { raised += "drop,"; };
            combo.EnhancedComboBox_DropDownClosed += delegate { raised += "closed,"; };
            combo.EnhancedComboBox_SelectionIndexChanged += delegate { raised += "index,"; };
            ToolStripEnhancedColorComboBox colour = new ToolStripEnhancedColorComboBox();
            colour.EnhancedComboBox_DropDown += delegate { raised += "colour drop,"; };
            colour.EnhancedComboBox_DropDownClosed += delegate { raised += "colour closed,"; };
            colour.EnhancedComboBox_SelectionIndexChanged += delegate { raised += "colour index,"; };
            ToolStripEnhancedFontComboBox font = new ToolStripEnhancedFontComboBox();
            font.EnhancedFontComboBox_DropDown += delegate { raised += "font drop,"; };
            font.EnhancedFontComboBox_DropDownClosed += delegate { raised += "font closed,"; };
            font.EnhancedFontComboBox_SelectionIndexChanged += delegate { raised += "font index,"; };
            ToolStripEnhancedCheckBox check = new ToolStripEnhancedCheckBox();
            check.CheckedChanged += delegate { raised += "checked,"; };
            check.CheckStateChanged += delegate { raised += "state,"; };
            ToolStripEnhancedRadioButton radio = new ToolStripEnhancedRadioButton();
            radio.CheckedChanged += delegate { raised += "radio,"; };

            // Each box drops down, closes and then selects its last item; the plain combo gets the
            // item "One" first, so that selecting index 0 moves it off -1 and raises its index
            // event.
            foreach (ComboBox box in new ComboBox[] { combo.ComboBox, colour.ComboBox, font.ComboBox })
            {
                Invoke(box, "OnDropDown", EventArgs.Empty);
                Invoke(box, "OnDropDownClosed", EventArgs.Empty);
                box.SelectedIndex = box.Items.Count - 1;
            }
            check.CheckBox.Checked = true;
            check.CheckBox.CheckState = CheckState.Indeterminate;
            radio.RadioButton.Checked = true;

            // The expected order follows the actions: the plain, colour and font combo events,
            // then the check box's two, then the radio button's.
            Assert.Equal("drop,closed,index,colour drop,colour closed,colour index,font drop,font closed,font index,checked,state,radio,", raised);
        }
    }
}
