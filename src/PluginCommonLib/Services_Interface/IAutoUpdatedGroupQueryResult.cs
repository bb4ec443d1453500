/*
 * Declares a public interface that defines no members at all.
 */
namespace Cyrofen.GoldenGate.PluginCommon
{
    public interface IAutoUpdatedGroupQueryResult
    {
    }
}
