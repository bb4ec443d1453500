using System;
using System.ComponentModel;
using System.Windows;

namespace Cyrofen.GoldenGate.PluginCommon
{
    public interface IProgressBar
    {
        event EventHandler CancelClick;
        event EventHandler Opened;
        event EventHandler Closed;
        event CancelEventHandler ClosingOverride;

        bool IsCancellingEnabled { get; set; }
        int Maximum { get; set; }
        string Title { get; set; }
        bool IsIndeterminate { get; set; }
        bool IsBusy { get; }
        bool IsAutoCloseMask { get; set;}
        int GetProgressBarMaskID();
        void SetProgressIconState(enumProgressIconState progressState);

        void NavigateBack();

        // It is for common handle, because operation may happen in different thread,
        // ShowProgress should be the first one to call, and it will not call any UI SDK again,
        // It will just wait until:
        // 1. ProgressWorker's RunWorkerCompleted, when every operation done
        // 2. CancelClick: when cancel pushed
        // 3. Opened: The User Control is shown
        // 4. Closed: The User Control is closed
        void Show();
        void UpdateProgress(int ProgressPercentage, string state);
        void Close();

        event RunWorkerCompletedEventHandler ProgressWorkerCompleted;

        string TransitionEffect { get; set;}
        //For V2, please use Navi2RunDuringTime, Navi2RunUntilCanceled, Navi2RunWorkerThread
        void Navi2Show(int maskID);
        void Navi2RunDuringTime(string title, string message, int milliseconds, int maskID);
        void Navi2RunUntilCanceled(string title, string msg, int maskID);
        void Navi2RunWorkerThread(string title, DoWorkEventHandler workHandler, int maskID);
        void Navi2RunWorkerThread(string title, DoWorkEventHandler workHandler, object argument, int maskID);
        bool RunWorkerThread(string title, DoWorkEventHandler workHandler);
        bool RunWorkerThread(string title, DoWorkEventHandler workHandler, object argument);
        bool RunDuringTime(string title, string message, int milliseconds);
        bool RunUntilCanceled(string title, string msg);
    }


}
