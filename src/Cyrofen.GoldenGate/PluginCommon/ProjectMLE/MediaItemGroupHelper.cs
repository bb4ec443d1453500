namespace Cyrofen.GoldenGate.PluginCommon
{
    public static class MediaItemGroupHelper
    {
        public static bool AtWorkSpaceTray(IMediaItemGroup group)
        {
            if (group == null)
                return false;
            object tmpObject = null;
            group.GetPropertyValue(MediaItemGroupPropertyName.IS_AT_WORK_SPACE_TRAY, out tmpObject);
            if (tmpObject == null)
                return false;
            return (bool)tmpObject;
        }
        public static void SetAtWorkSpaceTray(IMediaItemGroup group, bool b)
        {
            group.SetPropertyValue(MediaItemGroupPropertyName.IS_AT_WORK_SPACE_TRAY, b);
        }
        public static int GetAtWorkSpaceCount(IMediaItemGroup group)
        {
            if (group == null)
                return -1;
            object tmpObject = null;
            group.GetPropertyValue(MediaItemGroupPropertyName.AT_WORKSPACE_COUNT, out tmpObject);
            if (tmpObject == null)
                return -1;
            return (int)tmpObject;
        }
        public static void SetAtWorkSpaceCount(IMediaItemGroup group, int count)
        {
            group.SetPropertyValue(MediaItemGroupPropertyName.AT_WORKSPACE_COUNT, count);
            group.SetPropertyValue(MediaItemGroupPropertyName.IS_AT_WORK_SPACE_TRAY, 0 < count);
        }
    }
}
