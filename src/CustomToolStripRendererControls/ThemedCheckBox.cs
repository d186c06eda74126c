/*
 * Check box on a transparent background whose text color follows the global ToolStripManager
 * renderer: it uses Universal_TextColor when the renderer derives directly from BaseRenderer and
 * black otherwise.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace CustomToolStripRendererControls
{
    public class ThemedCheckBox : CheckBox, IThemed
    {
        private bool isRendered = true;

        public ThemedCheckBox()
        {
            this.BackColor = Color.Transparent;
            ToolStripManager.RendererChanged += new EventHandler(ToolStripManager_RendererChanged);
        }

        private void ToolStripManager_RendererChanged(object sender, EventArgs e)
        {
            // BaseType equality matches only direct subclasses such as CustomPicture. A renderer
            // two levels below BaseRenderer gets black.
            if (ToolStripManager.Renderer.GetType().BaseType == typeof(BaseRenderer))
            {
                BaseRenderer renderer = (BaseRenderer)ToolStripManager.Renderer;
                this.ForeColor = renderer.Universal_TextColor;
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
                // The static event holds a reference to this control until it is removed here. A
                // new delegate with the same target and method removes the original.
                ToolStripManager.RendererChanged -= new EventHandler(ToolStripManager_RendererChanged);
            }
            base.Dispose(disposing);
        }

        public bool IsRendered
        {
            get
            {
                return this.isRendered;
            }
            set
            {
                this.isRendered = value;
            }
        }
    }
}
