/*
 * Strips trailing zero-only segments from a dotted string and adapts the standard-error writer
 * into an F# function value. TrimTrailingEmptySegments splits the string again after each removal,
 * so it works back one segment per pass; ErrorPrinter keeps no state, so its shared Instance
 * serves every caller.
 */
namespace DottedNames {
    internal static class NameTrimmer {
        internal static string TrimTrailingEmptySegments(string s) {
            while (true) {
                string[] segments = s.Split('.');
                if (segments == null) {
                    throw new global::System.ArgumentNullException("array");
                } else if (segments.Length == 0) {
                    throw new global::System.ArgumentException(global::Microsoft.FSharp.Core.LanguagePrimitives.ErrorStrings.InputArrayEmptyString, "array");
                } else {
                    string lastSegment = segments[segments.Length - 1];
                    string withoutZeros = lastSegment.Trim().Replace("0", "");
                    if (withoutZeros.Length != 0 || segments.Length <= 1) {
                        break;
                    }
                    s = string.Join(".", global::Microsoft.FSharp.Collections.ArrayModule.Truncate<string>(segments.Length - 1, segments));
                }
            }
            return s;
        }

        [global::System.Serializable]
        internal sealed class ErrorPrinter : global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.Unit> {
            internal ErrorPrinter() {
            }

            public override global::Microsoft.FSharp.Core.Unit Invoke(string s) {
                global::Fesh.Model.IFeshLogModule.printError(s);
                // Null is how F# represents the unit value, so this is the normal result.
                return null;
            }

            internal static readonly ErrorPrinter Instance = new ErrorPrinter();
        }
    }
}
