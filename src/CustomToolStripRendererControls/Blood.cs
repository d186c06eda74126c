/*
 * Paints toolstrip backgrounds with one of two embedded images instead of a plain fill, on top of
 * a red-and-black color set handed to BaseRenderer. The constructor fills the base renderer's
 * color, angle and effect properties, then loads both bitmaps once so every paint reuses them.
 * DrawUniversalBackground picks the vertical image for strips taller than wide and the horizontal
 * one otherwise, and scales it from the top-left corner. For drop-downs it then repaints the
 * bitmap bar behind separators and hosted controls so the image does not cover it. Item
 * backgrounds are left unpainted so the image shows under menu items.
 */
#region Using Directives

using System.Windows.Forms;
using System.Drawing;

#endregion

namespace CustomToolStripRendererControls
{
    /// <summary>
    /// A custom rendering class, based on the XP theme, which contains two smaller rendering schemes, one 
    /// for horizontal data, and one for verticle, the two can be nicely tiled, to create a seamless effect, especially
    /// when there are odd numbered right-to-left seams.
    /// </summary>
    class Blood : BaseRenderer
    {
        #region Variables
        /// <summary>
        /// Loaded once in the constructor and kept for the renderer's lifetime; used for bounds at
        /// least as wide as they are tall.
        /// </summary>
        Bitmap bloodhor;
        /// <summary>
        /// Used only when the affected bounds are strictly taller than they are wide.
        /// </summary>
        Bitmap bloodvert;
        #endregion

        #region Constructor
        /// <summary>
        /// Sets the theme only through BaseRenderer properties. Universal_Angle is not assigned
        /// here, so it keeps whatever value the base class holds.
        /// </summary>
        public Blood()
        {
            this.ToolStripPanel_Angle = 0;
            this.ToolStripPanel_Color1 = Color.Red;
            this.ToolStripPanel_Color2 = Color.Black;

            this.Themed_Tab_Angle = 0;
            this.Themed_Tab_BorderColor = Color.Red;
            this.Themed_Tab_Color1 = Color.Red;
            this.Themed_Tab_Color2 = Color.Black;
            this.Themed_Tab_FontName = "Times New Roman";
            this.Themed_Tab_ForeColor = Color.White;
            this.Themed_Tab_HighlightAngle = 30;
            this.Themed_Tab_HighlightBorderColor = Color.Black;
            this.Themed_Tab_HighlightColor1 = Color.Black;
            this.Themed_Tab_HighlightColor2 = Color.Red;

            this.Overflow_Angle = 90;
            this.Overflow_Color1 = Color.Red;
            this.Overflow_Color2 = Color.Black;
            this.Overflow_HighlightAngle = 90;
            this.Overflow_HighlightColor1 = Color.Gray;
            this.Overflow_HighlightColor2 = Color.Red;
            this.Overflow_PressedAngle = 90;
            this.Overflow_PressedColor1 = Color.Red;
            this.Overflow_PressedColor2 = Color.Gray;

            this.Themed_ComboBox_HighlightBorderColor = Color.Red;
            this.Themed_ComboBox_BorderColor = Color.Black;
            this.Themed_ComboBox_Color1 = Color.Black;
            this.Themed_ComboBox_Color2 = Color.Red;
            this.Themed_ComboBox_DisabledColor1 = Color.Red;
            this.Themed_ComboBox_DisabledColor2 = Color.Black;
            this.Themed_ComboBox_HighlightColor1 = Color.Red;
            this.Themed_ComboBox_HighlightColor2 = Color.Black;
            this.Themed_ComboBox_PressedColor1 = Color.Black;
            this.Themed_ComboBox_PressedColor2 = Color.Red;

            this.Themed_ProgressBar_ShowPercent = true;
            this.Themed_ProgressBar_TextColor = Color.Red;
            this.Themed_ProgressBar_TextEffect = MenuHighlightImageEffect.shadowdownleft;
            this.Themed_ProgressBar_BorderColor = Color.Black;
            this.Themed_ProgressBar_BaseAngle = 0;
            this.Themed_ProgressBar_Color1 = Color.Black;
            this.Themed_ProgressBar_Color2 = Color.Red;

            this.GripHandle_Color1 = Color.Red;
            this.GripHandle_Color2 = Color.Black;
            this.Universal_Color1 = Color.Red;
            this.Universal_Color2 = Color.Black;

            this.Universal_TextColor = Color.White;
            this.Universal_DisabledTextColor = Color.Gray;

            // ControlPaint.Light gives a paler red, which is paired with Color.Transparent as the
            // second color.
            this.Menu_HighlightColor1 = ControlPaint.Light(Color.Red);
            this.Menu_HighlightColor2 = Color.Transparent;
            this.Menu_ShadowHighlightColor1 = Color.Gray;
            this.Menu_ShadowHighlightColor2 = Color.Gray;

            this.MenuDropDown_BitmapBarColor1 = ControlPaint.Light(Color.Red);
            this.MenuDropDown_BitmapBarColor2 = Color.Transparent;
            this.MenuDropDown_SeparatorColor = Color.Red;
            this.MenuDropDown_Color1 = ControlPaint.Light(Color.Red);
            this.MenuDropDown_Color2 = Color.Transparent;
            this.MenuDropDown_HighlightColor1 = ControlPaint.Light(Color.Red);
            this.MenuDropDown_HighlightColor2 = Color.Transparent;
            this.MenuDropDown_HighlightImageEffect = MenuHighlightImageEffect.shadowdownright;
            this.MenuDropDown_HighlightType = MenuHighlightType.WithColumn;

            // Bitmap(Type, string) reads a manifest resource from Blood's assembly, scoped by
            // Blood's namespace, so both JPEG files must be built in as embedded resources under
            // those names.
            bloodhor = new Bitmap(typeof(Blood), "BloodHorizontal.jpg");
            bloodvert = new Bitmap(typeof(Blood), "BloodVertical.jpg");
        }
        #endregion

