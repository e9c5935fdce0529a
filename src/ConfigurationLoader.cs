/*
 * Moves data between the exe config file and the rest of the program. Display strings are copied
 * into the static fields of ApplicationStrings through a NameValueCollection subclass that
 * replaces absent keys with defaults. User entries become a fresh list of UserDetails. A changed
 * password is written back by opening the config file again and saving it, and the icon is loaded
 * from the configured path. LoadApplicationStrings must run before GetBrandingIcon for a
 * configured icon path to take effect.
 */
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Configuration;
using System.Drawing;

namespace QuariVik
{
    /// <summary>
    /// Custom configuration loader to handle my own custom user accounts
    /// </summary>
    internal class ConfigurationLoader
    {
        /// <summary>
        /// Loads configurable strings from the app's exe config file
        /// </summary>
        internal static void LoadApplicationStrings()
        {
            // The pattern test yields null when the section is missing or is not a
            // NameValueCollection. Otherwise the section is copied into StringsWithDefaults, so
            // every lookup below goes through its Get override.
            NameValueCollection appStrings = ConfigurationManager.GetSection(ApplicationStrings.SectionName) is NameValueCollection section ? new StringsWithDefaults(section) : null;

            if (appStrings != null) // If section wasn't found then we'll see DEFAULT_STRING in our ApplicationStrings fields
            {
                // The indexer calls the overridden Get, so an absent key gives DEFAULT_STRING (or
                // the current ICON) instead of null, and ToString never meets null. A key that is
                // present with an empty value still yields the empty string.
                ApplicationStrings.ICON = appStrings["icon"].ToString();
                ApplicationStrings.APP_NAME = appStrings["appName"].ToString();
                ApplicationStrings.MAIN_FORM_ABOUT_LABEL = appStrings["mainFormAboutLabel"].ToString();
                ApplicationStrings.MAIN_FORM_ABOUT_CONTENT = appStrings["mainFormAboutContent"].ToString();
                ApplicationStrings.MAIN_FORM_LOGIN_TEXT = appStrings["mainFormLoginText"].ToString();
                ApplicationStrings.MAIN_FORM_LOGGED_IN_TEXT = appStrings["mainFormLoggedInText"].ToString();
                ApplicationStrings.MAIN_FORM_LOGGED_OUT_TEXT = appStrings["mainFormLoggedOutText"].ToString();
                ApplicationStrings.NAV_PANEL_TREE_NODE0 = appStrings["navPanelTreeNode0"].ToString();
                ApplicationStrings.NAV_PANEL_TREE_NODE1 = appStrings["navPanelTreeNode1"].ToString();
                ApplicationStrings.NAV_PANEL_TREE_NODE2 = appStrings["navPanelTreeNode2"].ToString();
                ApplicationStrings.NAV_PANEL_TREE_NODE3 = appStrings["navPanelTreeNode3"].ToString();
                ApplicationStrings.NAV_PANEL_TREE_NODE4 = appStrings["navPanelTreeNode4"].ToString();
                ApplicationStrings.NAV_PANEL_TREE_NODE5 = appStrings["navPanelTreeNode5"].ToString();
                ApplicationStrings.CHANGE_PASSWORD_FORM_TITLE = appStrings["changePasswordFormTitle"].ToString();
                ApplicationStrings.CHANGE_PASSWORD_FORM_CURRENT_PASSWORD_LABEL = appStrings["changePasswordFormCurrentPasswordLabel"].ToString();
                ApplicationStrings.CHANGE_PASSWORD_FORM_NEW_PASSWORD_LABEL = appStrings["changePasswordFormNewPasswordLabel"].ToString();
                ApplicationStrings.CHANGE_PASSWORD_FORM_BUTTON_TEXT = appStrings["changePasswordFormButtonText"].ToString();
                ApplicationStrings.CHANGE_PASSWORD_FORM_CONFIRM_NEW_PASSWORD_LABEL = appStrings["changePasswordFormConfirmNewPasswordLabel"].ToString();
                ApplicationStrings.CHANGE_PASSWORD_FORM_INVALID_CREDENTIALS_MESSAGE = appStrings["changePasswordFormInvalidCredentialsMessage"].ToString();
                ApplicationStrings.LOGIN_FORM_TITLE = appStrings["loginFormTitle"].ToString();
                ApplicationStrings.LOGIN_FORM_LOGIN_BUTTON_TEXT = appStrings["loginFormLoginButtonText"].ToString();
                ApplicationStrings.LOGIN_FORM_USERNAME_LABEL = appStrings["loginFormUsernameLabel"].ToString();
                ApplicationStrings.LOGIN_FORM_PASSWORD_LABEL = appStrings["loginFormPasswordLabel"].ToString();
                ApplicationStrings.LOGIN_FORM_INVALID_CREDENTIALS_MESSAGE = appStrings["loginFormInvalidCredentialsMessage"].ToString();

                // Dependent properties
                ApplicationStrings.CAPTION_LOGGED_OUT = ApplicationStrings.APP_NAME + ApplicationStrings.MAIN_FORM_LOGGED_OUT_TEXT;
            }
        }

