/*
 * Provides reusable F# function values, each a subclass of FSharpFunc, for handling string
 * arguments: a test for blank text, a boolean negation, a composition that feeds one function's
 * result into another, a check that turns down "--quiet" in any letter case, and two printers that
 * pass text to IFeshLogModule.printError. Five of them expose one shared static Instance, so
 * callers reuse an object rather than allocating; ComposedPredicate is instead built from the two
 * functions it chains.
 */
using System;
using System.Diagnostics;
using Fesh.Model;
using Microsoft.FSharp.Core;

namespace Filters
{
    internal static class ArgumentFilters
    {
        [Serializable]
        internal sealed class ErrorPrinter : FSharpFunc<string, Unit>
        {
            [DebuggerNonUserCode]
            internal ErrorPrinter()
            {
            }

            public override Unit Invoke(string s)
            {
                IFeshLogModule.printError(s);
                // Null is how the F# unit value is returned, so the callback yields no result to
                // its caller.
                return null;
            }

            internal static readonly ErrorPrinter Instance = new ErrorPrinter();
        }

        [Serializable]
        internal sealed class BlankTextTest : FSharpFunc<string, bool>
        {
            [DebuggerNonUserCode]
            internal BlankTextTest()
            {
            }

            public override bool Invoke(string value)
            {
                // Null, empty and whitespace-only strings all count as blank, so "  " gives true
                // and " a " gives false.
                return string.IsNullOrWhiteSpace(value);
            }

            internal static readonly BlankTextTest Instance = new BlankTextTest();
        }

        [Serializable]
        internal sealed class Negate : FSharpFunc<bool, bool>
        {
            [DebuggerNonUserCode]
            internal Negate()
            {
            }

            public override bool Invoke(bool value)
            {
                return !value;
            }

            internal static readonly Negate Instance = new Negate();
        }

        [Serializable]
        internal sealed class ComposedPredicate : FSharpFunc<string, bool>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<string, bool> func1;

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<bool, bool> func2;

            [DebuggerNonUserCode]
            internal ComposedPredicate(FSharpFunc<string, bool> func1, FSharpFunc<bool, bool> func2)
            {
                this.func1 = func1;
                this.func2 = func2;
            }

            public override bool Invoke(string x)
            {
                // func1 runs first; pairing BlankTextTest with Negate gives a "has text" test, so
                // "a" gives false, then true.
                return func2.Invoke(func1.Invoke(x));
            }
        }

        [Serializable]
        internal sealed class NotQuietArgument : FSharpFunc<string, bool>
        {
            [DebuggerNonUserCode]
            internal NotQuietArgument()
            {
            }

            public override bool Invoke(string a)
            {
                // Lowering first makes "--QUIET" and "--Quiet" return false too; a null argument
                // throws here, since ToLower is called on it.
                return !string.Equals(a.ToLower(), "--quiet");
            }

            internal static readonly NotQuietArgument Instance = new NotQuietArgument();
        }
    }
}

namespace Filters
{
    internal static class ErrorLogFilters
    {
        [Serializable]
        internal sealed class ErrorLogger : FSharpFunc<string, Unit>
        {
            [DebuggerNonUserCode]
            internal ErrorLogger()
            {
            }

            public override Unit Invoke(string s)
            {
                IFeshLogModule.printError(s);
                // As in ErrorPrinter, null stands for the F# unit result.
                return null;
            }

            internal static readonly ErrorLogger Instance = new ErrorLogger();
        }
    }
}
