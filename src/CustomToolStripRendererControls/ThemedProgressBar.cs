/*
 * A ProgressBar that repaints itself through the current BaseRenderer after Windows has painted
 * it. The constructor wires the control's own DrawProgressBar event to a handler that passes the
 * graphics to BaseRenderer.StealDrawProgressBar. It also subscribes to
 * ToolStripManager.RendererChanged, so a change of theme invalidates the control. On each
 * WM_PAINT, WndProc lets the base paint first, then clears the client area and raises
 * DrawProgressBar with the full client rectangle. Setting IsRendered to false leaves the standard
 * look.
 */
#region Using Directives

using System;
using System.Windows.Forms;
using System.Drawing;

#endregion

namespace CustomToolStripRendererControls
{
    public class ThemedProgressBar : ProgressBar, IThemed
    {
        #region Constructor
        public ThemedProgressBar()
        {
            // Starts full so the themed fill is visible; with the default Maximum of 100, this is
            // the whole bar.
            this.Value = 100;
            DrawProgressBar += new DrawControlEventHandler(EnhancedProgressBar_DrawProgressBar);
            // RendererChanged is a static event, so it holds a reference to this control until
            // Dispose removes the handler.
            ToolStripManager.RendererChanged += new EventHandler(ToolStripManager_RendererChanged);
        }

        #endregion

        #region Events
        public event DrawControlEventHandler DrawProgressBar;
        #endregion

        #region Event Subscribers
        public void EnhancedProgressBar_DrawProgressBar(object sender, Graphics g, Rectangle drawRect)
        {
            // Tests the renderer's immediate base type, so a renderer that reaches BaseRenderer
            // through an intermediate class is not drawn here.
            if (IsRendered && ToolStripManager.Renderer.GetType().BaseType == typeof(BaseRenderer))
            {
                BaseRenderer rp = (BaseRenderer)ToolStripManager.Renderer;
                rp.StealDrawProgressBar(this, g, drawRect);
            }
        }

        void ToolStripManager_RendererChanged(object sender, EventArgs e)
        {
            Invalidate();
        }
        #endregion

        #region Overrides
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                ToolStripManager.RendererChanged -= new EventHandler(ToolStripManager_RendererChanged);
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// This is were we capture the WndProc call to invoke the redrawing of the progressbar
        /// </summary>
        /// <param name="m"></param>
        protected override void WndProc(ref Message m)
        {
            // The base handles the message first so that the custom drawing lands over the native
            // paint instead of beneath it.
            base.WndProc(ref m);

            switch (m.Msg)
            {
                //WM_PAINT - This is were the painting actually takes place
                case WinAPI.WM_PAINT:
                    break;
                default:
                    return;
            }

            // Only the two stock renderers are excluded here; the draw handler then applies its
            // own BaseRenderer test.
            if (IsRendered && ToolStripManager.Renderer.GetType() != typeof(ToolStripSystemRenderer) && ToolStripManager.Renderer.GetType() != typeof(ToolStripProfessionalRenderer))
            {
                // CreateGraphics gives a fresh surface outside the paint cycle, and it is disposed
                // after drawing.
                Graphics grfx = CreateGraphics();

                //Clear
                grfx.Clear(Color.Transparent);

                //Draw
                OnDrawProgressBar(this, grfx, new Rectangle(0, 0, this.Width, this.Height));

                grfx.Dispose();
            }
        }

        public void OnDrawProgressBar(object sender, Graphics g, Rectangle drawRect)
        {
            if (DrawProgressBar != null)
				DrawProgressBar(sender, g, drawRect);
        }

        #endregion

        #region Property Declarations
        bool isRendered = true;
        Orientation orientation;
        #endregion

        #region Properties
        public bool IsRendered
        {
            get
            {
                return isRendered;
            }
            set
            {
                isRendered = value;
            }
        }

        public Orientation Orientation
        {
            get
            {
                return orientation;
            }
            set
            {
                orientation = value;
            }
        }
        #endregion
    }
}
