/*
 * Gives the observable list of IMediaItem an interface name of its own.
 */
namespace Cyrofen.GoldenGate.PluginCommon
{
    public interface IObservableMediaItemList : IObservableList<IMediaItem>
    {
    }
}
