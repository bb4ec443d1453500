/*
 * A media base that also enumerates its child media bases.
 */
using System.Collections.Generic;

namespace Cyrofen.GoldenGate.PluginCommon
{
    public interface IMediaComposite : IMediaBase, IEnumerable<IMediaBase>
    {
    }
}
