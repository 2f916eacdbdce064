/*
 * Reads a script file and, for each line that NugetDirectiveModule.isCandidate accepts, prints the
 * line number with the package name and version, or a note that none was found.
 */
using System.IO;
using AvalonEditB.Document;
using Fesh.Editor;
using Fesh.Model;
using Fesh.Rhino;

/// <summary>Lists an F# script's #r lines through the host's command line.</summary>
static class Program
{
    static int Main(string[] args)
    {
        // Because of short-circuiting, args[0] is read only after the length check; both failures
        // exit with code 1.
        if (args.Length == 0 || !File.Exists(args[0]))
        {
            IFeshLogModule.printError(args.Length == 0 ? "usage: dotnet run --project example -- SCRIPT.fsx" : "file not found: " + args[0]);
            return 1;
        }
        var doc = new TextDocument(File.ReadAllText(args[0]));
        for (var i = 0; i < doc.Lines.Count; i++)
        {
            var line = doc.Lines[i];
            if (!NugetDirectiveModule.isCandidate(doc, line))
                continue;
            var directive = NugetDirectiveModule.tryParse(doc.GetText(line.Offset, line.EndOffset - line.Offset));
            // Line numbers are printed from 1; a null directive is how F# represents None, meaning
            // tryParse found no package.
            RhinoAppWriteLine.print2($"{i + 1}: ", directive == null ? "names no NuGet package" : $"{directive.Value.name} {directive.Value.version}");
        }
        return 0;
    }
}
