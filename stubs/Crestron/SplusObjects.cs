/*
 * Stand-in for the control processor's SIMPL+ runtime (Crestron.Logos.SplusObjects and
 * Crestron.Logos.SplusLibrary), which can't run here: the members a SIMPL+ module calls, and what a
 * host needs to drive one. A host sets inputs (Set, Ramp), which run the module's handlers on the
 * host's own thread, sets parameters before FunctionMain, and sees every value written to an
 * output through its Written event.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using Crestron.SimplSharp;
using Crestron.Logos.SplusObjects;

namespace Crestron.Logos.SplusObjects
{
    /// <summary>
    /// The base of a SIMPL+ module: its signals keyed by slot number, its start-up steps and the
    /// runtime services its code calls.
    /// </summary>
    public abstract class SplusObject
    {
        private readonly string instanceName;

        public readonly Dictionary<uint, DigitalInput> m_DigitalInputList = new Dictionary<uint, DigitalInput>();
        public readonly Dictionary<uint, DigitalOutput> m_DigitalOutputList = new Dictionary<uint, DigitalOutput>();
        public readonly Dictionary<uint, AnalogInput> m_AnalogInputList = new Dictionary<uint, AnalogInput>();
        public readonly Dictionary<uint, AnalogOutput> m_AnalogOutputList = new Dictionary<uint, AnalogOutput>();
        public readonly Dictionary<uint, StringInput> m_StringInputList = new Dictionary<uint, StringInput>();
        /// <summary>
        /// UShortParameter and StringParameter objects, keyed by slot number.
        /// </summary>
        public readonly Dictionary<uint, object> m_ParameterList = new Dictionary<uint, object>();

        protected SplusObject(string instanceName, string referenceId, CrestronStringEncoding encoding)
        {
            this.instanceName = instanceName;
        }

        /// <summary>
        /// The module's non-volatile structure.
        /// </summary>
        public SplusStructureBase NVRAM { get; set; }

        /// <summary>
        /// Builds the module's signals and attaches their handlers.
        /// </summary>
        public abstract void LogosSplusInitialize();

        /// <summary>
        /// Creates the module's C# objects.
        /// </summary>
        public abstract void LogosSimplSharpInitialize();

        /// <summary>
        /// The module's start-up code, run once its parameters are set.
        /// </summary>
        public abstract object FunctionMain(object obj);

        public string GetSymbolInstanceName()
        {
            return instanceName;
        }

        protected SplusExecutionContext SplusThreadStartCode(SignalEventArgs args)
        {
            return new SplusExecutionContext();
        }

        protected SplusExecutionContext SplusSimplSharpDelegateThreadStartCode()
        {
            return new SplusExecutionContext();
        }

        protected SplusExecutionContext SplusFunctionMainStartCode()
        {
            return new SplusExecutionContext();
        }

        protected void ObjectCatchHandler(Exception e)
        {
            Console.Error.WriteLine(e);
        }

        protected void ObjectFinallyHandler()
        {
        }

        protected void ObjectFinallyHandler(SignalEventArgs args)
        {
        }

        /// <summary>
        /// 1 while a ramp runs on the input, else 0.
        /// </summary>
        protected int IsRamping(AnalogInput input)
        {
            return input.CurrentRamp != null ? 1 : 0;
        }

        /// <summary>
        /// Copies the running ramp's identifier, target and time into info.
        /// </summary>
        protected void GetRampInfo(AnalogInput input, ref RAMP_INFO info)
        {
            RAMP_INFO ramp = input.CurrentRamp;
            if (ramp != null)
            {
                info.rampIdentifier = ramp.rampIdentifier;
                info.rampTargetValue = ramp.rampTargetValue;
                info.rampTransitionTime = ramp.rampTransitionTime;
            }
        }
    }

    /// <summary>
    /// What a module's code records of its progress.
    /// </summary>
    public class SplusExecutionContext
    {
        public int SourceCodeLine { get; set; }
    }

    /// <summary>
    /// Tells a handler which signal raised it: the 1-based index of an array element, or 0.
    /// </summary>
    public class SignalEventArgs : EventArgs
    {
        internal SignalEventArgs(int arrayIndex)
        {
            ArrayIndex = arrayIndex;
        }

        internal int ArrayIndex { get; }
    }

    /// <summary>
    /// A handler attached to an input. Handlers run on the caller's thread here, so the flag is
    /// taken and not used.
    /// </summary>
    public class InputChangeHandlerWrapper
    {
        private readonly Func<object, object> handler;

        public InputChangeHandlerWrapper(Func<object, object> handler, bool flag)
        {
            this.handler = handler;
        }

        internal static void RunAll(List<InputChangeHandlerWrapper> handlers, int arrayIndex = 0)
        {
            foreach (var wrapper in handlers.ToArray())
            {
                wrapper.handler(new SignalEventArgs(arrayIndex));
            }
        }
    }

    public class DigitalInput
    {
        public DigitalInput(uint number, SplusObject owner)
        {
        }

        public List<InputChangeHandlerWrapper> OnDigitalPush { get; } = new List<InputChangeHandlerWrapper>();

        public List<InputChangeHandlerWrapper> OnDigitalRelease { get; } = new List<InputChangeHandlerWrapper>();

        /// <summary>
        /// For the host: high runs the push handlers, low the release handlers.
        /// </summary>
        public void Set(bool high)
        {
            InputChangeHandlerWrapper.RunAll(high ? OnDigitalPush : OnDigitalRelease);
        }
    }

    public class AnalogInput
    {
        private uint rampCount;

        public AnalogInput(uint number, SplusObject owner)
        {
        }

        public ushort UshortValue { get; private set; }

        public List<InputChangeHandlerWrapper> OnAnalogChange { get; } = new List<InputChangeHandlerWrapper>();

        /// <summary>
        /// The ramp that is running, or null.
        /// </summary>
        internal RAMP_INFO CurrentRamp { get; private set; }

        /// <summary>
        /// For the host: takes the value and runs the change handlers.
        /// </summary>
        public void Set(ushort value)
        {
            UshortValue = value;
            InputChangeHandlerWrapper.RunAll(OnAnalogChange);
        }

        /// <summary>
        /// For the host: ramps to target over time hundredths of a second. The handlers run as the
        /// ramp starts, numbered one more than the ramp before it, and again when it ends on the
        /// target.
        /// </summary>
        public void Ramp(ushort target, uint time)
        {
            CurrentRamp = new RAMP_INFO { rampIdentifier = ++rampCount, rampTargetValue = target, rampTransitionTime = time };
            InputChangeHandlerWrapper.RunAll(OnAnalogChange);
            Thread.Sleep((int)time * 10);
            CurrentRamp = null;
            Set(target);
        }
    }

    public class StringInput
    {
        private readonly int arrayIndex;
        private readonly int maxLength;
        private string text = string.Empty;

        /// <summary>
        /// An input at slot number in the array whose first element is at slot arrayBase.
        /// </summary>
        public StringInput(uint number, uint arrayBase, int maxLength, SplusObject owner)
        {
            arrayIndex = (int)(number - arrayBase) + 1;
            this.maxLength = maxLength;
        }

        public List<InputChangeHandlerWrapper> OnSerialChange { get; } = new List<InputChangeHandlerWrapper>();

        /// <summary>
        /// For the host: takes the text, cut to the input's length, and runs the change handlers.
        /// </summary>
        public void Set(string value)
        {
            text = value.Length > maxLength ? value.Substring(0, maxLength) : value;
            InputChangeHandlerWrapper.RunAll(OnSerialChange, arrayIndex);
        }

        public override string ToString()
        {
            return text;
        }
    }

    /// <summary>
    /// An array of signals indexed from 1.
    /// </summary>
    public class InOutArray<T>
    {
        private readonly T[] items;

        public InOutArray(int count, SplusObject owner)
        {
            items = new T[count];
        }

        public T this[uint index]
        {
            get { return items[index - 1]; }
            set { items[index - 1] = value; }
        }
    }

    /// <summary>
    /// An output; every value written is reported through Written.
    /// </summary>
    public abstract class SignalOutput
    {
        private ushort value;

        public event Action<ushort> Written;

        public ushort Value
        {
            get { return value; }
            set
            {
                this.value = value;
                Written?.Invoke(value);
            }
        }
    }

    public class DigitalOutput : SignalOutput
    {
        public DigitalOutput(uint number, SplusObject owner)
        {
        }
    }

    public class AnalogOutput : SignalOutput
    {
        public AnalogOutput(uint number, SplusObject owner)
        {
        }
    }

    /// <summary>
    /// A number parameter, set by the host before FunctionMain.
    /// </summary>
    public class UShortParameter
    {
        public UShortParameter(uint number, SplusObject owner)
        {
        }

        public ushort Value { get; set; }
    }

    /// <summary>
    /// A text parameter, set by the host before FunctionMain.
    /// </summary>
    public class StringParameter
    {
        public StringParameter(uint number, SplusObject owner)
        {
        }

        public string Value { get; set; } = string.Empty;

        public static explicit operator CrestronString(StringParameter parameter)
        {
            return new CrestronString(parameter.Value);
        }
    }

    /// <summary>
    /// A SIMPL+ string.
    /// </summary>
    public class CrestronString
    {
        private readonly string text;

        public CrestronString(string text)
        {
            this.text = text;
        }

        public SimplSharpString ToSimplSharpString()
        {
            return new SimplSharpString(text);
        }
    }

    public class RAMP_INFO
    {
        public uint rampIdentifier;
        public int rampTargetValue;
        public uint rampTransitionTime;

        public void PopulateDefaults()
        {
            rampIdentifier = 0;
            rampTargetValue = 0;
            rampTransitionTime = 0;
        }
    }

    /// <summary>
    /// The base of a module's non-volatile structure.
    /// </summary>
    public class SplusStructureBase
    {
        public SplusStructureBase(SplusObject caller)
        {
        }

        /// <summary>
        /// Nothing is kept across restarts here, so there is no attribute list to fill.
        /// </summary>
        public void PopulateCustomAttributeList(bool flag)
        {
        }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class SplusStructAttribute : Attribute
    {
        public SplusStructAttribute(int id, bool flag1, bool flag2)
        {
        }
    }
}

namespace Crestron.Logos.SplusLibrary
{
    /// <summary>
    /// The SIMPL+ functions a module calls.
    /// </summary>
    public static class Functions
    {
        public static bool TestForTrue(int value)
        {
            return value != 0;
        }

        public static int BoolToInt(bool value)
        {
            return value ? 1 : 0;
        }

        /// <summary>
        /// Sleeps the given hundredths of a second.
        /// </summary>
        public static void Delay(int hundredths)
        {
            Thread.Sleep(hundredths * 10);
        }

        /// <summary>
        /// The 1-based index, in its array, of the input that raised the handler.
        /// </summary>
        public static int GetLastModifiedArrayIndex(SignalEventArgs args)
        {
            return args.ArrayIndex;
        }
    }
}
