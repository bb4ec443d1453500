namespace Cyrofen.GoldenGate.PluginCommon
{
    /// <summary>
    /// 媒体库中tag信息变化的类型
    /// </summary>
    public enum TagChangeEventType
    {
        /// <summary>
        /// 添加tag
        /// </summary>
        TYPE_TAG_ADD = 0,

        /// <summary>
        /// 删除tag
        /// </summary>
        TYPE_TAG_DELETE = 1,

        /// <summary>
        /// tag信息变化
        /// </summary>
        TYPE_TAG_INFOCHANGE = 2,
    }
}
