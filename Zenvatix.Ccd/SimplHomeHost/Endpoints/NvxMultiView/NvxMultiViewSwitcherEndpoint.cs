/*
 * Receives switcher feedback and turns it into SIMPL+ callbacks. Each of the three Update methods
 * belongs to one updateable interface. Each one matches an incoming index against a Multibridge
 * constant and passes the value to the matching delegate property. Any index that is not listed is
 * dropped without effect. Booleans become 1 or 0, and all integers are narrowed to ushort before
 * the call. An unset delegate is skipped, and the endpoint keeps no state beyond its delegates.
 */
using Zenvatix.Ccd.SimplHome.Devices;
using Zenvatix.Ccd.SimplHost;
using Zenvatix.Ccd.SimplProtocol.Enums;

namespace Zenvatix.Ccd.SimplHomeHost.Endpoints.NvxMultiView
{
    /// <summary>
    /// As an AChildEndpoint, its parent reference comes from its folder name, and only an
    /// ApartmentEndpoint is accepted as its parent.
    /// </summary>
    public class NvxMultiViewSwitcherEndpoint : AChildEndpoint, IBinaryUpdateable, IIntegerUpdateable, IIndexedIntegerUpdateable
    {
        /// <summary>
        /// Receives 1 or 0 when the TV_REQUIRED_ON_OFF index arrives through UpdateBinaryState.
        /// </summary>
        private SPlusIntegerDelegate tvRequiredChanged;

        private SPlusIntegerDelegate muteStateChanged;
        /// <summary>
        /// The indexed callbacks receive the pair (index, value) from UpdateIndexedIntegerValue,
        /// with both narrowed to ushort.
        /// </summary>
        private SPlusIndexIntegerDelegate audioChange;
        private SPlusIndexIntegerDelegate windowChange;
        private SPlusIntegerDelegate volumeChanged;

        public SPlusIntegerDelegate TvRequiredChanged { get => tvRequiredChanged; set => tvRequiredChanged = value; }

        public SPlusIntegerDelegate MuteStateChanged { get => muteStateChanged; set => muteStateChanged = value; }
        public SPlusIndexIntegerDelegate AudioChanged { get => audioChange; set => audioChange = value; }
        public SPlusIndexIntegerDelegate WindowChanged { get => windowChange; set => windowChange = value; }
        public SPlusIntegerDelegate VolumeChanged { get => volumeChanged; set => volumeChanged = value; }

        /// <summary>
        /// This type tag feeds EndpointHash in AEndpoint, so changing it changes this endpoint's
        /// hash.
        /// </summary>
        internal override EndpointType EndpointType()
        {
            return Zenvatix.Ccd.SimplProtocol.Enums.EndpointType.NvxMultiViewSwitcherEndpoint;
        }

        /// <summary>
        /// Because state is a bool, the bool overload of SafeInvokeInteger is chosen, so callbacks
        /// see 1 for true and 0 for false.
        /// </summary>
        public void UpdateBinaryState(uint index, bool state)
        {
            switch (index)
            {
                case (uint)Message_Constants.MultibridgeConstants.TV_REQUIRED_ON_OFF:
                    SafeInvokeInteger(TvRequiredChanged, state);
                    break;
                case (uint)Message_Constants.MultibridgeConstants.MUTE_KEY_ON_OFF:
                    SafeInvokeInteger(MuteStateChanged, state);
                    break;
                default:
                    break;
            }

        }

        /// <summary>
        /// Only MASTER_VOLUME_LEVEL is acted on. A value above 65535 is truncated when narrowed, so
        /// 65536 arrives as 0.
        /// </summary>
        public void UpdateIntegerValue(uint index, uint value)
        {
            if (index == (uint)Message_Constants.MultibridgeConstants.MASTER_VOLUME_LEVEL)
            {
                SafeInvokeInteger(VolumeChanged, value);
            }
        }

        /// <summary>
        /// cmdIndex picks the callback and index is passed through unchanged, so one delegate
        /// serves every slot number the sender uses.
        /// </summary>
        public void UpdateIndexedIntegerValue(uint cmdIndex, uint index, uint value)
        {
            switch (cmdIndex)
            {
                case (uint)Message_Constants.MultibridgeConstants.AUDIO_SOURCE_FEEDBACK:
                    SafeInvokeIndexedInteger(AudioChanged, index, value);
                    break;
                case (uint)Message_Constants.MultibridgeConstants.HORIZ_SPLIT_FRACTION:
                    SafeInvokeIndexedInteger(WindowChanged, index, value);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Maps true to 1 and false to 0, because the SIMPL+ integer delegate takes a ushort.
        /// </summary>
        private void SafeInvokeInteger(SPlusIntegerDelegate callback, bool state)
        {
            if (callback != null)
            {
                callback((ushort)(state ? 1 : 0));
            }
        }

        private void SafeInvokeEmpty(SPlusEmptyDelegate callback)
        {
            if (callback != null)
            {
                callback();
            }
        }

        /// <summary>
        /// Narrowing keeps only the low 16 bits, so 70000 becomes 4464.
        /// </summary>
        private void SafeInvokeInteger(SPlusIntegerDelegate callback, uint value)
        {
            if (callback != null)
            {
                callback((ushort)value);
            }
        }

        /// <summary>
        /// index goes out as the first delegate argument and value as the second.
        /// </summary>
        private void SafeInvokeIndexedInteger(SPlusIndexIntegerDelegate callback, uint index, uint value)
        {
            if (callback != null)
            {
                callback((ushort)index, (ushort)value);
            }
        }

    }
}
