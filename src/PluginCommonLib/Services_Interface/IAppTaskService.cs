/*
 * Declares an empty public interface that adds no methods for implementers.
 */
namespace Cyrofen.GoldenGate.PluginCommon
{
    public interface IAppTaskService
    {
    }
}
