/*
 * Declares an empty public interface that asks implementers for no members.
 */
namespace Cyrofen.GoldenGate.PluginCommon
{
    public interface IAutoUpdateMediaBaseList
    {
    }
}
