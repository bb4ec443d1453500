/*
 * Creates a service object of the requested type for a service container.
 */
using System;
using System.ComponentModel.Design;

namespace Cyrofen.GoldenGate.PluginCommon
{
    public delegate object MediaServiceCreatorCallback(IServiceContainer container, Type serviceType); 
}
