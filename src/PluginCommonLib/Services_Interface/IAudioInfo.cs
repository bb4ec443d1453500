/*
 * Declares a public interface that has no members to implement.
 */
namespace Cyrofen.GoldenGate.PluginCommon
{
    public interface IAudioInfo
    {
    }
}
