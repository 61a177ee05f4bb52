/*
 * Stand-in for the control processor's Crestron.SimplSharp library, which can't run here: only the
 * members this project calls, doing their work with .NET.
 */
using System;
using System.Threading;

namespace Crestron.SimplSharp
{
    /// <summary>
    /// A string handed between SIMPL+ and C#.
    /// </summary>
    public class SimplSharpString
    {
        private readonly string text;

        public SimplSharpString(string text)
        {
            this.text = text;
        }

        public static implicit operator SimplSharpString(string text)
        {
            return new SimplSharpString(text);
        }

        public override string ToString()
        {
            return text;
        }
    }

    /// <summary>
    /// The processor's error log; here each entry is a line on standard error.
    /// </summary>
    public static class ErrorLog
    {
        public static void Error(string message)
        {
            Console.Error.WriteLine("Error: " + message);
        }

        public static void Warn(string message)
        {
            Console.Error.WriteLine("Warning: " + message);
        }
    }

    /// <summary>
    /// The string encoding a SIMPL+ module is built with. No line names a member.
    /// </summary>
    public enum CrestronStringEncoding
    {
    }

    /// <summary>
    /// An event that releases one waiting thread each time it is set.
    /// </summary>
    public class CEvent
    {
        private readonly AutoResetEvent handle = new AutoResetEvent(false);

        public void Close()
        {
            handle.Close();
        }

        public bool Reset()
        {
            return handle.Reset();
        }

        public bool Set()
        {
            return handle.Set();
        }

        public bool Wait(int timeOutInMs)
        {
            return handle.WaitOne(timeOutInMs);
        }
    }

    /// <summary>
    /// A mutex that one thread holds at a time.
    /// </summary>
    public class CMutex
    {
        private readonly Mutex handle = new Mutex();

        public void Close()
        {
            handle.Close();
        }

        public void ReleaseMutex()
        {
            handle.ReleaseMutex();
        }

        public bool WaitForMutex()
        {
            return handle.WaitOne();
        }
    }

    /// <summary>
    /// A critical section; part 003 only creates one.
    /// </summary>
    public class CCriticalSection
    {
    }
}

namespace Crestron.SimplSharp.CrestronIO
{
    /// <summary>
    /// Part 003 imports this namespace and uses nothing from it; a namespace another assembly
    /// imports has to hold a type.
    /// </summary>
    internal static class NamespaceHolder
    {
    }
}
