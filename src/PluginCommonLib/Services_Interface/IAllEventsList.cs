/*
 * Declares an empty public interface that any class can implement without adding members.
 */
namespace Cyrofen.GoldenGate.PluginCommon
{
    public interface IAllEventsList
    {
    }
}
