namespace Cyrofen.GoldenGate.PluginCommon
{
    /// <summary>
    /// Categories of the trace lines.
    /// </summary>
    public static class TraceCategory
    {
        public const string Plugin = "Plugin";
    }
}
