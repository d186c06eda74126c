/*
 * Declares shared types for the renderer library: a paint callback that gets a graphics surface
 * and a target rectangle, and small enums naming control states, grip handle styles, drop-down
 * directions and menu highlight effects.
 */
using System.Drawing;
using System.Windows.Forms;

namespace CustomToolStripRendererControls
{
    public delegate void DrawControlEventHandler(object sender, Graphics g, Rectangle drawRect);

    public enum State
    {
        hot,
        pressed,
        disabled,
        normal
    }
    public enum ToolStripGripHandleType
    {
        dotted,
        line,
        doubleline
    }
    public enum MenuDropDownDirection
    {
        top,
        bottom,
        left,
        right
    }
    public enum MenuHighlightImageEffect
    {
        none,
        shadowupleft,
        shadowupright,
        shadowdownright,
        shadowdownleft
    }
    public enum MenuHighlightType
    {
        WithColumn,
        NoColumn
    }
}
