/*
 * Base for endpoints that sit under an apartment. Its parent reference is the folder name computed
 * in AEndpoint.Initialise, and the only parent it accepts is ApartmentEndpoint.
 */
using System;
using System.Collections.Generic;
using Zenvatix.Ccd.SimplProtocol.Enums;

using Zenvatix.Ccd.SimplHomeHost.Endpoints.Default;
using Zenvatix.Ccd.SimplHost.Orphanages;

namespace Zenvatix.Ccd.SimplHost
{
    public abstract class AChildEndpoint : AEndpoint, IChild
    {
        protected AChildEndpoint() : base()
        {

        }

        public string ParentIdRef
        {
            get => base.FolderName;
            // Assignments are discarded, so the parent reference always follows FolderName.
            set { }
        }

        public IEnumerable<Type> GoodParents
        {
            get
            {
                // A new list is built on every read.
                var list = new List<Type>();
                list.Add(typeof(ApartmentEndpoint));
                return list;
            }
        }

        internal void SetInstanceId(ushort id)
        {
            InstanceId = id;
        }
    }
}
