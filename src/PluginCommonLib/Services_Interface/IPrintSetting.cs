/*
 * Page size in inches and pixels and a nullable DPI are read-only; only the document style can be
 * changed.
 */
namespace Cyrofen.GoldenGate.PluginCommon
{
    /// <summary>
    /// Print Setting dictionary
    /// </summary>
    public interface IPrintSetting
    {
        double PageWidthByInch { get;}

        double PageHeightByInch { get;}

        double? DPI { get;}

        double PixelWidth { get;}

        double PixelHeight { get;}

        PrintDocumentStyle DocumentStyle { get;set;}
    }
}
