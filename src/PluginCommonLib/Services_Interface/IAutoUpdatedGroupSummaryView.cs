/*
 * Declares a memberless public interface, used as a property type of IMediaItemGroup.
 */
namespace Cyrofen.GoldenGate.PluginCommon
{
    public interface IAutoUpdatedGroupSummaryView
    {
    }
}
