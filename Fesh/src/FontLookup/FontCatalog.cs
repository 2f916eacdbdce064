/*
 * Wraps font-name lookups as F# function objects: two map a name to an optional installed
 * FontFamily by passing it to a Fonts instance, and one tests names against a stored target. The
 * lookups have no constructor, so their fonts field must be assigned before Invoke runs.
 */
using System.Diagnostics;
using Microsoft.FSharp.Core;

namespace FontLookup
{
    internal static class FontCatalog
    {
        [global::System.Serializable]
        internal sealed class InstalledFontLookup : FSharpFunc<string, FSharpOption<global::System.Windows.Media.FontFamily>>
        {
            /// <summary>
            /// Invoke dereferences this field directly, so it must be set before the first call.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public global::Fesh.Views.Fonts fonts;

            public override FSharpOption<global::System.Windows.Media.FontFamily> Invoke(string name) => this.fonts.getFontThatIsInstalled(name);
        }

        [global::System.Serializable]
        internal sealed class NameFilter : FSharpFunc<string, bool>
        {
            public string TargetName;

            [DebuggerNonUserCode]
            internal NameFilter(string TargetName)
            {
                this.TargetName = TargetName;
            }

            /// <summary>
            /// Lowercases both sides, so the match ignores case: "Consolas" against target
            /// "consolas" returns false, and any other name returns true.
            /// </summary>
            public override bool Invoke(string n) => !string.Equals(n.ToLower(), this.TargetName.ToLower());
        }

        [global::System.Serializable]
        internal sealed class InstalledFontResolver : FSharpFunc<string, FSharpOption<global::System.Windows.Media.FontFamily>>
        {
            /// <summary>
            /// Like the other lookup, this must be set before Invoke is called.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public global::Fesh.Views.Fonts fonts;

            public override FSharpOption<global::System.Windows.Media.FontFamily> Invoke(string name) => this.fonts.getFontThatIsInstalled(name);
        }
    }
}
