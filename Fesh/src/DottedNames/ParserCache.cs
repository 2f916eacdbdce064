/*
 * Holds process-wide static caches of Fesh.XmlParser children and string-to-string values, shared
 * by every caller in the program.
 */
using Microsoft.FSharp.Core;

#pragma warning disable 1204

namespace DottedNames
{
    internal static class ParserCache
    {
        /// <summary>
        /// Each entry pairs a FileInfo with a lookup of that file's parsed children, keyed by
        /// string.
        /// </summary>
        internal static readonly global::System.Collections.Generic.Dictionary<global::System.String, global::System.Tuple<global::System.IO.FileInfo, global::System.Collections.Generic.Dictionary<global::System.String, global::Fesh.XmlParser.Child>>> ParsedFiles;
        internal static readonly global::System.Collections.Generic.Dictionary<global::System.String, global::System.String> ValueCache;
        internal static global::System.Int32 LoadCount;

        /// <summary>
        /// Runs once before the class is first used; because the fields are readonly, these
        /// dictionary instances are kept for the program's life and only their contents change.
        /// </summary>
        static ParserCache()
        {
            ParsedFiles = new global::System.Collections.Generic.Dictionary<global::System.String, global::System.Tuple<global::System.IO.FileInfo, global::System.Collections.Generic.Dictionary<global::System.String, global::Fesh.XmlParser.Child>>>();
            ValueCache = new global::System.Collections.Generic.Dictionary<global::System.String, global::System.String>();
        }
    }
}
#pragma warning restore 1204
