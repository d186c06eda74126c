/*
 * Sets up a blue-and-light-blue theme purely through BaseRenderer properties. The class adds no
 * drawing of its own, so the base renderer does all the painting with these values. The shades are
 * derived from a few named colors with ControlPaint.Dark and ControlPaint.LightLight rather than
 * fixed RGB values.
 */
#region Using Directives

using System.Windows.Forms;
using System.Drawing;

#endregion

namespace CustomToolStripRendererControls
{
    /// <summary>
    /// A custom rendering class, based on the XP theme, for the selection of blue color, best viewed on XP silver
    /// </summary>
    class ColorIce : BaseRenderer
    {
        #region Constructor
        /// <summary>
        /// Unlike Blood, this sets Universal_Angle explicitly and loads no images.
        /// </summary>
        public ColorIce()
        {
            this.ToolStripPanel_Angle = 0;
            this.ToolStripPanel_Color1 = Color.LightBlue;
            // ControlPaint.Dark yields a deeper shade of LightBlue, which forms the other end of
            // the panel's color pair.
            this.ToolStripPanel_Color2 = ControlPaint.Dark(Color.LightBlue);

            this.Themed_Tab_Angle = 0;
            this.Themed_Tab_BorderColor = Color.White;
            // ControlPaint.LightLight lightens Blue strongly, giving a near-white blue as the
            // tab's first color.
            this.Themed_Tab_Color1 = ControlPaint.LightLight(Color.Blue);
            this.Themed_Tab_Color2 = Color.LightBlue;
            this.Themed_Tab_FontName = "Times New Roman";
            this.Themed_Tab_ForeColor = Color.White;
            this.Themed_Tab_HighlightAngle = 30;
            this.Themed_Tab_HighlightBorderColor = Color.Blue;
            this.Themed_Tab_HighlightColor1 = Color.LightBlue;
            this.Themed_Tab_HighlightColor2 = ControlPaint.LightLight(Color.Blue);

            // The three overflow states swap Blue and LightBlue between them, and the pressed
            // state starts from the near-white blue, so each state looks different.
            this.Overflow_Angle = 90;
            this.Overflow_Color1 = Color.Blue;
            this.Overflow_Color2 = Color.LightBlue;
            this.Overflow_HighlightAngle = 90;
            this.Overflow_HighlightColor1 = Color.LightBlue;
            this.Overflow_HighlightColor2 = Color.Blue;
            this.Overflow_PressedAngle = 90;
            this.Overflow_PressedColor1 = ControlPaint.LightLight(Color.Blue);
            this.Overflow_PressedColor2 = Color.LightBlue;

            // The progress bar settings are split in two: the text options are set here, and the
            // border, angle and colors are set further down.
            this.Themed_ProgressBar_ShowPercent = true;
            this.Themed_ProgressBar_TextColor = Color.Blue;
            this.Themed_ProgressBar_TextEffect = MenuHighlightImageEffect.shadowdownleft;

            // The disabled and pressed pairs equal the normal pair; only the highlight pair
            // reverses the order.
            this.Themed_ComboBox_HighlightBorderColor = Color.Blue;
            this.Themed_ComboBox_BorderColor = Color.DeepSkyBlue;
            this.Themed_ComboBox_Color1 = ControlPaint.Dark(Color.LightBlue);
            this.Themed_ComboBox_Color2 = Color.LightBlue;
            this.Themed_ComboBox_DisabledColor1 = ControlPaint.Dark(Color.LightBlue);
            this.Themed_ComboBox_DisabledColor2 = Color.LightBlue;
            this.Themed_ComboBox_HighlightColor1 = Color.LightBlue;
            this.Themed_ComboBox_HighlightColor2 = ControlPaint.Dark(Color.LightBlue);
            this.Themed_ComboBox_PressedColor1 = ControlPaint.Dark(Color.LightBlue);
            this.Themed_ComboBox_PressedColor2 = Color.LightBlue;

            this.Themed_ProgressBar_BorderColor = Color.Blue;
            this.Themed_ProgressBar_BaseAngle = 0;
            this.Themed_ProgressBar_Color1 = ControlPaint.Dark(Color.LightBlue);
            this.Themed_ProgressBar_Color2 = Color.LightBlue;

            this.GripHandle_Color1 = Color.Blue;
            this.GripHandle_Color2 = ControlPaint.Dark(Color.LightBlue);
            this.Universal_Angle = 0;
            this.Universal_Color1 = Color.LightBlue;
            this.Universal_Color2 = ControlPaint.Dark(Color.LightBlue);

            this.Universal_TextColor = Color.White;
            this.Universal_DisabledTextColor = Color.Gray;

            // The menu highlight and the drop-down bitmap bar run from dark to light, while the
            // drop-down body runs the other way, from light to dark.
            this.Menu_HighlightColor1 = ControlPaint.Dark(Color.LightBlue);
            this.Menu_HighlightColor2 = Color.LightBlue;
            this.Menu_ShadowHighlightColor1 = Color.Gray;
            this.Menu_ShadowHighlightColor2 = Color.Gray;

            this.MenuDropDown_BitmapBarColor1 = ControlPaint.Dark(Color.LightBlue);
            this.MenuDropDown_BitmapBarColor2 = Color.LightBlue;
            this.MenuDropDown_SeparatorColor = Color.Blue;
            this.MenuDropDown_Color1 = Color.LightBlue;
            this.MenuDropDown_Color2 = ControlPaint.Dark(Color.LightBlue);
            this.MenuDropDown_HighlightColor1 = ControlPaint.Dark(Color.LightBlue);
            this.MenuDropDown_HighlightColor2 = Color.LightBlue;
            this.MenuDropDown_HighlightImageEffect = MenuHighlightImageEffect.shadowdownright;
            this.MenuDropDown_HighlightType = MenuHighlightType.WithColumn;
        } 
        #endregion
    }
}
