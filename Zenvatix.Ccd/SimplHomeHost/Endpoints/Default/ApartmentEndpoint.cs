/*
 * The apartment, named as the parent that AChildEndpoint accepts. Nothing creates one here, and it
 * has nothing of its own.
 */
using Zenvatix.Ccd.SimplHost;

namespace Zenvatix.Ccd.SimplHomeHost.Endpoints.Default
{
    public class ApartmentEndpoint : AEndpoint
    {
    }
}
