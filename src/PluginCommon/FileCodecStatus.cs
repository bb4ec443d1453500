/*
 * Declares an enum that names no members; its default is zero.
 */
namespace Cyrofen.GoldenGate.PluginCommon
{
    public enum FileCodecStatus
    {
    }
}
