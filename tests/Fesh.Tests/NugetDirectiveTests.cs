/*
 * Checks how `#r "nuget: ..."` directives are parsed and how directive lines are spotted in an
 * AvalonEdit TextDocument. It also checks how NugetDirective records compare and how
 * NugetLoad.isLoadError sorts exceptions. tryParse returns an F# option, and its None case shows
 * up in C# as null, so a refused line is checked with Assert.Null. Each test builds its own input,
 * and no state is shared.
 */
using System;
using System.Collections;
using System.IO;
using System.Linq;
using AvalonEditB.Document;
using Fesh.Editor;
using Microsoft.FSharp.Core;
using Xunit;

namespace Fesh.Tests
{
    public class NugetDirectiveTests
    {
        [Fact]
        public void TryParseReadsABareDirective()
        {
            // In `#r "nuget: A, 1.0"` the numbers 12, 14 and 17 are the character indexes of the
            // comma after the name, the first character of the version, and the closing quote.
            var d = NugetDirectiveModule.tryParse("#r \"nuget: A, 1.0\"").Value;
            Assert.Equal(new NugetDirective("A", "1.0", 12, 14, 17, false), d);
        }

        /// <summary>
        /// The rows cover the Include=/Version= keyed form, a leading segment before the name, an
        /// indented verbatim @ string with no version (version ""), and an extra third segment that
        /// is ignored.
        /// </summary>
        [Theory]
        [InlineData("#r \"nuget: Include=B, Version=2.0\"", "B", "2.0", true)]
        [InlineData("#r \"nuget: bl, A, 1.0\"", "A", "1.0", false)]
        [InlineData("  #r @\"nuget: A\"", "A", "", false)]
        [InlineData("#r \"nuget: A, 1.0, extra\"", "A", "1.0", false)]
        public void TryParseForms(string line, string name, string version, bool isKeyed)
        {
            var d = NugetDirectiveModule.tryParse(line).Value;
            Assert.Equal((name, version, isKeyed), (d.name, d.version, d.isKeyed));
        }

        /// <summary>
        /// Refused inputs are an unclosed quote, #load instead of #r, a reference that is not
        /// nuget, and a keyed form with an empty name.
        /// </summary>
        [Theory]
        [InlineData("#r \"nuget: A, 1.0")]
        [InlineData("#load \"nuget: A\"")]
        [InlineData("#r \"x.dll\"")]
        [InlineData("#r \"nuget: , Version=1.0\"")]
        public void TryParseRefuses(string line)
        {
            Assert.Null(NugetDirectiveModule.tryParse(line));
        }

        [Fact]
        public void IsCandidateFindsTheHashRLines()
        {
            // The text mixes CRLF and LF line endings, and a bare "#r" still counts, so
            // isCandidate only looks at the start of the line and does not parse it.
            var doc = new TextDocument("let x = 1\r\n#r \"nuget: A\"\n#r");
            Assert.Equal(new[] { false, true, true }, doc.Lines.Select(l => NugetDirectiveModule.isCandidate(doc, l)));
        }

        /// <summary>
        /// Leading spaces and tabs are skipped before "#r", while "#" alone or another directive is
        /// rejected.
        /// </summary>
        [Theory]
        [InlineData("   \t#r \"x.dll\"", true)]
        [InlineData("#load \"a.fsx\"", false)]
        [InlineData("#", false)]
        public void IsCandidateCases(string text, bool expected)
        {
            var doc = new TextDocument(text);
            Assert.Equal(expected, NugetDirectiveModule.isCandidate(doc, doc.Lines[0]));
        }

        [Fact]
        public void DirectivesCompareAndEqualAsRecords()
        {
            var a = new NugetDirective("A", "1.0", 12, 14, 17, false);
            Assert.Equal(a, new NugetDirective("A", "1.0", 12, 14, 17, false));
            Assert.Equal(a.GetHashCode(), new NugetDirective("A", "1.0", 12, 14, 17, false).GetHashCode());
            Assert.NotEqual(a, new NugetDirective("A", "1.0", 12, 14, 17, true));
            // The name is compared first, so "A" sorts before "B" whatever the numbers are.
            Assert.True(a.CompareTo(new NugetDirective("B", "0.1", 0, 0, 0, false)) < 0);
            // With equal names the version decides: "1.0" is greater than "0.9", even though the
            // other fields are smaller.
            Assert.True(a.CompareTo(new NugetDirective("A", "0.9", 99, 99, 99, true)) > 0);
        }

        /// <summary>
        /// Each row ties the earlier fields and differs in exactly one later field, and false sorts
        /// before true for the last flag.
        /// </summary>
        [Theory]
        [InlineData(1, 0, 0, false, 2, 0, 0, false)]
        [InlineData(5, 1, 0, true, 5, 2, 0, false)]
        [InlineData(5, 6, 1, true, 5, 6, 2, false)]
        [InlineData(5, 6, 7, false, 5, 6, 7, true)]
        public void DirectivesOrderByTheirLaterFields(int n1, int s1, int e1, bool k1, int n2, int s2, int e2, bool k2)
        {
            var a = new NugetDirective("A", "1.0", n1, s1, e1, k1);
            var b = new NugetDirective("A", "1.0", n2, s2, e2, k2);
            Assert.True(a.CompareTo(b) < 0);
            Assert.True(b.CompareTo(a) > 0);
            // Comparing through IStructuralComparable with F#'s GenericComparer must give the same
            // sign as CompareTo.
            Assert.True(((IStructuralComparable)a).CompareTo(b, LanguagePrimitives.GenericComparer) < 0);
            Assert.True(((IStructuralComparable)b).CompareTo(a, LanguagePrimitives.GenericComparer) > 0);
            Assert.Equal(0, a.CompareTo(new NugetDirective("A", "1.0", n1, s1, e1, k1)));
        }

        [Fact]
        public void IsLoadErrorTellsLoadFailures()
        {
            Assert.True(NugetLoad.isLoadError(new FileNotFoundException("gone.dll")));
            // An AggregateException counts when any inner exception is a load failure, here the
            // BadImageFormatException.
            Assert.True(NugetLoad.isLoadError(new AggregateException(new InvalidOperationException(), new BadImageFormatException())));
        }

        [Fact]
        public void IsLoadErrorIsFalseForOtherExceptions()
        {
            Assert.False(NugetLoad.isLoadError(new Exception("plain")));
            // An aggregate whose inner exceptions are all of other types is not a load error.
            Assert.False(NugetLoad.isLoadError(new AggregateException(new ArgumentException(), new InvalidOperationException())));
        }
    }
}
