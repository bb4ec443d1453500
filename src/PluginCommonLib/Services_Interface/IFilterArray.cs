/*
 * Declares a public interface with no members to implement.
 */
namespace Cyrofen.GoldenGate.PluginCommon
{
    public interface IFilterArray
    {
    }
}
