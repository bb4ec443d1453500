namespace Cyrofen.GoldenGate.Resource
{
    /// <summary>
    /// The strings that the file and media library helpers format and trace.
    /// </summary>
    internal static class StringTable
    {
        /// <summary>
        /// {0}: a file or folder name, {1}: a count
        /// </summary>
        public const string SOURCE_COUNT = "{0}({1})";

        /// <summary>
        /// {0}: source, {1}: target, {2}: error message
        /// </summary>
        public const string COPY_FILE_PATH = "Can't make a path to copy {0} to {1}: {2}";

        /// <summary>
        /// {0}: source, {1}: target, {2}: error message
        /// </summary>
        public const string COPY_FILE_FAIL_FORMAT = "Failed to copy {0} to {1}: {2}";

        public const string CANT_FIND = "Can't find media item ";

        public const string IN_LIBRARY = " in the library's event ";
    }
}
