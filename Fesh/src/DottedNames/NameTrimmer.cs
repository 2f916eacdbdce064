namespace DottedNames {
    internal static class NameTrimmer {
        internal static string TrimTrailingEmptySegments(string s) {
            string[] kept;
            while (true) {
                string[] a = s.Split('.');
                if (a == null) {
                    throw new global::System.ArgumentNullException("array");
                } else if (a.Length == 0) {
                    throw new global::System.ArgumentException(global::Microsoft.FSharp.Core.LanguagePrimitives.ErrorStrings.InputArrayEmptyString, "array");
                } else {
                    string i = a[a.Length - 1];
                    string M = i.Trim().Replace("0", "");
                    if (M.Length != 0 || a.Length <= 1) {
                        break;
                    }
                    kept = global::Microsoft.FSharp.Collections.ArrayModule.Truncate<string>(a.Length - 1, a);
                    s = string.Join(".", kept);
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
                return null;
            }

            internal static readonly ErrorPrinter Instance = new ErrorPrinter();
        }
    }
}
