namespace Cyrofen.GoldenGate.PluginCommon
{
    /// <summary>
    /// The outcome of a FileHelper copy.
    /// </summary>
    public enum FileOperatorException
    {
        SUCCESSED,
        DO_NOT_COPY_FILE,
        FILE_NAME_TOO_LONG,
        COPY_FILE_FAIL
    }
}
