using System.Configuration;

namespace QuariVik
{
    /// <summary>
    /// A user account in the applicationUsers section, keyed by Name
    /// </summary>
    public class UserConfigElement : ConfigurationElement
    {
        /// <summary>
        /// The required key identifying the entry.
        /// </summary>
        [ConfigurationProperty("name", IsKey = true, IsRequired = true)]
        public string Name => (string)base["name"];

        [ConfigurationProperty("username")]
        public string Username => (string)base["username"];

        /// <summary>
        /// Only Password has a setter; it is the one field written back.
        /// </summary>
        [ConfigurationProperty("password")]
        public string Password
        {
            get { return (string)base["password"]; }
            set { base["password"] = value; }
        }
    }
}
