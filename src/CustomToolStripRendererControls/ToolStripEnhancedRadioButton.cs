/*
 * Hosts a ThemedRadioButton on a ToolStrip and passes its IsRendered flag and CheckedChanged event
 * through to the tool strip item. The item keeps no state. Properties read the hosted control, and
 * the event handler attached in the constructor re-raises the inner event.
 */
using System;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.ComponentModel.Design;
using System.Drawing;

namespace CustomToolStripRendererControls
{
    [ToolboxBitmap(typeof(ToolStripEnhancedRadioButton), ""), ToolStripItemDesignerAvailability(ToolStripItemDesignerAvailability.All)]
    public class ToolStripEnhancedRadioButton : ToolStripControlHost, IThemed
    {
        public ToolStripEnhancedRadioButton()
            : base(new ThemedRadioButton())
        { 
            // Attached once per item, so each check change on the inner button raises the item's
            // event exactly once.
            RadioButton.CheckedChanged += new EventHandler(RadioButton_CheckedChanged);
        }

        private void RadioButton_CheckedChanged(object sender, System.EventArgs e)
        {
            // With no subscribers the event is null and the change is ignored.
            if (CheckedChanged != null)
            {
                // The inner radio button is passed as sender, not this host item.
                CheckedChanged(sender, e);
            }
        }
        public event EventHandler CheckedChanged;

        public ThemedRadioButton RadioButton
        {
            get
            {
                return (ThemedRadioButton)Control;
            }
        }

        public bool IsRendered
        {
            get
            {
                ThemedRadioButton radio = (ThemedRadioButton)Control;
                return radio.IsRendered;
            }
            set
            {
                ThemedRadioButton radio = (ThemedRadioButton)Control;
                radio.IsRendered = value;
            }
        }
    }
}
