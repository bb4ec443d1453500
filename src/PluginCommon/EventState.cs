/*
 * Declares two event states: EES_Normal is zero, EES_Recycled one.
 */
namespace Cyrofen.GoldenGate.PluginCommon
{
    public enum EventState
    {
        EES_Normal,
        EES_Recycled
    }
}
