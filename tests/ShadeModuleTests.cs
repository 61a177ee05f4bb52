/*
 * The SIMPL+ shade module as the runtime's stand-in runs it, with the home core's
 * stand-in as the endpoint manager's link. Start-up also checks that the shade's Set methods
 * reach the core as a ShadeInfoMessage.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using Crestron.Logos.SplusObjects;
using UserModule_SIMPL_HOME_SHADE_V4_8;
using Xunit;
using Zenvatix.Ccd.SimplHost;

namespace Zenvatix.Tests
{
    /// <summary>
    /// xUnit creates a new instance for every test, so the constructor builds a fresh module and
    /// connects a fresh core writer each time; every test reuses UniqueId 51.
    /// </summary>
    public class ShadeModuleTests
    {
        private const ushort Id = 51;

        private readonly UserModuleClass_SIMPL_HOME_SHADE_V4_8 module;
        private readonly StringWriter core;

        /// <summary>
        /// Starts the module as the runtime does: initialise, set the parameters, FunctionMain.
        /// </summary>
        public ShadeModuleTests()
        {
            core = EndpointTests.ConnectCore();
            module = new UserModuleClass_SIMPL_HOME_SHADE_V4_8("S-1.4.2", "1", default);
            module.LogosSplusInitialize();
            module.LogosSimplSharpInitialize();
            ((StringParameter)module.m_ParameterList[11]).Value = "Lounge blind";
            // Parameter slot 10 takes the UniqueId and slot 11 the friendly name. Slots 12 to 20
            // carry the shade properties in the order the start-up test checks them, from Type to
            // SupportsReboot.
            var numbers = new Dictionary<uint, ushort> { [10] = Id, [12] = 5, [13] = 1, [14] = 10, [15] = 1, [16] = 2, [17] = 20, [18] = 25, [19] = 90, [20] = 1 };
            foreach (var number in numbers)
            {
                ((UShortParameter)module.m_ParameterList[number.Key]).Value = number.Value;
            }
            // FunctionMain runs after the parameters are set, and the properties line it leads to
            // carries their values.
            module.FunctionMain(null);
        }

        [Fact]
        public void StartUpSendsEveryParameterToTheCore()
        {
            // Start-up sends exactly one line to the core.
            string properties = Assert.Single(EndpointTests.Lines(core));
            Assert.StartsWith($"Properties instance=0 id={Id} key=68 ", properties);
            // Slot 16 was set to 2 yet SupportsTiltAtAnyPosition reads False, while slots 15 and
            // 20, set to 1, read True.
            Assert.EndsWith(" Type=5 MovementDirection=1 PositionStep=10 SupportsTilt=True SupportsTiltAtAnyPosition=False TiltPositionStep=20 TiltAmountStep=25 FullyOpenTiltAmount=90 SupportsReboot=True", properties);
        }

        [Fact]
        public void DigitalFeedbackReachesTheCoreOnPushAndRelease()
        {
            // This discards the start-up properties line so only the presses below are compared.
            EndpointTests.Lines(core);
            // The MODE_COMMAND id each digital input's flag is sent under, by slot.
            uint[] ids = { 4, 5, 8, 9, 10, 11, 12, 13, 14, 15, 16, 17, 18, 19, 20, 21, 23, 25 };
            // Each slot's push sends True and its release sends False under one id; the ids skip
            // 6, 7, 22 and 24.
            for (uint slot = 0; slot < ids.Length; slot++)
            {
                module.m_DigitalInputList[slot].Set(true);
                module.m_DigitalInputList[slot].Set(false);
                Assert.Equal(new[] { $"BinaryState instance=0 id={Id} index={ids[slot]} state=True", $"BinaryState instance=0 id={Id} index={ids[slot]} state=False" }, EndpointTests.Lines(core));
            }
        }

        [Fact]
        public void AnalogFeedbackReachesTheCore()
        {
            EndpointTests.Lines(core);
            // Analog slots 0, 2, 4 and 5 map to ids 1, 3, 7 and 24. Zip pairs each id with the
            // value set on it: 2, 1, 45 and 3.
            module.m_AnalogInputList[0].Set(2);
            module.m_AnalogInputList[2].Set(1);
            module.m_AnalogInputList[4].Set(45);
            module.m_AnalogInputList[5].Set(3);
            Assert.Equal(new[] { 1, 3, 7, 24 }.Zip(new[] { 2, 1, 45, 3 }, (index, value) => $"IntegerValue instance=0 id={Id} index={index} value={value}"), EndpointTests.Lines(core));
        }

        /// <summary>
        /// Position (slot 1, id 2) and tilt position (slot 3, id 6): a change sends the value; a
        /// ramp sends one rcb value with its target and time, then the value it ends on.
        /// </summary>
        [Fact]
        public void PositionsSendTheirValueOrOneRampMessage()
        {
            EndpointTests.Lines(core);
            module.m_AnalogInputList[1].Set(50);
            module.m_AnalogInputList[1].Ramp(80, 5);
            module.m_AnalogInputList[3].Ramp(20, 5);
            // A second ramp on the same slot repeats the pair with the new target.
            module.m_AnalogInputList[3].Ramp(60, 5);
            Assert.Equal(new[]
            {
                $"IntegerValue instance=0 id={Id} index=2 value=50",
                $"RcbValue instance=0 id={Id} index=2 value=80 time=5 absolute=True rampEnd=False",
                $"IntegerValue instance=0 id={Id} index=2 value=80",
                $"RcbValue instance=0 id={Id} index=6 value=20 time=5 absolute=True rampEnd=False",
                $"IntegerValue instance=0 id={Id} index=6 value=20",
                $"RcbValue instance=0 id={Id} index=6 value=60 time=5 absolute=True rampEnd=False",
                $"IntegerValue instance=0 id={Id} index=6 value=60",
            }, EndpointTests.Lines(core));
        }

        [Fact]
        public void ErrorTextReachesTheCoreInItsSlot()
        {
            EndpointTests.Lines(core);
            // String slot 8 arrives as index 3 under command 22; the Example test sees slot 6
            // arrive as index 1.
            module.m_StringInputList[8].Set("Motor jammed");
            Assert.Equal($"IndexedStringValue instance=0 id={Id} cmd=22 index=3 value=Motor jammed", Assert.Single(EndpointTests.Lines(core)));
        }

        /// <summary>
        /// The README start sends the text after the slot, whatever spaces come before it.
        /// </summary>
        [Fact]
        public void ExampleSendsTheErrorTextAfterExtraSpaces()
        {
            TextWriter original = Console.Out;
            var output = new StringWriter();
            // A HomeCoreStandIn built without a writer keeps the Console.Out current when it is
            // constructed, so output is redirected before the entry point runs.
            Console.SetOut(output);
            Console.SetIn(new StringReader("s  6 Motor jammed"));
            try
            {
                // Example is loaded by assembly name, and its entry point is invoked with a single
                // string array holding "10=51".
                Assembly.Load("Example").EntryPoint.Invoke(null, new object[] { new[] { "10=" + Id } });
            }
            finally
            {
                Console.SetOut(original);
            }
            Assert.Contains($"IndexedStringValue instance=0 id={Id} cmd=22 index=1 value=Motor jammed", output.ToString());
        }

        [Fact]
        public void EachActionCodePulsesItsCommandOutput()
        {
            var written = new List<(uint slot, ushort value)>();
            foreach (var output in module.m_DigitalOutputList)
            {
                // Every digital output records its own slot and each value written to it.
                output.Value.Written += value => written.Add((output.Key, value));
            }
            // Codes 0 to 13 and then 31, 32 and 33 map in turn to output slots 0 to 16. Each pulse
            // writes 1 and then 0.
            var codes = Enumerable.Range(0, 14).Concat(new[] { 31, 32, 33 }).Select(code => (uint)code).ToArray();
            for (uint slot = 0; slot < codes.Length; slot++)
            {
                ultaCcd.Endpoints.Manager().UpdateActionTrigger(Id, codes[slot]);
                Assert.Equal(new[] { (slot, (ushort)1), (slot, (ushort)0) }, written);
                written.Clear();
            }
            // Code 20 pulses no output.
            ultaCcd.Endpoints.Manager().UpdateActionTrigger(Id, 20);
            Assert.Empty(written);
        }

        [Fact]
        public void CoreValuesAppearOnTheAnalogOutputs()
        {
            ultaCcd.Endpoints.Manager().UpdateIntegerValue(Id, 40, 70);
            ultaCcd.Endpoints.Manager().UpdateIntegerValue(Id, 41, 30);
            ultaCcd.Endpoints.Manager().UpdateIntegerValue(Id, 42, 15);
            // Indexes 40, 41 and 42 land on the analog outputs in key order, and the exact match
            // shows there are only these three. OrderBy keeps the check independent of the list's
            // enumeration order.
            Assert.Equal(new ushort[] { 70, 30, 15 }, module.m_AnalogOutputList.OrderBy(o => o.Key).Select(o => o.Value.Value));
        }
    }
}
