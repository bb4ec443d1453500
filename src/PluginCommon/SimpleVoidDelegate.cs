/*
 * Delegate for any method that takes no arguments and returns nothing.
 */
namespace Cyrofen.GoldenGate.PluginCommon
{
    public delegate void SimpleVoidDelegate();
}
