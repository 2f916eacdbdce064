/*
 * Defines a six-way choice, with no data on any case, as a class whose instances differ only by an
 * integer tag. Callers get the cases from the static properties and test them with the Is
 * properties or Tag. The equality, hashing and ordering members read nothing but the tag. Because
 * equality goes by tag rather than by reference, a value built with the internal constructor still
 * equals the shared case that has the same number.
 */
namespace Fesh.Editor {
  using System;
  using System.Collections;
  using System.Diagnostics;
  using System.Runtime.CompilerServices;
  using System.Runtime.InteropServices;
  using Microsoft.FSharp.Core;
  using Unit = Microsoft.FSharp.Core.Unit;

  /// <summary>
  /// Six choices with no data, ordered DoNothing, JustMark, ShowOnlyDU, ShowAll, DeclModifiers,
  /// ShowDirectives.
  /// </summary>
  [Serializable]
  [StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
  [DebuggerDisplay("{__DebugDisplay(),nq}")]
  [CompilationMapping(SourceConstructFlags.SumType)]
  public sealed class ShowAutocomplete : IEquatable<ShowAutocomplete>, IStructuralEquatable, IComparable<ShowAutocomplete>, IComparable, IStructuralComparable {
    /// <summary>
    /// The case number, 0 to 5 for the shared instances; it never changes after construction, so a
    /// value's hash stays stable while it sits in a dictionary or set.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal readonly Int32 _tag;

    /// <summary>
    /// Each case is one shared instance made here. Its tag decides equality, hash and sort order,
    /// so changing a number here also changes how cases compare.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal static readonly ShowAutocomplete _unique_DoNothing = new ShowAutocomplete(0);

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal static readonly ShowAutocomplete _unique_JustMark = new ShowAutocomplete(1);

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal static readonly ShowAutocomplete _unique_ShowOnlyDU = new ShowAutocomplete(2);

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal static readonly ShowAutocomplete _unique_ShowAll = new ShowAutocomplete(3);

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal static readonly ShowAutocomplete _unique_DeclModifiers = new ShowAutocomplete(4);

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal static readonly ShowAutocomplete _unique_ShowDirectives = new ShowAutocomplete(5);

    /// <summary>
    /// Accepts any integer; a tag outside 0 to 5 makes every Is property false, yet the value still
    /// compares and hashes by its number.
    /// </summary>
    [DebuggerNonUserCode]
    internal ShowAutocomplete(int _tag) {
      this._tag = _tag;
    }

    /// <summary>
    /// Each case property returns the same static instance on every call, so values taken from
    /// these properties are also equal by reference.
    /// </summary>
    [DebuggerNonUserCode, DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public static ShowAutocomplete DoNothing {
      [DebuggerNonUserCode, CompilationMapping(SourceConstructFlags.UnionCase, 0)]
      get { return ShowAutocomplete._unique_DoNothing; }
    }
    
    /// <summary>
    /// The Is properties read Tag, which returns _tag, so each one is a single integer comparison
    /// with its case's number.
    /// </summary>
    [DebuggerNonUserCode, DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public Boolean IsDoNothing {
      [DebuggerNonUserCode]
      get { return this.Tag == 0; }
    }
    
    [DebuggerNonUserCode, DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public static ShowAutocomplete JustMark {
      [DebuggerNonUserCode, CompilationMapping(SourceConstructFlags.UnionCase, 1)]
      get { return ShowAutocomplete._unique_JustMark; }
    }
    
    [DebuggerNonUserCode, DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public Boolean IsJustMark {
      [DebuggerNonUserCode]
      get { return this.Tag == 1; }
    }
    
    [DebuggerNonUserCode, DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public static ShowAutocomplete ShowOnlyDU {
      [DebuggerNonUserCode, CompilationMapping(SourceConstructFlags.UnionCase, 2)]
      get { return ShowAutocomplete._unique_ShowOnlyDU; }
    }
    
    [DebuggerNonUserCode, DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public Boolean IsShowOnlyDU {
      [DebuggerNonUserCode]
      get { return this.Tag == 2; }
    }
    
    [DebuggerNonUserCode, DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public static ShowAutocomplete ShowAll {
      [DebuggerNonUserCode, CompilationMapping(SourceConstructFlags.UnionCase, 3)]
      get { return ShowAutocomplete._unique_ShowAll; }
    }
    
    [DebuggerNonUserCode, DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public Boolean IsShowAll {
      [DebuggerNonUserCode]
      get { return this.Tag == 3; }
    }
    
    [DebuggerNonUserCode, DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public static ShowAutocomplete DeclModifiers {
      [DebuggerNonUserCode, CompilationMapping(SourceConstructFlags.UnionCase, 4)]
      get { return ShowAutocomplete._unique_DeclModifiers; }
    }
    
    [DebuggerNonUserCode, DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public Boolean IsDeclModifiers {
      [DebuggerNonUserCode]
      get { return this.Tag == 4; }
    }
    
    [DebuggerNonUserCode, DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public static ShowAutocomplete ShowDirectives {
      [DebuggerNonUserCode, CompilationMapping(SourceConstructFlags.UnionCase, 5)]
      get { return ShowAutocomplete._unique_ShowDirectives; }
    }
    
    [DebuggerNonUserCode, DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public Boolean IsShowDirectives {
      [DebuggerNonUserCode]
      get { return this.Tag == 5; }
    }
    
    /// <summary>
    /// Public view of _tag; the number also fixes sort order, so JustMark (1) sorts before ShowAll
    /// (3).
    /// </summary>
    [DebuggerNonUserCode, DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public Int32 Tag {
      [DebuggerNonUserCode]
      get { return this._tag; }
    }
    
    /// <summary>
    /// Backs the DebuggerDisplay attribute on the class, so debugger windows show the formatted
    /// case rather than the type name.
    /// </summary>
    [DebuggerNonUserCode, SpecialName]
    internal Object __DebugDisplay() {
      return ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<ShowAutocomplete, String>>(
        new PrintfFormat<FSharpFunc<ShowAutocomplete, String>, Unit, String, String, String>("%+0.8A")).Invoke(this);
    }
    
    public override String ToString() {
      // F# structured formatting prints the case name, for example ShowAll.
      return ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<ShowAutocomplete, String>>(
        new PrintfFormat<FSharpFunc<ShowAutocomplete, String>, Unit, String, String, ShowAutocomplete>("%+A")).Invoke(this);
    }
    
    public Int32 CompareTo(ShowAutocomplete obj) {
      if (this == null) {
        return obj == null ? 0 : -1;
      }
      else if (obj == null) {
        // Null sorts before every case.
        return 1;
      }
      else {
        // The difference of two tags in 0..5 cannot overflow, but it is not limited to -1, 0 or 1:
        // ShowAll (3) against JustMark (1) gives 2, so callers should read only the sign.
        return this._tag == obj._tag ? 0 : this._tag - obj._tag;
      }
    }
    
    public Int32 CompareTo(Object obj) {
      // A non-null argument of another type throws InvalidCastException from this cast.
      // Equals(Object) returns false for the same input.
      return this.CompareTo((ShowAutocomplete)obj);
    }
    
    /// <summary>
    /// Gives the same order as CompareTo(ShowAutocomplete), with null first, and likewise throws
    /// InvalidCastException for a non-null argument that is not a ShowAutocomplete.
    /// </summary>
    public Int32 CompareTo(Object obj, IComparer comp) {
      // The comparer is not used, so the ordering is the same tag order as CompareTo.
      ShowAutocomplete x = (ShowAutocomplete)obj;
      if (this == null) {
        return x == null ? 0 : -1;
      }
      else if (x == null) {
        return 1;
      }
      else {
        // Example: DeclModifiers (4) against ShowOnlyDU (2) returns 2, and the reverse returns -2.
        return this._tag == x._tag ? 0 : this._tag - x._tag;
      }
    }
    
    public Int32 GetHashCode(IEqualityComparer comp) {
      // The hash is the tag itself, 0 to 5, so DoNothing hashes to 0. The comparer is ignored.
      return this == null ? 0 : this._tag;
    }
    
    /// <summary>
    /// Uses the same tag-valued hash as the structural overload, so equal cases hash equally
    /// whichever entry point a collection calls.
    /// </summary>
    public sealed override Int32 GetHashCode() {
      return this.GetHashCode(LanguagePrimitives.GenericEqualityComparer);
    }
    
    /// <summary>
    /// Ignores the comparer and compares tags only, which agrees with the hash from
    /// GetHashCode(IEqualityComparer).
    /// </summary>
    public Boolean Equals(ShowAutocomplete obj, IEqualityComparer comp) {
      if (this == null) {
        return obj == null;
      }
      else if (obj == null) {
        return false;
      }
      else {
        return this._tag == obj._tag;
      }
    }
    
    /// <summary>
    /// Any argument that is not a ShowAutocomplete, null included, returns false rather than
    /// throwing.
    /// </summary>
    public Boolean Equals(Object obj, IEqualityComparer comp) {
      ShowAutocomplete that = obj as ShowAutocomplete;
      if (that != null) {
        return this.Equals(that, comp);
      }
      return false;
    }
    
    /// <summary>
    /// Same tag test as the comparer overload: JustMark equals JustMark, and no case equals null.
    /// </summary>
    public Boolean Equals(ShowAutocomplete obj) {
      if (this == null) {
        return obj == null;
      }
      else if (obj == null) {
        return false;
      }
      else {
        return this._tag == obj._tag;
      }
    }
    
    /// <summary>
    /// Keeps Equals(Object) consistent with the sealed GetHashCode, since both depend on the tag
    /// alone.
    /// </summary>
    public sealed override Boolean Equals(Object obj) {
      ShowAutocomplete that = obj as ShowAutocomplete;
      if (that != null) {
        return this.Equals(that);
      }
      return false;
    }
  }
}
