using System;

namespace Cyrofen.GoldenGate.PluginCommon
{
    public interface IStartupAccelerator
    {
        void Execute(ShellCommandStage Stage, IAppTaskService serv);
        /// <summary>
        /// Optional-implement, MO only support returns null. Get the modules needed to load at higher priority
        /// </summary>
        string[] ProvideModules();
        /// <summary>
        /// Essential-Implement, if returns null, means nothing to do, the accelerator is finish
        /// </summary>
        /// <param name="stage">shell command to be executed</param>
        /// <returns>Returns the sequence of tasks needed to be executed in background thread, could be null.</returns>
        Action[] ProvideTasks( ShellCommandStage stage );
    }
}
