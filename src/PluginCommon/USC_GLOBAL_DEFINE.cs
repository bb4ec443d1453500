namespace Cyrofen.GoldenGate.PluginCommon
{
    /// <summary>
    /// codec列头标志
    /// </summary>
    public enum USC_CODEC_LIST : uint
    {
        /// <summary>
        /// 对Codec进行分类，以下为定义的起始符,请包含其值
        /// </summary>
        USC_MODEL_START = 0x00100000,
        /// <summary>
        /// 0x00100001:MPEG1视频编解码技术
        /// </summary>
        USC_MODEL_MPEG1 = 0x00100001,

        /// <summary>
        /// 0x00100002:MPEG2视频编解码技术
        /// </summary>
        USC_MODEL_MPEG2 = 0x00100002,

        /// <summary>
        /// 0x00100003:MPEG4视频编解码技术
        /// </summary>
        USC_MODEL_MPEG4 = 0x00100003,

        /// <summary>
        /// 0x00100004:AAC音频编解码技术
        /// </summary>
        USC_MODEL_AAC = 0x00100004,

        /// <summary>
        /// 0x00100005:AMR音频编解码技术
        /// </summary>
        USC_MODEL_AMR = 0x00100005,

        /// <summary>
        /// 0x00100006:MP3音频编解码技术
        /// </summary>
        USC_MODEL_MP3 = 0x00100006,

        /// <summary>
        /// 0x00100007:AC3音频编解码技术
        /// </summary>
        USC_MODEL_AC3 = 0x00100007,

        /// <summary>
        /// 0x00100008:DivX AC3缩混编码
        /// </summary>
        USC_MODEL_DIVX = 0x00100008,

        /// <summary>
        /// 0x00100009:AC3音频编解码技术
        /// </summary>
        USC_MODEL_AC3516 = 0x00100009,
        
        /// <summary>
        /// 0x0010000A:H263视频编解码技术
        /// </summary>
        USC_MODEL_H263 = 0x0010000A,
            
        /// <summary>
        /// 0x0010000B:H264视频编解码技术
        /// </summary>
        USC_MODEL_H264 = 0x0010000B,

        /// <summary>
        /// 0x0010000C:DTS多声道编码
        /// </summary>
        USC_MODEL_DTS = 0x0010000C,

        /// <summary>
        /// 0x0010000D:SRS环绕立体声
        /// </summary>
        USC_MODEL_SRS = 0x0010000D,

        /// <summary>
        /// 0x0010000E:Pro-Logic 2D5.1编解码
        /// </summary>
        USC_MODEL_PROLOGIC = 0x0010000E,

        /// <summary>
        /// 0x0010000F:3GPP视频编解码技术
        /// </summary>
        USC_MODEL_3GPP = 0x0010000F,

        /// <summary>
        /// 0x00100010:3GPP2视频编解码技术
        /// </summary>
        USC_MODEL_3GPP2 = 0x00100010,

        /// <summary>
        /// 音频格式
        /// </summary>
        USC_MODEL_MPA = 0x00100011,

        /// <summary>
        /// @brief 解码RealVideo编码格式（RealVideoG2/RealVideoG3/RealVideoG4）
        /// </summary>
        USC_MODEL_REALVIDEO = 0x00100012,
        /// <summary>
        /// 0x00100013:WMV/WMA视频编解码技术
        /// </summary>
        USC_MODEL_WMV = 0x00100013,
        /// <summary>
        /// 0x00100014:QT视频编解码技术
        /// </summary>
        USC_MODEL_QT = 0x00100014,
        /// <summary>
        /// 0x00100015:FLV视频编解码技术
        /// </summary>
        USC_MODEL_FLV = 0x00100015,
        /// <summary>
        /// 模块的结尾符，请包含其值
        /// </summary>
        USC_MODEL_END = 0x00100016,
    };
    /// <summary>
    /// 拆分功能模块类型
    /// </summary>
    public enum USC_MODULE_TYPE
    {
        /// <summary>
        /// 编码
        /// </summary>
        U32USC_TYPE_ENCODE = 90100001,
        /// <summary>
        /// 解码
        /// </summary>
        U32USC_TYPE_DECODE = 90100002,
        /// <summary>
        /// 获取媒体信息
        /// </summary>
        U32USC_TYPE_GETINFO = 90100003,
    };

    /// <summary>
    /// media module 状态
    /// </summary>
    public enum USC_STATUS : uint
    {
        /// <summary>
        /// U32USC_CODEC_OK表示MEDIA编解码库使用状态正常
        /// </summary>
        U32USC_CODEC_OK = 0x91000001,

        /// <summary>
        /// U32USC_CODEC_NONACTIVATE表示MEDIA编解码库没有激活
        /// </summary>
        U32USC_CODEC_NONACTIVATE = 0x91000002,

        /// <summary>
        /// U32USC_CODEC_EXPIRED表示MEDIA编解码库过了试用期
        /// </summary>
        U32USC_CODEC_EXPIRED = 0x91000003,

        /// <summary>
        /// U32USC_CODEC_OVER表示使用用户超出限制
        /// </summary>
        U32USC_CODEC_OVER = 0x91000004,

        /// <summary>
        /// U32USC_CODEC_NOTFOUND表示没有发现MEDIA编解码库
        /// </summary>
        U32USC_CODEC_NOTFOUND = 0x91000005,

        /// <summary>
        /// U32USC_CODEC_INVALID表示用户参数动态库初始化失败
        /// </summary>
        U32USC_CODEC_INVALID = 0x91000006,

        /// <summary>
        /// U32USC_CODEC_OSTIMECHANGED表示操作系统时间非法，检测到操作系统时间被修改，返回安装时的系统时间
        /// </summary>
        U32USC_CODEC_OSTIMECHANGED = 0x91000007,

        /// <summary>
        /// U32USC_CODEC_NOTREGISTER表示MEDIA 编解码库没有记录 user name
        /// </summary>
        U32USC_CODEC_NOTREGISTER = 0x91000008,

        /// <summary>
        /// U32USC_CODEC_APEXPIRE表示MEDIA编解码库上一次长时间联网验证失效
        /// </summary>
        U32USC_CODEC_APEXPIRE = 0x91000009,

        /// <summary>
        /// U32USC_CODEC_FULL_OK表示media 编解码库所有编解码Codec状态完整
        /// </summary>
        U32USC_CODEC_FULL_OK = 0x9100000A,
    }
}
