namespace Cyrofen.GoldenGate.PluginCommon
{
    public interface IRecycledMediaItemList : IAutoUpdateMediaBaseList
    {
        //when command_restore triggered in MO_organizer, it will call below 

        /// <summary>
        /// restore single item
        /// </summary>
        /// <param name="mi">item needs to be restored</param>
        void Restore(IMediaBase mi);

        /// <summary>
        /// restore all item
        /// </summary>
        void RestoreAll();

        /// <summary>
        /// empty the whole recycle bin
        /// </summary>
        bool EmptyAll();

        /// <summary>
        /// remove single item 
        /// you need to set this parameter to something not null.e.g.mi = LibraryService.CreateFileItem("Media1.jpg");
        /// </summary>
        /// <param name="mi">item needs to be deleted completely from recycle folder</param>
        bool Empty(IMediaBase mi);

        bool CanRestore { get;}

        bool CanEmpty { get;}
    }
}
