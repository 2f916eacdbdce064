/*
 * Tests RhinoAppWriteLine.print2 and several argument filters and error printers by temporarily
 * replacing Console.Out or Console.Error with a StringWriter and comparing the captured text.
 */
using System;
using System.IO;
using Filters;
using Xunit;

// The tests below swap the console's writers; no two tests may run at once.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Fesh.Tests
{
    public class ConsoleOutputTests
    {
        /// <summary>
        /// Saves the current writer before swapping and restores it in finally, so a throwing
        /// action still leaves the console as it was; returns everything the action wrote.
        /// </summary>
        static string Captured(Func<TextWriter> get, Action<TextWriter> set, Action act)
        {
            var old = get();
            var sw = new StringWriter();
            set(sw);
            try { act(); } finally { set(old); }
            return sw.ToString();
        }

        [Fact]
        public void Print2WritesBothTextsAsOneLineToTheCommandLine()
        {
            var text = Captured(() => Console.Out, Console.SetOut, () => Fesh.Rhino.RhinoAppWriteLine.print2("Fesh: ", "ready"));
            Assert.Equal("Fesh: ready" + Environment.NewLine, text);
        }

        [Fact]
        public void ArgumentFiltersAndErrorPrintersWork()
        {
            // The assertions expect this composition to be true only for non-blank text, that is,
            // BlankTextTest followed by negation.
            var notBlank = new ArgumentFilters.ComposedPredicate(ArgumentFilters.BlankTextTest.Instance, ArgumentFilters.Negate.Instance);
            Assert.True(ArgumentFilters.BlankTextTest.Instance.Invoke(" \t"));
            Assert.True(notBlank.Invoke("script.fsx"));
            Assert.False(notBlank.Invoke(""));
            // The quiet flag is expected to match regardless of case, but only as a whole
            // argument, since "--quietly" passes.
            Assert.False(ArgumentFilters.NotQuietArgument.Instance.Invoke("--Quiet"));
            Assert.True(ArgumentFilters.NotQuietArgument.Instance.Invoke("--quietly"));

            var text = Captured(() => Console.Error, Console.SetError, () =>
            {
                ArgumentFilters.ErrorPrinter.Instance.Invoke("bad argument");
                ErrorLogFilters.ErrorLogger.Instance.Invoke("log failed");
            });
            // Both printers are expected to write to standard error, one line each, in call order.
            Assert.Equal("bad argument" + Environment.NewLine + "log failed" + Environment.NewLine, text);
        }
    }
}
