/*
 * Named stages, including startup moments; NotExecute is zero, hence the default.
 */
namespace Cyrofen.GoldenGate.PluginCommon
{
    public enum ShellCommandStage
    {
        NotExecute,
        PostSplash,
        WindowContentRendered,
        OnFirstUIIdle,
        ExternalProcess
    }
}
