/*
 * Declares a public interface with no members, so it imposes no contract.
 */
namespace Cyrofen.GoldenGate.PluginCommon
{
    public interface IAudioService
    {
    }
}
