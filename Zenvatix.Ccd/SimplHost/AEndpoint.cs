/*
 * Holds an endpoint's identity: unique id, instance id, friendly name, folder name and version.
 * Initialise fills these fields and then passes the endpoint to ultaCcd.Endpoints.Register and
 * ultaCcd.Orphans.Orphanage.Register. EndpointHash combines the ids and name with the subclass's
 * EndpointType into one int. Sorting compares UniqueId alone.
 */
using Crestron.SimplSharp;
using System;
using System.Collections.Generic;
using Zenvatix.Ccd.SimplProtocol.Enums;
using Zenvatix.ProtobufLight;

namespace Zenvatix.Ccd.SimplHost
{
    public abstract class AEndpoint : IComparable<AEndpoint>
    {
        protected AEndpoint()
        {

        }

        /// <summary>
        /// new Version throws on a string it cannot parse. That happens before either registration
        /// call, although the ids and names have already been set by then.
        /// </summary>
        public void Initialise(ushort id, SimplSharpString verNum, SimplSharpString epName, string folderPositionId)
        {
            UniqueId = id;
            FriendlyName = epName.ToString();
            FolderName = GetFolderName(folderPositionId);
            Version = new Version(verNum.ToString());
            ultaCcd.Endpoints.Register(this);
            ultaCcd.Orphans.Orphanage.Register(this);
        }

        /// <summary>
        /// Drops the last dot and everything after it, so "1.4.2" gives "1.4". With no dot,
        /// LastIndexOf returns -1 and Remove throws; the error is logged and an empty string is
        /// returned. A null input ends the same way.
        /// </summary>
        private string GetFolderName(string folderName)
        {
            string formattedName = string.Empty;
            try
            {
                formattedName = folderName.Remove(folderName.LastIndexOf('.'), folderName.Length - folderName.LastIndexOf('.'));
            }
            catch (Exception e)
            {
                ultaCcd.Log.Error(nameof(AEndpoint), "GetFolderName", "Not inside a valid folder {0} - {1}", folderName, e);
            }
            return formattedName;
        }

        public ushort UniqueId { get; set; }
        public ushort InstanceId { get; set; }
        public string FriendlyName { get; set; }
        public string FolderName { get; set; }
        public Version Version { get; set; }

        internal virtual EndpointType EndpointType()
        {
            return Zenvatix.Ccd.SimplProtocol.Enums.EndpointType.DefaultEndpoint;
        }

        internal virtual bool IsMasterEndpoint()
        {
            return false;
        }

        /// <summary>
        /// The properties the endpoint manager hands the core on registration; none by default.
        /// </summary>
        internal virtual MessageBase GetInfoMessage()
        {
            return null;
        }

        /// <summary>
        /// UniqueId fills the upper 16 bits and InstanceId the lower 16, so 3 and 2 give 0x30002.
        /// The endpoint type shifted left by 8, and the name hash when a name is set, are XORed
        /// over that.
        /// </summary>
        public virtual int EndpointHash()
        {
            return string.IsNullOrEmpty(FriendlyName) ? (UniqueId << 16 | InstanceId) ^ ((int)EndpointType() << 8)
                                                      : (UniqueId << 16 | InstanceId) ^ HashString(FriendlyName) ^ ((int)EndpointType() << 8);
        }

        /// <summary>
        /// XORs each character shifted left by i % 4 bits, so "AB" gives 65 ^ (66 &lt;&lt; 1) = 65
        /// ^ 132 = 197. Different strings can produce the same value.
        /// </summary>
        public int HashString(string str)
        {
            int hashCode = 0;
            for (int i = 0; i < str.Length; i++)
            {
                hashCode ^= str[i] << (i % 4);
            }
            return hashCode;
        }


        /// <summary>
        /// Endpoints with the same UniqueId compare equal whatever their InstanceId or type, and a
        /// null other throws.
        /// </summary>
        public int CompareTo(AEndpoint other)
        {
            return UniqueId.CompareTo(other.UniqueId);
        }
    }

    public class APropertyStore
    {
        public APropertyStore()
        {

        }
    }
}
