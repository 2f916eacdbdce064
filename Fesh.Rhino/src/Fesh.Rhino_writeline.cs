/*
 * Joins two strings into one line on the Rhino command window, then lets Rhino process pending
 * events.
 */
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Collections;

namespace Fesh.Rhino
{
    [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Module)]
    public static class RhinoAppWriteLine
    {
        /// <summary>
        /// Marks the two parameters as separate curried F# arguments.
        /// </summary>
        [global::Microsoft.FSharp.Core.CompilationArgumentCounts(new int[] { 1, 1 })]
        public static void print2(string txt1, string txt2)
        {
            global::Rhino.RhinoApp.WriteLine(txt1 + txt2);
            // Lets Rhino update its interface so the line appears at once.
            global::Rhino.RhinoApp.Wait();
        }
    }
}  
