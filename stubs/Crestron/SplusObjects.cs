/*
 * Stand-in for the control processor's SIMPL+ runtime (Crestron.Logos.SplusObjects and
 * SplusLibrary), which can't run here: what a SIMPL+ module calls, and what a host needs to drive
 * one. The host sets inputs (Set, Ramp), which run the module's handlers on the host's thread, sets
 * parameters before FunctionMain, and sees every value written to an output through Written.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using Crestron.SimplSharp;
using Crestron.Logos.SplusObjects;

namespace Crestron.Logos.SplusObjects
{
    /// <summary>
    /// The base of a SIMPL+ module; its signal lists are keyed by slot number.
    /// </summary>
    public abstract class SplusObject
    {
        private readonly string instanceName;

        public readonly Dictionary<uint, DigitalInput> m_DigitalInputList = new Dictionary<uint, DigitalInput>();
        public readonly Dictionary<uint, DigitalOutput> m_DigitalOutputList = new Dictionary<uint, DigitalOutput>();
        public readonly Dictionary<uint, AnalogInput> m_AnalogInputList = new Dictionary<uint, AnalogInput>();
        public readonly Dictionary<uint, AnalogOutput> m_AnalogOutputList = new Dictionary<uint, AnalogOutput>();
        public readonly Dictionary<uint, StringInput> m_StringInputList = new Dictionary<uint, StringInput>();
        public readonly Dictionary<uint, object> m_ParameterList = new Dictionary<uint, object>();

        protected SplusObject(string instanceName, string referenceId, CrestronStringEncoding encoding)
        {
            this.instanceName = instanceName;
        }

        public SplusStructureBase NVRAM { get; set; }

        public abstract void LogosSplusInitialize();

        public abstract void LogosSimplSharpInitialize();

        public abstract object FunctionMain(object obj);

        public string GetSymbolInstanceName() => instanceName;

        protected SplusExecutionContext SplusThreadStartCode(SignalEventArgs args) => new SplusExecutionContext();

        protected SplusExecutionContext SplusSimplSharpDelegateThreadStartCode() => new SplusExecutionContext();

        protected SplusExecutionContext SplusFunctionMainStartCode() => new SplusExecutionContext();

        protected void ObjectCatchHandler(Exception e) => Console.Error.WriteLine(e);

        protected void ObjectFinallyHandler() { }

        protected void ObjectFinallyHandler(SignalEventArgs args) { }

        protected int IsRamping(AnalogInput input) => input.CurrentRamp != null ? 1 : 0;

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

    public class SplusExecutionContext
    {
        public int SourceCodeLine { get; set; }
    }

    /// <summary>
    /// Carries the 1-based index, in its array, of the input that raised a handler, or 0.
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
    /// Handlers run on the caller's thread here, so the flag is not used.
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
        public DigitalInput(uint number, SplusObject owner) { }

        public List<InputChangeHandlerWrapper> OnDigitalPush { get; } = new List<InputChangeHandlerWrapper>();

        public List<InputChangeHandlerWrapper> OnDigitalRelease { get; } = new List<InputChangeHandlerWrapper>();

        /// <summary>
        /// For the host: high runs the push handlers, low the release handlers.
        /// </summary>
        public void Set(bool high) => InputChangeHandlerWrapper.RunAll(high ? OnDigitalPush : OnDigitalRelease);
    }

    public class AnalogInput
    {
        private uint rampCount;

        public AnalogInput(uint number, SplusObject owner) { }

        public ushort UshortValue { get; private set; }

        public List<InputChangeHandlerWrapper> OnAnalogChange { get; } = new List<InputChangeHandlerWrapper>();

        internal RAMP_INFO CurrentRamp { get; private set; }

        public void Set(ushort value)
        {
            UshortValue = value;
            InputChangeHandlerWrapper.RunAll(OnAnalogChange);
        }

        /// <summary>
        /// For the host: ramps to target over time hundredths of a second. The handlers run as the
        /// ramp starts (numbered one more than the last) and when it ends on target.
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

        public StringInput(uint number, uint arrayBase, int maxLength, SplusObject owner)
        {
            arrayIndex = (int)(number - arrayBase) + 1;
            this.maxLength = maxLength;
        }

        public List<InputChangeHandlerWrapper> OnSerialChange { get; } = new List<InputChangeHandlerWrapper>();

        /// <summary>
        /// For the host: takes the text, cut to the input's length.
        /// </summary>
        public void Set(string value)
        {
            text = value.Length > maxLength ? value.Substring(0, maxLength) : value;
            InputChangeHandlerWrapper.RunAll(OnSerialChange, arrayIndex);
        }

        public override string ToString() => text;
    }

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
        public DigitalOutput(uint number, SplusObject owner) { }
    }

    public class AnalogOutput : SignalOutput
    {
        public AnalogOutput(uint number, SplusObject owner) { }
    }

    public class UShortParameter
    {
        public UShortParameter(uint number, SplusObject owner) { }

        public ushort Value { get; set; }
    }

    public class StringParameter
    {
        public StringParameter(uint number, SplusObject owner) { }

        public string Value { get; set; } = string.Empty;

        public static explicit operator CrestronString(StringParameter parameter) => new CrestronString(parameter.Value);
    }

    public class CrestronString
    {
        private readonly string text;

        public CrestronString(string text)
        {
            this.text = text;
        }

        public SimplSharpString ToSimplSharpString() => new SimplSharpString(text);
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

    public class SplusStructureBase
    {
        public SplusStructureBase(SplusObject caller) { }

        public void PopulateCustomAttributeList(bool flag) { }
    }

    public class SplusStructAttribute : Attribute
    {
        public SplusStructAttribute(int id, bool flag1, bool flag2) { }
    }
}

namespace Crestron.Logos.SplusLibrary
{
    public static class Functions
    {
        public static bool TestForTrue(int value) => value != 0;

        public static int BoolToInt(bool value) => value ? 1 : 0;

        public static void Delay(int hundredths) => Thread.Sleep(hundredths * 10);

        public static int GetLastModifiedArrayIndex(SignalEventArgs args) => args.ArrayIndex;
    }
}
