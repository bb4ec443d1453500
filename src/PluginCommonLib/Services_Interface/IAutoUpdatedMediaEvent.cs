/*
 * A media event that can be enumerated as its media items.
 */
using System.Collections.Generic;

namespace Cyrofen.GoldenGate.PluginCommon
{
    public interface IAutoUpdatedMediaEvent : IEnumerable<IMediaItem>
    {
    }
}
