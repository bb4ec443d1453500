/*
 * Handler signature for navigation events that carry NavigateEventArgs from their sender.
 */
namespace Cyrofen.GoldenGate.PluginCommon
{
    public delegate void NavigateEventHandler(object sender, NavigateEventArgs args);
}
