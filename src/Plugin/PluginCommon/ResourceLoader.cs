/*
 * Looks up strings by name in one embedded resource set, through a shared ResourceManager, for the
 * current UI culture.
 */
using System.Resources;

namespace Cyrofen.GoldenGate.PluginCommon
{
    /// <summary>
    /// Loads the library's string resources (Strings.resx).
    /// </summary>
    public static class ResourceLoader
    {
        private static readonly ResourceManager _strings =
            new ResourceManager("Cyrofen.GoldenGate.PluginCommon.Plugin.PluginCommon.Strings", typeof(ResourceLoader).Assembly);

        public static string LoadString(string name)
        {
            // Returns null when no string has this name.
            return _strings.GetString(name);
        }
    }
}
