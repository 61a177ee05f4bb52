/*
 * Stand-in for the control processor's Crestron.SimplSharp library, which can't run here: only the
 * members this project calls, doing their work with .NET.
 */
using System;
using System.Threading;

namespace Crestron.SimplSharp
{
    public class SimplSharpString
    {
        private readonly string text;

        public SimplSharpString(string text)
        {
            this.text = text;
        }

        public static implicit operator SimplSharpString(string text) => new SimplSharpString(text);

        public override string ToString() => text;
    }

    /// <summary>
    /// Each entry is a line on standard error.
    /// </summary>
    public static class ErrorLog
    {
        public static void Error(string message) => Console.Error.WriteLine("Error: " + message);

        public static void Warn(string message) => Console.Error.WriteLine("Warning: " + message);
    }

    /// <summary>
    /// The string encoding a SIMPL+ module is built with. No line names a member.
    /// </summary>
    public enum CrestronStringEncoding
    {
    }

    public class CEvent
    {
        private readonly AutoResetEvent handle = new AutoResetEvent(false);

        public void Close() => handle.Close();

        public bool Reset() => handle.Reset();

        public bool Set() => handle.Set();

        public bool Wait(int timeOutInMs) => handle.WaitOne(timeOutInMs);
    }

    public class CMutex
    {
        private readonly Mutex handle = new Mutex();

        public void Close() => handle.Close();

        public void ReleaseMutex() => handle.ReleaseMutex();

        public bool WaitForMutex() => handle.WaitOne();
    }

    /// <summary>
    /// A critical section; the shade module only creates one.
    /// </summary>
    public class CCriticalSection
    {
    }
}

namespace Crestron.SimplSharp.CrestronIO
{
    /// <summary>
    /// The shade module imports this namespace; another assembly can only import one that holds a
    /// type.
    /// </summary>
    internal static class NamespaceHolder
    {
    }
}
