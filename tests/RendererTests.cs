/*
 * Checks that setting CustomRenderer.CustomRender replaces ToolStripManager.Renderer with the
 * matching scheme, exposes it through CustomRendererData and repaints strips already on screen.
 * The assembly attribute turns off xUnit's parallel runs: tests here and in the other classes
 * change the one process-wide manager renderer and read the screen, and some move the real
 * pointer.
 */
using System.Drawing;
using System.Windows.Forms;
using CustomToolStripRendererControls;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace CustomToolStripRendererControls.Tests
{
    public class RendererTests
    {
        [Theory]
        [InlineData(Renderer.ColorDarkness, "ColorDarkness", "Black")]
        [InlineData(Renderer.ColorHalloween, "ColorHalloween", "Orange")]
        [InlineData(Renderer.ColorIce, "ColorIce", "LightBlue")]
        [InlineData(Renderer.Blood, "Blood", "Red")]
        [InlineData(Renderer.ColorBlood, "ColorBlood", "Red")]
        [InlineData(Renderer.Professional, "ToolStripProfessionalRenderer", null)]
        [InlineData(Renderer.System, "ToolStripSystemRenderer", null)]
        public void CustomRender_MakesTheManagerRendererThatScheme(Renderer scheme, string type, string colour)
        {
            CustomRenderer custom = new CustomRenderer();
            // Transparency is set before the scheme, so the test also checks that a renderer
            // created afterwards takes a value set earlier.
            custom.Menu_Transparency = 180;
            custom.CustomRender = scheme;

            Assert.Equal(type, ToolStripManager.Renderer.GetType().Name);
            // Only the colour schemes have data; for the framework's Professional and System
            // renderers CustomRendererData must be null.
            if (colour != null)
            {
                Assert.Equal(Color.FromName(colour), custom.CustomRendererData.Universal_Color1);
                Assert.Equal(180, custom.CustomRendererData.Menu_Transparency);
            }
            else
            {
                Assert.Null(custom.CustomRendererData);
            }
        }

        [Fact]
        public void CustomRender_RepaintsStripsAlreadyShown()
        {
            CustomRenderer custom = new CustomRenderer();
            custom.CustomRender = Renderer.ColorHalloween;
            ToolStripContainer container = new ToolStripContainer() { Dock = DockStyle.Fill };
            ToolStrip strip = new ToolStrip();
            strip.Items.Add(new ToolStripButton("Button"));
            container.TopToolStripPanel.Controls.Add(strip);

            using (Paint.Show(container))
            {
                // The first read paints the Halloween look; the second does not invalidate, so a
                // light blue pixel near the bottom-left can only come from the scheme switch
                // repainting the strip by itself.
                Paint.Screen(strip);
                custom.CustomRender = Renderer.ColorIce;
                Bitmap shown = Paint.Screen(strip, false);

                Assert.True(Paint.Near(Color.LightBlue, shown.GetPixel(6, strip.Height - 3)));
            }
        }

        [Fact]
        public void Menu_Transparency_SetAfterTheScheme_ReachesTheRenderer()
        {
            CustomRenderer custom = new CustomRenderer();
            custom.CustomRender = Renderer.ColorIce;
            // Set after the scheme, the value must reach the renderer that is already installed.
            custom.Menu_Transparency = 120;

            Assert.Equal(120, custom.CustomRendererData.Menu_Transparency);
        }

        [Fact]
        public void CustomPicture_PaintsStripsAndPanelsWithTheImage()
        {
            Bitmap picture = new Bitmap(600, 100);
            using (Graphics g = Graphics.FromImage(picture))
            {
                g.Clear(Color.Lime);
            }
            CustomRenderer custom = new CustomRenderer();
            // The image is given before CustomRender; the next test shows that choosing
            // CustomPicture with no image falls back to ColorDarkness.
            custom.CustomImage = picture;
            custom.CustomRender = Renderer.CustomPicture;
            ToolStripContainer container = new ToolStripContainer() { Dock = DockStyle.Fill };
            ToolStrip strip = new ToolStrip(new ToolStripButton("Button"));
            container.TopToolStripPanel.Controls.Add(strip);

            using (Paint.Show(container))
            {
                Bitmap drawnStrip = Paint.Draw(strip);
                Bitmap drawnPanel = Paint.Draw(container.TopToolStripPanel);

                Assert.Equal("CustomPicture", ToolStripManager.Renderer.GetType().Name);
                // Both samples are far from the origin, near the strip's bottom-right and the
                // panel's right end, so lime there means the 600 by 100 picture reaches them.
                Assert.True(Paint.Near(Color.Lime, drawnStrip.GetPixel(strip.Width - 2, strip.Height - 2)));
                Assert.True(Paint.Near(Color.Lime, drawnPanel.GetPixel(container.Width - 5, 5)));
            }
        }

        [Fact]
        public void CustomPicture_WithoutAnImage_FallsBackToColorDarkness()
        {
            CustomRenderer custom = new CustomRenderer();
            custom.CustomRender = Renderer.CustomPicture;

            // The property itself must read back ColorDarkness, not only the installed renderer.
            Assert.Equal(Renderer.ColorDarkness, custom.CustomRender);
            Assert.Equal("ColorDarkness", ToolStripManager.Renderer.GetType().Name);
        }

        [Theory]
        [InlineData(Renderer.ColorDarkness, "Black", "Gray")]
        [InlineData(Renderer.ColorHalloween, "Orange", "Black")]
        [InlineData(Renderer.ColorIce, "LightBlue", null)]
        [InlineData(Renderer.ColorBlood, "Red", "Black")]
        [InlineData(Renderer.Blood, "#8B0000", "#8B0000")]
        public void EachScheme_DrawsAStripInItsOwnColours(Renderer scheme, string left, string right)
        {
            BaseRenderer renderer = Paint.Scheme(scheme);
            ToolStrip strip = new ToolStrip() { GripStyle = ToolStripGripStyle.Hidden };

            using (Paint.Show(strip))
            {
                Bitmap drawn = Paint.Draw(strip);

                // Blood is painted with its texture (a dark red placeholder); ColorIce ends in a shade of its own
                Color expectedRight = right == null ? renderer.Universal_Color2 : ColorTranslator.FromHtml(right);
                // Samples 3 pixels in from each end at half height, so the two ends of a gradient
                // are checked separately within Near's default tolerance of 40.
                Assert.True(Paint.Near(ColorTranslator.FromHtml(left), drawn.GetPixel(3, strip.Height / 2)));
                Assert.True(Paint.Near(expectedRight, drawn.GetPixel(strip.Width - 3, strip.Height / 2)));
            }
        }

        [Fact]
        public void Blood_PaintsAVerticalStripTallerThanItsTextureToTheEnd()
        {
            Paint.Scheme(Renderer.Blood);
            // At 700 pixels high, with no grip and no docking, the sample at y 695 checks that the
            // dark red reaches the end of the strip.
            ToolStrip strip = new ToolStrip() { Dock = DockStyle.None, AutoSize = false, LayoutStyle = ToolStripLayoutStyle.VerticalStackWithOverflow, GripStyle = ToolStripGripStyle.Hidden, Size = new Size(30, 700) };

            using (Paint.Show(strip))
            {
                Bitmap drawn = Paint.Draw(strip);

                Assert.True(Paint.Near(ColorTranslator.FromHtml("#8B0000"), drawn.GetPixel(15, 695)));
            }
        }
    }
}
