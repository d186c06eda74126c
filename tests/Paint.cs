/*
 * Helpers for tests to see what was rendered. Scheme installs a scheme and returns the manager's
 * renderer, Show hosts controls on a 400 by 300 form and pumps messages, and Draw and Screen
 * capture a control off-screen or from the screen. Near and Count compare colours by summed
 * channel distance.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace CustomToolStripRendererControls.Tests
{
    /// <summary>
    /// Puts controls on a shown form under a scheme, as a program does, and reads what they drew.
    /// </summary>
    static class Paint
    {
        public static BaseRenderer Scheme(Renderer scheme)
        {
            CustomRenderer custom = new CustomRenderer();
            custom.CustomRender = scheme;
            // Returns whatever ToolStripManager.Renderer is after the switch, or null when that
            // renderer is not a BaseRenderer.
            return ToolStripManager.Renderer as BaseRenderer;
        }

        public static Form Show(params Control[] controls)
        {
            Form form = new Form();
            form.ClientSize = new Size(400, 300);
            form.Controls.AddRange(controls);
            form.Show();
            // Ten rounds of message pumping with short sleeps give the form time to create
            // handles, lay out and paint before a test reads it; the caller disposes the form.
            for (int i = 0; i < 10; i++)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(10);
            }
            return form;
        }

        public static Bitmap Draw(Control control)
        {
            Bitmap bitmap = new Bitmap(control.Width, control.Height);
            // DrawToBitmap has the control paint into memory, so unlike Screen the result does not
            // depend on windows covering it.
            control.DrawToBitmap(bitmap, new Rectangle(Point.Empty, control.Size));
            return bitmap;
        }

        /// <summary>
        /// What the control shows on the screen, after its pending paint
        /// </summary>
        public static Bitmap Screen(Control control, bool invalidate = true)
        {
            if (invalidate)
            {
                control.Invalidate();
            }
            for (int i = 0; i < 5; i++)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
            Bitmap bitmap = new Bitmap(control.Width, control.Height);
            using (Graphics g = Graphics.FromImage(bitmap))
            {
                // Copies the control's screen area, so anything overlapping it on the screen is
                // captured too.
                g.CopyFromScreen(control.PointToScreen(Point.Empty), Point.Empty, control.Size);
            }
            return bitmap;
        }

        public static bool Near(Color expected, Color actual, int tolerance = 40)
        {
            // The sum of absolute R, G and B differences, with alpha ignored; at tolerance 40, red
            // (255,0,0) matches (240,10,5) at distance 30 but not (200,0,0) at 55.
            return Math.Abs(expected.R - actual.R) + Math.Abs(expected.G - actual.G) + Math.Abs(expected.B - actual.B) <= tolerance;
        }

        public static int Count(Bitmap bitmap, Rectangle area, Color colour, int tolerance = 40)
        {
            int count = 0;
            // The area is clipped to the bitmap first, so a rectangle partly outside counts only
            // real pixels, and one wholly outside counts zero.
            area.Intersect(new Rectangle(Point.Empty, bitmap.Size));
            for (int x = area.Left; x < area.Right; x++)
            {
                for (int y = area.Top; y < area.Bottom; y++)
                {
                    if (Near(colour, bitmap.GetPixel(x, y), tolerance))
                    {
                        count++;
                    }
                }
            }
            return count;
        }
    }
}
