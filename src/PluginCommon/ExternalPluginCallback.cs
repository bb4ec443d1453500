/*
 * Declares the callback that receives a plugin after it aborts or completes.
 */
namespace Cyrofen.GoldenGate.PluginCommon
{
    public delegate void ExternalPluginCallback(IMediaPlugin plugin);
}
