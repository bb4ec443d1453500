/*
 * Gives the observable list of IMediaBase an interface name of its own.
 */
namespace Cyrofen.GoldenGate.PluginCommon
{
    public interface IObservableMediaBaseList : IObservableList<IMediaBase>
    {
    }
}
