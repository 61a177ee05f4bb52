/*
 * Stand-in for the control processor's Crestron.SimplSharp library, which can't run here: only the
 * members this project calls, doing their work with .NET.
 */
using System;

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
}
