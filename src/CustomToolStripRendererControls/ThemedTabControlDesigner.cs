#region Using Directives

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Design;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Windows.Forms.Design;
using System.Windows.Forms;

#endregion

namespace CustomToolStripRendererControls
{
    /// <summary>
    /// A Designer for the ThemedTabControl,
    /// </summary>
    class ThemedTabControlDesigner : ParentControlDesigner 
    {
        /// <summary>
        /// List of items used at design time, to add items to the item collection
        /// </summary>
        private DesignerActionListCollection actionLists;

        /// <summary>
        /// Get the Smart-Tag which appears when you select your control in the designer
        /// </summary>
        public override DesignerActionListCollection ActionLists
        {
            get
            {
                // Built once on first request and cached for every later Smart-Tag display.
                if (actionLists == null)
                {
                    actionLists = new DesignerActionListCollection();
                    actionLists.Add(new ToolStripEnhancedTabControlActionsList(this.Component));
                }
                return actionLists;
            }
        }

        /// <summary>
        /// At design time the tab control does not switch tabs when clicked, so we intercept the WndProc,
        /// and select the tab under the cursor when the left mouse button is released.
        /// </summary>
        /// <param name="m"></param>
        protected override void WndProc(ref Message m)
        {
            // The base designer handles every message first. Only a left-button release goes on to
            // tab selection.
            base.WndProc(ref m);

            switch (m.Msg)
            {
                case WinAPI.WM_LBUTTONUP: break;
                default:
                    return;
            }

            // Needs the designed component to be a ThemedTabControl. The cast gives null for any
            // other type and the loop would then throw.
            ThemedTabControl ttc = this.Component as ThemedTabControl;

            WinAPI.POINTAPI cp = new WinAPI.POINTAPI();

            for(int a=0; a < ttc.TabPages.Count; a++)
            {

                // The cursor is read in screen coordinates at release time, not from the message,
                // and is converted to client coordinates below.
                WinAPI.GetCursorPos(ref cp);
                Point cc = new Point(cp.x, cp.y);
                TabPage tp = ttc.TabPages[a];
                Rectangle rect = ttc.GetTabRect(a);

                // With tab rectangles that do not overlap, at most one tab matches. If several
                // did, the last one would win.
                if (rect.Contains(ttc.PointToClient(cc)))
                    ttc.SelectedIndex = a;

            }
        }
    }
}
