#region Using Directives

using System.Windows.Forms;

#endregion

namespace CustomToolStripRendererControls
{
    /// <summary>
    /// A custom rendering class, based on the XP theme, for making things really dark
    /// </summary>
    class ColorDarkness : BaseRenderer
    {
        #region Constructor
        /// <summary>
        /// Sets nothing, so every color, angle and font keeps its BaseRenderer default.
        /// </summary>
        public ColorDarkness()
        {
            
        } 
        #endregion
    }
}
