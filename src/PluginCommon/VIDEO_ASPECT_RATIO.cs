/*
 * Two video aspect ratios; RATIO_4x3 is zero, so it is the default.
 */
namespace Cyrofen.GoldenGate.PluginCommon
{
    public enum VIDEO_ASPECT_RATIO
    {
        RATIO_4x3,
        RATIO_16x9
    }
}
