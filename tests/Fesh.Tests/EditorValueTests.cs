/*
 * Checks the value behaviour of the editor's union and record types: structural equality, matching
 * hash codes, ordering and printed text. It also checks how NameTrimmer shortens dotted version
 * strings. Values are built through the generated factory methods (NewFound, NewSelRange,
 * NewKeyWord) or the static case properties, so no state is shared between tests.
 */
using DottedNames;
using Fesh.Editor;
using NuGet.Versioning;
using Xunit;

namespace Fesh.Tests
{
    public class EditorValueTests
    {
        [Fact]
        public void NugetLookupsAndHintsCompareAndPrint()
        {
            // Local helper that wraps one parsed version and fixed strings, so two calls with the
            // same text give structurally equal lookups.
            NugetLookup Found(string v) => NugetLookup.NewFound(new[] { NuGetVersion.Parse(v) }, "https://example.org", "today", "");
            Assert.Equal(Found("1.0.0"), Found("1.0.0"));
            Assert.Equal(Found("1.0.0").GetHashCode(), Found("1.0.0").GetHashCode());
            Assert.True(Found("1.0.0").CompareTo(Found("2.0.0")) < 0);
            // Found sorts before Failed even with a high version, so the case decides the order
            // before any payload is compared.
            Assert.True(Found("9.0.0").CompareTo(NugetLookup.NewFailed("offline")) < 0);
            Assert.Contains("Failed \"offline\"", NugetLookup.NewFailed("offline").ToString());
            Assert.Contains("Found", Found("1.0.0").ToString());

            var hint = new NugetHint(NugetHintKind.UpdateTo, "2.0", "update", "url");
            Assert.Equal(hint, new NugetHint(NugetHintKind.UpdateTo, "2.0", "update", "url"));
            // UpToDate sorts before UpdateTo even though "9.0" is greater than "2.0", so the kind
            // is compared before the version text.
            Assert.True(new NugetHint(NugetHintKind.UpToDate, "9.0", "", "").CompareTo(hint) < 0);
            // Only the last field differs, and "url2" is greater than "url", so the comparison
            // reaches the final field.
            Assert.True(new NugetHint(NugetHintKind.UpdateTo, "2.0", "update", "url2").CompareTo(hint) > 0);
            Assert.Contains("kind = UpdateTo", hint.ToString());
            Assert.True(NugetHintKind.PinTo.CompareTo(NugetHintKind.NotFound) < 0);
            Assert.Equal("NoHint", NugetHintKind.NoHint.ToString());
        }

        [Fact]
        public void EditorStateValuesCompareAndPrint()
        {
            Assert.Equal("Evaluating", FsiState.Evaluating.ToString());
            Assert.True(FsiState.Ready.CompareTo(FsiState.NotLoaded) < 0);
            // IsAsync is true only for the AsyncMode case.
            Assert.True(FsiSyncMode.AsyncMode.IsAsync);
            Assert.False(FsiSyncMode.InSync.IsAsync);

            Assert.Equal(SelRedraw.NewSelRange(1, 2), SelRedraw.NewSelRange(1, 2));
            Assert.True(SelRedraw.NewSelRange(1, 2).CompareTo(SelRedraw.NewSelRange(1, 3)) < 0);
            // Any SelRange sorts before StatusbarOnly, whatever its two numbers are.
            Assert.True(SelRedraw.NewSelRange(9, 9).CompareTo(SelRedraw.StatusbarOnly) < 0);
            Assert.Equal("SelRange (1, 2)", SelRedraw.NewSelRange(1, 2).ToString());
            Assert.Equal("NoSelRedraw", SelRedraw.NoSelRedraw.ToString());

            Assert.Equal("ShowAll", ShowAutocomplete.ShowAll.ToString());
            Assert.True(ShowAutocomplete.JustMark.CompareTo(ShowAutocomplete.ShowDirectives) < 0);

            Assert.True(TriedShow.DidShow.CompareTo(TriedShow.NoShow) < 0);
            Assert.NotEqual(TriedShow.DidShow, TriedShow.NoShow);
            Assert.Equal(RestrictedShowList.JustDirectives, RestrictedShowList.JustDirectives);
            Assert.NotEqual(RestrictedShowList.JustDeclModifiers, RestrictedShowList.JustDirectives);
            Assert.Equal("NoShow", TriedShow.NoShow.ToString());
            Assert.Equal("JustDirectives", RestrictedShowList.JustDirectives.ToString());
            // Only the prefix is checked, because the printed payload of an empty declaration list
            // is not pinned here.
            Assert.StartsWith("JustAllFrom", RestrictedShowList.NewJustAllFrom(FSharp.Compiler.EditorServices.DeclarationListInfo.Empty).ToString());

            var keyWord = CompletionInfo.NewKeyWord("let", "binds a value");
            // Union tags count from zero, so tag 1 means KeyWord is the second case of
            // CompletionInfo.
            Assert.Equal(1, keyWord.Tag);
            Assert.Equal("KeyWord (\"let\", \"binds a value\")", keyWord.ToString());
        }

        [Fact]
        public void TrimTrailingEmptySegmentsDropsZeroSegments()
        {
            Assert.Equal("1.2", NameTrimmer.TrimTrailingEmptySegments("1.2.0.0"));
        }

        /// <summary>
        /// "1.0.10" stays the same because its last segment is "10" and not zero, while "0.0"
        /// becomes "0", so the first segment is kept even when it is zero.
        /// </summary>
        [Theory]
        [InlineData("1.0.10", "1.0.10")]
        [InlineData("0.0", "0")]
        public void TrimTrailingEmptySegmentsKeepsTheRest(string version, string expected)
        {
            Assert.Equal(expected, NameTrimmer.TrimTrailingEmptySegments(version));
        }
    }
}
