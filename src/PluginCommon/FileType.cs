namespace Cyrofen.GoldenGate.PluginCommon
{
    /// <summary>
    /// Specifies the file format of a media item.
    /// </summary>
    public enum FileType
    {
        MLE_MIO_FF_UNKNOWN = 0,
        MLE_MIO_FF_RAW,
        MLE_MIO_FF_PSP,
        MLE_MIO_FF_UFO,
        MLE_MIO_FF_UFP
    }
}
