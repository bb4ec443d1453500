/*
 * Holds the organizer's view state, meaning whether the explorer switch shows and the current view
 * mode, and offers a switch to EZMO.
 */
namespace Cyrofen.GoldenGate.PluginCommon
{
    /// <summary>
    /// Gets the IMediaOrganizer interface.
    /// </summary>
    public interface IMediaOrganizer
    {
        bool ShowExplorerSwitch
        {
            get;
            set;
        }

        MediaOrganizerViewMode CurrentViewMode
        {
            get;
            set;
        }

        void SwitchToEZMO();
    }
}
