using System.Collections.Generic;
using System.Collections.Specialized;

namespace Cyrofen.GoldenGate.PluginCommon
{
    /// <summary>
    /// A list that tells its listeners when its items change.
    /// </summary>
    public interface IObservableList<T> : IList<T>, INotifyCollectionChanged
    {
    }
}
