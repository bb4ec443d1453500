/*
 * Event arguments that add no data beyond EventArgs.
 */
using System;

namespace Cyrofen.GoldenGate.PluginCommon
{
    public class ContainerChangeEventArgs : EventArgs
    {
    }
}
