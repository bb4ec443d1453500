/*
 * Handler signature for plugin events that carry PluginEventArgs from their sender.
 */
namespace Cyrofen.GoldenGate.PluginCommon
{
    public delegate void PluginEventHandler(object sender, PluginEventArgs args);
}
