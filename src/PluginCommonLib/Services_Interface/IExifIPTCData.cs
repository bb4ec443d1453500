/*
 * Declares a public interface with no members in this namespace.
 */
namespace Cyrofen.GoldenGate.PluginCommon
{
    public interface IExifIPTCData
    {
    }
}
