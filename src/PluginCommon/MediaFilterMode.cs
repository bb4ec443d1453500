namespace Cyrofen.GoldenGate.PluginCommon
{
    /// <summary>
    /// 媒体库当前过滤的类型
    /// </summary>
    public enum MediaFilterMode
    {
        //全部类型
        AllMedias = 0,
        /// <summary>
        /// 视频类型
        /// </summary>
        Video =1,

        /// <summary>
        /// 图片类型
        /// </summary>
        Image =2,

        /// <summary>
        /// 音频类型
        /// </summary>
        Audio = 3,

        /// <summary>
        /// 视频和图片
        /// </summary>
        VideoAndImage =4,

        /// <summary>
        /// 视频和音频
        /// </summary>
        VideoAndAudio =5,
        
        /// <summary>
        /// 最近打开的项目
        /// </summary>
        PastProject = 6
    }
}
