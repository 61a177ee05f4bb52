/*
 * What an endpoint implements to take each kind of command from the core.
 */
namespace Zenvatix.Ccd.SimplHome.Devices
{
    public interface IActionUpdateable
    {
        void UpdateActionTrigger(uint index);
    }

    public interface IIntegerUpdateable
    {
        void UpdateIntegerValue(uint index, uint value);
    }

    public interface IBinaryUpdateable
    {
        void UpdateBinaryState(uint index, bool state);
    }

    public interface IIndexedIntegerUpdateable
    {
        void UpdateIndexedIntegerValue(uint cmdIndex, uint index, uint value);
    }

    public interface IStringUpdateable
    {
        void UpdateStringValue(uint index, string value);
    }
}
