/*
 * Designer smart-tag actions for a ThemedTabControl. They add a tab page, remove the selected
 * page, and toggle the IsRendered flag. All of them work on the control captured in the
 * constructor.
 */
using System;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing.Imaging;

namespace CustomToolStripRendererControls
{
    internal class ToolStripEnhancedTabControlActionsList : DesignerActionList
    {
        private ThemedTabControl tc;
        private DesignerActionUIService designerActionUISvc = null;

        public ToolStripEnhancedTabControlActionsList(IComponent component)
            : base(component)
        {
            // The `as` cast yields null if the component is not a ThemedTabControl.
            this.tc = component as ThemedTabControl;

            // Cache a reference to DesignerActionUIService.
            this.designerActionUISvc = GetService(typeof(DesignerActionUIService)) as DesignerActionUIService;
        }

        // Helper method to retrieve control properties by name.
        private PropertyDescriptor GetPropertyByName(String propName)
        {
            PropertyDescriptor prop = TypeDescriptor.GetProperties(this.tc)[propName];

            if (null == prop)
            {
                // The property name is passed as the exception's parameter name.
                throw new ArgumentException("Matching ThemedTabControl property not found!", propName);
            }
            else
            {
                return prop;
            }
        }

        public void AddTabPage()
        {
            // A new page is appended after the existing pages.
            TabPage page = new TabPage();
            page.UseVisualStyleBackColor = true;
            tc.TabPages.Add(page);
        }

        public void RemoveTabPage()
        {
            // SelectedIndex is -1 when no page is selected, and in that case nothing is removed.
            if (tc.SelectedIndex >= 0)
            {
                tc.TabPages.RemoveAt(tc.SelectedIndex);
            }
        }

        public void SwitchIsRenderered()
        {
            tc.IsRendered = !tc.IsRendered;
            // Invalidate asks the control to repaint so the toggled flag shows in the designer.
            tc.Invalidate();
        }
    }
}
