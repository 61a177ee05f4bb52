/*
 * The callback types SIMPL+ modules hand to endpoints.
 */
namespace Zenvatix.Ccd.SimplHost
{
    public delegate void SPlusEmptyDelegate();

    public delegate void SPlusIntegerDelegate(ushort value);

    public delegate void SPlusIndexIntegerDelegate(ushort index, ushort value);
}
