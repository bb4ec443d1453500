using System.Collections.Generic;

namespace Cyrofen.GoldenGate.PluginCommon
{
    /// <summary>
    /// Defines the Tag list interface.
    /// </summary>
    public interface ITagList : IList<ITag>
    {
        string TagStringList
        {
            get;
        }

        void Refresh();
    }
}
