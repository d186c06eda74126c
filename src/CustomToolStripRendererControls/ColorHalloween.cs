/*
 * Builds an orange-and-black theme by assigning fixed values to BaseRenderer's styling properties
 * in the constructor. The values follow the same pattern as the red theme, with orange in place of
 * red. There are three exceptions. The bitmap bar runs black to orange, the menu drop-down starts
 * from orange rather than black, and no separator color is set. The base constructor runs first,
 * so each assignment here replaces BaseRenderer's default. Properties left unassigned keep that
 * default.
 */
using System.Drawing;
using System.Windows.Forms;

namespace CustomToolStripRendererControls
{
    internal class ColorHalloween : BaseRenderer
    {
        /// <summary>
        /// Any property not assigned below, including MenuDropDown_SeparatorColor, keeps the value
        /// BaseRenderer's constructor gave it.
        /// </summary>
        public ColorHalloween()
        {
            this.ToolStripPanel_Angle = 0;
            this.ToolStripPanel_Color1 = Color.Orange;
            this.ToolStripPanel_Color2 = Color.Black;

            this.Themed_Tab_Angle = 0;
            this.Themed_Tab_BorderColor = Color.Orange;
            this.Themed_Tab_Color1 = Color.Orange;
            this.Themed_Tab_Color2 = Color.Black;
            this.Themed_Tab_FontName = "Times New Roman";
            this.Themed_Tab_ForeColor = Color.White;
            this.Themed_Tab_HighlightAngle = 30;
            this.Themed_Tab_HighlightBorderColor = Color.Black;
            this.Themed_Tab_HighlightColor1 = Color.Black;
            this.Themed_Tab_HighlightColor2 = Color.Orange;

            // All three overflow states use angle 90 while the panel and tab use 0 and the tab
            // highlight 30; BaseRenderer receives these numbers unchanged.
            this.Overflow_Angle = 90;
            this.Overflow_Color1 = Color.Orange;
            this.Overflow_Color2 = Color.Black;
            this.Overflow_HighlightAngle = 90;
            this.Overflow_HighlightColor1 = Color.Gray;
            this.Overflow_HighlightColor2 = Color.Orange;
            this.Overflow_PressedAngle = 90;
            this.Overflow_PressedColor1 = Color.Orange;
            this.Overflow_PressedColor2 = Color.Gray;

            // Normal and pressed states run black to orange, while highlight and disabled reverse
            // to orange to black; the border turns from black to orange on highlight.
            this.Themed_ComboBox_HighlightBorderColor = Color.Orange;
            this.Themed_ComboBox_BorderColor = Color.Black;
            this.Themed_ComboBox_Color1 = Color.Black;
            this.Themed_ComboBox_Color2 = Color.Orange;
            this.Themed_ComboBox_DisabledColor1 = Color.Orange;
            this.Themed_ComboBox_DisabledColor2 = Color.Black;
            this.Themed_ComboBox_HighlightColor1 = Color.Orange;
            this.Themed_ComboBox_HighlightColor2 = Color.Black;
            this.Themed_ComboBox_PressedColor1 = Color.Black;
            this.Themed_ComboBox_PressedColor2 = Color.Orange;

            // Percent text is drawn in orange over a black-to-orange bar.
            this.Themed_ProgressBar_ShowPercent = true;
            this.Themed_ProgressBar_TextColor = Color.Orange;
            this.Themed_ProgressBar_TextEffect = MenuHighlightImageEffect.shadowdownleft;
            this.Themed_ProgressBar_BorderColor = Color.Black;
            this.Themed_ProgressBar_BaseAngle = 0;
            this.Themed_ProgressBar_Color1 = Color.Black;
            this.Themed_ProgressBar_Color2 = Color.Orange;

            this.GripHandle_Color1 = Color.Orange;
            this.GripHandle_Color2 = Color.Black;
            this.Universal_Color1 = Color.Orange;
            this.Universal_Color2 = Color.Black;
            this.Universal_TextColor = Color.White;
            this.Universal_DisabledTextColor = Color.Gray;
            this.Menu_HighlightColor1 = Color.Black;
            this.Menu_HighlightColor2 = Color.Orange;
            this.Menu_ShadowHighlightColor1 = Color.Gray;
            this.Menu_ShadowHighlightColor2 = Color.Gray;

            // The order here, black then orange, is the reverse of the matching pair in the red
            // theme.
            this.MenuDropDown_BitmapBarColor1 = Color.Black;
            this.MenuDropDown_BitmapBarColor2 = Color.Orange;

            // The drop-down body runs orange to black, unlike the all-black body of the red theme.
            this.MenuDropDown_Color1 = Color.Orange;
            this.MenuDropDown_Color2 = Color.Black;
            this.MenuDropDown_HighlightColor1 = Color.Black;
            this.MenuDropDown_HighlightColor2 = Color.Orange;
            this.MenuDropDown_HighlightImageEffect = MenuHighlightImageEffect.shadowdownright;
            this.MenuDropDown_HighlightType = MenuHighlightType.WithColumn;
        }
    }
}
