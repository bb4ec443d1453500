namespace Cyrofen.GoldenGate.PluginCommon
{
    /// <summary>
    /// 该枚举为硬件设备更改时更改时媒体资源库事件类型
    /// </summary>
    public enum MediaCatalogEventType
    {
        /// <summary>
        /// 媒体console对象
        /// </summary>
        TYPE_MEDIA_CATALOGITEM = 0,

        /// <summary>
        /// 不能识别的媒体文件
        /// </summary>
        TYPE_MEDIA_UNRECOGNIZE,

        /// <summary>
        /// 资源库中不存在的文件
        /// </summary>
        TYPE_MEDIA_NOTEXIST

    }
}
