/*
 * A RadioButton whose text color follows the active ToolStripManager renderer: Universal_TextColor
 * for renderers derived directly from BaseRenderer, and black for any other renderer.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace CustomToolStripRendererControls
{
    public class ThemedRadioButton : RadioButton, IThemed
    {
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

        private bool isRendered = true;

        public ThemedRadioButton()
        {
            // A transparent background lets the parent's themed background show through.
            this.BackColor = Color.Transparent;
            ToolStripManager.RendererChanged += new EventHandler(ToolStripManager_RendererChanged);
        }

        void ToolStripManager_RendererChanged(object sender, EventArgs e)
        {
            // ForeColor changes only when the renderer changes, not when the button is
            // constructed.
            if (ToolStripManager.Renderer.GetType().BaseType == typeof(BaseRenderer))
            {
                BaseRenderer r = (BaseRenderer)ToolStripManager.Renderer;
                this.ForeColor = r.Universal_TextColor;
            }
            else
            {
                this.ForeColor = Color.Black;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Removing the handler from the static event stops updates to a disposed button
                // and drops the event's reference to it.
                ToolStripManager.RendererChanged -= new EventHandler(ToolStripManager_RendererChanged);
            }
            base.Dispose(disposing);
        }
    }
}
