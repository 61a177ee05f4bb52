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
        /// <summary>
        /// The endpoint manager.
        /// </summary>
        public static class M
        {
            private static readonly EndpointManager manager = new EndpointManager();

            /// <summary>
            /// Registers an endpoint with the manager, which hands its properties to the core.
            /// </summary>
            public static void f(AEndpoint endpoint)
            {
                manager.Register(endpoint);
            }

            /// <summary>
            /// Returns the manager.
            /// </summary>
            public static EndpointManager f()
            {
                return manager;
            }
        }

        /// <summary>
        /// The orphanage endpoints and scenes register with.
        /// </summary>
        public static class V
        {
            public static readonly Orphanage f = new Orphanage();
        }

        /// <summary>
        /// The log: f writes an error and R a warning, each as "source.method: message".
        /// </summary>
        public static class T
        {
            public static void f(string source, string method, string format, params object[] args)
            {
                ErrorLog.Error(Line(source, method, format, args));
            }

            public static void R(string source, string method, string format, params object[] args)
            {
                ErrorLog.Warn(Line(source, method, format, args));
            }

            private static string Line(string source, string method, string format, object[] args)
            {
                return source + "." + method + ": " + string.Format(format, args);
            }
        }
    }
}
