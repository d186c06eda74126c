/*
 * Combo box preloaded with the named System.Drawing colors, each shown as a small swatch followed
 * by the color's text. The constructor fills the list, selects black, locks the list to
 * DropDownList and switches to OwnerDrawFixed before hooking DrawItem. From then on every visible
 * entry is painted by EnhancedColorComboBox_DrawItem.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace CustomToolStripRendererControls
{
    /// <summary>
    /// Every entry must be a Color, since the draw handler casts each item to Color before painting
    /// it.
    /// </summary>
    public class ThemedColorComboBox : ThemedComboBox
    {
        public ThemedColorComboBox()
            : base()
        {
			// Color.Transparent is one of the entries; its swatch shows whatever the background
			// drew beneath it.
			this.Items.AddRange(new object[] {
                    Color.AliceBlue,
                    Color.AntiqueWhite,
                    Color.Aqua,
                    Color.Aquamarine,
                    Color.Azure,
                    Color.Beige,
                    Color.Bisque,
                    Color.Black,
                    Color.BlanchedAlmond,
                    Color.Blue,
                    Color.BlueViolet,
                    Color.Brown,
                    Color.BurlyWood,
                    Color.CadetBlue,
                    Color.Chartreuse,
                    Color.Chocolate,
                    Color.Coral,
                    Color.CornflowerBlue,
                    Color.Cornsilk,
                    Color.Crimson,
                    Color.Cyan,
                    Color.DarkBlue,
                    Color.DarkCyan,
                    Color.DarkGoldenrod,
                    Color.DarkGray,
                    Color.DarkGreen,
                    Color.DarkKhaki,
                    Color.DarkMagenta,
                    Color.DarkOliveGreen,
                    Color.DarkOrange,
                    Color.DarkOrchid,
                    Color.DarkRed,
                    Color.DarkSalmon,
                    Color.DarkSeaGreen,
                    Color.DarkSlateBlue,
                    Color.DarkSlateGray,
                    Color.DarkTurquoise,
                    Color.DarkViolet,
                    Color.DeepPink,
                    Color.DeepSkyBlue,
                    Color.DimGray,
                    Color.DodgerBlue,
                    Color.Firebrick,
                    Color.FloralWhite,
                    Color.ForestGreen,
                    Color.Fuchsia,
                    Color.Gainsboro,
                    Color.GhostWhite,
                    Color.Gold,
                    Color.Goldenrod,
                    Color.Gray,
                    Color.Green,
                    Color.GreenYellow,
                    Color.Honeydew,
                    Color.HotPink,
                    Color.IndianRed,
                    Color.Indigo,
                    Color.Ivory,
                    Color.Khaki,
                    Color.Lavender,
                    Color.LavenderBlush,
                    Color.LawnGreen,
                    Color.LemonChiffon,
                    Color.LightBlue,
                    Color.LightCoral,
                    Color.LightCyan,
                    Color.LightGoldenrodYellow,
                    Color.LightGray,
                    Color.LightGreen,
                    Color.LightPink,
                    Color.LightSalmon,
                    Color.LightSeaGreen,
                    Color.LightSkyBlue,
                    Color.LightSlateGray,
                    Color.LightSteelBlue,
                    Color.LightYellow,
                    Color.Lime,
                    Color.LimeGreen,
                    Color.Linen,
                    Color.Magenta,
                    Color.Maroon,
                    Color.MediumAquamarine,
                    Color.MediumBlue,
                    Color.MediumOrchid,
                    Color.MediumPurple,
                    Color.MediumSeaGreen,
                    Color.MediumSlateBlue,
                    Color.MediumSpringGreen,
                    Color.MediumTurquoise,
                    Color.MediumVioletRed,
                    Color.MidnightBlue,
                    Color.MintCream,
                    Color.MistyRose,
                    Color.Moccasin,
                    Color.NavajoWhite,
                    Color.Navy,
                    Color.OldLace,
                    Color.Olive,
                    Color.OliveDrab,
                    Color.Orange,
                    Color.OrangeRed,
                    Color.Orchid,
                    Color.PaleGoldenrod,
                    Color.PaleGreen,
                    Color.PaleTurquoise,
                    Color.PaleVioletRed,
                    Color.PapayaWhip,
                    Color.PeachPuff,
                    Color.Peru,
                    Color.Pink,
                    Color.Plum,
                    Color.PowderBlue,
                    Color.Purple,
                    Color.Red,
                    Color.RosyBrown,
                    Color.RoyalBlue,
                    Color.SaddleBrown,
                    Color.Salmon,
                    Color.SandyBrown,
                    Color.SeaGreen,
                    Color.SeaShell,
                    Color.Sienna,
                    Color.Silver,
                    Color.SkyBlue,
                    Color.SlateBlue,
                    Color.SlateGray,
                    Color.Snow,
                    Color.SpringGreen,
                    Color.SteelBlue,
                    Color.Tan,
                    Color.Teal,
                    Color.Thistle,
                    Color.Tomato,
                    Color.Transparent,
                    Color.Turquoise,
                    Color.Violet,
                    Color.Wheat,
                    Color.White,
                    Color.WhiteSmoke,
                    Color.Yellow,
                    Color.YellowGreen});

            // Selecting by value works because Color equality matches the Color.Black entry
            // already in the list.
            this.SelectedItem = Color.Black;
            // DropDownList keeps the text from being edited, so the chosen value comes only from
            // the list.
            this.DropDownStyle = ComboBoxStyle.DropDownList;
            // OwnerDrawFixed gives every entry the same height and raises DrawItem for each one.
            this.DrawMode = DrawMode.OwnerDrawFixed;
            this.DrawItem += new DrawItemEventHandler(EnhancedColorComboBox_DrawItem);
        }

        private void EnhancedColorComboBox_DrawItem(object sender, System.Windows.Forms.DrawItemEventArgs e)
        {
            // An index of -1 means there is no item to draw, so nothing is painted.
            if (e.Index != -1 && sender != null)
            {
                Color color = (Color)Items[e.Index];
                // Background and focus rectangle come first so the swatch and text sit on top of
                // the selection highlight.
                e.DrawBackground();
                e.DrawFocusRectangle();

                // Item bounds (0,16,120,16) give a swatch at (2,18,20,12): shifted 2 pixels in, 20
                // wide, 4 shorter than the row.
                Rectangle rect = e.Bounds;
                rect.Offset(2, 2);
                rect.Width = 20;
                rect.Height = rect.Height - 4;

                SolidBrush brush = new SolidBrush(color);
                // The outline is ControlPaint.Dark of the same color, so pale colors still show an
                // edge.
                Pen pen = new Pen(ControlPaint.Dark(color));

                e.Graphics.FillRectangle(brush, rect);
                e.Graphics.DrawRectangle(pen, rect);

                // A 12-pixel font is created and disposed on every item draw, along with the brush
                // and pen.
                Font font = new Font("Times New Roman", 12.0f, FontStyle.Regular, GraphicsUnit.Pixel);

                // Color.ToString gives text such as "Color [Black]"; it starts 30 pixels from the
                // item's left so it clears the swatch.
                e.Graphics.DrawString(color.ToString(), font, Brushes.Black, e.Bounds.X + 30, e.Bounds.Y + 1);
                brush.Dispose();
                pen.Dispose();
                font.Dispose();
            }
        }
    }
}
