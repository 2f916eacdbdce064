/*
 * Holds one static flag that is shared across the whole process.
 */
using Microsoft.FSharp.Control;
using Microsoft.FSharp.Core;
using Rhino;

namespace Fesh.Rhino
{
    public static class State
    {
        /// <summary>
        /// Starts false, and any code can read or set it.
        /// </summary>
        public static bool ShownOnce { get; set; }
    }
}
