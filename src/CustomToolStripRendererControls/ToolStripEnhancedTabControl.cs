using System;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;

namespace CustomToolStripRendererControls
{
    [ToolboxBitmap(typeof(ToolStripEnhancedTabControl), ""), ToolStripItemDesignerAvailability(ToolStripItemDesignerAvailability.All)]
    public class ToolStripEnhancedTabControl : ToolStripControlHost, IThemed
    {
        public ToolStripEnhancedTabControl()
            : base(new ThemedTabControl())
        { 
            TabControl.TabIndexChanged += new EventHandler(TabControl_TabIndexChanged);
        }

        private void TabControl_TabIndexChanged(object sender, System.EventArgs e)
        {
            if (TabIndexChange != null)
            {
                TabIndexChange(this, new EventArgs());
            }
        }
        public event EventHandler TabIndexChange;

        public ThemedTabControl TabControl
        {
            get
            {
                return (ThemedTabControl)Control;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public TabControl.TabPageCollection TabPages
        {
            get { return TabControl.TabPages; }
        }

        //
        // Summary:
        //     Gets or sets the visual state of the tabs.
        //
        // Returns:
        //     A System.Windows.Forms.TabAppearance that represents the visual state of
        //		the control's tabs. The default is System.Windows.Forms.TabAppearance.Normal.
        public TabAppearance Appearance
        {
            get { return TabControl.Appearance; }
            set { TabControl.Appearance = value; }
        }

        //
        // Summary:
        //     Gets or sets a value indicating whether a tab changes appearance as the mouse
        //     pointer passes over the tab.
        //
        // Returns:
        //     true if the tab changes appearance when it is passed over by the mouse pointer;
        //     otherwise, false. The default value is false.
        public bool HotTrack
        {
            get { return TabControl.HotTrack; }
            set { TabControl.HotTrack = value; }
        }

        //
        // Summary:
        //     Gets or sets a value indicating whether more than one row of tabs can be displayed.
        //
        // Returns:
        //     true if more than one row of tabs can be displayed; otherwise, false. The
        //     default is false.
        public bool Multiline
        {
            get { return TabControl.Multiline; }
            set { TabControl.Multiline = value; }
        }

        //
        // Summary:
        //     Gets the number of tab rows currently displayed on the tab control.
        //
        // Returns:
        //     The number of tab rows currently being displayed. The default is 1.
        public int RowCount
        {
            get { return TabControl.RowCount; }
        }


        public bool IsRendered
        {
            get
            {
                ThemedTabControl tab = (ThemedTabControl)Control;
                return tab.IsRendered;
            }
            set
            {
                ThemedTabControl tab = (ThemedTabControl)Control;
                tab.IsRendered = value;
            }
        }
    }
}
