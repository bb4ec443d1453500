/*
 * Declares an empty public interface, the type of a media item group property.
 */
namespace Cyrofen.GoldenGate.PluginCommon
{
    public interface IAutoUpdatedMediaGroup
    {
    }
}
