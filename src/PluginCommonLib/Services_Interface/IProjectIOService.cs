using System.Windows.Media;

namespace Cyrofen.GoldenGate.PluginCommon
{
    /// <summary>
    /// Project IO Service Interface for saving project file and rendering preview image
    /// </summary>
    public interface IProjectIOService
    {
        string ProjectName { get;}
        int InnerPageCount { get;}
        int TotalPageCount { get;}
        ImageSource GetInnerPage(int index, System.Windows.Size viewportSize);
        ImageSource GetFrontCover(System.Windows.Size viewportSize);
        ImageSource GetBackCover(System.Windows.Size viewportSize);
        ImageSource GetPage(int index, System.Windows.Size viewportSize);
    }
}
