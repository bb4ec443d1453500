using System.Collections.Generic;
using System.Linq;
using System.ComponentModel.Design;

namespace Cyrofen.GoldenGate.PluginCommon
{
    /// <summary>
    /// In some cases, a plugin may want some service running continuously, 
    /// for example, the plugin takes the responsibility of monitoring the source,
    /// and does some work in background when some item is added to the source.
    /// So in this case, we need a daemon to works in background, and we can use 
    /// call the notification mechanism from the daemon to UI to notify the user.
    /// 
    /// The prerequisite to use IMediaDaemon is the plugin provides some entity 
    /// that is capable of monitoring the source, such as IMediaLibrary, IMediaCollection
    /// and IMediaEvent.
    /// 
    /// The components in the designer canvas are passed as properties to this daemon by
    /// PropertiesDictionary, the plugin can use these information to do initialization.
    /// </summary>
    public interface IMediaDaemon
    {
        /// <summary>
        /// Called when the daemon is started.
        /// </summary>
        bool StartService(ServiceContainer serviceContainer);

        /// <summary>
        /// Called when the daemon is stopped.
        /// </summary>
        bool StopService();

        /// <summary>
        /// Indicates whether the daemon is running.
        /// </summary>
        bool IsRunning { get;}

        /// <summary>
        /// The properties that are passed to the daemon as configuration information.
        /// The key is the relationship of components, such as Library2MediaPackageTransformer,
        /// the value is the components that will be passed to the daemon. For this case,
        /// the value is what plugin developer will use to monitor the library.
        /// </summary>
        IDictionary<string, object> Properties { get;}
    }
}
