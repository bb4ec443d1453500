/*
 * Print layout choice; ONE_SIDE is zero, so it is the default value.
 */
namespace Cyrofen.GoldenGate.PluginCommon
{
    public enum PrintDocumentStyle
    {
        ONE_SIDE = 0,       //单面模式
        TWO_SIDE_BOOK,      //双面书印模式
        TWO_SIDE_TABLET,    //双面平板印刷模式

    }
}
