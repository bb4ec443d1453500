/*
 * Declares an empty public interface that requires no members from implementers.
 */
namespace Cyrofen.GoldenGate.PluginCommon
{
    public interface IFileExportService
    {
    }
}
