using System.Collections.Generic;
using System.Windows.Media;

namespace Cyrofen.GoldenGate.PluginCommon
{
    /// <summary>
    /// Printing plugin invoked Interface
    /// </summary>
    public interface IPrintableService
    {
        // Note: Before execute other APIs in this service, BeginInit needs to be called
        void BeginInit();

        IMediaItem ProjectMediaItem { get;set;}
        // Note: After use call EndInit before exit
        void EndInit();

        string Title { get;}

        int TotalPageCount { get;}

        ImageSource GetPage(int index, System.Windows.Size viewportSize);

        bool PrintPreview { get;set;}

        // Parameter key from IPrintableDevice persistent file
        Dictionary<string, string> VendorSettingDictionary { get;}

        IPrintSetting UserPrintSetting { get;}
    }
}
