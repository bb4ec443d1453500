/*
 * Carries a command name and an untyped parameter to a plugin; the constants are the names a
 * handler can compare Command against.
 */
using System;

namespace Cyrofen.GoldenGate.PluginCommon
{
    /// <summary>
    /// A command that the host sends to a plugin's ExecuteCustomizedCommand.
    /// </summary>
    public class PluginCommandEventArgs : EventArgs
    {
        public const string WorkspaceEditingMediaItems = "WorkspaceEditingMediaItems";
        public const string BackToOrganizerByAbort = "BackToOrganizerByAbort";
        public const string BackToOrganizerByClose = "BackToOrganizerByClose";
        public const string PreviewPluginExecuted = "PreviewPluginExecuted";

        /// <summary>
        /// Both values are fixed here, since the setters are private.
        /// </summary>
        public PluginCommandEventArgs(string command, object parameter)
        {
            Command = command;
            Parameter = parameter;
        }

        public string Command { get; private set; }

        public object Parameter { get; private set; }
    }
}
