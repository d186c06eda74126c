/*
 * Paints toolstrip and panel backgrounds with a caller-supplied picture instead of gradients,
 * while the inherited BaseRenderer draws everything else from the black, gray and white values set
 * in the constructor. Each background override copies the stored image into a new Bitmap, enlarges
 * the copy when it is smaller than the area, draws it at the top-left corner and disposes it, so
 * the stored image is only ever read. Drop-down item backgrounds draw nothing, so the picture
 * shows through them. Separators and hosted controls still get the bitmap bar, drawn while the
 * strip background is painted.
 */
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

namespace CustomToolStripRendererControls
{
    internal class CustomPicture : BaseRenderer
    {
        /// <summary>
        /// Kept by reference, not copied, and read on every paint, so it has to stay undisposed for
        /// as long as this renderer is in use.
        /// </summary>
        private Image backimage; 
        public CustomPicture(Image img)
        {
            // Values for the settings BaseRenderer exposes; of everything this constructor sets,
            // this class's own overrides read only the stored image.
            this.ToolStripPanel_Angle = 0;
            this.ToolStripPanel_Color1 = Color.Black;
            this.ToolStripPanel_Color2 = Color.Gray;

            this.Themed_Tab_Angle = 0;
            this.Themed_Tab_BorderColor = Color.White;
            this.Themed_Tab_Color1 = Color.Black;
            this.Themed_Tab_Color2 = Color.Gray;
            this.Themed_Tab_FontName = "Times New Roman";
            this.Themed_Tab_ForeColor = Color.White;
            this.Themed_Tab_HighlightAngle = 30;
            this.Themed_Tab_HighlightBorderColor = Color.Black;
            this.Themed_Tab_HighlightColor1 = Color.Gray;
            this.Themed_Tab_HighlightColor2 = Color.Black;

            this.Overflow_Angle = 90;
            this.Overflow_Color1 = Color.Black;
            this.Overflow_Color2 = Color.Gray;
            this.Overflow_HighlightAngle = 90;
            this.Overflow_HighlightColor1 = Color.Gray;
            this.Overflow_HighlightColor2 = Color.White;
            this.Overflow_PressedAngle = 90;
            this.Overflow_PressedColor1 = Color.Black;
            this.Overflow_PressedColor2 = Color.White;

            this.Themed_ComboBox_HighlightBorderColor = Color.Black;
            this.Themed_ComboBox_BorderColor = Color.White;
            this.Themed_ComboBox_Color1 = Color.Black;
            this.Themed_ComboBox_Color2 = Color.Gray;
            this.Themed_ComboBox_DisabledColor1 = Color.Gray;
            this.Themed_ComboBox_DisabledColor2 = Color.Black;
            this.Themed_ComboBox_HighlightColor1 = Color.Gray;
            this.Themed_ComboBox_HighlightColor2 = Color.Black;
            this.Themed_ComboBox_PressedColor1 = Color.Black;
            this.Themed_ComboBox_PressedColor2 = Color.Gray;

            this.Themed_ProgressBar_ShowPercent = true;
            this.Themed_ProgressBar_TextColor = Color.White;
            this.Themed_ProgressBar_TextEffect = MenuHighlightImageEffect.shadowdownleft;
            this.Themed_ProgressBar_BorderColor = Color.Black;
            this.Themed_ProgressBar_BaseAngle = 0;
            this.Themed_ProgressBar_Color1 = Color.Black;
            this.Themed_ProgressBar_Color2 = Color.Gray;

            this.GripHandle_Color1 = Color.Black;
            this.GripHandle_Color2 = Color.Transparent;
            this.Universal_Color1 = Color.White;
            this.Universal_Color2 = Color.Black;
            this.Universal_TextColor = Color.White;
            this.Universal_DisabledTextColor = Color.Gray;
            this.Menu_HighlightColor1 = Color.Black;
            this.Menu_HighlightColor2 = Color.Transparent;
            this.Menu_ShadowHighlightColor1 = Color.Gray;
            this.Menu_ShadowHighlightColor2 = Color.Gray;

            this.MenuDropDown_BitmapBarColor1 = Color.Transparent;
            this.MenuDropDown_BitmapBarColor2 = Color.Black;

            this.MenuDropDown_Color1 = Color.Black;
            this.MenuDropDown_Color2 = Color.Transparent;
            this.MenuDropDown_HighlightColor1 = Color.Black;
            this.MenuDropDown_HighlightColor2 = Color.Transparent;
            this.MenuDropDown_HighlightImageEffect = MenuHighlightImageEffect.shadowdownleft;
            this.MenuDropDown_HighlightType = MenuHighlightType.WithColumn;
            
            this.backimage = img;
        }

        public override void DrawUniversalBackground(ToolStripRenderEventArgs e)
        {
            Bitmap image = new Bitmap(this.backimage);
            // The single | evaluates both comparisons, and the copy is enlarged if either side is
            // short. Example: a 100x50 picture in a 150x40 strip is too narrow, so it is rebuilt
            // at 200x100; a 200x100 picture is used as is.
            if (this.backimage.Height < e.AffectedBounds.Height | this.backimage.Width < e.AffectedBounds.Width)
            {
                // Resize Image
                image.Dispose();
                image = new Bitmap(this.backimage, new Size(this.backimage.Width * 2, this.backimage.Height * 2));
            }
            // Drawn at its own size from the origin, not stretched to fill AffectedBounds.
            e.Graphics.DrawImage(image, 0, 0);
            if (e.ToolStrip.IsDropDown)
            {
                foreach (ToolStripItem item in e.ToolStrip.Items)
                {
                    // Exact-type tests: only ToolStripSeparator itself and classes whose direct
                    // base is ToolStripControlHost, such as ToolStripEnhancedTabControl, match;
                    // deeper subclasses do not.
                    if (item.GetType() == typeof(ToolStripSeparator) || (item.GetType().BaseType == typeof(ToolStripControlHost)))
                    {
                        // Item backgrounds are drawn as nothing, so this is where these items
                        // receive the bitmap bar, painted with the strip's own Graphics.
                        base.DrawMenuDropDownItemBitmapBar(new ToolStripItemRenderEventArgs(e.Graphics, item));
                    }
                }
            }
            image.Dispose();
        }

        /// <summary>
        /// Left empty so the picture from DrawUniversalBackground stays visible behind drop-down
        /// items.
        /// </summary>
        public override void DrawMenuDropDownItemBackground(ToolStripItemRenderEventArgs e)
        {
            // No main backgrounds
        }

        /// <summary>
        /// Same copy, enlarge, draw and dispose sequence as DrawUniversalBackground, but sized
        /// against the panel's Bounds rather than AffectedBounds.
        /// </summary>
        public override void DrawToolStripPanel(ToolStripPanelRenderEventArgs e)
        {
            Bitmap image = new Bitmap(this.backimage);
            if (this.backimage.Height < e.ToolStripPanel.Bounds.Height | this.backimage.Width < e.ToolStripPanel.Bounds.Width)
            {
                // Resize Image
                image.Dispose();
                image = new Bitmap(this.backimage, new Size(this.backimage.Width * 2, this.backimage.Height * 2));
            }
            e.Graphics.DrawImage(image, 0, 0);
            image.Dispose();
        }
    }
}
