using System.Collections.Generic;
using System.Windows.Forms;

namespace QuariVik
{
    /// <summary>
    /// Main window: navigation panel, about texts and login button
    /// </summary>
    internal class MainForm : Form
    {
        private readonly List<UserDetails> users;
        internal readonly TreeView navPanel = new TreeView { Dock = DockStyle.Left };

        internal MainForm(List<UserDetails> users)
        {
            this.users = users;
            Text = ApplicationStrings.CAPTION_LOGGED_OUT;
            Icon = ConfigurationLoader.GetBrandingIcon() ?? Icon;
            foreach (string node in new[] { ApplicationStrings.NAV_PANEL_TREE_NODE0, ApplicationStrings.NAV_PANEL_TREE_NODE1,
                ApplicationStrings.NAV_PANEL_TREE_NODE2, ApplicationStrings.NAV_PANEL_TREE_NODE3,
                ApplicationStrings.NAV_PANEL_TREE_NODE4, ApplicationStrings.NAV_PANEL_TREE_NODE5 })
            {
                navPanel.Nodes.Add(node);
            }

            Button loginButton = new Button { Text = ApplicationStrings.MAIN_FORM_LOGIN_TEXT, AutoSize = true };
            FlowLayoutPanel content = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown };
            content.Controls.Add(new Label { Text = ApplicationStrings.MAIN_FORM_ABOUT_LABEL, AutoSize = true });
            content.Controls.Add(new Label { Text = ApplicationStrings.MAIN_FORM_ABOUT_CONTENT, AutoSize = true });
            content.Controls.Add(loginButton);
            Controls.Add(content);
            Controls.Add(navPanel);
        }
    }
}
