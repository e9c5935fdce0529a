/*
 * Lets a logged-in user replace their password. The constructor stacks labelled password boxes, a
 * change button and a message label top to bottom, and the button, or Enter through AcceptButton,
 * runs ChangePassword. On a bad entry only the message label changes; on a good one the shared
 * user object gets the new password, is saved through ConfigurationLoader, and setting
 * DialogResult closes the dialog.
 */
using System.Windows.Forms;

namespace QuariVik
{
    /// <summary>
    /// Changes the logged-in user's password and saves it into the exe config file
    /// </summary>
    internal class ChangePasswordForm : Form
    {
        /// <summary>
        /// The same object the caller holds, so a change made here is seen wherever that user is
        /// referenced, including the main form and its user list.
        /// </summary>
        private readonly UserDetails user;
        internal readonly TextBox currentPasswordBox = new TextBox { UseSystemPasswordChar = true };
        internal readonly TextBox newPasswordBox = new TextBox { UseSystemPasswordChar = true };
        internal readonly TextBox confirmNewPasswordBox = new TextBox { UseSystemPasswordChar = true };
        internal readonly Label messageLabel = new Label { AutoSize = true };

        internal ChangePasswordForm(UserDetails user)
        {
            this.user = user;
            Text = ApplicationStrings.CHANGE_PASSWORD_FORM_TITLE;
            Button changeButton = new Button { Text = ApplicationStrings.CHANGE_PASSWORD_FORM_BUTTON_TEXT, AutoSize = true };
            changeButton.Click += (sender, e) => ChangePassword();
            AcceptButton = changeButton;
            FlowLayoutPanel panel = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown };
            panel.Controls.AddRange(new Control[] { new Label { Text = ApplicationStrings.CHANGE_PASSWORD_FORM_CURRENT_PASSWORD_LABEL, AutoSize = true },
                currentPasswordBox, new Label { Text = ApplicationStrings.CHANGE_PASSWORD_FORM_NEW_PASSWORD_LABEL, AutoSize = true },
                newPasswordBox, new Label { Text = ApplicationStrings.CHANGE_PASSWORD_FORM_CONFIRM_NEW_PASSWORD_LABEL, AutoSize = true },
                confirmNewPasswordBox, changeButton, messageLabel });
            Controls.Add(panel);
        }

        /// <summary>
        /// Saves the new password and closes with OK when the current one is right and the new one is confirmed, else shows the message
        /// </summary>
        internal void ChangePassword()
        {
            // Both checks are ordinal and case-sensitive: even with the current password right, a
            // new password of "secret" confirmed as "Secret" fails here.
            if (currentPasswordBox.Text != user.Password || newPasswordBox.Text != confirmNewPasswordBox.Text)
            {
                messageLabel.Text = ApplicationStrings.CHANGE_PASSWORD_FORM_INVALID_CREDENTIALS_MESSAGE;
                return;
            }

            // The in-memory user is updated before the save, so the user passed to
            // SaveUserPassword already carries the new value.
            user.Password = newPasswordBox.Text;
            ConfigurationLoader.SaveUserPassword(user);
            DialogResult = DialogResult.OK;
        }
    }
}
