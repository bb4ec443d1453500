namespace Cyrofen.GoldenGate.PluginCommon
{
    /// <summary>
    /// This interface is for Organizer's SEARCH command. The result is
    /// a observable collection, and when modified, will notify UI to refresh.
    /// </summary>
    public interface ISearchMediaItemList : IObservableMediaItemList
    {
        System.ComponentModel.ICollectionView DefaultView
        {
            get;
        }

        System.ComponentModel.ICollectionView FilterView
        {
            get;
        }

        bool Refresh(string searchStr);

        bool Refresh(string searchStr, long EventID);

        bool Refresh(string searchStr, IMediaItemGroup group);

        bool Refresh(SearchData data);
    }         //end of SearchMediaItemList
}
