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
    /// Enhanced CheckBox
    /// </summary>
    [ToolStripItemDesignerAvailability(ToolStripItemDesignerAvailability.All),
    ToolboxBitmap(typeof(ToolStripEnhancedCheckBox), "")]
    public class ToolStripEnhancedCheckBox : ToolStripControlHost, IThemed
    {
        #region Constructor
        /// <summary>
        /// Hosts a new ThemedCheckBox. Control keeps that instance, so the casts below hold as long
        /// as Control is not replaced.
        /// </summary>
        public ToolStripEnhancedCheckBox()
            : base(new ThemedCheckBox())
        {
            // Relays the inner checkbox events so callers can subscribe on the tool strip item
            // itself.
            this.CheckBox.CheckedChanged += new EventHandler(CheckBox_CheckedChanged);
            this.CheckBox.CheckStateChanged += new EventHandler(CheckBox_CheckStateChanged);
        }
        #endregion

        #region Events
        //Notify the toolstrip item of the checkboxes events
        void CheckBox_CheckStateChanged(object sender, EventArgs e)
        {
            // Raises nothing when no handler is attached. The sender passed on is the inner
            // checkbox, not this item.
            if (CheckStateChanged != null)
                CheckStateChanged(sender, e);
        }
        void CheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (CheckedChanged != null)
                CheckedChanged(sender, e);
        }
        #endregion

        #region Events to be Inherited
        public event EventHandler CheckedChanged;
        public event EventHandler CheckStateChanged;
        #endregion

        #region Interface support
        /// <summary>
        /// Get at the underlying checkbox, to access all its properties and events directly
        /// </summary>
        public ThemedCheckBox CheckBox
        {
            get
            {
                return (ThemedCheckBox)this.Control;
            }
        }

        /// <summary>
        /// IThemed member. It stores nothing itself and reads and writes the flag on the hosted
        /// checkbox.
        /// </summary>
        public bool IsRendered // Implementation of the Interface, and passing the data on to the underlying control
        {
            get
            {
                return ((ThemedCheckBox)this.Control).IsRendered;
            }
            set
            {
                ((ThemedCheckBox)this.Control).IsRendered = value;
            }
        } 
        #endregion
    }
}
