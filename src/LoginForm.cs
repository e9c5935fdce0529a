using System.Collections.Generic;
using System.Windows.Forms;

namespace QuariVik
{
    /// <summary>
    /// Asks for a username and password and hands back the configured user they belong to
    /// </summary>
    internal class LoginForm : Form
    {
        /// <summary>
        /// The caller's list itself, so users added to it later can log in too.
        /// </summary>
        private readonly List<UserDetails> users;
        internal readonly TextBox usernameBox = new TextBox();
        internal readonly TextBox passwordBox = new TextBox { UseSystemPasswordChar = true };
        internal readonly Label messageLabel = new Label { AutoSize = true };

        /// <summary>
        /// The user logged in, or null until then
        /// </summary>
        internal UserDetails User { get; private set; }

        internal LoginForm(List<UserDetails> users)
        {
            this.users = users;
            Text = ApplicationStrings.LOGIN_FORM_TITLE;
            Button loginButton = new Button { Text = ApplicationStrings.LOGIN_FORM_LOGIN_BUTTON_TEXT, AutoSize = true };
            loginButton.Click += (sender, e) => LogIn();
            AcceptButton = loginButton;
            FlowLayoutPanel panel = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown };
            panel.Controls.AddRange(new Control[] { new Label { Text = ApplicationStrings.LOGIN_FORM_USERNAME_LABEL, AutoSize = true },
                usernameBox, new Label { Text = ApplicationStrings.LOGIN_FORM_PASSWORD_LABEL, AutoSize = true },
                passwordBox, loginButton, messageLabel });
            Controls.Add(panel);
        }

        /// <summary>
        /// Closes with OK when the typed username and password are a configured user's, else shows the message
        /// </summary>
        internal void LogIn()
        {
            // Both fields must belong to the same user and match case-sensitively. The first match
            // in list order wins, and no match gives null.
            User = users.Find(user => user.UserName == usernameBox.Text && user.Password == passwordBox.Text);
            // Reassigned on every attempt, so it never keeps a user from an earlier try.
            if (User == null)
            {
                messageLabel.Text = ApplicationStrings.LOGIN_FORM_INVALID_CREDENTIALS_MESSAGE;
            }
            else
            {
                // Closes the modal dialog; the caller reads User after ShowDialog returns.
                DialogResult = DialogResult.OK;
            }
        }
    }
}
