/*
 * Declares a single purpose, General, whose value is zero.
 */
namespace Cyrofen.GoldenGate.PluginCommon
{
    public enum ExecutePurpose
    {
        General
    }
}
