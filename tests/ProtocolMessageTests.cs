/*
 * Each protocol message, encoded with ProtobufOutput and decoded with ProtobufInput, gives its
 * fields back; CalculateSize equals the bytes written; unknown fields are skipped.
 */
using System.Collections.Generic;
using System.Linq;
using Xunit;
using Zenvatix.Ccd.SimplProtocol.Enums;
using Zenvatix.Ccd.SimplProtocol.Messages;
using Zenvatix.ProtobufLight;

namespace Zenvatix.Tests
{
    public class ProtocolMessageTests
    {
        /// <summary>
        /// Encodes the message and checks that CalculateSize counted every byte written.
        /// </summary>
        internal static byte[] Encode(MessageBase message)
        {
            var output = new ProtobufOutput();
            message.WriteTo(output);
            byte[] bytes = output.ToArray();
            // Every round trip passes through here. Any disagreement between CalculateSize and the
            // bytes WriteTo produced therefore fails whichever test caused it.
            Assert.Equal(message.CalculateSize(), bytes.Length);
            return bytes;
        }

        internal static T Decode<T>(byte[] bytes) where T : MessageBase, new()
        {
            var message = new T();
            // MergeFrom is given the whole array's length as the number of bytes to read.
            message.MergeFrom(new ProtobufInput(bytes), bytes.Length);
            return message;
        }

        [Fact]
        public void SecurityInfoRoundTrips()
        {
            // These values go past one-byte cases. ß takes two bytes in UTF-8, protobuf's string
            // encoding, so "Außer Haus" is 10 characters but 11 bytes. 70000 needs a three-byte
            // varint, and -2 is a negative repeated value.
            var sent = new SecurityInfoMessage
            {
                SecurityId = 300, KeypadPresent = true, LeftExtraKeyLabel = "Stay", RightExtraKeyLabel = "Außer Haus",
                ArrowKeySetup = (SecurityArrowKeys)3,
                Areas = { new AreaInfoMessage(), new AreaInfoMessage() },
                ButtonLabels = { "1", "Enter" }, ButtonIcons = { 4, -2 }, LedLabels = { "Armed", "Ready" },
                LedColours = { 1, 2 }, CommandList = { 7, 70000 }, AlphaKeys = { "A", "B", "C" },
            };
            var got = Decode<SecurityInfoMessage>(Encode(sent));
            Assert.Equal((300u, true, "Stay", "Außer Haus", (SecurityArrowKeys)3),
                (got.SecurityId, got.KeypadPresent, got.LeftExtraKeyLabel, got.RightExtraKeyLabel, got.ArrowKeySetup));
            // The two areas are empty messages, so only their count is compared.
            Assert.Equal(2, got.Areas.Count);
            Assert.Equal(sent.ButtonLabels, got.ButtonLabels);
            Assert.Equal(sent.ButtonIcons, got.ButtonIcons);
            Assert.Equal(sent.LedLabels, got.LedLabels);
            Assert.Equal(sent.LedColours, got.LedColours);
            Assert.Equal(sent.CommandList, got.CommandList);
            Assert.Equal(sent.AlphaKeys, got.AlphaKeys);
        }

        [Fact]
        public void ShadeInfoRoundTripsAndLeavesOutDefaults()
        {
            var sent = new ShadeInfoMessage
            {
                Type = 5, MovementDirection = 1, PositionStep = 10, SupportsTiltAtAnyPosition = true, TiltPositionStep = 20,
                TiltAmountStep = 25, FullyOpenTiltAmount = 200, SupportsTilt = true, SupportsReboot = true,
            };
            var got = Decode<ShadeInfoMessage>(Encode(sent));
            Assert.Equal((5u, 1u, 10u, true, 20u, 25u, 200u, true, true),
                (got.Type, got.MovementDirection, got.PositionStep, got.SupportsTiltAtAnyPosition, got.TiltPositionStep,
                 got.TiltAmountStep, got.FullyOpenTiltAmount, got.SupportsTilt, got.SupportsReboot));
            // A message with every field at its default encodes to no bytes at all.
            Assert.Empty(Encode(new ShadeInfoMessage()));
        }

        [Fact]
        public void SourceInfoKeepsFeatureOrderAndSendsNegativesAsTenBytes()
        {
            // Repeated values keep their order, and the 0 among them is sent, unlike a singular
            // field left at its default.
            var sent = new SourceInfoMessage { SupportedFeatures = { 9, 0, 3, 1 } };
            Assert.Equal(sent.SupportedFeatures, Decode<SourceInfoMessage>(Encode(sent)).SupportedFeatures);
            // 11 bytes is one tag byte plus the ten-byte varint of -1 sign-extended to 64 bits. A
            // packed block would add a length byte, so each entry is written with its own tag.
            Assert.Equal(11, Encode(new SourceInfoMessage { SupportedFeatures = { -1 } }).Length);
        }

