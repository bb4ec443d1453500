using System.Windows;

namespace Cyrofen.GoldenGate.PluginCommon
{
    /// <summary>
    /// This MessageBox service is for Cyrofen MediaOrg user interface style 
    /// MessageBox which will be displayed when user do some operation
    /// </summary>
    public interface IMessageBox
    {
        //
        // Methods:
        //

        void Close();
        void SetButtonState(MessageBoxButton button);
        void SetCaption(string caption);
        void SetMessage(string message);
        bool IsShowing { get;}

        /// <summary>
        /// Show a message box in Media Organizer UI style
        /// </summary>
        /// <param name="message">The MessageBox body information</param>
        /// <returns>push button result: OK or Cancel</returns>
        MessageBoxResult Show(
            string message);

        /// <summary>
        /// Show a message box in Media Organizer UI style
        /// </summary>
        /// <param name="message">The MessageBox body information</param>
        /// <param name="caption">The MessageBox head information</param>
        /// <returns>push button result: OK or Cancel</returns>
        MessageBoxResult Show(
            string message,
            string caption);

        /// <summary>
        /// Show a message box in Media Organizer UI style
        /// </summary>
        /// <param name="message">The MessageBox body information</param>
        /// <param name="button">The button flags for the message box,
        /// it can have MessageBoxButton.OK or MessageBoxButton.OKCancel</param>
        /// <returns>push button result: OK or Cancel</returns>
        MessageBoxResult Show(
            string message,
            MessageBoxButton button);

        /// <summary>
        /// Show a message box in Media Organizer UI style
        /// </summary>
        /// <param name="message">The MessageBox body information</param>
        /// <param name="caption">The MessageBox head information</param>
        /// <param name="icon">The icon flags for the message box,
        /// it can have MessageBoxImage.None, MessageBoxImage.Information
        /// MessageBoxImage.Error, MessageBoxImage.Question</param>
        /// <param name="button">The button flags for the message box,
        /// it can have MessageBoxButton.OK or MessageBoxButton.OKCancel</param>
        /// <returns>push button result: OK or Cancel</returns>
        MessageBoxResult Show(
            string message,
            string caption,
            MessageBoxImage icon,
            MessageBoxButton button);

        /// <summary>
        /// Show a message box in Media Organizer UI style
        /// </summary>
        /// <param name="message">The MessageBox body information</param>
        /// <param name="caption">The MessageBox head information</param>
        /// <param name="icon">The icon flags for the message box,
        /// it can have MessageBoxImage.None, MessageBoxImage.Information
        /// MessageBoxImage.Error, MessageBoxImage.Question</param>
        /// <returns>push button result: OK or Cancel</returns>
        MessageBoxResult Show(
            string message,
            string caption,
            MessageBoxImage icon);

        /// <summary>
        /// Show a msg box with only OK button but with customize string, user need to pass 
        /// </summary>
        /// <param name="customizeOKString">OK button string</param>
        /// <param name="message">body string</param>
        /// <param name="caption">head string</param>
        MessageBoxResult ShowCustomizeOK(string customizeOKString, string message, string caption);

        /// <summary>
        /// Show a msg box with two button OK and CANCEL but with customize string, user need to pass 
        /// </summary>
        /// <param name="customizeOKString">OK button string</param>
        /// <param name="customizeCanelString">CANCEL button string</param>
        /// <param name="message">body string</param>
        /// <param name="caption">head string</param>
        MessageBoxResult ShowCustomizeOKCancel(string customizeOKString, string customizeCanelString, string message, string caption);

        /// <summary>
        /// Show a msg box with three button YES NO and CANCEL but with customize string, user need to pass 
        /// </summary>
        /// <param name="customizeYESString">YES button string</param>
        /// <param name="customizeNOString">NO button string</param>
        /// <param name="customizeCancelString">CANCEL button string</param>
        /// <param name="message">body string</param>
        /// <param name="caption">head string</param>
        MessageBoxResult ShowCustomizeYesNoCancel(string customizeYESString, string customizeNOString, string customizeCancelString, string message, string caption);

        /// <summary>
        /// Show a msg box with two button YES and NO but with customize string, user need to pass 
        /// </summary>
        /// <param name="customizeYESString">YES button string</param>
        /// <param name="customizeNOString">NO button string</param>
        /// <param name="message">body string</param>
        /// <param name="caption">head string</param>
        MessageBoxResult ShowCustomizeYesNo(string customizeYESString, string customizeNOString, string message, string caption);
    }
}
