/*
 * Callback that reports a tag change of a given event type for a tag id.
 */
namespace Cyrofen.GoldenGate.PluginCommon
{
    public delegate void TagChange(TagChangeEventType eType, int lTagId);
}
