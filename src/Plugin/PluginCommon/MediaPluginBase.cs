/*
 * Abstract base for media plugins that run inside a host reached through IAppService. Initialize
 * gets that service from a service container, runs the subclass's InitializeCore, then Prepare
 * builds the action items, header, workspace and workflows. Execute stores the purpose and target
 * items, turns on the media-type tray filter and runs OnExecuteCore; Close and Abort clean up, run
 * their hooks and raise NotifyCompleted or NotifyAborted. Handing off to another plugin
 * (ExecuteExternalPlugin, WorkspaceEditingMediaItems) saves the caller's workspace and header into
 * the caller* fields and resets the workspace; RestoreWorkspace puts it back when that plugin
 * finishes, so each backup must be paired with one restore. A name-to-workflow table lets pages,
 * external plugins and wired buttons move between named steps.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Collections.Generic;
using System.Diagnostics;
using System.Windows;
using System.Windows.Data;
using System.Windows.Media.Imaging;

using System.Windows.Controls;

namespace Cyrofen.GoldenGate.PluginCommon
{
    public abstract class MediaPluginBase : IMediaPlugin, IDisposable, INotifyPropertyChanged
    {
        /// <summary>
        /// Stored only on the first, uninitialized call to Initialize; CheckAppService reads it and
        /// fails if it is still null.
        /// </summary>
        protected System.ComponentModel.Design.IServiceContainer _serviceContainer;

        protected IAppService _appService;
        protected string _title;
        protected ExecutePurpose _purpose;

        /// <summary>
        /// Shared by every instance and loaded once, in the static constructor; Thumbnail falls
        /// back to it when a plugin sets no thumbnail of its own.
        /// </summary>
        protected static BitmapSource _defaultThumbnail;

        protected MediaPluginBase()
        {
            // IsHighlight keeps its value in this dictionary, so Properties is the store behind
            // that property.
            _properties = new ObservablePropertyDictionary<string, object>();
        }

        public static BitmapSource DefaultThumbnail { get { return _defaultThumbnail; } }

        static MediaPluginBase()
        {
            var uri = new Uri(@"pack://application:,,,/PreviewBook;component/Images/DefaultThumbnailImageLarge.png", UriKind.RelativeOrAbsolute);

            _defaultThumbnail = new BitmapImage(uri);
        }

        protected string _description;
        protected BitmapSource _thumbnail;

        // is the current instance initialized
        protected bool _isInit;
        public string Title { get { return _title; } }
        public string Description { get { return _description; } }
        public BitmapSource Thumbnail { get { return _thumbnail == null ? _defaultThumbnail : _thumbnail; } }

        public bool IsInit { get { return _isInit; } }

        public IAppService AppService
        {
            get { return _appService; }
            set { _appService = value; }
        }

        /// <summary>
        /// Lazily built cache behind TargetMediaItems; only OnCleanup clears it, so a second
        /// Execute without a cleanup still returns the list built for the earlier targets.
        /// </summary>
        private IList<IMediaItem> _TargetMediaItems;

        protected IList<IMediaBase> TargetMediaBases { get; set; }

        /// <summary>
        /// Builds, once, the IMediaItem-only subset of TargetMediaBases and keeps the selection:
        /// for bases [page, itemA, itemB] with itemB current, the result is [itemA, itemB] with
        /// itemB current at index 1. TargetMediaBases must already be set by Execute.
        /// </summary>
        protected IList<IMediaItem> TargetMediaItems
        {
            get
            {
                if (_TargetMediaItems == null)
                {
                    _TargetMediaItems = new List<IMediaItem>();

                    // The current item of the bases' default view; when it is a page rather than
                    // an IMediaItem this is null and the new list keeps its default position.
                    var currentItem = CollectionViewSource.GetDefaultView(TargetMediaBases).CurrentItem as IMediaItem;

                    var currentIndex = TargetMediaBases.IndexOf(CollectionViewSource.GetDefaultView(TargetMediaBases).CurrentItem as IMediaItem);

                    string message = string.Format("src TargetMediaBases current media item index {0}", currentIndex);
                    Trace.WriteLine(message, "Test");

                    foreach(IMediaBase imb in TargetMediaBases)
                    {
                        if(imb is IMediaItem)
                        {
                            _TargetMediaItems.Add(imb as IMediaItem);
                        }
                    }

                    // GetDefaultView returns the same view for the same list instance, so moving
                    // current here is what bindings on the filtered list will see.
                    if (currentItem != null)
                    {
                        CollectionViewSource.GetDefaultView(_TargetMediaItems).MoveCurrentTo(currentItem);
                    }

                    currentIndex = _TargetMediaItems.IndexOf(CollectionViewSource.GetDefaultView(_TargetMediaItems).CurrentItem as IMediaItem);
                    message = string.Format("new TargetMediaItems current media item index {0}", currentIndex);
                    Trace.WriteLine(message, "Test");
                }

                return _TargetMediaItems;
            }
        }

        public ExecutePurpose Purpose { get { return _purpose; } }

        /// <summary>
        /// Base plugins are always executable; subclasses override to refuse.
        /// </summary>
        public virtual bool IsExecutable { get { return true; } }

        protected IDictionary<string, object> _properties;

        public IDictionary<string, object> Properties
        {
            get { return _properties; }
        }

        /// <summary>
        /// Default reports no filter message and leaves msg as it was.
        /// </summary>
        public virtual bool IsFilterMsg(IMediaTrayCollection items, ref string msg)
        {
            return false;
        }

        public static string strIsHighlight = "strIsHighlight";

        /// <summary>
        /// The setter raises PropertyChanged on every assignment, even when the value does not
        /// change.
        /// </summary>
        public virtual bool CanAbort
        {
            get
            {
                return _canAbort;
            }
            protected set
            {
                _canAbort = value;
                OnPropertyChanged("CanAbort");
            }
        }

        protected bool _canAbort = true;

        /// <summary>
        /// A repeat call on an initialized plugin only re-runs Prepare. Otherwise the container is
        /// stored, the app service is resolved and InitializeCore runs; because &amp;= does not
        /// short-circuit, InitializeCore runs even when no app service was found.
        /// </summary>
        public bool Initialize(System.ComponentModel.Design.IServiceContainer provider)
        {
            if (_isInit)
            {
                Prepare();
                return true;
            }

            _serviceContainer = provider;
            bool succeeded = CheckAppService();
            succeeded &= InitializeCore(); // Plugin need return false while it can't initialize normally

            // only execute while plugin initialize normally
            if (succeeded)
                _isInit = true;

            // Raised whether or not initialization succeeded.
            if (Initilized != null)
                Initilized(this, null);

            // Prepare depends only on the app service, so it also runs when InitializeCore
            // returned false.
            if (_appService != null)
                Prepare();

            return succeeded;
        }

        // Prepare appService Controller etc..
        protected void Prepare()
        {
            PrepareActionItems();
            PrepareHeaderControl(_appService.HeaderController);
            PrepareWorkspaceControl(_appService.WorkspaceController);
            PrepareWorfklows();
        }

        /// <summary>
        /// One pending pair of user callbacks; a second ExecuteExternalPlugin before the first
        /// finishes replaces them.
        /// </summary>
        private ExternalPluginCallback userAbortCallback = null;
        private ExternalPluginCallback userCompleteCallback = null;

        /// <summary>
        /// Restores the caller's workspace before the user's callback runs, so that callback sees
        /// the caller's state; both stored callbacks are then cleared so neither fires twice.
        /// </summary>
        private void PluginAbortCallback(IMediaPlugin externalPlugin)
        {
            //workspace restore
            RestoreWorkspace();

            //call user's callback
            if (userAbortCallback != null)
            {
                userAbortCallback(externalPlugin);
                userCompleteCallback = null;
                userAbortCallback = null;
            }
        }

        /// <summary>
        /// Same order as the abort path: restore, then the user's callback, then clear both.
        /// </summary>
        private void PluginCompleteCallback(IMediaPlugin externalPlugin)
        {
            //workspace restore
            RestoreWorkspace();

            //call user's callback
            if (userCompleteCallback != null)
            {
                userCompleteCallback(externalPlugin);
                userCompleteCallback = null;
                userAbortCallback = null;
            }
        }

        /// <summary>
        /// Saves the user's callbacks, snapshots and resets the workspace, and gives the app
        /// service the private wrappers, so the restore always happens before user code. Needs
        /// AppService set and at least one tray in the workspace.
        /// </summary>
        public void ExecuteExternalPlugin(IMediaPlugin externalPlugin, ExecutePurpose executePurpose, IList<IMediaBase> mediaItemList, ExternalPluginCallback abortCallback, ExternalPluginCallback completeCallback)
        {
            userAbortCallback = abortCallback;
            userCompleteCallback = completeCallback;


            BackupPluginShareSetting(); // backup the workspace

            _appService.ExecuteExternalPlugin(externalPlugin, executePurpose, mediaItemList, PluginAbortCallback, PluginCompleteCallback);

        }

        /// <summary>
        /// Single-slot snapshot of the caller's shared UI state; a second backup before a restore
        /// overwrites it.
        /// </summary>
        private string callerGlobalTrayTitle = "";
        private string callerMainTitle = "";
        private bool callerMainTitleReadOnly;
        private System.Windows.Controls.ValidationRule callerMainTitleValidationRule;
        //argument:caller state
        private List<IActionItem> callerTrayHeaderActions;
        private List<IActionItem> callerTrayActions;
        private List<ITrayItem> callerTrays;
        private List<MediaType> callerSupportMediaTypes;
        private bool callerUseMediaTypesFilter;


        /// <summary>
        /// Copies the caller's settings into the caller* fields, then resets the workspace.
        /// SupportMediaTypes is set to null after copying, so an installed CustomizedFilter accepts
        /// every item while the other plugin runs; the filter flag itself is saved but not changed.
        /// </summary>
        protected void BackupPluginShareSetting()
        {

            // backup the support media type
            if (SupportMediaTypes != null)
            {
                callerSupportMediaTypes = new List<MediaType>(SupportMediaTypes);
            }

            // current plugin not use the support media type filter
            SupportMediaTypes = null;

            // backup the current state of use media type filter
            callerUseMediaTypesFilter = this.UseMediaTypesFilter;



            //backupflow

            callerMainTitle = this.AppService.HeaderController.MainTitle;
            callerMainTitleReadOnly = this.AppService.HeaderController.IsMainTitleReadOnly;
            callerMainTitleValidationRule = this.AppService.HeaderController.MainTitleValidationRule;

            var wc = _appService.WorkspaceController;
            // Index 0 is treated as the global tray: only its title is saved, and the tray stays;
            // trays from index 1 up are saved whole.
            callerGlobalTrayTitle = wc.Trays[0].TrayTitle;

            // Items are copied into new lists before wc.Reset, so the restore does not depend on
            // what Reset does to the live collections.
            callerTrayHeaderActions = new List<IActionItem>();
            foreach (var tha in wc.TrayHeaderActions)
            {
                callerTrayHeaderActions.Add(tha);
            }

            callerTrayActions = new List<IActionItem>();
            foreach (var ta in wc.TrayActions)
            {
                callerTrayActions.Add(ta);
            }


            callerTrays = new List<ITrayItem>();
            for (int i = 1; i < wc.Trays.Count; ++i)
            {
                callerTrays.Add(wc.Trays[i]);
            }


            wc.Reset();  //need careful......
        }

        /// <summary>
        /// Resets the workspace, then writes back every saved value. Saved lists are set to null
        /// once used, so a second restore without a new backup does not add them again.
        /// </summary>
        protected void RestoreWorkspace()
        {
            var wc = AppService.WorkspaceController;
            wc.Reset();

            wc.Trays[0].TrayTitle = callerGlobalTrayTitle;
            callerGlobalTrayTitle = "";


            // restore the current support media type
            this.SupportMediaTypes = callerSupportMediaTypes;

            // current plugin not use the support media type filter
            callerSupportMediaTypes = null;

            // restore the current state of use media type filter
            this.UseMediaTypesFilter = callerUseMediaTypesFilter;
            // The UseMediaTypesFilter setter only acts on a change, so when the flag is already
            // true it would not reinstall the predicate; it is set here in either case.
            if (this.UseMediaTypesFilter)
            {
                _appService.WorkspaceController.MediaTrayItemCollection.TrayFilter =
                    new Predicate<IMediaBase>(CustomizedFilter);
            }



            AppService.HeaderController.MainTitle = callerMainTitle;
            AppService.HeaderController.IsMainTitleReadOnly = callerMainTitleReadOnly;
            AppService.HeaderController.MainTitleValidationRule = callerMainTitleValidationRule;
            callerMainTitleValidationRule = null;

            // Header actions are added to whatever Reset left, while tray actions below are
            // cleared first.
            if (callerTrayHeaderActions != null)
            {
                foreach (var tha in callerTrayHeaderActions)
                {
                    wc.TrayHeaderActions.Add(tha);
                }
                callerTrayHeaderActions = null;
            }


            if (callerTrayActions != null)
            {
                wc.TrayActions.Clear();
                foreach (var ta in callerTrayActions)
                {
                    wc.TrayActions.Add(ta);
                }
                callerTrayActions = null;
            }

            if (callerTrays != null)
            {
                // Trays are appended in their saved order after whatever trays remain after Reset.
                for (int i = 0; i < callerTrays.Count; ++i)
                {
                    wc.Trays.Add(callerTrays[i]);
                }
                callerTrays = null;
            }

        }

        /// <summary>
        /// Skips OnPreExecuteCore and leaves the purpose and targets as they were, so neither the
        /// filter nor the main title is set.
        /// </summary>
        [Obsolete("Please use Execute(purpose, targetItems) one")]
        public virtual void Execute() { OnExecuteCore(); }

        /// <summary>
        /// Purpose and targets are stored before the hooks run, so OnPreExecuteCore and
        /// OnExecuteCore can read them.
        /// </summary>
        public virtual void Execute(ExecutePurpose purpose, IList<IMediaBase> targetBases)
        {
            _purpose = purpose;

            TargetMediaBases = targetBases;

            OnPreExecuteCore();
            OnExecuteCore();
        }

        /// <summary>
        /// Cleanup runs before OnCloseCore, so the hook already sees null targets and _isInit
        /// false; NotifyCompleted is raised last.
        /// </summary>
        public virtual void Close()
        {
            OnCleanup();
            OnCloseCore();
            OnNotifyClosed();
        }

        /// <summary>
        /// Same order as Close but raises NotifyAborted; Dispose also goes through here.
        /// </summary>
        public virtual void Abort()
        {
            OnCleanup();
            OnAbortCore();
            OnNotifyAborted();
        }

        protected virtual void OnNotifyAborted()
        {
            if (NotifyAborted != null)
                NotifyAborted(this, null);
        }

        protected virtual void OnNotifyClosed()
        {
            if (NotifyCompleted != null)
                NotifyCompleted(this, null);
        }

        protected bool _UseCustomizedFilter = false;

        public System.Version PluginVersion { get { return _version; } }
        /// <summary>
        /// Null means every media type is accepted by CustomizedFilter.
        /// </summary>
        public System.Collections.Generic.IList<MediaType> SupportMediaTypes { get; protected set; }

        private Version _version = new Version(1, 0, 0, 0);

        public event EventHandler Initilized;

        public event EventHandler NotifyCompleted;

        public event EventHandler NotifyAborted;

        /// <summary>
        /// The setter acts only when the value changes, installing CustomizedFilter as the tray
        /// filter or removing it; that needs _appService to be set.
        /// </summary>
        protected bool UseMediaTypesFilter
        {
            get
            {
                return _UseCustomizedFilter;
            }
            set
            {
                if (value != _UseCustomizedFilter)
                {

                    _UseCustomizedFilter = value;

                    if (_UseCustomizedFilter)
                        _appService.WorkspaceController.MediaTrayItemCollection.TrayFilter = new Predicate<IMediaBase>(CustomizedFilter);
                    else
                        _appService.WorkspaceController.MediaTrayItemCollection.TrayFilter = null;
                }
            }
        }


        /// <summary>
        /// Returning false leaves _isInit false, so the next Initialize goes through the full path
        /// again.
        /// </summary>
        protected virtual bool InitializeCore()
        {
            return true;
        }

        protected virtual void OnCloseCore() { }

        protected virtual void OnAbortCore() { }

        /// <summary>
        /// Clearing _isInit makes the next Initialize resolve the app service and call
        /// InitializeCore again instead of only re-running Prepare.
        /// </summary>
        protected virtual void OnCleanup()
        {
            TargetMediaBases = null;
            _TargetMediaItems = null;
            UseMediaTypesFilter = false;
            _isInit = false;
        }

        protected virtual bool CheckAppService()
        {
            _appService = _serviceContainer.GetService(typeof(IAppService)) as IAppService;
            return _appService != null;
        }

        /// <summary>
        /// Turns the media-type filter on and shows this plugin's Title as the main title before
        /// OnExecuteCore runs.
        /// </summary>
        protected virtual void OnPreExecuteCore()
        {
            UseMediaTypesFilter = true;
            _appService.HeaderController.MainTitle = Title;
        }

        protected virtual void OnExecuteCore() { }

        /// <summary>
        /// Disposing aborts, which raises NotifyAborted.
        /// </summary>
        public void Dispose()
        {
            Abort();
        }

        /// <summary>
        /// With SupportMediaTypes [EMT_Image], an image item passes, a video item is hidden, and
        /// any non-IMediaItem such as a page passes.
        /// </summary>
        protected virtual bool CustomizedFilter(IMediaBase item)
        {
            if (SupportMediaTypes == null)
            {
                return true;
            }

            // if the item is a media item, then check its media type
            // if it is a page, then say good right now ...
            return item is IMediaItem ?
                SupportMediaTypes.Contains((item as IMediaItem).MediaType) : true;
        }

        /// <summary>
        /// A view takes priority over an external plugin; with neither, Navigate is called with a
        /// null view. Tray actions carried by the workflow replace the current ones after
        /// navigation.
        /// </summary>
        public void NavigateWorkflow(WorkflowUIElement workflow)
        {
            if (workflow.view != null)
            {
                _appService.Navigate(workflow.view, workflow.TransitionName, workflow.workspaceState);
            }
            else if (workflow.ExternalPlugin != null)
            {
                ExecuteExternalPlugin(workflow.ExternalPlugin, ExecutePurpose.General, workflow.TargetMediaItems, workflow.AbortCallback, workflow.CompleteCallback);
            }
            else
                _appService.Navigate(workflow.view, workflow.TransitionName, workflow.workspaceState);

            if (workflow.TrayActions != null)
            {
                _appService.WorkspaceController.TrayActions.Clear();
                foreach (var item in workflow.TrayActions)
                {
                    _appService.WorkspaceController.TrayActions.Add(item);
                }
            }
        }

        /// <summary>
        /// Anything that is not a workflow is shown full screen.
        /// </summary>
        public void Navigate(object navigatedElement)
        {
            if (navigatedElement is WorkflowUIElement)
                NavigateWorkflow(navigatedElement as WorkflowUIElement);
            else
                _appService.Navigate(navigatedElement, WorkspaceTrayState.FullScreen);
        }

        /// <summary>
        /// Unknown names throw KeyNotFoundException from the dictionary indexer.
        /// </summary>
        public void NavigateByName(string pageName)
        {
            Navigate(WorkflowTable[pageName]);
        }

        public void Start(string pageName)
        {
            NavigateByName(pageName);
        }

        /// <summary>
        /// An existing workflow with the same name is replaced.
        /// </summary>
        public void AddWorkflow(string workflowName, WorkflowUIElement workflow)
        {
            WorkflowTable[workflowName] = workflow;
        }

        public void AddWorkflow(string workflowName, System.Windows.FrameworkElement page)
        {
            WorkflowUIElement newWorkflow = new WorkflowUIElement();
            newWorkflow.view = page;
            WorkflowTable[workflowName] = newWorkflow;
        }

        /// <summary>
        /// Looks the button up by name in the page's name scope; the workflow must have a view.
        /// Each call adds another Click subscription, and the map keeps only the latest target page
        /// for that button.
        /// </summary>
        public void AddButtonConnections(string workflowName, string elementName, string pageNext)
        {
            WorkflowUIElement workflow = WorkflowTable[workflowName];
            FrameworkElement fe = workflow.view;

            Button button = fe.FindName(elementName) as Button;

            if (button != null)
            {
                button.Click += new RoutedEventHandler(this.ButtonClick);

                ButtonConnections[button] = pageNext;
            }
        }

        /// <summary>
        /// Adds the handler directly and makes no ButtonConnections entry, so ButtonClick ignores
        /// this button.
        /// </summary>
        public void AddButtonConnections(string pageName, string elementName, RoutedEventHandler handler)
        {
            WorkflowUIElement workflow = WorkflowTable[pageName];
            FrameworkElement fe = workflow.view;

            Button button = fe.FindName(elementName) as Button;

            if (button != null)
            {
                button.AddHandler(Button.ClickEvent, handler);
            }
        }

        /// <summary>
        /// Uses OriginalSource, so only a click whose source is a mapped Button navigates.
        /// </summary>
        private void ButtonClick(object sender, RoutedEventArgs e)
        {
            Button button = e.OriginalSource as Button;

            if (button != null && ButtonConnections.ContainsKey(button))
            {
                NavigateByName(ButtonConnections[button]);
            }
        }

        /// <summary>
        /// Keys are workflow names used by NavigateByName; ButtonConnections maps button instances
        /// to the page they open.
        /// </summary>
        public Dictionary<string, WorkflowUIElement> WorkflowTable = new Dictionary<string, WorkflowUIElement>();
        protected Dictionary<System.Windows.Controls.Button, string> ButtonConnections = new Dictionary<Button, string>();
        protected ActionItem _CancelActionItem;
        protected ActionItem _NextActionItem;

        protected virtual void PrepareWorfklows() {; }

        protected virtual void PrepareWorkspaceControl(IWorkspaceController workspaceController)
        {
            PrepareDefaultTrayHeaderActions();
        }

        /// <summary>
        /// Saved by WorkspaceEditingMediaItems and used by BackToPreviousPlugin to return to where
        /// editing started.
        /// </summary>
        protected WorkspaceTrayState PreviousState;
        protected object PreviousNavigateItem;

        //listen to  the event that PluginExuted Raised by other plugin 
        protected IMediaPlugin _senderMediaPlugin;
        public IMediaPlugin SenderMediaPlugin { get { return _senderMediaPlugin; } }

        /// <summary>
        /// Sends each known command to its handler; unknown commands are ignored.
        /// </summary>
        public virtual void ExecuteCustomizedCommand(object sender, PluginCommandEventArgs args)
        {
            if (args.Command == PluginCommandEventArgs.WorkspaceEditingMediaItems)
                WorkspaceEditingMediaItems();
            else if (args.Command == PluginCommandEventArgs.BackToOrganizerByAbort)
                OnBackToOrganizer(false);
            else if (args.Command == PluginCommandEventArgs.BackToOrganizerByClose)
                OnBackToOrganizer(true);
            else if (args.Command == PluginCommandEventArgs.PreviewPluginExecuted)
                OnPreviewPluginExecuted(args);
        }



        protected void OnPreviewPluginExecuted(PluginCommandEventArgs args)
        {
            _senderMediaPlugin = args.Parameter as IMediaPlugin;
        }

        protected bool ClearTrayOnPluginComplete = false;
        /// <summary>
        /// Runs only when the tray has a current item. After backing up, images go to ImageEdit,
        /// videos to VideoEdit, and non-media items such as pages to ImageEdit; other media types
        /// restore right away without navigating. Errors are traced and unwound through
        /// BackToPreviousPlugin.
        /// </summary>
        protected void WorkspaceEditingMediaItems()
        {
            var currentItem = _appService.WorkspaceController.MediaTrayItemCollection.View.CurrentItem as IMediaBase;

            if (currentItem != null)
            {
                BackupPluginShareSetting();
                PreviousState = _appService.WorkspaceController.State;
                PreviousNavigateItem = _appService.CurrentNavigateItem;

                try
                {
                    IMediaTrayCollection mediaItems = _appService.WorkspaceController.MediaTrayItemCollection;

                    IMediaItem currentMediaItem = currentItem as IMediaItem;
                    if (currentMediaItem != null)
                    {
                        // Stores the item's index in the tray collection so the editing plugin can
                        // find it.
                        _appService.AppProperties["CurrentMediaItem"] = _appService.WorkspaceController.MediaTrayItemCollection.IndexOf(currentMediaItem);

                        if (currentMediaItem != null && currentMediaItem.MediaType == MediaType.EMT_Image)
                        {
                            _appService.ExecuteExternalPlugin(MediaPluginPurpose.ImageEdit, mediaItems, EditAborted, EditCompleted);
                        }
                        else if (currentMediaItem != null && currentMediaItem.MediaType == MediaType.EMT_Video)
                        {
                            _appService.ExecuteExternalPlugin(MediaPluginPurpose.VideoEdit, mediaItems, EditAborted, EditCompleted);
                        }
                        else
                        {
                            RestoreWorkspace();
                        }
                    }
                    else
                    {
                        _appService.ExecuteExternalPlugin(MediaPluginPurpose.ImageEdit, mediaItems, EditAborted, EditCompleted);
                    }
                }
                catch (Exception ex)
                {
                    Trace.TraceError(ex.Message);
                    BackToPreviousPlugin();
                }
            }
        }

        /// <summary>
        /// Only a close with ClearTrayOnPluginComplete set empties the tray; an abort leaves it.
        /// </summary>
        protected void OnBackToOrganizer(bool IsComplete)
        {
            if (IsComplete && ClearTrayOnPluginComplete)
                _appService.WorkspaceController.MediaTrayItemCollection.Reset();
        }

        private void EditAborted(IMediaPlugin sender)
        {
            BackToPreviousPlugin();
        }

        private void EditCompleted(IMediaPlugin sender)
        {
            BackToPreviousPlugin();
        }

        /// <summary>
        /// Restores the backed-up workspace, then returns to the saved item and tray state.
        /// </summary>
        protected virtual void BackToPreviousPlugin()
        {
            RestoreWorkspace();

            _appService.Navigate(PreviousNavigateItem, PreviousState);
            PreviousNavigateItem = null;
        }

        /// <summary>
        /// By default the main title is read-only and has no validation rule.
        /// </summary>
        protected virtual void PrepareHeaderControl(IHeaderController headerController)
        {
            headerController.IsMainTitleReadOnly = true;
            headerController.MainTitleValidationRule = null;
        }

        /// <summary>
        /// New items are created on every call, each with its click handler and resource strings.
        /// </summary>
        protected virtual void PrepareActionItems()
        {
            _CancelActionItem = new ActionItem();
            _CancelActionItem.Title = ResourceLoader.LoadString("CancelMediaButtonTitle");
            _CancelActionItem.Description = ResourceLoader.LoadString("CancelMediaButtonDescription");
            _CancelActionItem.ClickHandler += CancelActionItemClick;

            _NextActionItem = new ActionItem();
            _NextActionItem.Title = ResourceLoader.LoadString("NextMediaButtonTitle");
            _NextActionItem.Description = ResourceLoader.LoadString("NextMediaButtonTitle_Description");
            _NextActionItem.ClickHandler += NextActionItemClick;

        }

        /// <summary>
        /// Navigates to a fully transparent label, which shows a blank page and leaves the tray
        /// state unchanged.
        /// </summary>
        protected void NavigateNullPage()
        {
            Label lbl = new Label();
            lbl.Opacity = 0.0;
            _appService.Navigate(lbl, WorkspaceTrayState.UnChanged);
        }

        /// <summary>
        /// Replaces the header actions with Cancel then Next, loading their descriptions again;
        /// needs PrepareActionItems to have run.
        /// </summary>
        protected void PrepareDefaultTrayHeaderActions()
        {
            _appService.WorkspaceController.TrayHeaderActions.Clear();

            _CancelActionItem.Description = ResourceLoader.LoadString("CancelMediaButtonDescription");
            _appService.WorkspaceController.TrayHeaderActions.Add(_CancelActionItem);

            _NextActionItem.Description = ResourceLoader.LoadString("NextMediaButtonTitle_Description");
            _appService.WorkspaceController.TrayHeaderActions.Add(_NextActionItem);
        }

        private void CancelActionItemClick(object sender, EventArgs args)
        {
            OnTrayHeaderCancelClick();
        }

        /// <summary>
        /// Cancel aborts by default.
        /// </summary>
        protected virtual void OnTrayHeaderCancelClick()
        {
            Abort();
        }

        private void NextActionItemClick(object sender, EventArgs args)
        {
            OnTrayHeaderNextClick();
        }
        /// <summary>
        /// Next does nothing unless a subclass overrides it.
        /// </summary>
        protected virtual void OnTrayHeaderNextClick()
        {

        }

        protected void SaveCore()
        {
        }

        protected void SaveHandler(object sender, EventArgs args)
        {
            SaveCore();
        }

        /// <summary>
        /// Calls SaveCore, then Close, which cleans up and raises NotifyCompleted.
        /// </summary>
        protected void SaveAndExitHandler(object sender, EventArgs args)
        {
            SaveCore();
            Close();
        }

        protected void AbortHandler(object sender, EventArgs args)
        {
            Abort();
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(string propName)
        {
            if (this.PropertyChanged != null)
            {
                PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propName));
            }
        }

        /// <summary>
        /// The getter stores false the first time it is read; the cast throws if a non-bool was
        /// stored under the key. The setter also raises a change for HighlightStringBack.
        /// </summary>
        public bool IsHighlight
        {
            get
            {
                if (!Properties.ContainsKey(strIsHighlight))
                    Properties[strIsHighlight] = false;
                return (bool)Properties[strIsHighlight];
            }
            set
            {
                Properties[strIsHighlight] = value;
                this.OnPropertyChanged(strIsHighlight);
                this.OnPropertyChanged("HighlightStringBack");
            }
        }
    }
}
