// A stand-in for System.Runtime.Remoting.Services.RemotingClientProxy, built into the client library
// in its place: Mono leaves ConfigureProxy empty and the Url setter unimplemented, so the proxy's _tp
// would stay null. It holds only what the proxy calls, and connects _tp to the service's URL.
using System;
using System.ComponentModel;

namespace System.Runtime.Remoting.Services
{
    public abstract class RemotingClientProxy : Component
    {
        /// <summary>
        /// The transparent proxy of the remote object; the calls made on it go to the service.
        /// </summary>
        protected object _tp;

        protected void ConfigureProxy(Type type, string url)
        {
            _tp = Activator.GetObject(type, url);
        }
    }
}
