/*
 * Declares the applicationUsers configuration section, whose users collection is built from add
 * entries keyed by each element's Name. ConfigurationLoader reads this section at login and writes
 * passwords back through it.
 */
using System.Configuration;

namespace QuariVik
{
    /// <summary>
    /// Custom Configuration Section containing UserConfigElements
    /// </summary>
    public class ApplicationUsers : ConfigurationSection
    {
        public const string SectionName = "applicationUsers";
        private const string UsersCollectionName = "users";

        /// <summary>
        /// The attribute and the getter both use UsersCollectionName, so they must keep naming the
        /// same element.
        /// </summary>
        [ConfigurationProperty(UsersCollectionName)]
        [ConfigurationCollection(typeof(UsersCollection), AddItemName = "add")]
        public UsersCollection Users => (UsersCollection)base[UsersCollectionName];
    }

    /// <summary>
    /// Collection of unique UserConfigElements by Name
    /// </summary>
    public class UsersCollection : ConfigurationElementCollection
    {
        protected override ConfigurationElement CreateNewElement()
        {
            return new UserConfigElement();
        }

        protected override object GetElementKey(ConfigurationElement element)
        {
            return ((UserConfigElement)element).Name;
        }
    }
}
