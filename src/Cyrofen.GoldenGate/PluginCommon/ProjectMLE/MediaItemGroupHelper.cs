/*
 * Reads and writes two workspace-tray properties on an IMediaItemGroup through its generic
 * property accessors. The getters return false or -1 when the group is null or the property is
 * unset. SetAtWorkSpaceCount keeps the tray flag consistent with the count.
 */
namespace Cyrofen.GoldenGate.PluginCommon
{
    public static class MediaItemGroupHelper
    {
        public static bool AtWorkSpaceTray(IMediaItemGroup group)
        {
            if (group == null)
                return false;
            object propValue = null;
            group.GetPropertyValue(MediaItemGroupPropertyName.IS_AT_WORK_SPACE_TRAY, out propValue);
            if (propValue == null)
                return false;
            // The cast throws if the stored value is not a bool.
            return (bool)propValue;
        }
        public static void SetAtWorkSpaceTray(IMediaItemGroup group, bool b)
        {
            group.SetPropertyValue(MediaItemGroupPropertyName.IS_AT_WORK_SPACE_TRAY, b);
        }
        public static int GetAtWorkSpaceCount(IMediaItemGroup group)
        {
            // -1 stands for both a null group and an unset count, so callers cannot tell these two
            // cases apart.
            if (group == null)
                return -1;
            object propValue = null;
            group.GetPropertyValue(MediaItemGroupPropertyName.AT_WORKSPACE_COUNT, out propValue);
            if (propValue == null)
                return -1;
            return (int)propValue;
        }
        public static void SetAtWorkSpaceCount(IMediaItemGroup group, int count)
        {
            group.SetPropertyValue(MediaItemGroupPropertyName.AT_WORKSPACE_COUNT, count);
            // The flag follows the count: 3 sets it true, while 0 or any negative count sets it
            // false. Neither setter checks group for null.
            group.SetPropertyValue(MediaItemGroupPropertyName.IS_AT_WORK_SPACE_TRAY, 0 < count);
        }
    }
}
