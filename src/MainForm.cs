/*
 * Builds the main window and tracks who is logged in. A left-docked tree holds six navigation
 * entries, and a top-down panel holds the about texts, a login button and a change-password button
 * that starts disabled. The login button opens LoginForm modally. A good login goes through LogIn,
 * which records the user, enables change-password and rewrites the caption, and change-password
 * then opens ChangePasswordForm on that same user.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace QuariVik
{
    /// <summary>
    /// Main window: navigation panel, about texts, login and change-password buttons
    /// </summary>
    internal class MainForm : Form
    {
        private readonly List<UserDetails> users;
        internal readonly TreeView navPanel = new TreeView { Dock = DockStyle.Left };
        /// <summary>
        /// Field initializers run before the constructor body, so ApplicationStrings must already
        /// be loaded when a MainForm is created, as Program does first. Staying disabled until
        /// LogIn keeps the click handler from passing a null LoggedInUser.
        /// </summary>
        internal readonly Button changePasswordButton = new Button { Text = ApplicationStrings.CHANGE_PASSWORD_FORM_TITLE, AutoSize = true, Enabled = false };

        /// <summary>
        /// The user logged in through the login form, or null
        /// </summary>
        internal UserDetails LoggedInUser { get; private set; }

        internal MainForm(List<UserDetails> users)
        {
            this.users = users;
            Text = ApplicationStrings.CAPTION_LOGGED_OUT;
            // When no branding icon is returned, the form keeps its default icon.
            Icon = ConfigurationLoader.GetBrandingIcon() ?? Icon;
            foreach (string node in new[] { ApplicationStrings.NAV_PANEL_TREE_NODE0, ApplicationStrings.NAV_PANEL_TREE_NODE1,
                ApplicationStrings.NAV_PANEL_TREE_NODE2, ApplicationStrings.NAV_PANEL_TREE_NODE3,
                ApplicationStrings.NAV_PANEL_TREE_NODE4, ApplicationStrings.NAV_PANEL_TREE_NODE5 })
            {
                navPanel.Nodes.Add(node);
            }

            Button loginButton = new Button { Text = ApplicationStrings.MAIN_FORM_LOGIN_TEXT, AutoSize = true };
            loginButton.Click += (sender, e) => ShowLoginForm();
            FlowLayoutPanel content = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown };
            content.Controls.Add(new Label { Text = ApplicationStrings.MAIN_FORM_ABOUT_LABEL, AutoSize = true });
            content.Controls.Add(new Label { Text = ApplicationStrings.MAIN_FORM_ABOUT_CONTENT, AutoSize = true });
            content.Controls.Add(loginButton);
            changePasswordButton.Click += (sender, e) =>
            {
                // The dialog gets the very object held in LoggedInUser and in the users list, so a
                // saved change is used by the next login in this session. Its DialogResult is not
                // checked.
                using (ChangePasswordForm changePasswordForm = new ChangePasswordForm(LoggedInUser))
                {
                    changePasswordForm.ShowDialog(this);
                }
            };
            content.Controls.Add(changePasswordButton);
            // The Fill panel is added before the Left-docked tree so that the tree, docked first,
            // claims the left edge and the panel takes the rest.
            Controls.Add(content);
            Controls.Add(navPanel);
        }

        /// <summary>
        /// Opens the login form and, after a good login, shows the user in the caption
        /// </summary>
        private void ShowLoginForm()
        {
            using (LoginForm loginForm = new LoginForm(users))
            {
                if (loginForm.ShowDialog(this) == DialogResult.OK)
                {
                    LogIn(loginForm.User);
                }
            }
        }

        /// <summary>
        /// Keeps the user as the logged-in user and shows it in the caption
        /// </summary>
        internal void LogIn(UserDetails user)
        {
            LoggedInUser = user;
            changePasswordButton.Enabled = true;
            // For example, with the shipped strings, Bob Builder gives "QuariVik - Logged in as
            // Bob Builder".
            Text = ApplicationStrings.APP_NAME + ApplicationStrings.MAIN_FORM_LOGGED_IN_TEXT + user.Name;
        }
    }
}
