/*
 * Checks against the real config file. Each test loads strings and users itself, so none relies on
 * another's state. The password test writes to that file and puts the saved text back in a finally
 * block.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Xunit;

namespace QuariVik
{
    /// <summary>
    /// One test a job, through the shipped config file
    /// </summary>
    public class ApplicationTests
    {
        [Fact]
        public void MainFormShowsConfiguredTextsAndUsers()
        {
            ConfigurationLoader.LoadApplicationStrings();
            List<UserDetails> users = ConfigurationLoader.LoadApplicationUsers();

            // The shipped config must list exactly these two users in this order, since the later
            // tests index them as [0] for alice and [1] for bob.
            Assert.Equal(new[] { "Alice Admin/alice/alice123", "Bob Builder/bob/bob123" },
                users.ConvertAll(user => user.Name + "/" + user.UserName + "/" + user.Password));
            MainForm form = new MainForm(users);
            Assert.Equal("QuariVik - Logged out", form.Text);
            Assert.Equal(6, form.navPanel.Nodes.Count);
            Assert.Equal("About", form.navPanel.Nodes[5].Text);
        }

        [Fact]
        public void LoginFindsTheUserAndShowsItOnTheMainForm()
        {
            ConfigurationLoader.LoadApplicationStrings();
            List<UserDetails> users = ConfigurationLoader.LoadApplicationUsers();
            LoginForm loginForm = new LoginForm(users);
            loginForm.usernameBox.Text = "bob";
            // A real username with another user's password must fail, since Find needs both fields
            // to match the same entry.
            loginForm.passwordBox.Text = "alice123";
            loginForm.LogIn();
            Assert.Null(loginForm.User);
            Assert.Equal("Wrong username or password.", loginForm.messageLabel.Text);

            loginForm.passwordBox.Text = "bob123";
            loginForm.LogIn();
            // Same rather than Equal, because Find returns the list's own element, the object that
            // the main form and the password dialog later share.
            Assert.Same(users[1], loginForm.User);
            MainForm mainForm = new MainForm(users);
            mainForm.LogIn(loginForm.User);
            Assert.Equal("QuariVik - Logged in as Bob Builder", mainForm.Text);
            Assert.True(mainForm.changePasswordButton.Enabled);
        }

        [Fact]
        public void ChangePasswordSavesOnlyAGoodChange()
        {
            ConfigurationLoader.LoadApplicationStrings();
            UserDetails alice = ConfigurationLoader.LoadApplicationUsers()[0];
            string configFile = AppDomain.CurrentDomain.SetupInformation.ConfigurationFile;
            string savedConfig = File.ReadAllText(configFile);
            ChangePasswordForm form = new ChangePasswordForm(alice);
            form.currentPasswordBox.Text = "bob123";
            form.newPasswordBox.Text = form.confirmNewPasswordBox.Text = "secret";
            // This call has a wrong current password with matching new ones. The next has the
            // right current password but a confirmation that differs only in case. Both must leave
            // the message shown and the file untouched.
            form.ChangePassword();
            form.currentPasswordBox.Text = "alice123";
            form.confirmNewPasswordBox.Text = "Secret";
            form.ChangePassword();
            Assert.Equal("Wrong current password or the new ones differ.", form.messageLabel.Text);
            Assert.Equal(savedConfig, File.ReadAllText(configFile));

            try
            {
                form.confirmNewPasswordBox.Text = "secret";
                form.ChangePassword();
                Assert.Contains("username=\"alice\" password=\"secret\"", File.ReadAllText(configFile));
            }
            finally
            {
                // Restores the original text so the config again holds alice123, as the other
                // tests expect, even if the assertion fails.
                File.WriteAllText(configFile, savedConfig);
            }
        }
    }
}
