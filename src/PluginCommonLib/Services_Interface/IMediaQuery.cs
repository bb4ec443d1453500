using System.Linq;

namespace Cyrofen.GoldenGate.PluginCommon
{
    /// <summary>
    /// Gets the IMediaQuery interface. 
    /// </summary>
    public interface IMediaQuery
    {
        /// <summary>
        /// Returns an array of filters that are applied to the media. 
        /// </summary>
        IFilterArray SystemFilters { get; set;}

        /// <summary>
        /// Returns an array of auto update filters that are applied after the system filters.
        /// Auto updated filters are detected automatically and new media items will be added
        /// to the summary.
        /// </summary>
        IFilters UserFilters { get; set;}

        /// <summary>
        /// The reposity negotiation relative properties.
        /// 
        /// Gets the media filed by which the media items is sorted. 
        /// </summary>
        string TargetSortItem { get; set;}

        /// <summary>
        /// The reposity negotiation relative properties.
        /// 
        /// Reterives the media sorting order. 
        /// </summary>
        string SortOrder { get;set;}

        /// <summary>
        /// Media query result range start index
        /// Count for first media item is 0
        /// </summary>
        long StartIndex { get; set; }

        /// <summary>
        /// Media query result range size
        /// Start from StartIndex, how many items be retrived(0 all attributes of each item)
        /// </summary>
        long FetchSize { get; set; }
    }
}
