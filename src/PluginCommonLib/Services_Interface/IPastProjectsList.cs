using System.Linq;

namespace Cyrofen.GoldenGate.PluginCommon
{
    public interface IPastProjectsList : IAutoUpdatedMediaEvent
    {
        /// <summary>
        /// Add newly created project into PastProjectsList. it is called by project servervice.
        /// </summary>
        void AddProject(IMediaItem newProject);

        /// <summary>
        /// Remove project from PastProjectsList.
        /// </summary>
        void RemoveProject(IMediaItem delProject);
    }
}
