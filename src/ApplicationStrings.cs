/*
 * Holds the application's display text in mutable static fields. Each field starts as a
 * placeholder and is overwritten from the applicationStrings config section by
 * ConfigurationLoader.LoadApplicationStrings. Code that reads these fields before that call, or
 * reads a key the section lacks, sees the placeholder.
 */
namespace QuariVik
{
    /// <summary>
    /// Defines string literals used throughout the app
    /// </summary>
    internal class ApplicationStrings
    {
        #region Config File Elements
        /// <summary>
        /// Section name passed to ConfigurationManager.GetSection when the strings are loaded.
        /// </summary>
        public const string SectionName = "applicationStrings";
        #endregion

        #region Configurable Application Strings
        /// <summary>
        /// Default file path handed to Icon.ExtractAssociatedIcon. Unlike the other fields, it
        /// keeps this value when the config key is absent, because the loader's fallback for icon
        /// returns the current value.
        /// </summary>
        internal static string ICON = "CalmeMex.ico";
        internal static string APP_NAME = DEFAULT_STRING;
        internal static string MAIN_FORM_ABOUT_LABEL = DEFAULT_STRING;
        internal static string MAIN_FORM_ABOUT_CONTENT = DEFAULT_STRING;
        internal static string MAIN_FORM_LOGIN_TEXT = DEFAULT_STRING;
        internal static string MAIN_FORM_LOGGED_IN_TEXT = DEFAULT_STRING;
        internal static string MAIN_FORM_LOGGED_OUT_TEXT = DEFAULT_STRING;
        /// <summary>
        /// Not read from config: the loader sets it to APP_NAME followed directly by
        /// MAIN_FORM_LOGGED_OUT_TEXT, so any separator must be part of one of those two values.
        /// </summary>
        internal static string CAPTION_LOGGED_OUT = DEFAULT_STRING;
        internal static string NAV_PANEL_TREE_NODE0 = DEFAULT_STRING;
        internal static string NAV_PANEL_TREE_NODE1 = DEFAULT_STRING;
        internal static string NAV_PANEL_TREE_NODE2 = DEFAULT_STRING;
        internal static string NAV_PANEL_TREE_NODE3 = DEFAULT_STRING;
        internal static string NAV_PANEL_TREE_NODE4 = DEFAULT_STRING;
        internal static string NAV_PANEL_TREE_NODE5 = DEFAULT_STRING;
        internal static string CHANGE_PASSWORD_FORM_TITLE = DEFAULT_STRING;
        internal static string CHANGE_PASSWORD_FORM_CURRENT_PASSWORD_LABEL = DEFAULT_STRING;
        internal static string CHANGE_PASSWORD_FORM_NEW_PASSWORD_LABEL = DEFAULT_STRING;
        internal static string CHANGE_PASSWORD_FORM_CONFIRM_NEW_PASSWORD_LABEL = DEFAULT_STRING;
        internal static string CHANGE_PASSWORD_FORM_BUTTON_TEXT = DEFAULT_STRING;
        internal static string CHANGE_PASSWORD_FORM_INVALID_CREDENTIALS_MESSAGE = DEFAULT_STRING;
        internal static string LOGIN_FORM_TITLE = DEFAULT_STRING;
        internal static string LOGIN_FORM_USERNAME_LABEL = DEFAULT_STRING;
        internal static string LOGIN_FORM_PASSWORD_LABEL = DEFAULT_STRING;
        internal static string LOGIN_FORM_LOGIN_BUTTON_TEXT = DEFAULT_STRING;
        internal static string LOGIN_FORM_INVALID_CREDENTIALS_MESSAGE = DEFAULT_STRING;
        #endregion

        #region Constants
        internal const string DEFAULT_STRING = "[NO VALUE DEFINED]";
        #endregion
    }
}
