/*
 * Keeps the registered endpoints by UniqueId. Their sends go to the core through Link, which the
 * starting code sets; the core's commands reach them through the Update methods.
 */
using System.Collections.Generic;
using Zenvatix.Ccd.SimplHome.Devices;
using Zenvatix.ProtobufLight;

namespace Zenvatix.Ccd.SimplHost
{
    /// <summary>
    /// The connection to the home core that endpoint traffic goes out through.
    /// </summary>
    public interface ICoreLink
    {
        void SendProperties(ushort instanceId, ushort uniqueId, int messageKey, byte[] message);
        void SendBinaryState(ushort instanceId, ushort uniqueId, uint index, bool state);
        void SendIntegerValue(ushort instanceId, ushort uniqueId, uint index, uint value);
        void SendStringValue(ushort instanceId, ushort uniqueId, uint index, string value);
        void SendIndexedStringValue(ushort instanceId, ushort uniqueId, uint cmdIndex, uint index, string value);
        void SendRcbValue(ushort instanceId, ushort uniqueId, uint index, uint value, uint time, bool isAbsolute, bool isRampEnd);
    }

    public class EndpointManager
    {
        private readonly Dictionary<ushort, AEndpoint> endpoints = new Dictionary<ushort, AEndpoint>();

        /// <summary>
        /// The link to the core. While it is unset, sends go nowhere.
        /// </summary>
        public ICoreLink Link { get; set; }

        /// <summary>
        /// Keeps the endpoint, replacing one of the same UniqueId, and sends its info message.
        /// </summary>
        internal void Register(AEndpoint endpoint)
        {
            lock (endpoints)
            {
                endpoints[endpoint.UniqueId] = endpoint;
            }
            MessageBase info = endpoint.GetInfoMessage();
            if (info != null)
            {
                var output = new ProtobufOutput();
                info.WriteTo(output);
                Link?.SendProperties(endpoint.InstanceId, endpoint.UniqueId, info.MessageFieldKey, output.ToArray());
            }
        }

        public void SendBinaryState(ushort instanceId, ushort uniqueId, uint index, bool state) => Link?.SendBinaryState(instanceId, uniqueId, index, state);

        public void SendIntegerValue(ushort instanceId, ushort uniqueId, uint index, uint value) => Link?.SendIntegerValue(instanceId, uniqueId, index, value);

        public void SendStringValue(ushort instanceId, ushort uniqueId, uint index, string value) => Link?.SendStringValue(instanceId, uniqueId, index, value);

        public void SendIndexedStringValue(ushort instanceId, ushort uniqueId, uint cmdIndex, uint index, string value) => Link?.SendIndexedStringValue(instanceId, uniqueId, cmdIndex, index, value);

        public void SendRcbValue(ushort instanceId, ushort uniqueId, uint index, uint value, uint time, bool isAbsolute, bool isRampEnd) => Link?.SendRcbValue(instanceId, uniqueId, index, value, time, isAbsolute, isRampEnd);

        public void UpdateActionTrigger(ushort uniqueId, uint index) => Find<IActionUpdateable>(uniqueId, nameof(UpdateActionTrigger))?.UpdateActionTrigger(index);

        public void UpdateIntegerValue(ushort uniqueId, uint index, uint value) => Find<IIntegerUpdateable>(uniqueId, nameof(UpdateIntegerValue))?.UpdateIntegerValue(index, value);

        public void UpdateBinaryState(ushort uniqueId, uint index, bool state) => Find<IBinaryUpdateable>(uniqueId, nameof(UpdateBinaryState))?.UpdateBinaryState(index, state);

        public void UpdateIndexedIntegerValue(ushort uniqueId, uint cmdIndex, uint index, uint value) => Find<IIndexedIntegerUpdateable>(uniqueId, nameof(UpdateIndexedIntegerValue))?.UpdateIndexedIntegerValue(cmdIndex, index, value);

        public void UpdateStringValue(ushort uniqueId, uint index, string value) => Find<IStringUpdateable>(uniqueId, nameof(UpdateStringValue))?.UpdateStringValue(index, value);

        /// <summary>
        /// The endpoint with this UniqueId as T, or null; an unknown UniqueId is logged.
        /// </summary>
        private T Find<T>(ushort uniqueId, string method) where T : class
        {
            AEndpoint endpoint;
            lock (endpoints)
            {
                if (!endpoints.TryGetValue(uniqueId, out endpoint))
                {
                    ultaCcd.Log.Warn(nameof(EndpointManager), method, "No endpoint has UniqueId {0}", uniqueId);
                }
            }
            return endpoint as T;
        }
    }
}
