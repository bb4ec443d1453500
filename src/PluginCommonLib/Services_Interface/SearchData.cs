/*
 * Declares a public class with no members, so its instances carry no state.
 */
namespace Cyrofen.GoldenGate.PluginCommon
{
    public class SearchData
    {
    }
}
