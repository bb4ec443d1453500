using System.Collections.ObjectModel;

namespace Cyrofen.GoldenGate.PluginCommon
{
    /// <summary>
    /// The IObservableList that raises CollectionChanged when its items change.
    /// </summary>
    public class ObservableList<T> : ObservableCollection<T>, IObservableList<T>
    {
    }
}
