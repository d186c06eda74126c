/*
 * Wraps a ThemedFontComboBox so it can sit on a ToolStrip, and forwards three of its events
 * through public events on the item. The base constructor receives the new combo box, and the
 * forwarding handlers are attached to it right after. Each forwarder checks for subscribers and
 * passes along the original sender, which is the combo box, and the event arguments unchanged.
 * IsRendered reads and writes the flag on the hosted control.
 */
#region Using Directives

using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Design;
using System.ComponentModel.Design;
using System.Security.Permissions;
using System.Windows.Forms.Design;

#endregion

namespace CustomToolStripRendererControls
{
    /// <summary>
    /// Enhanced Font ComboBox
    /// </summary>
    [ToolStripItemDesignerAvailability(ToolStripItemDesignerAvailability.All),
    ToolboxBitmap(typeof(ToolStripEnhancedFontComboBox), "")]
    public class ToolStripEnhancedFontComboBox : ToolStripControlHost, IThemed
    {
        #region Constructor
        /// <summary>
        /// The hosted control is created here and cannot be swapped later, because
        /// ToolStripControlHost.Control is read-only.
        /// </summary>
        public ToolStripEnhancedFontComboBox()
            : base(new ThemedFontComboBox())
        {
            // Attached once, at construction, to the one hosted combo box.
            this.ComboBox.DropDown += new EventHandler(ComboBox_DropDown);
            this.ComboBox.DropDownClosed += new EventHandler(ComboBox_DropDownClosed);
            this.ComboBox.SelectedIndexChanged += new EventHandler(ComboBox_SelectedIndexChanged);
        }
        #endregion

        #region Events
        //Notify the toolstrip item of the comboboxes events
        void ComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Raised as EnhancedFontComboBox_SelectionIndexChanged; nothing is raised when there
            // are no subscribers.
            if (EnhancedFontComboBox_SelectionIndexChanged != null)
                EnhancedFontComboBox_SelectionIndexChanged(sender, e);
        }

        void ComboBox_DropDownClosed(object sender, EventArgs e)
        {
            if (EnhancedFontComboBox_DropDownClosed != null)
                EnhancedFontComboBox_DropDownClosed(sender, e);
        }

        void ComboBox_DropDown(object sender, EventArgs e)
        {
            if (EnhancedFontComboBox_DropDown != null)
                EnhancedFontComboBox_DropDown(sender, e);
        }
        #endregion

        #region Events to be Inherited
        /// <summary>
        /// Named with the EnhancedFontComboBox prefix so that they differ from the color combo
        /// item's event names.
        /// </summary>
        public event EventHandler EnhancedFontComboBox_DropDown;
        public event EventHandler EnhancedFontComboBox_DropDownClosed;
        public event EventHandler EnhancedFontComboBox_SelectionIndexChanged;
        #endregion

        #region Interface support
        public bool IsRendered // Implementation of the Interface, and passing the data on to the underlying control
        {
            get
            {
                // Both accessors cast Control to ThemedFontComboBox, which is the type passed to
                // the base constructor.
                return ((ThemedFontComboBox)this.Control).IsRendered;
            }
            set
            {
                ((ThemedFontComboBox)this.Control).IsRendered = value;
            }
        }

        /// <summary>
        /// Get at the underlying combobox, to access all its properties and events directly
        /// </summary>
        public ThemedFontComboBox ComboBox
        {
            get
            {
                // Handing out the inner control lets callers set fonts, items and selection
                // directly on it.
                return (ThemedFontComboBox)this.Control;
            }
        }
        #endregion
    }
}
