/*
 * Declares a public interface with no members for implementers to supply.
 */
namespace Cyrofen.GoldenGate.PluginCommon
{
    public interface IAutoUpdatedMediaCollectionSummaryView
    {
    }
}
