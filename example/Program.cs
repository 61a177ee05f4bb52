/*
 * Does the SIMPL+ runtime's part for one shade module, with the home core's stand-in as the
 * endpoint manager's link, beside a scene manager and an NVX switcher. The README lists the
 * arguments and the commands read from standard input.
 */
using System;
using System.Collections.Generic;
using Crestron.Logos.SplusObjects;
using Crestron.SimplSharp;
using HomeCore;
using UserModule_SIMPL_HOME_SHADE_V4_8;
using Zenvatix.Ccd.SimplHomeHost.Endpoints.NvxMultiView;
using Zenvatix.Ccd.SimplHomeHost.Endpoints.Scene;
using Zenvatix.Ccd.SimplHost;

// The core link is set first, then the module is initialised, given its parameters, watched and
// started with FunctionMain, and only then are the scene manager, its two scenes and the switcher
// created. From there each standard-input line is one command, run in order on this thread until
// input ends. An argument or line that throws one of the parse or lookup errors in TryRun is
// reported and skipped, and the rest still run.
const ushort SceneManagerId = 100;
const ushort NvxSwitcherId = 200;

EndpointManager manager = ultaCcd.Endpoints.Manager();
// EndpointManager drops every send while Link is unset, so it is set before the module or any
// endpoint can send.
manager.Link = new HomeCoreStandIn();

var module = new UserModuleClass_SIMPL_HOME_SHADE_V4_8("S-1.4.2", "1", default(CrestronStringEncoding));
module.LogosSplusInitialize();
module.LogosSimplSharpInitialize();
foreach (string argument in args)
{
    TryRun(argument, () =>
    {
        // The split keeps at most two parts, so a value may hold '='. For example, "3=Kitchen=2"
        // gives slot 3 the value "Kitchen=2". An unknown slot or a missing '=' throws, and TryRun
        // catches it.
        string[] pair = argument.Split('=', 2);
        object parameter = module.m_ParameterList[uint.Parse(pair[0])];
        if (parameter is UShortParameter number)
        {
            number.Value = ushort.Parse(pair[1]);
        }
        else
        {
            ((StringParameter)parameter).Value = pair[1];
        }
    });
}
// The handlers are attached before FunctionMain, so the outputs it writes while starting are
// printed too.
foreach (var output in module.m_DigitalOutputList)
{
    output.Value.Written += value => Console.WriteLine("digital output " + output.Key + " = " + value);
}
foreach (var output in module.m_AnalogOutputList)
{
    output.Value.Written += value => Console.WriteLine("analog output " + output.Key + " = " + value);
}
module.FunctionMain(null);

var sceneManager = new SceneManagerEndpoint();
sceneManager.CreateSceneManager(SceneManagerId, "1.0", "Scenes", "S-1.5.1");
var scenes = new Dictionary<string, Scene>();
foreach (string name in new[] { "Movie", "Dinner" })
{
    var scene = new Scene
    {
        Activate = () => Console.WriteLine("scene " + name + " activate"),
        Deactivate = () => Console.WriteLine("scene " + name + " deactivate"),
    };
    scene.RegisterScene(name, 0, SceneManagerId);
    scenes[name] = scene;
}

var switcher = new NvxMultiViewSwitcherEndpoint
{
    TvRequiredChanged = value => Console.WriteLine("nvx tv required " + value),
    MuteStateChanged = value => Console.WriteLine("nvx mute " + value),
    VolumeChanged = value => Console.WriteLine("nvx volume " + value),
    AudioChanged = (index, value) => Console.WriteLine("nvx audio source " + index + " " + value),
    WindowChanged = (index, value) => Console.WriteLine("nvx window split " + index + " " + value),
};
switcher.Initialise(NvxSwitcherId, "1.0", "Multiview", "S-1.6.1");

string line;
while ((line = Console.ReadLine()) != null)
{
    TryRun(line, () => Run(line.Trim()));
}

// Runs one argument or input line; one that can't be read is reported and skipped.
void TryRun(string text, Action action)
{
    try
    {
        action();
    }
    catch (Exception e) when (e is FormatException || e is OverflowException || e is KeyNotFoundException || e is IndexOutOfRangeException)
    {
        Console.Error.WriteLine("Cannot read \"" + text + "\"; it is skipped");
    }
}

void Run(string command)
{
    string[] words = command.Split(' ', StringSplitOptions.RemoveEmptyEntries);
    // A missing word makes words[i] throw IndexOutOfRangeException, which TryRun catches.
    uint Number(int i) => uint.Parse(words[i]);
    ushort Id() => ushort.Parse(words[1]);
    switch (words.Length == 0 ? string.Empty : words[0])
    {
        // A blank line splits to no words and does nothing.
        case "":
            break;
        case "d":
            module.m_DigitalInputList[Number(1)].Set(Bit(words[2]));
            break;
        case "a":
            module.m_AnalogInputList[Number(1)].Set(ushort.Parse(words[2]));
            break;
        case "r":
            // Ramp blocks for its time. For example, "r 1 500 100" holds this loop for about a
            // second before the next line is read.
            module.m_AnalogInputList[Number(1)].Ramp(ushort.Parse(words[2]), Number(3));
            break;
        case "s":
            // The command is split again into at most three parts, so the text keeps its inner
            // spaces. For example, "s 2 hello world" sets "hello world".
            module.m_StringInputList[Number(1)].Set(command.Split(' ', 3, StringSplitOptions.RemoveEmptyEntries)[2]);
            break;
        case "action":
            manager.UpdateActionTrigger(Id(), Number(2));
            break;
        case "integer":
            manager.UpdateIntegerValue(Id(), Number(2), Number(3));
            break;
        case "binary":
            manager.UpdateBinaryState(Id(), Number(2), Bit(words[3]));
            break;
        case "indexed":
            manager.UpdateIndexedIntegerValue(Id(), Number(2), Number(3), Number(4));
            break;
        case "string":
            // The same applies with four parts: "string 200 5 a b" sends "a b".
            manager.UpdateStringValue(Id(), Number(2), command.Split(' ', 4, StringSplitOptions.RemoveEmptyEntries)[3]);
            break;
        // A third word other than "on" or "off" falls to default, and an unknown scene name throws
        // KeyNotFoundException.
        case "scene" when words[2] == "on":
            scenes[words[1]].SetAsActivated();
            break;
        case "scene" when words[2] == "off":
            scenes[words[1]].SetAsDeactivated();
            break;
        default:
            throw new FormatException();
    }
}

// Only "1" and "0" are read as bits; any other word is a FormatException.
static bool Bit(string word) => word == "1" ? true : word == "0" ? false : throw new FormatException();