        /// <summary>
        /// Loads application's users from configuration
        /// </summary>
        /// <returns>List of UserDetails</returns>
        internal static List<UserDetails> LoadApplicationUsers()
        {
            // Created up front so callers get an empty list, never null, when the section is
            // missing or has no entries.
            List<UserDetails> users = new List<UserDetails>();

            ApplicationUsers appSection = ConfigurationManager.GetSection(ApplicationUsers.SectionName) as ApplicationUsers;

            if (appSection != null)
            {
                // Entries come in config order, keyed by Name in UsersCollection. Each becomes a
                // new UserDetails that copies Name, Username and Password.
                foreach (UserConfigElement user in appSection.Users)
                {
                    UserDetails newUser = new UserDetails()
                    {
                        Name = user.Name,
                        UserName = user.Username,
                        Password = user.Password
                    };

                    users.Add(newUser);
                }
            }

            return users;
        }

        /// <summary>
        /// Saves the user's password into its element of the applicationUsers section of the exe config file
        /// </summary>
        internal static void SaveUserPassword(UserDetails user)
        {
            // Opens a writable Configuration object for the exe file, because sections returned by
            // ConfigurationManager.GetSection are read-only. ConfigurationManager keeps its cached
            // copy, so a later LoadApplicationUsers in the same run does not by itself see the
            // saved password.
            Configuration appConfig = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
            ApplicationUsers appSection = (ApplicationUsers)appConfig.GetSection(ApplicationUsers.SectionName);

            foreach (UserConfigElement element in appSection.Users)
            {
                // Matching is by Name, not UserName. Every element with that Name gets the new
                // password, and if none matches, nothing changes before Save.
                if (element.Name == user.Name)
                {
                    element.Password = user.Password;
                }
            }

            appConfig.Save();
        }

        /// <summary>
        /// Loads the application's icon using the ICON path from config
        /// </summary>
        /// <returns>Application Icon or null if not found</returns>
        internal static Icon GetBrandingIcon()
        {
            Icon appIcon = null;

            try
            {
                // Only FileNotFoundException is caught, so a missing file yields null while other
                // failures from the path propagate to the caller.
                appIcon = Icon.ExtractAssociatedIcon(ApplicationStrings.ICON);

            } catch (System.IO.FileNotFoundException) { } // Fallback to default app icon

            return appIcon;
        }

        /// <summary>
        /// The strings section, where an absent key reads as its default text
        /// </summary>
        private class StringsWithDefaults : NameValueCollection
        {
            internal StringsWithDefaults(NameValueCollection section) : base(section)
            {
            }

            public override string Get(string name)
            {
                // A null from base.Get means the key is absent. The icon key then keeps the
                // current ICON value, and any other key becomes DEFAULT_STRING.
                return base.Get(name) ?? (name == "icon" ? ApplicationStrings.ICON : ApplicationStrings.DEFAULT_STRING);
            }
        }
    }
}
