/*
 * Tab control whose tab headers are repainted through the current ToolStripManager renderer after
 * Windows paints them, with an IThemed flag that turns this off. It invalidates itself when the
 * static RendererChanged event fires, and drops that handler on disposal. In WndProc, WM_PAINT
 * goes to the base first, then every tab rectangle is redrawn on a window DC. Mouse move and mouse
 * leave messages force repaints while hot tracking is on.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms.Design;
using System.Windows.Forms;
using System.Drawing;

namespace CustomToolStripRendererControls
{
    /// <summary>
    /// Shared switch for controls that paint through the renderer; ToolStripEnhancedComboBox
    /// forwards it to its hosted combo box.
    /// </summary>
    interface IThemed
    {
        bool IsRendered { get; set; }
    }

    [DesignerAttribute(typeof(ThemedTabControlDesigner))]
    public class ThemedTabControl : TabControl, IThemed
    {
        private const int WM_PAINT = 0x000F;
        private const int WM_MOUSELEAVE = 0x02A3;

        /// <summary>
        /// Starts true, so tabs are overpainted until a caller turns it off.
        /// </summary>
        private bool isRendered = true;
        public bool IsRendered
        {
            get { return isRendered; }
            set { isRendered = value; }
        }

        public ThemedTabControl()
            : base()
        {
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);

            // ToolStripManager.RendererChanged is static, so this subscription lives as long as
            // the handler stays attached.
            ToolStripManager.RendererChanged += new EventHandler(ToolStripManager_RendererChanged);
        }

        void ToolStripManager_RendererChanged(object sender, EventArgs e)
        {
            this.Invalidate();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // A new delegate for the same method and target compares equal, so this removes
                // the constructor's handler. Without it the static event would keep this control
                // reachable.
                ToolStripManager.RendererChanged -= new EventHandler(ToolStripManager_RendererChanged);
            }
            base.Dispose(disposing);
        }

        protected override void WndProc(ref Message m)
        {
            // The base paints first so the themed headers land on top of the default ones.
            base.WndProc(ref m);
            switch (m.Msg)
            {
                case WM_PAINT:
                    {
                        if (IsRendered == true)
                        {
                            IntPtr dc = WinAPI.GetWindowDC(this.Handle);
                            Graphics g = Graphics.FromHdc(dc);
                            for (int i = 0; i < this.TabPages.Count; i++)
                            {
                                WinAPI.POINTAPI pt = new WinAPI.POINTAPI();
                                // The cursor is read in screen coordinates and turned into client
                                // coordinates to test it against each tab's GetTabRect.
                                WinAPI.GetCursorPos(ref pt);
                                Point p = new Point(pt.x, pt.y);
                                TabPage tabPage = this.TabPages[i];
                                // Only a renderer whose direct base type is BaseRenderer is used.
                                // Any other renderer leaves the default headers and sets page text
                                // to black.
                                if (ToolStripManager.Renderer.GetType().BaseType == typeof(BaseRenderer))
                                {
                                    BaseRenderer renderer = (BaseRenderer)ToolStripManager.Renderer;
                                    tabPage.ForeColor = renderer.Themed_Tab_ForeColor;
                                    Rectangle spanned_rect = this.GetTabRect(i);
                                    if (spanned_rect.Contains(this.PointToClient(p)))
                                    {
                                        if (this.HotTrack == true)
                                        {
                                            renderer.StealDrawTabControlTab(this, g, spanned_rect, State.hot, tabPage);
                                        }
                                        else
                                        {
                                            renderer.StealDrawTabControlTab(this, g, spanned_rect, State.normal, tabPage);
                                        }
                                    }
                                    else
                                    {
                                        renderer.StealDrawTabControlTab(this, g, spanned_rect, State.normal, tabPage);
                                    }
                                }
                                else
                                {
                                    tabPage.ForeColor = Color.Black;
                                }

                            }
                            // The Graphics is disposed before its DC is released back to the
                            // window.
                            g.Dispose();
                            WinAPI.ReleaseDC(this.Handle, dc);
                        }                    
                    }
                    break;
                case WinAPI.WM_MOUSEMOVE:
                case WM_MOUSELEAVE:
                    //Mono does not repaint a hot-tracked tab control under the pointer as Windows does
                    if (this.HotTrack)
                    {
                        this.Invalidate();
                    }
                    break;
            }
        }
    }
}
