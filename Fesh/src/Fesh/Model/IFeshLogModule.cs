using System;
using Microsoft.FSharp.Core;

namespace Fesh.Model
{
    [CompilationMapping(SourceConstructFlags.Module)]
    public static class IFeshLogModule
    {
        /// <summary>Writes the message as one line to standard error.</summary>
        public static void printError(string msg)
        {
            Console.Error.WriteLine(msg);
        }
    }
}
