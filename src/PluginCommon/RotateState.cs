/*
 * Rotation in quarter turns; ERS_None is zero, so it is the default.
 */
namespace Cyrofen.GoldenGate.PluginCommon
{
    public enum RotateState
    {
        ERS_None,
        ERS_90,
        ERS_180,
        ERS_270
    }
}
