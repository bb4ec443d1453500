/*
 * Declares a memberless public interface in the plugin common namespace.
 */
namespace Cyrofen.GoldenGate.PluginCommon
{
    public interface IAudioMetaData
    {
    }
}
