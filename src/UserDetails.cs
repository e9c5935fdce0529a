namespace QuariVik
{
    /// <summary>
    /// A user account as loaded from configuration
    /// </summary>
    internal class UserDetails
    {
        public string Name { get; set; }
        public string UserName { get; set; }
        /// <summary>
        /// Held and compared as plain text at login and password change.
        /// </summary>
        public string Password { get; set; }
    }
}
