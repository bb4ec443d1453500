using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Collections.Specialized;

namespace Cyrofen.GoldenGate.PluginCommon
{
    /// <summary>
    /// Gets the IMediaTrayCollection interface,which is a converged media container provided by the PSP. 
    /// It is an observable collection of IMediaBase objects.
    /// The ourcome Data Type for Plug-Ins can only be of pre-defined MediaTrayDataType:
    /// 1.MediaItem; 
    /// 2.MetaData; ex.FaceTag metadata
    /// 3.Project;
    /// </summary>
    public interface IMediaTrayCollection : IObservableMediaBaseList, IObservableList<IMediaBase>, IList<IMediaBase>, ICollection<IMediaBase>, IEnumerable<IMediaBase>, IEnumerable, INotifyCollectionChanged
    {
        int FilteredItemCount
        {
            get;
        }

        bool AllowsDuplicatedItem
        {
            get;
            set;
        }

        bool AllowsInvalidCodecItem
        {
            get;
            set;
        }

        Predicate<IMediaBase> TrayFilter
        {
            get;
            set;
        }

        IComparer CustomSort
        {
            get;
            set;
        }

        System.ComponentModel.ICollectionView View
        {
            get;
        }

        void SetCurrentItem(IMediaBase activeItem);//user's selected item will be marked with "CurrentItem"
        void Reset();
        void AddList(List<IMediaItem> list, bool? isAscending);
    }
}
