/*
 * Hosts a ThemedColorComboBox as a ToolStrip item and re-raises three of its events under
 * item-level names. The constructor creates the combo box, hands it to ToolStripControlHost and
 * subscribes the forwarding handlers. Each handler raises the matching public event only when it
 * has subscribers, passing the combo box, not this item, as the sender. IsRendered and ComboBox
 * both reach that same hosted control through Control.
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
    /// Enhanced Color ComboBox
    /// </summary>
    [ToolStripItemDesignerAvailability(ToolStripItemDesignerAvailability.All),
    ToolboxBitmap(typeof(ToolStripEnhancedColorComboBox), "")]
    public class ToolStripEnhancedColorComboBox : ToolStripControlHost, IThemed
    {
        #region Constructor
        public ToolStripEnhancedColorComboBox()
            : base(new ThemedColorComboBox())
        {
            // These subscriptions route the hosted control's events out through this item.
            this.ComboBox.DropDown += new EventHandler(ComboBox_DropDown);
            this.ComboBox.DropDownClosed += new EventHandler(ComboBox_DropDownClosed);
            this.ComboBox.SelectedIndexChanged += new EventHandler(ComboBox_SelectedIndexChanged);
        }
        #endregion

        #region Events
        //Notify the toolstrip item of the comboboxes events
        void ComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Re-raised as EnhancedComboBox_SelectionIndexChanged; the sender is still the inner
            // combo box, so handlers should cast it to ThemedColorComboBox, not to this item.
            if (EnhancedComboBox_SelectionIndexChanged != null)
                EnhancedComboBox_SelectionIndexChanged(sender, e);
        }

        void ComboBox_DropDownClosed(object sender, EventArgs e)
        {
            if (EnhancedComboBox_DropDownClosed != null)
                EnhancedComboBox_DropDownClosed(sender, e);
        }

        void ComboBox_DropDown(object sender, EventArgs e)
        {
            if (EnhancedComboBox_DropDown != null)
                EnhancedComboBox_DropDown(sender, e);
        }
        #endregion

        #region Events to be Inherited
        /// <summary>
        /// Item-level events for designers and forms; subscribing through the ComboBox property
        /// reaches the same underlying events.
        /// </summary>
        public event EventHandler EnhancedComboBox_DropDown;
        public event EventHandler EnhancedComboBox_DropDownClosed;
        public event EventHandler EnhancedComboBox_SelectionIndexChanged;
        #endregion

        #region Interface support
        public bool IsRendered // Implementation of the Interface, and passing the data on to the underlying control
        {
            get
            {
                // Control is always the instance given to the base constructor, so this cast
                // always succeeds.
                return ((ThemedColorComboBox)this.Control).IsRendered;
            }
            set
            {
                ((ThemedColorComboBox)this.Control).IsRendered = value;
            }
        }
        /// <summary>
        /// Get at the underlying combobox, to access all its properties and events directly
        /// </summary>
        public ThemedColorComboBox ComboBox
        {
            // Returns the hosted control itself, so its settings and events apply directly to what
            // the toolstrip shows.
            get
            {
                return (ThemedColorComboBox)this.Control;
            }
        }
        #endregion
    }
}
