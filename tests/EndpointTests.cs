/*
 * Endpoints called as SIMPL+ modules call them, with the core stand-in as the link. The manager
 * and orphanage are one a process: tests run one at a time, each with its own UniqueIds.
 */
using System;
using System.Collections.Generic;
using System.IO;
using HomeCore;
using Xunit;
using Zenvatix.Ccd.SimplHomeHost.Endpoints.NvxMultiView;
using Zenvatix.Ccd.SimplHomeHost.Endpoints.Scene;
using Zenvatix.Ccd.SimplHomeHost.Endpoints.Shade;
using Zenvatix.Ccd.SimplHost;
using static Zenvatix.Ccd.SimplProtocol.Enums.Modes.MODE_COMMAND;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Zenvatix.Tests
{
    /// <summary>
    /// The helpers are internal static so ShadeModuleTests reuses them against the same
    /// process-wide manager.
    /// </summary>
    public class EndpointTests
    {
        /// <summary>
        /// Points the endpoint manager at a fresh core stand-in and returns what it writes.
        /// </summary>
        internal static StringWriter ConnectCore()
        {
            var core = new StringWriter();
            ultaCcd.Endpoints.Manager().Link = new HomeCoreStandIn(core);
            return core;
        }

        internal static string[] Lines(StringWriter writer)
        {
            string[] lines = writer.ToString().Split(Environment.NewLine, StringSplitOptions.RemoveEmptyEntries);
            // Clearing the buffer makes the next Lines call return only later output, which is why
            // tests call Lines once first just to throw start-up lines away.
            writer.GetStringBuilder().Clear();
            return lines;
        }

        /// <summary>
        /// Runs the action with standard error captured, and returns what was written to it.
        /// </summary>
        internal static string CaptureErrors(Action action)
        {
            TextWriter original = Console.Error;
            var errors = new StringWriter();
            // Console.Error is shared by the whole process; capturing it relies on the assembly
            // attribute that stops tests running in parallel.
            Console.SetError(errors);
            try
            {
                action();
            }
            finally
            {
                // The finally puts the old writer back even when the action throws; the exception
                // then propagates and nothing is returned.
                Console.SetError(original);
            }
            return errors.ToString();
        }

        [Fact]
        public void ShadeUpdatesReachTheCore()
        {
            var shade = new ShadeEndpoint();
            shade.Initialise(21, "4.8", "Blind", "S-1.2.3");
            var core = ConnectCore();
            // Here obstacle value 1 gives state True and 2 gives False.
            shade.UpdateObstacleDetected(1);
            shade.UpdateObstacleDetected(2);
            shade.UpdateTiltAmount(700);
            // -1 arrives as value 65535, its low 16 bits read unsigned. The third and fourth
            // arguments become absolute and rampEnd, with 1 giving True and 0 False; the next call
            // swaps them.
            shade.RampPosition(-1, 300, 1, 0);
            shade.RampTiltPosition(40, 20, 0, 1);
            // Of these three error slots only 3 produces a line; 0 and 11 send nothing, so no
            // "ignored" text appears below.
            shade.UpdateErrorMessage(0, "ignored");
            shade.UpdateErrorMessage(3, "Jammed");
            shade.UpdateErrorMessage(11, "ignored");
            Assert.Equal(new[]
            {
                $"BinaryState instance=0 id=21 index={(int)MODE_SEND_IS_OBSTACLE_DETECTED} state=True",
                $"BinaryState instance=0 id=21 index={(int)MODE_SEND_IS_OBSTACLE_DETECTED} state=False",
                $"IntegerValue instance=0 id=21 index={(int)MODE_SEND_TILT_AMOUNT} value=700",
                $"RcbValue instance=0 id=21 index={(int)MODE_SEND_POSITION} value=65535 time=300 absolute=True rampEnd=False",
                $"RcbValue instance=0 id=21 index={(int)MODE_SEND_TILT_POSITION} value=40 time=20 absolute=False rampEnd=True",
                $"IndexedStringValue instance=0 id=21 cmd={(int)MODE_SEND_ERROR_MESSAGE} index=3 value=Jammed",
            }, Lines(core));
        }

        [Fact]
        public void InitialiseSetsIdentityAndRegisters()
        {
            bool reached = false;
            var shade = new ShadeEndpoint { MovementTriggered = code => reached = true };
            shade.Initialise(22, "4.8", "Lounge blind", "S-1.4.2");
            // Initialise parses "4.8" into Version 4.8 and cuts the last dotted part off "S-1.4.2"
            // to give FolderName "S-1.4". The trigger sent through the manager to id 22 reaching
            // MovementTriggered shows that Initialise also registered the endpoint.
            Assert.Equal((22, "Lounge blind", "S-1.4", new Version(4, 8)), (shade.UniqueId, shade.FriendlyName, shade.FolderName, shade.Version));
            ultaCcd.Endpoints.Manager().UpdateActionTrigger(22, 0);
            Assert.True(reached);

            var noFolder = new ShadeEndpoint();
            // A path with no dot gives an empty FolderName and an error line on Console.Error
            // rather than an exception.
            string errors = CaptureErrors(() => noFolder.Initialise(23, "4.8", "Blind", "S-1"));
            Assert.Equal(string.Empty, noFolder.FolderName);
            Assert.Contains("AEndpoint.GetFolderName: Not inside a valid folder S-1", errors);
        }

        [Fact]
        public void ShadeCommandsCallTheirDelegates()
        {
            var calls = new List<string>();
            var shade = new ShadeEndpoint
            {
                MovementTriggered = v => calls.Add("move " + v), TiltMovementTriggered = v => calls.Add("tilt " + v),
                IdentifyingTriggered = v => calls.Add("identify " + v), RebootTriggered = v => calls.Add("reboot " + v),
                PositionChanged = v => calls.Add("position " + v), TiltPositionChanged = v => calls.Add("tiltPosition " + v),
                TiltAmountChanged = v => calls.Add("tiltAmount " + v),
            };
            shade.Initialise(24, "4.8", "Blind", "S-1.2.3");
            var manager = ultaCcd.Endpoints.Manager();
            // The expected list shows how these codes route. 0 and 4 go to MovementTriggered, 5
            // and 13 to TiltMovementTriggered, 31 and 32 to IdentifyingTriggered, and 33 to
            // RebootTriggered, while 14 and 34 call nothing.
            foreach (uint code in new uint[] { 0, 4, 5, 13, 14, 31, 32, 33, 34 })
            {
                manager.UpdateActionTrigger(24, code);
            }
            // 65537 reaches PositionChanged as 1 (65537 minus 65536), so the value is cut to 16
            // bits. Indexes 40, 41 and 42 feed position, tilt position and tilt amount, and index
            // 5 calls nothing.
            manager.UpdateIntegerValue(24, 40, 65537);
            manager.UpdateIntegerValue(24, 41, 30);
            manager.UpdateIntegerValue(24, 42, 75);
            manager.UpdateIntegerValue(24, 5, 75);
            Assert.Equal(new[] { "move 0", "move 4", "tilt 5", "tilt 13", "identify 31", "identify 32", "reboot 33", "position 1", "tiltPosition 30", "tiltAmount 75" }, calls);

            // An endpoint with no delegates set must take a trigger and a value without throwing;
            // any exception here fails the test.
            new ShadeEndpoint().Initialise(25, "4.8", "Blind", "S-1.2.3");
            manager.UpdateActionTrigger(25, 0);
            manager.UpdateIntegerValue(25, 40, 1);
            // An unregistered UniqueId writes an error naming that id to Console.Error instead of
            // throwing.
            Assert.Contains("EndpointManager.UpdateActionTrigger: No endpoint has UniqueId 999", CaptureErrors(() => manager.UpdateActionTrigger(999, 0)));
        }

        [Fact]
        public void ScenesJoinTheirManagerWhicheverRegistersFirst()
        {
            var first = new SceneManagerEndpoint();
            first.CreateSceneManager(31, "1.0", "Scenes", "S-2.1");
            var movie = new Scene();
            movie.RegisterScene("Movie", 0, 31);
            var duplicate = new Scene();
            // A second scene registered under the same name and manager leaves the first in place,
            // so first.Scenes ends up holding only movie.
            duplicate.RegisterScene("Movie", 0, 31);

            var dinner = new Scene();
            // Dinner registers before manager 32 exists and still appears in second.Scenes once
            // that manager is created.
            dinner.RegisterScene("Dinner", 0, 32);
            var second = new SceneManagerEndpoint();
            second.CreateSceneManager(32, "1.0", "Scenes", "S-2.2");

            Assert.Same(movie, Assert.Single(first.Scenes).Value);
            Assert.Same(dinner, second.Scenes["Dinner"]);
        }

        [Fact]
        public void ScenesReportStateAndTakeCommandsByName()
        {
            var manager = new SceneManagerEndpoint();
            manager.CreateSceneManager(33, "1.0", "Scenes", "S-2.3");
            var calls = new List<string>();
            var movie = new Scene { Activate = () => calls.Add("on"), Deactivate = () => calls.Add("off") };
            movie.RegisterScene("Movie", 0, 33);
            var core = ConnectCore();

            // Activation sends string index 1 and deactivation index 2. Each carries the scene's
            // name as value and the manager's UniqueId 33 as id.
            movie.SetAsActivated();
            movie.SetAsDeactivated();
            Assert.Equal(new[] { "StringValue instance=0 id=33 index=1 value=Movie", "StringValue instance=0 id=33 index=2 value=Movie" }, Lines(core));

            // String index 3 with a known name calls Activate and index 4 calls Deactivate; an
            // unknown name calls nothing.
            ultaCcd.Endpoints.Manager().UpdateStringValue(33, 3, "Movie");
            ultaCcd.Endpoints.Manager().UpdateStringValue(33, 4, "Movie");
            ultaCcd.Endpoints.Manager().UpdateStringValue(33, 3, "Unknown");
            Assert.Equal(new[] { "on", "off" }, calls);
        }

        [Fact]
        public void NvxSwitcherCommandsReachTheirDelegates()
        {
            var calls = new List<string>();
            var switcher = new NvxMultiViewSwitcherEndpoint
            {
                TvRequiredChanged = v => calls.Add("tv " + v), MuteStateChanged = v => calls.Add("mute " + v),
                VolumeChanged = v => calls.Add("volume " + v), AudioChanged = (i, v) => calls.Add($"audio {i} {v}"),
                WindowChanged = (i, v) => calls.Add($"window {i} {v}"),
            };
            switcher.Initialise(41, "1.0", "Multiview", "S-3.1");
            var manager = ultaCcd.Endpoints.Manager();
            // Binary states reach the delegates as 1 and 0. Indexed values pass the index and then
            // the value, so index 4 with (2, 5) gives "audio 2 5".
            manager.UpdateBinaryState(41, 1, true);
            manager.UpdateBinaryState(41, 2, false);
            manager.UpdateIntegerValue(41, 3, 70);
            manager.UpdateIndexedIntegerValue(41, 4, 2, 5);
            manager.UpdateIndexedIntegerValue(41, 5, 1, 50);
            Assert.Equal(new[] { "tv 1", "mute 0", "volume 70", "audio 2 5", "window 1 50" }, calls);
        }

        [Fact]
        public void EndpointHashAndCompareToFollowTheirComments()
        {
            var shade = new ShadeEndpoint { UniqueId = 3, InstanceId = 2 };
            // 0x30002 is 3 << 16 | 2, the UniqueId and InstanceId set above; with no FriendlyName
            // only the 3 << 8 term is XORed in.
            Assert.Equal(0x30002 ^ (3 << 8), shade.EndpointHash());
            shade.FriendlyName = "AB";
            // Setting FriendlyName to "AB" changes the expected hash by a further XOR with 197.
            Assert.Equal(0x30002 ^ 197 ^ (3 << 8), shade.EndpointHash());
            // Equal UniqueIds compare as 0 even across endpoint types and different InstanceIds,
            // and UniqueId 3 sorts before 4.
            Assert.Equal(0, shade.CompareTo(new SceneManagerEndpoint { UniqueId = 3, InstanceId = 9 }));
            Assert.True(shade.CompareTo(new ShadeEndpoint { UniqueId = 4 }) < 0);
        }
    }
}
