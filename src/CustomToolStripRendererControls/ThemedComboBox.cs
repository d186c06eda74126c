/*
 * Flat combo box that lets the active BaseRenderer paint its border and drop button. Mouse and
 * drop-down events move a State value between normal, hot, pressed and disabled, and State exposes
 * it. After each WM_PAINT the control clears itself to white and raises DrawComboButton and
 * DrawComboBorder. The default handlers pass this control to the renderer's StealDraw methods, and
 * the control then sends itself WM_PRINTCLIENT. A renderer change only invalidates, so the next
 * WM_PAINT uses the new renderer.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace CustomToolStripRendererControls
{
    public class ThemedComboBox : ComboBox, IThemed
    {
        private bool isRendered = true;
        /// <summary>
        /// Starts as normal. Changes to Enabled do not update it by themselves; only the mouse and
        /// drop-down handlers or the State setter do.
        /// </summary>
        private State state = State.normal;

        public ThemedComboBox()
        {
            this.FlatStyle = FlatStyle.Flat;
            this.MouseEnter += new EventHandler(EnhancedComboBox_MouseEnter);
            this.MouseLeave += new EventHandler(EnhancedComboBox_MouseLeave);
            this.MouseDown += new MouseEventHandler(EnhancedComboBox_MouseDown);
            this.MouseClick += new MouseEventHandler(EnhancedComboBox_MouseClick);

            // These handlers are subscribed first, so handlers added later by outside code run
            // after the renderer has drawn.
            DrawComboBorder += new DrawControlEventHandler(DrawComboBoxBorder);
            DrawComboButton += new DrawControlEventHandler(DrawComboBoxButton);
            this.DropDown += new EventHandler(EnhancedComboBox_DropDown);
            this.DropDownClosed += new EventHandler(EnhancedComboBox_DropDownClosed);
            this.MouseUp += new MouseEventHandler(EnhancedComboBox_MouseUp);

            ToolStripManager.RendererChanged += new EventHandler(ToolStripManager_RendererChanged);
        }

        /// <summary>
        /// Invalidating causes a WM_PAINT, and that is where the renderer is looked up again.
        /// </summary>
        private void ToolStripManager_RendererChanged(object sender, EventArgs e)
        {
            this.Invalidate();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                ToolStripManager.RendererChanged -= new EventHandler(ToolStripManager_RendererChanged);
            }
            base.Dispose(disposing);
        }

        void EnhancedComboBox_DropDownClosed(object sender, EventArgs e)
        {
            if (this.Enabled)
            {
                this.state = State.normal;
            }
            else
            {
                this.state = State.disabled;
            }
        }

        void EnhancedComboBox_DropDown(object sender, EventArgs e)
        {
            if (this.Enabled)
            {
                this.state = State.pressed;
            }
            else
            {
                this.state = State.disabled;
            }
        }

        /// <summary>
        /// DroppedDown is checked before Enabled, so a mouse-up with the list open gives pressed
        /// even on a disabled control. A closed, enabled control returns to normal.
        /// </summary>
        void EnhancedComboBox_MouseUp(object sender, MouseEventArgs e)
        {
            if (this.Enabled && !this.DroppedDown)
            {
                this.state = State.normal;
            }
            else if (this.DroppedDown)
            {
                this.state = State.pressed;
            }
            else
            {
                this.state = State.disabled;
            }
        }

        void EnhancedComboBox_MouseClick(object sender, MouseEventArgs e)
        {
            if (Enabled)
                this.state = State.pressed;
            else
                this.state = State.disabled;
        }

        void EnhancedComboBox_MouseDown(object sender, MouseEventArgs e)
        {
            if (Enabled)
                this.state = State.pressed;
            else
                this.state = State.disabled;
        }

        void EnhancedComboBox_MouseLeave(object sender, EventArgs e)
        {
            if (Enabled)
                this.state = State.normal;
            else
                this.state = State.disabled;
        }

        /// <summary>
        /// Hover sets hot and leaving resets to normal; these handlers only change the field and
        /// request no repaint.
        /// </summary>
        void EnhancedComboBox_MouseEnter(object sender, EventArgs e)
        {
            if (Enabled)
                this.state = State.hot;
            else
                this.state = State.disabled;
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


        public event DrawControlEventHandler DrawComboBorder;
        public event DrawControlEventHandler DrawComboButton;


        public State State
        {
            get
            {
                return this.state;
            }
            set
            {
                this.state = value;
            }
        }


        /// <summary>
        /// Raises the event only when a handler is attached, passing sender, Graphics and rectangle
        /// through unchanged.
        /// </summary>
        public void OnDrawComboButton(object sender, Graphics g, Rectangle drawRect)
        {
            if (DrawComboButton != null)
            {
                DrawComboButton(sender, g, drawRect);
            }
        }

        public void OnDrawComboBorder(object sender, Graphics g, Rectangle drawRect)
        {
            if (DrawComboBorder != null)
            {
                DrawComboBorder(sender, g, drawRect);
            }
        }


        /// <summary>
        /// Base painting runs first, so the themed drawing lands on top of it. The Simple style and
        /// the two stock renderers are skipped. Any other renderer gets the white clear, even when
        /// the default handlers then draw nothing because it does not derive directly from
        /// BaseRenderer.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            base.WndProc(ref m);
            if (DropDownStyle != ComboBoxStyle.Simple)
            {
                if (m.Msg == WinAPI.WM_PAINT)
                {
                    if (isRendered && ToolStripManager.Renderer.GetType() != typeof(ToolStripSystemRenderer) && ToolStripManager.Renderer.GetType() != typeof(ToolStripProfessionalRenderer))
                    {
                        Graphics g = this.CreateGraphics();
                        g.Clear(Color.White);
                        if (this.RightToLeft == RightToLeft.Yes) 
                        {
                            // The button strip is 17 pixels wide, on the left edge in
                            // right-to-left layout: a height of 21 gives (1, 1, 17, 19).
                            Rectangle draw = new Rectangle(1, 1, 17, this.Height - 2);
                            OnDrawComboButton(this, g, draw);
                        }
                        else
                        {
                            // Otherwise it sits on the right edge: a width of 120 and a height of
                            // 21 give (102, 0, 17, 20).
                            Rectangle draw = new Rectangle(this.Width - 18, 0, 17, this.Height - 1);
                            OnDrawComboButton(this, g, draw);
                        }
                        // The border receives the whole clip area, passed through
                        // Misc.ConvRectangle.
                        OnDrawComboBorder(this, g, Misc.ConvRectangle(g.ClipBounds));
                        if (!DesignMode)
                        {
                            // Not sent in the designer.
                            WinAPI.SendMessage(Handle, WinAPI.WM_PRINTCLIENT, 0, 0);
                        }
                        // The Graphics from CreateGraphics belongs to this method and is disposed
                        // once drawing is done.
                        g.Dispose();
                    }
                }
            }
        }

        /// <summary>
        /// Default border handler. It draws only when IsRendered is set and the renderer's direct
        /// base is BaseRenderer, and it passes this control as the target.
        /// </summary>
        public void DrawComboBoxBorder(object sender, Graphics g, Rectangle drawRect)
        {
            if (isRendered && ToolStripManager.Renderer.GetType().BaseType == (typeof(BaseRenderer)))
            {
                BaseRenderer renderer = (BaseRenderer)ToolStripManager.Renderer;
                renderer.StealDrawComboBorder(this, g, drawRect);
            }
        }

        public void DrawComboBoxButton(object sender, Graphics g, Rectangle drawRect)
        {
            if (isRendered && ToolStripManager.Renderer.GetType().BaseType == typeof(BaseRenderer))
            {
                BaseRenderer renderer = (BaseRenderer)ToolStripManager.Renderer;
                renderer.StealDrawComboBoxButton(this, g, drawRect);
            }
        }
    }
}
