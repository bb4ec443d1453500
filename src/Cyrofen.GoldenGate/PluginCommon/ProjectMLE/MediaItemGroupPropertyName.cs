namespace Cyrofen.GoldenGate.PluginCommon
{
    /// <summary>
    /// Keys of the values that MediaItemGroupHelper keeps in a group's properties.
    /// </summary>
    public static class MediaItemGroupPropertyName
    {
        public const string IS_AT_WORK_SPACE_TRAY = "IsAtWorkSpaceTray";

        public const string AT_WORKSPACE_COUNT = "AtWorkSpaceCount";
    }
}
