/*
 * Declares a public interface with no members, so implementing it requires nothing.
 */
namespace Cyrofen.GoldenGate.PluginCommon
{
    public interface IAllCollectionsList
    {
    }
}
