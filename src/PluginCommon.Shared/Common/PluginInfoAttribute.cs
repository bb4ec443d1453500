using System;

namespace Cyrofen.GoldenGate.PluginCommon
{
    /// <summary>
    /// Marks a plugin class with the guid and category under which PluginLoader registers it.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class PluginInfoAttribute : Attribute
    {
        /// <param name="pluginGuid">the plugin guid as a string, since an attribute argument cannot be a Guid</param>
        /// <param name="pluginCategory"></param>
        public PluginInfoAttribute(string pluginGuid, string pluginCategory)
        {
            PluginGuid = new Guid(pluginGuid);
            PluginCategory = pluginCategory;
        }

        public Guid PluginGuid { get; private set; }

        public string PluginCategory { get; private set; }

        /// <summary>
        /// The IMediaServiceProvider class that serves the media items this plugin owns.
        /// </summary>
        public Type MediaServiceProviderType { get; set; }
    }
}
