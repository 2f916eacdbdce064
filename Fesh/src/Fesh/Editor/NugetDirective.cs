/*
 * Recognizes F# `#r "nuget:..."` reference directives in editor text and tells assembly-load
 * failures apart from other exceptions. isCandidate is a cheap test on a document line. tryParse
 * reads a raw line string, finds the quoted spec and hands it to ParseDirectiveSpec, which returns
 * the package, the version and their character offsets within that line. isLoadError checks an
 * exception's type and looks inside AggregateException through LoadErrorPredicate.
 */
using System;
using System.IO;
using System.Runtime;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Core;
using NuGet.Packaging;
using NuGet.Packaging.Core;
using NuGet.Versioning;
using AvalonEditB.Document;

namespace Fesh.Editor
{
  [CompilationMapping(SourceConstructFlags.Module)]
  public static class NugetDirectiveModule
  {
    [CompilationArgumentCounts(new[] { 1, 1 })]
    public static bool isCandidate(TextDocument doc, DocumentLine line)
    {
      // EndOffset and Offset are absolute positions in the document, so the scan reads the
      // document directly without copying the line.
      var len = line.EndOffset;
      var i = line.Offset;

      while (i < len && Char.IsWhiteSpace(doc.GetCharAt(i)))
        i++;

      // Only requires `#r` after leading whitespace, so lines such as `#region` also pass;
      // tryParse does the exact check.
      if (i + 1 < len && doc.GetCharAt(i) == '#')
        return doc.GetCharAt(i + 1) == 'r';

      return false;
    }

    public static FSharpOption<NugetDirective> tryParse(string ln)
    {
      var len = ln.Length;

      var i = 0;
      while (i < len && Char.IsWhiteSpace(ln[i]))
        i++;

      // Returning null yields the F# None value.
      if (String.CompareOrdinal(ln, i, "#r", 0, 2) != 0)
        return null;

      i += 2;
      // Only plain spaces may separate `#r` from the quote; a tab here makes the parse fail.
      while (i < len && ln[i] == ' ')
        i++;

      // An optional `@` allows a verbatim string literal.
      if (i < len && ln[i] == '@')
        i++;

      if (i >= len || ln[i] != '"' || String.CompareOrdinal(ln, i + 1, "nuget:", 0, 6) != 0)
        return null;

      // Points just past `"nuget:`; for `#r "nuget: Foo, 1.2"` the content is ` Foo, 1.2`.
      var contentStart = i + 1 + 6;

      var closingQuote = ln.IndexOf('"', contentStart);
      if (closingQuote < 0)
        return null;

      return ParseDirectiveSpec(ln, contentStart, closingQuote, null);
    }

    // For each comma-separated segment between contentStart and closingQuote:
    //   - "bl"            -> skip
    //   - bare token      -> package (first) or version (second)
    //   - name=value      -> named: include/version
    //   - empty or unknown name -> skip (forward-compat)
    internal static FSharpOption<NugetDirective> ParseDirectiveSpec(string ln, int contentStart, int closingQuote, Unit unitVar)
    {
      var package    = "";
      var packageEnd = -1;
      var hasInclude = false;
      var version    = "";
      var versionStart = -1;
      var versionEnd   = -1;
      var bareCount  = 0;

      var segStart = contentStart;
      // The `<=` lets the final segment, which ends at the closing quote, run; afterwards segStart
      // is closingQuote + 1 and the loop exits.
      while (segStart <= closingQuote)
      {
        // The count keeps the comma search inside the quotes, so commas after the closing quote
        // are ignored.
        var commaIdx = ln.IndexOf(',', segStart, closingQuote - segStart);
        var segEnd   = commaIdx == -1 ? closingQuote : commaIdx;

        var s = segStart;
        while (s < segEnd && Char.IsWhiteSpace(ln[s]))
          s++;
        var e = segEnd;
        while (e > s && Char.IsWhiteSpace(ln[e - 1]))
          e--;

        if (s < e)
        {
          var eq = ln.IndexOf('=', s, e - s);
          if (eq >= 0)
          {
            // Names are trimmed and lower-cased, so `Include = X` is matched as well.
            var name   = ln.Substring(s, eq - s).Trim().ToLowerInvariant();
            var vStart = eq + 1;
            while (vStart < e && Char.IsWhiteSpace(ln[vStart]))
              vStart++;
            var vEnd = e;
            if (vStart < vEnd)
            {
              if (String.Equals(name, "include"))
              {
                package    = ln.Substring(vStart, vEnd - vStart);
                // Offsets are indices into ln. For ` Foo, 1.2` the package is `Foo`, its end
                // follows the `o`, and the version `1.2` gets its own start and end.
                packageEnd = vEnd;
                hasInclude = true;
              }
              else if (String.Equals(name, "version"))
              {
                version      = ln.Substring(vStart, vEnd - vStart);
                versionStart = vStart;
                versionEnd   = vEnd;
              }
              // unknown named param: skip (forward-compat)
            }
          }
          else
          {
            var tok = ln.Substring(s, e - s);
            if (!String.Equals(tok, "bl", StringComparison.Ordinal))
            {
              if (bareCount == 0)
              {
                package    = tok;
                packageEnd = e;
                bareCount  = 1;
              }
              else if (bareCount == 1)
              {
                version      = tok;
                versionStart = s;
                versionEnd   = e;
                bareCount    = 2;
              }
              // > 2 bare tokens: extras ignored
            }
          }
        }

        segStart = segEnd + 1;
      }

      // A spec with only a version, only `bl`, or nothing at all produces None.
      if (String.IsNullOrEmpty(package))
        return null;

      return FSharpOption<NugetDirective>.Some(
        new NugetDirective(package, version, packageEnd, versionStart, versionEnd, hasInclude));
    }
  }

  [CompilationMapping(SourceConstructFlags.Module)]
  public static class NugetLoad
  {
    public static bool isLoadError(Exception e)
    {
      if (e is FileLoadException || e is FileNotFoundException || e is BadImageFormatException ||
          e is TypeLoadException || e is MissingMethodException || e is MissingFieldException ||
          e is TypeInitializationException)
        return true;

      // Recursion through the predicate also reaches aggregates nested inside other aggregates.
      if (e is AggregateException agg)
        return SeqModule.Exists<Exception>(LoadErrorPredicate.Instance, agg.InnerExceptions);

      return false;
    }

    /// <summary>
    /// Wraps isLoadError as an F# function value so SeqModule.Exists can call it; one shared
    /// instance is reused.
    /// </summary>
    [Serializable]
    internal sealed class LoadErrorPredicate : FSharpFunc<Exception, bool>
    {
      internal static readonly LoadErrorPredicate Instance = new LoadErrorPredicate();

      internal LoadErrorPredicate()
      {
      }

      public override bool Invoke(Exception e)
      {
        return isLoadError(e);
      }
    }
  }
}
