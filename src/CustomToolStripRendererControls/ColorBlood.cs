/*
 * Builds a red-and-black theme by assigning fixed values to BaseRenderer's styling properties in
 * the constructor. No drawing code is overridden, so how each value is painted is decided in
 * BaseRenderer. The base constructor runs before these assignments, so every value set here
 * replaces whatever default BaseRenderer gave it. Colors come in Color1/Color2 pairs, most groups
 * with their own angle, and the highlight and pressed pairs mostly swap or swap in gray so a state
 * change stands out against the normal look.
 */
using System.Drawing;

namespace CustomToolStripRendererControls
{
    internal class ColorBlood : BaseRenderer
    {
        /// <summary>
        /// Any BaseRenderer property not assigned below keeps the value the base constructor left.
        /// </summary>
        public ColorBlood()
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

            // All three overflow states use angle 90, while the panel and tab use 0 and the tab
            // highlight 30; the numbers are passed on to BaseRenderer unchanged.
            this.Overflow_Angle = 90;
            this.Overflow_Color1 = Color.Red;
            this.Overflow_Color2 = Color.Black;
            this.Overflow_HighlightAngle = 90;
            this.Overflow_HighlightColor1 = Color.Gray;
            this.Overflow_HighlightColor2 = Color.Red;
            this.Overflow_PressedAngle = 90;
            this.Overflow_PressedColor1 = Color.Red;
            this.Overflow_PressedColor2 = Color.Gray;
            
            // Normal and pressed states both run black to red, while highlight and disabled
            // reverse this to red to black; the border turns from black to red on highlight.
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
            
            // Percent text is drawn in red over a black-to-red bar.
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
            this.Menu_HighlightColor1 = Color.Black;
            this.Menu_HighlightColor2 = Color.Red;
            // Both shadow highlight colors are gray, so that pair gives a single flat tone.
            this.Menu_ShadowHighlightColor1 = Color.Gray;
            this.Menu_ShadowHighlightColor2 = Color.Gray;

            this.MenuDropDown_BitmapBarColor1 = Color.Red;
            this.MenuDropDown_BitmapBarColor2 = Color.Black;

            // The separator color is set here, so it does not keep the base default.
            this.MenuDropDown_SeparatorColor = Color.Red;
            this.MenuDropDown_Color1 = Color.Black;
            this.MenuDropDown_Color2 = Color.Black;
            this.MenuDropDown_HighlightColor1 = Color.Black;
            this.MenuDropDown_HighlightColor2 = Color.Red;
            this.MenuDropDown_HighlightImageEffect = MenuHighlightImageEffect.shadowdownright;
            this.MenuDropDown_HighlightType = MenuHighlightType.WithColumn;
        }
    }
}
