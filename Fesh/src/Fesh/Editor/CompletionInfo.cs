/*
 * Represents one completion-list entry as a closed two-case union: either an F# declaration item
 * paired with a function that builds its tooltip, or a keyword with fixed text and tooltip text.
 * Outside this assembly, instances come only from the static NewDecl and NewKeyWord factories,
 * because every constructor is internal. Callers check IsDecl, IsKeyWord or Tag, then cast to the
 * nested case class to read its fields. The CompilationMapping attributes let FSharp.Core see the
 * type as a union, which the %A printing in ToString and the debugger display rely on.
 */
using System;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;
using FSharp.Compiler.EditorServices;
using Microsoft.FSharp.Core;

namespace Fesh.Editor;

/// Holds information about item in a completion list.
[Serializable]
[StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
[DebuggerDisplay("{__DebugDisplay(),nq}")]
[CompilationMapping(SourceConstructFlags.SumType)]
public abstract class CompletionInfo
{
    /// <summary>
    /// Keeps this type's fields, properties and nested case types from being trimmed away, since
    /// the %A formatting reaches them through reflection.
    /// </summary>
    [System.Diagnostics.CodeAnalysis.DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields
                                                       | DynamicallyAccessedMemberTypes.NonPublicFields
                                                       | DynamicallyAccessedMemberTypes.PublicNestedTypes |
                                                       DynamicallyAccessedMemberTypes.NonPublicNestedTypes |
                                                       DynamicallyAccessedMemberTypes.PublicProperties |
                                                       DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(Fesh.Editor.CompletionInfo))]
    [DebuggerNonUserCode]
    internal CompletionInfo() { }

    /// <summary>
    /// Stores the tooltip function without calling it, so the tooltip is built only when something
    /// later invokes getToolTip with the stored item.
    /// </summary>
    [CompilationMapping(SourceConstructFlags.UnionCase, 0)]
    [DebuggerNonUserCode]
    public static CompletionInfo NewDecl(DeclarationListItem _decl, FSharpFunc<DeclarationListItem, object> _getToolTip) => new Decl(_decl, _getToolTip);
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public bool IsDecl { get { return this is Decl; } }
    [CompilationMapping(SourceConstructFlags.UnionCase, 1)]
    [DebuggerNonUserCode]
    public static CompletionInfo NewKeyWord(string _text, string _toolTip) => new KeyWord(_text, _toolTip);
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public bool IsKeyWord { get { return this is KeyWord; } }
    /// <summary>
    /// Any instance that is not a KeyWord reports 0, so Decl maps to 0 and KeyWord to 1, matching
    /// the UnionCase indices on the factories.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public int Tag { get { return this is KeyWord ? 1 : 0; } }
    [DebuggerNonUserCode]
    internal object __DebugDisplay()
    {
        // Feeds the debugger display by running this value through FSharp.Core's structural %A
        // printer, with the flags, width and precision given in this format string.
        return ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<CompletionInfo, string>>(new PrintfFormat<FSharpFunc<CompletionInfo, string>, Unit, string, string, string>("%+0.8A")).Invoke(this);
    }

    public override string ToString()
    {
        // Uses the same structural printer as the debugger display, but with the plain %+A format.
        return ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<CompletionInfo, string>>(new PrintfFormat<FSharpFunc<CompletionInfo, string>, Unit, string, string, CompletionInfo>("%+A")).Invoke(this);
    }

    [Serializable]
    [DebuggerTypeProxy(typeof(DeclDebugView))]
    [DebuggerDisplay("{__DebugDisplay(),nq}")]
    public class Decl : CompletionInfo
    {
        /// <summary>
        /// Kept hidden from the debugger, which shows the decl property through DeclDebugView
        /// instead.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal readonly DeclarationListItem _decl;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal readonly FSharpFunc<DeclarationListItem, object> _getToolTip;
        [DebuggerNonUserCode]
        internal Decl(DeclarationListItem _decl, FSharpFunc<DeclarationListItem, object> _getToolTip)
        {
            this._decl = _decl;
            this._getToolTip = _getToolTip;
        }
        [DebuggerNonUserCode]
        [CompilationMapping(SourceConstructFlags.Field, 0, 0)]
        public DeclarationListItem decl => _decl;
        [DebuggerNonUserCode]
        [CompilationMapping(SourceConstructFlags.Field, 0, 1)]
        public FSharpFunc<DeclarationListItem, object> getToolTip => _getToolTip;
    }

    [Serializable]
    [DebuggerTypeProxy(typeof(KeyWordDebugView))]
    [DebuggerDisplay("{__DebugDisplay(),nq}")]
    public class KeyWord : CompletionInfo
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal readonly string _text;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal readonly string _toolTip;
        [DebuggerNonUserCode]
        internal KeyWord(string _text, string _toolTip)
        {
            this._text = _text;
            this._toolTip = _toolTip;
        }
        [DebuggerNonUserCode]
        [CompilationMapping(SourceConstructFlags.Field, 1, 0)]
        public string text { get { return _text; } }
        [DebuggerNonUserCode]
        [CompilationMapping(SourceConstructFlags.Field, 1, 1)]
        public string toolTip { get { return _toolTip; } }
    }

    /// <summary>
    /// Named by DebuggerTypeProxy on Decl, so the debugger lists these two properties in place of
    /// the hidden backing fields.
    /// </summary>
    internal class DeclDebugView
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal readonly CompletionInfo.Decl _obj;
        [DebuggerNonUserCode]
        public DeclDebugView(Decl obj) { _obj = obj; }
        /// <summary>
        /// The mapping arguments mean case 0, field 0, the same numbering as the decl property on
        /// Decl.
        /// </summary>
        [CompilationMapping(SourceConstructFlags.Field, 0, 0)]
        public DeclarationListItem decl { get { return _obj._decl; } }
        [CompilationMapping(SourceConstructFlags.Field, 0, 1)]
        public FSharpFunc<DeclarationListItem, object> getToolTip { get { return _obj._getToolTip; } }
    }

    /// <summary>
    /// Does for KeyWord what DeclDebugView does for Decl, exposing text and toolTip as case 1,
    /// fields 0 and 1.
    /// </summary>
    internal class KeyWordDebugView
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal readonly CompletionInfo.KeyWord _obj;
        [DebuggerNonUserCode]
        public KeyWordDebugView(KeyWord obj) { _obj = obj; }
        [CompilationMapping(SourceConstructFlags.Field, 1, 0)]
        public string text { get { return _obj._text; } }
        [CompilationMapping(SourceConstructFlags.Field, 1, 1)]
        public string toolTip { get { return _obj._toolTip; } }
    }

}
