namespace Cyrofen.GoldenGate.PluginCommon
{
    /// <summary>
    /// 当媒体资源库数据发生变化时的呼叫的回调函数
    /// </summary>
    /// <param name="eType">媒体资源库更改的类型</param>
    /// <param name="lMediaId">当前更该媒体的ID号</param>
    public delegate void MediaChange(MediaChangeEventType eType, int lMediaId);

    /// <summary>
    /// 数据源发生变化时，全部的及当前媒体总数
    /// </summary>
    /// <param name="lCurrentNum"> 当前媒体数量</param>
    /// <param name="lTotalNum"> 用户个人媒体库总媒体数量 </param>
    public delegate void MediaCatalog(MediaCatalogEventType eType, string bstrFileUri, int lMediaEventId, int lMediaId, int lCurrentNum, int lTotalNum);
}
