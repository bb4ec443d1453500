/*
 * Declares CodecInfo as a public class with no members, so instances hold no data.
 */
namespace Cyrofen.GoldenGate.PluginCommon
{
    public class CodecInfo
    {
    }
}
