#region Using Directives

using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

#endregion

namespace CustomToolStripRendererControls
{
    /// <summary>
    /// A list of the custom renderers included with this component, together with the standard Professional and System renderers.
    /// </summary>
    public enum Renderer
    {
        /// <summary>
        /// CustomPicture can only take effect once CustomImage is set. Otherwise the setter falls
        /// back to ColorDarkness.
        /// </summary>
        ColorDarkness, ColorHalloween, ColorIce, CustomPicture, Blood, Professional, System, ColorBlood
    }

    /// <summary>
    /// A component that selects the current toolstrip rendering scheme, and controls some of the extra settings of the
    /// themed renderers, most notably the menu transparency.
    /// </summary>
    public class CustomRenderer : Component
    {
        #region Variables
        private Renderer rndr;
        private Image img;
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// The default of 255 is pushed into every BaseRenderer that CustomRender creates.
        /// </summary>
        private int transparency = 255;
        #endregion

        #region Constructor
        public CustomRenderer()
        {
            components = new System.ComponentModel.Container();
        }
        /// <summary>
        /// Adding itself to the container means the container's disposal also disposes this
        /// component.
        /// </summary>
        public CustomRenderer(IContainer container)
        {
            container.Add(this);

            components = new System.ComponentModel.Container();
        }
        #endregion

        #region Methods and Events
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        } 

        /// <summary>
        /// Recurses through the whole control tree, so every nested strip is repainted, not only
        /// the form surface.
        /// </summary>
        private static void InvalidateAll(Control control)
        {
            control.Invalidate();
            foreach (Control child in control.Controls)
            {
                InvalidateAll(child);
            }
        }
        #endregion

        #region Properties
        /// <summary>
        /// Gets or sets the current rendering schem
        /// </summary>
        public Renderer CustomRender
        {
            get { return this.rndr; }
            set
            {
                // The field is stored before the switch. A failed CustomPicture then overwrites it
                // through the recursive set below.
                rndr = value;

                // A value outside the enum matches no case and leaves the previous renderer in
                // place, though rndr still changes.
                switch (rndr)
                {
                    case Renderer.ColorDarkness:
                        ToolStripManager.Renderer = new ColorDarkness();
                        break;
                    case Renderer.ColorHalloween:
                        ToolStripManager.Renderer = new ColorHalloween();
                        break;
                    case Renderer.ColorIce:
                        ToolStripManager.Renderer = new ColorIce();
                        break;
                    case Renderer.CustomPicture:
                        // With no image, the recursive set applies ColorDarkness, its transparency
                        // and the repaint. This call then repeats the transparency step and the
                        // repaint.
                        if (img != null)
                        {
                            ToolStripManager.Renderer = new CustomPicture(img);
                        }
                        else
                        {
                            if (DesignMode)
                                MessageBox.Show("Custom Image must be specified before you can choose CustomPicture", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);

                            //Revert back, since we could not apply the custom image
                            CustomRender = Renderer.ColorDarkness;
                        }
                        break;
                    case Renderer.Blood:
                        ToolStripManager.Renderer = new Blood();
                        break;
                    case Renderer.Professional:
                        ToolStripManager.Renderer = new ToolStripProfessionalRenderer();
                        break;
                    case Renderer.System:
                        ToolStripManager.Renderer = new ToolStripSystemRenderer();
                        break;
                    case Renderer.ColorBlood:
                        ToolStripManager.Renderer = new ColorBlood();
                        break;
                }

                //Apply the transparency that has been chosen, only works on a renderer designed with the theme renderer
                if (ToolStripManager.Renderer.GetType().BaseType == typeof(BaseRenderer))
                {
                    // The check is on the direct base type, so only renderers declared straight
                    // from BaseRenderer receive the transparency.
                    BaseRenderer rp = (BaseRenderer)ToolStripManager.Renderer;
                    rp.Menu_Transparency = transparency;
                }

                //Repaint the open forms, whose strips Mono does not repaint on a change of renderer as Windows does
                foreach (Form form in Application.OpenForms)
                {
                    InvalidateAll(form);
                }
            }
        }

        /// <summary>
        /// Gets or sets the custon image to be used with the CustomPicture option, this must be defined before switching
        /// to that custom rendering scheme to avoid errors.
        /// </summary>
        public Image CustomImage
        {
            get
            {
                return this.img;
            }
            set
            {
                // Setting null while CustomPicture is chosen makes the reassignment below fall
                // back to ColorDarkness.
                this.img = value;

                //Set the renderers image, ONLY if they are using the CustomRenderer type
                this.CustomRender = this.CustomRender;
            }
        }

        /// <summary>
        /// Gets or sets the transparency value for the menu backgrounds
        /// </summary>
        public int Menu_Transparency
        {
            get
            {
                return this.transparency;
            }
            set
            {
                // The value is stored unchecked. With a stock renderer active it is only applied
                // at the next CustomRender change.
                this.transparency = value;

                //Apply the transparency that has been chosen, only works on a renderer designed with the theme renderer
                if (ToolStripManager.Renderer.GetType().BaseType == typeof(BaseRenderer))
                {
                    BaseRenderer rp = (BaseRenderer)ToolStripManager.Renderer;
                    rp.Menu_Transparency = transparency;
                }
            }
        }

        /// <summary>
        /// Gets the enhanced renderer for accessing the internal rendering data
        /// </summary>
        [
        DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
        TypeConverter(typeof(ExpandableObjectConverter))
        ]
        public BaseRenderer CustomRendererData
        {
            get
            {
                // Null whenever the current renderer is not a BaseRenderer, such as Professional
                // or System.
                return ToolStripManager.Renderer as BaseRenderer;
            }
        } 
        #endregion
    }
}
