using System;
using System.Collections.Generic;
using System.ComponentModel.Design;
using System.Windows.Media.Imaging;

namespace Cyrofen.GoldenGate.PluginCommon
{
    /// <summary>
    /// Gets the IMediaPlugin interface, which is the primary interface 
    /// implemented by any media suite plugin module. 
    /// </summary>
    public interface IMediaPlugin : IDisposable
    {
        /// <summary>
        /// The title of the plugin, it will be used when setup the appdomain to run the plugin.
        /// </summary>
        string Title
        {
            get;
        }

        /// <summary>
        /// The description of the plugin.
        /// </summary>
        string Description
        {
            get;
        }

        /// <summary>
        /// The thumbnail of the plugin, it will be shown as a tool box item in the designer.
        /// </summary>
        BitmapSource Thumbnail
        {
            get;
        }

        /// <summary>
        /// The version of the plugin.
        /// </summary>
        Version PluginVersion
        {
            get;
        }

        bool IsExecutable
        {
            get;
        }

        /// <summary>
        /// This dictionary is to sort the plugin to corresponding category. 
        /// Main Keys are !!Purpose!! and !!Output!!.
        /// </summary>
        IDictionary<String, Object> Properties
        {
            get;
        }

        bool IsFilterMsg(IMediaTrayCollection items, ref string msg);

        bool Initialize(IServiceContainer serviceContainer);

        void Execute(ExecutePurpose purpose, IList<IMediaBase> targetItems);

        void Close();
        
        void Abort();

        bool CanAbort { get;}

        event EventHandler Initilized;

        event EventHandler NotifyCompleted;

        event EventHandler NotifyAborted;

        IAppService AppService
        {
            get;
            set;
        }

        void ExecuteCustomizedCommand(object sender, PluginCommandEventArgs args);
    }
}
