/*
 * Declares a public interface with no members in the plugin common namespace.
 */
namespace Cyrofen.GoldenGate.PluginCommon
{
    public interface IAutoUpdateMediaCollection
    {
    }
}