        [Fact]
        public void StringValueRoundTripsAndDescribesItself()
        {
            var sent = new StringValueMessage { UniqueId = 5, StringIndex = 2, StringValue = "On" };
            var got = Decode<StringValueMessage>(Encode(sent));
            Assert.Equal((5u, 2u, "On"), (got.UniqueId, got.StringIndex, got.StringValue));
            // ToString gives this exact one-line text of id, index and value.
            Assert.Equal("StringValue - ID:5, Idx:2, Value:On", got.ToString());
            // Zero ids are left out; the flagged empty text is still written as tag and length.
            Assert.Equal(new byte[] { 3 << 3 | 2, 0 }, Encode(new StringValueMessage()));
        }

        [Fact]
        public void TstatInfoRoundTrips()
        {
            // The negative RangeLowerBounds and the two-byte ° sign in ClimateUnits exercise
            // signed varints and byte-counted string lengths.
            var sent = new TstatInfoMessage
            {
                Title = "Lounge", ClimateHeader = "Room", FloorHeatingHeader = "Floor", HumidityHeader = "Humidity",
                ClimateUnits = "°C", RangeLowerBounds = -10, RangeUpperBounds = 35,
                ClimateSupportedModes = (TstatMode)7, ClimateSupportedFans = (TstatFan)2, ClimateSupportedSchedules = (TstatSchedule)1,
                ClimateModeLabels = { "Heat", "Cool", "Auto" }, ClimateFanLabels = { "Low", "High" }, ClimateScheduleLabels = { "Away" },
                ClimateBoostLabel = "Boost", TileLocation = 4, StepSizeX10 = 5,
            };
            var got = Decode<TstatInfoMessage>(Encode(sent));
            Assert.Equal(("Lounge", "Room", "Floor", "Humidity", "°C", -10, 35),
                (got.Title, got.ClimateHeader, got.FloorHeatingHeader, got.HumidityHeader, got.ClimateUnits, got.RangeLowerBounds, got.RangeUpperBounds));
            Assert.Equal(((TstatMode)7, (TstatFan)2, (TstatSchedule)1, "Boost", 4, 5),
                (got.ClimateSupportedModes, got.ClimateSupportedFans, got.ClimateSupportedSchedules, got.ClimateBoostLabel, got.TileLocation, got.StepSizeX10));
            Assert.Equal(sent.ClimateModeLabels, got.ClimateModeLabels);
            Assert.Equal(sent.ClimateFanLabels, got.ClimateFanLabels);
            Assert.Equal(sent.ClimateScheduleLabels, got.ClimateScheduleLabels);
        }

        /// <summary>
        /// Each message sets at least one field, so its own encoding is non-empty and the skip test
        /// can see whether that field still decodes after the unknown prefix.
        /// </summary>
        public static IEnumerable<object[]> Messages()
        {
            yield return new object[] { new SecurityInfoMessage { SecurityId = 1, AlphaKeys = { "A" }, Areas = { new AreaInfoMessage() } } };
            yield return new object[] { new ShadeInfoMessage { Type = 2, SupportsReboot = true } };
            yield return new object[] { new SourceInfoMessage { SupportedFeatures = { 4 } } };
            yield return new object[] { new StringValueMessage { UniqueId = 8, StringValue = "x" } };
            yield return new object[] { new TstatInfoMessage { Title = "T", RangeLowerBounds = -3 } };
        }

        /// <summary>
        /// Field 15, which no message knows, arrives first in each wire type (varint, 64-bit,
        /// length-delimited, 32-bit); the message's own fields after it still decode.
        /// </summary>
        [Theory]
        [MemberData(nameof(Messages))]
        public void UnknownFieldsAreSkipped(MessageBase sent)
        {
            // Each tag is field 15 shifted three bits with the wire type in the low bits. Type 0
            // is followed by a two-byte varint, 1 by eight bytes, 2 by a length of 2 and two
            // bytes, and 5 by four bytes, 21 bytes in all.
            byte[] unknown = { 15 << 3 | 0, 0x96, 0x01, 15 << 3 | 1, 1, 2, 3, 4, 5, 6, 7, 8, 15 << 3 | 2, 2, 0x41, 0x42, 15 << 3 | 5, 1, 2, 3, 4 };
            byte[] bytes = Encode(sent);
            // The theory receives the message only as MessageBase, so a new instance of its
            // runtime type is made to decode into.
            var got = (MessageBase)System.Activator.CreateInstance(sent.GetType());
            byte[] input = unknown.Concat(bytes).ToArray();
            got.MergeFrom(new ProtobufInput(input), input.Length);
            // Re-encoding gives exactly the original bytes. The unknown fields are therefore
            // dropped rather than kept, and no known field was lost or altered.
            Assert.Equal(bytes, Encode(got));
        }
    }
}
