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
            custom.Menu_Transparency = 180;
            custom.CustomRender = scheme;

            Assert.Equal(type, ToolStripManager.Renderer.GetType().Name);
            if (colour != null)
            {
                Assert.Equal(Color.FromName(colour), custom.CustomRendererData.Universal_Color1);
                Assert.Equal(180, custom.CustomRendererData.Menu_Transparency);
            }
        }
    }
}
