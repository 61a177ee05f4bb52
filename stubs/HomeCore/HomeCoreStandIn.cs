/*
 * Stand-in for the home core, which can't run here: as the endpoint manager's link it writes one
 * line per call, with every argument, to a TextWriter (the console unless one is given), and
 * decodes properties sent under ShadeInfoMessage's key. It does nothing more.
 */
using System;
using System.IO;
using Zenvatix.Ccd.SimplHost;
using Zenvatix.Ccd.SimplProtocol.Messages;
using Zenvatix.ProtobufLight;

namespace HomeCore
{
    public class HomeCoreStandIn : ICoreLink
    {
        private static readonly int ShadeInfoKey = new ShadeInfoMessage().MessageFieldKey;

        private readonly TextWriter writer;

        public HomeCoreStandIn(TextWriter writer = null)
        {
            this.writer = writer ?? Console.Out;
        }

        public void SendProperties(ushort instanceId, ushort uniqueId, int messageKey, byte[] message)
        {
            string fields = string.Empty;
            if (messageKey == ShadeInfoKey)
            {
                var shade = new ShadeInfoMessage();
                shade.MergeFrom(new ProtobufInput(message), message.Length);
                fields = string.Format(" Type={0} MovementDirection={1} PositionStep={2} SupportsTilt={3} SupportsTiltAtAnyPosition={4} TiltPositionStep={5} TiltAmountStep={6} FullyOpenTiltAmount={7} SupportsReboot={8}",
                    shade.Type, shade.MovementDirection, shade.PositionStep, shade.SupportsTilt, shade.SupportsTiltAtAnyPosition,
                    shade.TiltPositionStep, shade.TiltAmountStep, shade.FullyOpenTiltAmount, shade.SupportsReboot);
            }
            Write("Properties", instanceId, uniqueId, "key=" + messageKey + " bytes=" + BitConverter.ToString(message) + fields);
        }

        public void SendBinaryState(ushort instanceId, ushort uniqueId, uint index, bool state) => Write("BinaryState", instanceId, uniqueId, "index=" + index + " state=" + state);

        public void SendIntegerValue(ushort instanceId, ushort uniqueId, uint index, uint value) => Write("IntegerValue", instanceId, uniqueId, "index=" + index + " value=" + value);

        public void SendStringValue(ushort instanceId, ushort uniqueId, uint index, string value) => Write("StringValue", instanceId, uniqueId, "index=" + index + " value=" + value);

        public void SendIndexedStringValue(ushort instanceId, ushort uniqueId, uint cmdIndex, uint index, string value) => Write("IndexedStringValue", instanceId, uniqueId, "cmd=" + cmdIndex + " index=" + index + " value=" + value);

        public void SendRcbValue(ushort instanceId, ushort uniqueId, uint index, uint value, uint time, bool isAbsolute, bool isRampEnd) => Write("RcbValue", instanceId, uniqueId, "index=" + index + " value=" + value + " time=" + time + " absolute=" + isAbsolute + " rampEnd=" + isRampEnd);

        private void Write(string call, ushort instanceId, ushort uniqueId, string rest) => writer.WriteLine("{0} instance={1} id={2} {3}", call, instanceId, uniqueId, rest);
    }
}