        #region Overrides
        public override void DrawUniversalBackground(ToolStripRenderEventArgs e)
        {
            Bitmap img;
            // The test is strict, so a square area takes the horizontal image.
            if (e.AffectedBounds.Width < e.AffectedBounds.Height)
            {
                img = bloodvert;
            }
            else
            {
                img = bloodhor;
            }

            // For the horizontal image, the drawn width is the larger of the image width and the
            // bounds width, and the drawn height is the smaller of the two heights. For example, a
            // 300x40 image on an 800x25 strip is drawn at 800x25, and on a 200x60 strip it is
            // drawn at 300x40.
            if (img == bloodhor)
            {
                e.Graphics.DrawImage(img, 0, 0, (img.Width < e.AffectedBounds.Width) ? e.AffectedBounds.Width : img.Width, (img.Height < e.AffectedBounds.Height) ? img.Height : e.AffectedBounds.Height);
            }
            else
            {
                // The vertical case mirrors the horizontal one: the drawn width is the smaller of
                // the two widths and the drawn height is the larger, so the image is stretched
                // down the strip and narrowed to its width.
                e.Graphics.DrawImage(img, 0, 0, (img.Width < e.AffectedBounds.Width) ? img.Width : e.AffectedBounds.Width, (img.Height < e.AffectedBounds.Height) ? e.AffectedBounds.Height : img.Height);
            }

            //This overflow is an issue with the XP theme, when used with the 3d elements
            if (e.ToolStrip.IsDropDown)
            {
                // This runs after the image is drawn, so the bitmap bar ends up on top of it. Only
                // items whose exact type is ToolStripSeparator, or whose immediate base type is
                // ToolStripControlHost, match; deeper subclasses do not.
                foreach (ToolStripItem tsi in e.ToolStrip.Items)
                {
                    if (tsi.GetType() == typeof(ToolStripSeparator) || tsi.GetType().BaseType == typeof(ToolStripControlHost))
                        DrawMenuDropDownItemBitmapBar(new ToolStripItemRenderEventArgs(e.Graphics, tsi));
                }
            }
        }

        /// <summary>
        /// Leaving this empty stops per-item fills from covering the background image behind menu
        /// items.
        /// </summary>
        public override void DrawMenuDropDownItemBackground(ToolStripItemRenderEventArgs e)
        {
            //Do nothing
        } 
        #endregion

    }
}
