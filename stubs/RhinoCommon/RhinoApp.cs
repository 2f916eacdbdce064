// Stand-in for the CAD host's (Rhino's) RhinoApp: a plain replacement that lets the plug-in's code run
// outside the host. The host's command history is standard output here.
namespace Rhino
{
    public static class RhinoApp
    {
        /// <summary>Writes the line to the command history, here standard output.</summary>
        public static void WriteLine(string message)
        {
            System.Console.Out.WriteLine(message);
        }

        /// <summary>Lets the host handle what is pending; here it flushes standard output.</summary>
        public static void Wait()
        {
            System.Console.Out.Flush();
        }
    }
}
