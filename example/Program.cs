/*
 * Builds one demonstration window in which the renderer's colour scheme can be switched while it
 * runs. Main turns an optional scheme name from the command line into a Renderer value, and the
 * form's constructor lays out a menu strip, a tool strip, a status strip and a tab control filled
 * with themed controls. The chosen scheme is not written to the renderer directly: the constructor
 * selects its name in the tool strip combo box, and that box's selection handler parses the name
 * and assigns it to the form's CustomRenderer.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using CustomToolStripRendererControls;

namespace Example
{
    /// <summary>
    /// One form with every themed strip, control and item under a CustomRenderer; the combo box on the
    /// tool strip switches the scheme. Usage: Example.exe [scheme], ColorHalloween by default.
    /// </summary>
    static class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            // Enum.Parse matches the name case-sensitively and throws ArgumentException for any
            // word that is not a Renderer name, so a mistyped argument ends the program before the
            // form opens; with no arguments the scheme is ColorHalloween.
            Renderer scheme = args.Length > 0 ? (Renderer)Enum.Parse(typeof(Renderer), args[0]) : Renderer.ColorHalloween;
            Application.Run(new ExampleForm(scheme));
        }
    }

    class ExampleForm : Form
    {
        /// <summary>
        /// The one renderer instance that every scheme change and the custom image are applied to
        /// for the form's lifetime.
        /// </summary>
        private CustomRenderer customRenderer = new CustomRenderer();

        public ExampleForm(Renderer scheme)
        {
            this.Text = "CustomToolStripRendererControls";
            this.ClientSize = new Size(900, 400);

            // The background image is 960 by 80 pixels, wider than the 900-pixel client area; the
            // loop steps x by 20 and fills 10 pixels each time, giving 48 teal stripes at x = 0,
            // 20, … 940 on a dark slate blue ground.
            Bitmap picture = new Bitmap(960, 80);
            using (Graphics g = Graphics.FromImage(picture))
            {
                g.Clear(Color.DarkSlateBlue);
                for (int x = 0; x < picture.Width; x += 20)
                {
                    g.FillRectangle(Brushes.Teal, x, 0, 10, picture.Height);
                }
            }
            this.customRenderer.CustomImage = picture;
            this.customRenderer.Menu_Transparency = 220;

            MenuStrip menu = new MenuStrip();
            ToolStripMenuItem file = new ToolStripMenuItem("File");
            ToolStripMenuItem sub = new ToolStripMenuItem("More");
            sub.DropDownItems.Add("Sub item");
            file.DropDownItems.Add(new ToolStripMenuItem("Open", SystemIcons.Information.ToBitmap()));
            file.DropDownItems.Add(new ToolStripMenuItem("Checked") { Checked = true });
            file.DropDownItems.Add(new ToolStripSeparator());
            file.DropDownItems.Add(new ToolStripMenuItem("Disabled") { Enabled = false });
            file.DropDownItems.Add(sub);
            menu.Items.Add(file);

            ToolStripEnhancedComboBox schemes = new ToolStripEnhancedComboBox();
            schemes.Items.AddRange(Enum.GetNames(typeof(Renderer)));
            // The combo box items are the enum's own names, so the selected string always parses
            // back to a Renderer value; this handler is attached before the initial selection at
            // the end of the constructor so that selection reaches the renderer too.
            schemes.EnhancedComboBox_SelectionIndexChanged += delegate
            {
                this.customRenderer.CustomRender = (Renderer)Enum.Parse(typeof(Renderer), (string)schemes.SelectedItem);
            };
            ToolStripEnhancedTabControl tabItem = new ToolStripEnhancedTabControl();
            tabItem.TabPages.Add("One");
            tabItem.TabPages.Add("Two");
            tabItem.Control.Size = new Size(90, 24);
            ToolStripSplitButton split = new ToolStripSplitButton("Split");
            split.DropDownItems.Add("Split item");

            ToolStripEnhancedCheckBox check = new ToolStripEnhancedCheckBox();
            check.CheckBox.Text = "Check";
            ToolStripEnhancedRadioButton radio = new ToolStripEnhancedRadioButton();
            radio.RadioButton.Text = "Radio";

            ToolStrip tools = new ToolStrip();
            tools.Items.AddRange(new ToolStripItem[] {
                new ToolStripButton("Button"), split, schemes, new ToolStripEnhancedColorComboBox(),
                new ToolStripEnhancedFontComboBox(), new ToolStripEnhancedProgressBar() { Value = 60 }, tabItem,
                check, radio });

            StatusStrip status = new StatusStrip();
            // Makes the status strip draw through ToolStripManager's shared renderer rather than a
            // fixed system or professional mode.
            status.RenderMode = ToolStripRenderMode.ManagerRenderMode;
            status.Items.Add(new ToolStripStatusLabel("Ready"));

            ThemedTabControl tabs = new ThemedTabControl();
            tabs.Dock = DockStyle.Fill;
            tabs.HotTrack = true;
            TabPage combos = new TabPage("Combo boxes");
            combos.Controls.Add(new ThemedComboBox() { Location = new Point(10, 10), Text = "ThemedComboBox" });
            combos.Controls.Add(new ThemedColorComboBox() { Location = new Point(10, 40), Width = 180 });
            combos.Controls.Add(new ThemedFontComboBox() { Location = new Point(10, 70), Width = 180 });
            TabPage others = new TabPage("Progress and check");
            others.Controls.Add(new ThemedProgressBar() { Location = new Point(10, 10), Size = new Size(200, 24), Value = 40 });
            others.Controls.Add(new ThemedProgressBar() { Location = new Point(220, 10), Size = new Size(24, 120), Value = 70, Orientation = Orientation.Vertical });
            others.Controls.Add(new ThemedCheckBox() { Location = new Point(10, 50), Text = "ThemedCheckBox", Checked = true });
            others.Controls.Add(new ThemedRadioButton() { Location = new Point(10, 80), Text = "ThemedRadioButton", Checked = true });
            tabs.TabPages.Add(combos);
            tabs.TabPages.Add(others);

            ToolStripContainer container = new ToolStripContainer();
            container.Dock = DockStyle.Fill;
            container.TopToolStripPanel.Controls.Add(tools);
            container.ContentPanel.Controls.Add(tabs);

            // Docking is laid out from the back of the z-order, and later-added controls sit
            // further back, so the menu docks first, then the status strip, and the Fill container
            // takes only the space left between them.
            this.Controls.Add(container);
            this.Controls.Add(status);
            this.Controls.Add(menu);
            this.MainMenuStrip = menu;

            // Selecting by string works because the items were added from Enum.GetNames; this
            // assignment is the constructor's only route for the requested scheme into the
            // renderer.
            schemes.SelectedItem = scheme.ToString();
        }
    }
}
