namespace Cyrofen.GoldenGate.PluginCommon
{
    /// <summary>
    /// 列举当前媒体资源库数据发生了何种变化
    /// </summary>
    public enum MediaChangeEventType
    {
        /// <summary>
        /// 状态变化
        /// </summary>
        TYPE_MEDIA_STATECHANGE = 0,

        /// <summary>
        /// SRC变化
        /// </summary>
        TYPE_MEDIA_SRCCHANGE = 1,

        /// <summary>
        /// 所有标记变化
        /// </summary>
        TYPE_MEDIA_TAGCHANGE = 2,

        /// <summary>
        /// 媒体信息变化
        /// </summary>
        TYPE_MEDIA_INFOCHANGE = 3,

        /// <summary>
        /// 视频文件预处理事件
        /// </summary>
        TYPE_MEDIA_TRANSCODEPROGRESS = 4,
    }
}
