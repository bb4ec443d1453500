/*
 * UI rotation in quarter turns; UI_None is zero, so it is the default.
 */
namespace Cyrofen.GoldenGate.PluginCommon
{
    public enum UIRotateState
    {
        UI_None,
        UI_90,
        UI_180,
        UI_270
    }
}
