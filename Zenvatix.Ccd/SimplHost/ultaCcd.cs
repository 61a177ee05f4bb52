/*
 * The process-wide services endpoints reach through ultaCcd: Endpoints, the one endpoint manager;
 * Orphans, the one orphanage that joins children to their parents; Log, the error and warning log.
 */
using Crestron.SimplSharp;
using Zenvatix.Ccd.SimplHost.Orphanages;

namespace Zenvatix.Ccd.SimplHost
{
    public static class ultaCcd
    {
        public static class Endpoints
        {
            private static readonly EndpointManager manager = new EndpointManager();

            /// <summary>
            /// Registers an endpoint with the manager.
            /// </summary>
            public static void Register(AEndpoint endpoint) => manager.Register(endpoint);

            public static EndpointManager Manager() => manager;
        }

        public static class Orphans
        {
            public static readonly Orphanage Orphanage = new Orphanage();
        }

        /// <summary>
        /// Error logs an error and Warn a warning, each as "source.method: message".
        /// </summary>
        public static class Log
        {
            public static void Error(string source, string method, string format, params object[] args) => ErrorLog.Error(source + "." + method + ": " + string.Format(format, args));

            public static void Warn(string source, string method, string format, params object[] args) => ErrorLog.Warn(source + "." + method + ": " + string.Format(format, args));
        }
    }
}
