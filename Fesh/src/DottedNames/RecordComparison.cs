/*
 * Breaks ties between NugetDirective values: the first field that differs decides, and the unit
 * arguments are never read.
 */
using Microsoft.FSharp.Core;

namespace DottedNames
{
    /// <summary>Compares the fields of a NugetDirective after name and version, in record order.</summary>
    [CompilationMapping(SourceConstructFlags.Module)]
    internal static class RecordComparison
    {
        internal static int CompareRemainingFields(global::Fesh.Editor.NugetDirective a, global::Fesh.Editor.NugetDirective b, Unit unitVar)
        {
            // nameEnd is compared before versionStart and versionEnd, so two directives whose
            // names end at different offsets are ordered by that alone.
            var num = a.nameEnd.CompareTo(b.nameEnd);
            if (num != 0)
                return num;
            num = a.versionStart.CompareTo(b.versionStart);
            if (num != 0)
                return num;
            num = a.versionEnd.CompareTo(b.versionEnd);
            if (num != 0)
                return num;
            return a.isKeyed.CompareTo(b.isKeyed);
        }

        /// <summary>
        /// A non-zero result from the earlier fields is returned unchanged; only 0 leads on to the
        /// remaining fields.
        /// </summary>
        internal static int CompareRemainingFieldsFrom(global::Fesh.Editor.NugetDirective a, global::Fesh.Editor.NugetDirective b, int result, Unit unitVar)
        {
            return result != 0 ? result : CompareRemainingFields(a, b, unitVar);
        }
    }
}
