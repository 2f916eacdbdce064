/*
 * Wraps font lookups on a Fesh.Views.Fonts object and a case-insensitive name filter as F#
 * function values. The two resolver classes behave the same: each passes a name to
 * getFontThatIsInstalled on the Fonts object in its @this field and returns the option it gets
 * back.
 */
using System;
using System.Runtime.CompilerServices;
using System.Diagnostics;
using Microsoft.FSharp.Core;

namespace FontMatching
{
    internal static class FontLookupHelpers
    {
        [Serializable]
        internal sealed class InstalledFontLookup : FSharpFunc<string,FSharpOption<System.Windows.Media.FontFamily>>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public global::Fesh.Views.Fonts @this;
            
            public override FSharpOption<System.Windows.Media.FontFamily> Invoke(string name)
            {
                return this.@this.getFontThatIsInstalled(name);
            }
        }

        [Serializable]
        internal sealed class NotSameNameFilter : FSharpFunc<string,bool>
        {
            [DebuggerNonUserCode]
            internal NotSameNameFilter(string targetName)
            {
                this.TargetName = targetName;
            }
            
            public string TargetName;
            /// <summary>
            /// Compares lower-cased copies in the current culture: "Arial" against target "arial"
            /// gives false, and "Consolas" gives true; a null name throws.
            /// </summary>
            public override bool Invoke(string name) { return !String.Equals(name.ToLower(), TargetName.ToLower()); }
        }

        [Serializable]
        internal sealed class InstalledFontResolver : FSharpFunc<string,FSharpOption<System.Windows.Media.FontFamily>>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public global::Fesh.Views.Fonts @this;
            
            public override FSharpOption<System.Windows.Media.FontFamily> Invoke(string name)
            {
                return this.@this.getFontThatIsInstalled(name);
            }
        }
    }

}
