/*
 * Font picker that lists every installed font family and owner-draws each item as its name in a
 * 12-pixel italic face. It inherits the themed border and button painting from ThemedComboBox.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace CustomToolStripRendererControls
{
    public class ThemedFontComboBox : ThemedComboBox
    {
        public ThemedFontComboBox()
        {
            foreach (FontFamily family in FontFamily.Families)
            {
                this.Items.Add(family);
            }

            this.SelectedItem = FontFamily.Families[0];
            this.DrawMode = DrawMode.OwnerDrawFixed;
            // DropDownList is not Simple, so ThemedComboBox's WM_PAINT drawing applies to this
            // control.
            this.DropDownStyle = ComboBoxStyle.DropDownList;
            this.DrawItem += new DrawItemEventHandler(EnhancedFontComboBox_DrawItem);
        }

        #region ComboBox Event Handlers

        /// <summary>
        /// Index -1 means there is no item to draw, and nothing is painted, not even the
        /// background.
        /// </summary>
        private void EnhancedFontComboBox_DrawItem(object sender, DrawItemEventArgs e)
        {
            // Draw the background.
            if (e.Index != -1 && sender != null)
            {
                e.DrawBackground();
                e.DrawFocusRectangle();

                // Draw the text using the font of the current item being
                // drawn and the text of the item.
                FontFamily currentItem = (FontFamily)this.Items[e.Index];
                Font f;
                // Families without an italic style show their name in Times New Roman italic
                // instead. Each Font is disposed right after its name is drawn.
                if (currentItem.IsStyleAvailable(FontStyle.Italic))
                {
                    f = new Font(currentItem, 12f, FontStyle.Italic, GraphicsUnit.Pixel);
                    // GetName(0) gives the language-neutral family name.
                    e.Graphics.DrawString(currentItem.GetName(0), f, Brushes.Black, e.Bounds);
                    f.Dispose();
                }
                else
                {
                    Font newFontStyle = new Font("Times New Roman", 12f, FontStyle.Italic, GraphicsUnit.Pixel);
                    e.Graphics.DrawString(currentItem.GetName(0), newFontStyle, Brushes.Black, e.Bounds);
                    newFontStyle.Dispose();
                }
            }
        }
        #endregion
    }
}
