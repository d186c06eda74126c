/*
 * Puts a ThemedTabControl on a DesignSurface whose root is a Form and runs its designer's first
 * action list through HostActionItem. It then shows the surface view and sends a button-up
 * message, to check that a click in the designer selects the tab under the pointer.
 */
using System.ComponentModel.Design;
using System.Drawing;
using System.Windows.Forms;
using Xunit;

namespace CustomToolStripRendererControls.Tests
{
    public class DesignerTests
    {
        /// <summary>
        /// Plays the designer host: Mono's DesignerActionMethodItem does not invoke, so this one calls the
        /// action list's method by name as Visual Studio's does.
        /// </summary>
        private class HostActionItem : DesignerActionMethodItem
        {
            private DesignerActionList list;

            /// <summary>
            /// The member name also serves as the display name.
            /// </summary>
            public HostActionItem(DesignerActionList list, string member)
                : base(list, member, member)
            {
                this.list = list;
            }

            public override void Invoke()
            {
                // Looks up the action as a public instance method by name and calls it with no
                // arguments; a misspelled name makes GetMethod return null.
                this.list.GetType().GetMethod(this.MemberName).Invoke(this.list, null);
            }
        }

        [Fact]
        public void ThemedTabControlDesigner_ActionsAddRemoveAndSwitch_AndAClickSelectsATab()
        {
            DesignSurface surface = new DesignSurface(typeof(Form));
            IDesignerHost host = (IDesignerHost)surface.GetService(typeof(IDesignerHost));
            ThemedTabControl tabs = (ThemedTabControl)host.CreateComponent(typeof(ThemedTabControl));
            ((Form)host.RootComponent).Controls.Add(tabs);
            // Takes the first action list of the tab control's designer, so the designer must
            // offer at least one.
            DesignerActionList actions = ((ComponentDesigner)host.GetDesigner(tabs)).ActionLists[0];
            Control view = (Control)surface.View;
            view.Dock = DockStyle.Fill;

            new HostActionItem(actions, "AddTabPage").Invoke();
            new HostActionItem(actions, "AddTabPage").Invoke();
            new HostActionItem(actions, "AddTabPage").Invoke();
            // Three adds and one remove must leave two pages; the last page is selected before the
            // remove.
            tabs.SelectedIndex = 2;
            new HostActionItem(actions, "RemoveTabPage").Invoke();
            // SwitchIsRenderered must turn IsRendered off from its starting value.
            new HostActionItem(actions, "SwitchIsRenderered").Invoke();
            Assert.Equal(2, tabs.TabPages.Count);
            Assert.False(tabs.IsRendered);

            using (Paint.Show(view))
            {
                tabs.TabPages[0].Text = "First";
                tabs.TabPages[1].Text = "Second";
                Application.DoEvents();
                Rectangle second = tabs.GetTabRect(1);
                Cursor.Position = tabs.PointToScreen(new Point(second.X + second.Width / 2, second.Y + second.Height / 2));
                // 0x0202 is the Win32 left-button-up message; it goes straight to the control's
                // WindowTarget, the path a designer hooks, while the real pointer rests over the
                // second tab.
                Message up = Message.Create(tabs.Handle, 0x0202, System.IntPtr.Zero, System.IntPtr.Zero);
                tabs.WindowTarget.OnMessage(ref up);

                Assert.Equal(1, tabs.SelectedIndex);
                Cursor.Position = Point.Empty;
            }
            surface.Dispose();
        }
    }
}
