namespace Cyrofen.GoldenGate.PluginCommon
{
    /// <summary>
    /// Tells PluginLoader.LoadPluginInfosFromDesc where to find plugin classes:
    /// all of an assembly or of a folder, or one class of an assembly.
    /// </summary>
    public class LoadPluginDescription
    {
        public bool EnumerateAll { get; set; }

        public string AssemblyName { get; set; }

        public string RelativePath { get; set; }

        public string ClassName { get; set; }
    }
}
