/*
 * The process-wide services endpoints reach by short names: M, the one endpoint manager; V, the
 * one orphanage that joins children to their parents; T, the error and warning log.
 */
using Crestron.SimplSharp;
using Zenvatix.Ccd.SimplHost.Orphanages;

namespace Zenvatix.Ccd.SimplHost
{
    public static class ultaCcd
    {
        public static class M
        {
            private static readonly EndpointManager manager = new EndpointManager();

            /// <summary>
            /// Registers an endpoint with the manager.
            /// </summary>
            public static void f(AEndpoint endpoint) => manager.Register(endpoint);

            public static EndpointManager f() => manager;
        }

        public static class V
        {
            public static readonly Orphanage f = new Orphanage();
        }

        /// <summary>
        /// f logs an error and R a warning, each as "source.method: message".
        /// </summary>
        public static class T
        {
            public static void f(string source, string method, string format, params object[] args) => ErrorLog.Error(source + "." + method + ": " + string.Format(format, args));

            public static void R(string source, string method, string format, params object[] args) => ErrorLog.Warn(source + "." + method + ": " + string.Format(format, args));
        }
    }
}
