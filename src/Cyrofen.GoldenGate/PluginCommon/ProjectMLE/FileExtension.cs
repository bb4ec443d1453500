namespace Cyrofen.GoldenGate.PluginCommon
{
    /// <summary>
    /// File extensions as Path.GetExtension returns them.
    /// </summary>
    public static class FileExtension
    {
        public const string XML = ".xml";
    }
}
