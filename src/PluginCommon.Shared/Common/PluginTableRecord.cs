using System;

namespace Cyrofen.GoldenGate.PluginCommon
{
    /// <summary>
    /// The record that PluginLoader keeps for a registered plugin class.
    /// </summary>
    public class PluginTableRecord
    {
        private IMediaServiceProvider _mediaServiceProvider;

        public PluginTableRecord(string pluginCategory, Type pluginType, Guid pluginGuid)
        {
            PluginCategory = pluginCategory;
            PluginType = pluginType;
            PluginGuid = pluginGuid;
        }

        public string PluginCategory { get; private set; }

        public Type PluginType { get; private set; }

        public Guid PluginGuid { get; private set; }

        public Type MediaServiceProviderType { get; set; }

        /// <summary>
        /// The instance of MediaServiceProviderType, created when first asked; null when the plugin names no provider type.
        /// </summary>
        public IMediaServiceProvider MediaServiceProvider
        {
            get
            {
                if (_mediaServiceProvider == null && MediaServiceProviderType != null)
                {
                    _mediaServiceProvider = Activator.CreateInstance(MediaServiceProviderType) as IMediaServiceProvider;
                }

                return _mediaServiceProvider;
            }
        }
    }
}
