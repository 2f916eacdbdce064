/*
 * Defines two closed sets of named values, five interpreter states and two synchronisation modes,
 * each shaped as an F# union with no case data so F# code can match on them like any other union.
 * Each case is exposed as one shared static instance holding an integer tag. The Is properties,
 * equality, hashing and ordering all read only that tag. Text output goes through the F#
 * structural printer, which reads the type's members by reflection, and no instance data changes
 * after construction.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Collections;
using System.Collections.Generic;
using Microsoft.FSharp.Core;

namespace Fesh
{
  /// <summary>
  /// Cases and their tags are Ready 0, Compiling 1, Evaluating 2, Initializing 3 and NotLoaded 4.
  /// Comparisons sort in that order, so Ready is the least and NotLoaded the greatest.
  /// </summary>
  [Serializable]
  [StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
  [DebuggerDisplay("{__DebugDisplay(),nq}")]
  [CompilationMapping(SourceConstructFlags.SumType)]
  public sealed class FsiState : IEquatable<FsiState>,
                                 IStructuralEquatable,
                                 IComparable<FsiState>,
                                 IComparable,
                                 IStructuralComparable {

    /// <summary>
    /// This is the only instance data. It decides which case a value is, and equality, hashing and
    /// ordering compare nothing else.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal readonly int _tag;

    /// <summary>
    /// Each case's static property returns its field, so repeated reads of Ready give the same
    /// reference. Equality does not depend on that, since two objects with the same tag are equal
    /// anyway.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal static readonly FsiState _unique_Ready = new FsiState(0);

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal static readonly FsiState _unique_Compiling = new FsiState(1);

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal static readonly FsiState _unique_Evaluating = new FsiState(2);

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal static readonly FsiState _unique_Initializing = new FsiState(3);

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal static readonly FsiState _unique_NotLoaded = new FsiState(4);

    /// <summary>
    /// The attribute asks trimming to keep this type's fields, properties and nested types, which
    /// the reflection-based printer behind ToString needs at run time. The constructor is internal,
    /// so outside code only gets the five static cases.
    /// </summary>
    [DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicNestedTypes | DynamicallyAccessedMemberTypes.NonPublicNestedTypes | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(FsiState))]
    [DebuggerNonUserCode]
    internal FsiState(int _tag) { this._tag = _tag; }

    /// <summary>
    /// The number in each getter's CompilationMapping attribute marks it as the union case with
    /// that tag, and it must match the tag given to the constructor for the field it returns.
    /// </summary>
    [DebuggerNonUserCode]
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public static FsiState Ready 
    {
      [DebuggerNonUserCode]
      [CompilationMapping(SourceConstructFlags.UnionCase, 0)]
      get { return _unique_Ready;}
    }

    [DebuggerNonUserCode]
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public Boolean IsReady 
    {
      [DebuggerNonUserCode]
      get{ return this.Tag == 0; }
    }

    [DebuggerNonUserCode]
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public static FsiState Compiling 
    {
      [DebuggerNonUserCode]
      [CompilationMapping(SourceConstructFlags.UnionCase, 1)]
      get { return _unique_Compiling;}
    }

    [DebuggerNonUserCode]
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public Boolean IsCompiling 
    {
      [DebuggerNonUserCode]
      get{ return this.Tag == 1; }
    }

    [DebuggerNonUserCode]
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public static FsiState Evaluating 
    {
      [DebuggerNonUserCode]
      [CompilationMapping(SourceConstructFlags.UnionCase, 2)]
      get { return _unique_Evaluating;}
    }

    [DebuggerNonUserCode]
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public Boolean IsEvaluating 
    {
      [DebuggerNonUserCode]
      get{ return this.Tag == 2; }
    }

    [DebuggerNonUserCode]
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public static FsiState Initializing 
    {
      [DebuggerNonUserCode]
      [CompilationMapping(SourceConstructFlags.UnionCase, 3)]
      get { return _unique_Initializing;}
    }

    [DebuggerNonUserCode]
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public Boolean IsInitializing 
    {
      [DebuggerNonUserCode]
      get{ return this.Tag == 3; }
    }

    [DebuggerNonUserCode]
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public static FsiState NotLoaded 
    {
      [DebuggerNonUserCode]
      [CompilationMapping(SourceConstructFlags.UnionCase, 4)]
      get { return _unique_NotLoaded;}
    }

    [DebuggerNonUserCode]
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public Boolean IsNotLoaded 
    {
      [DebuggerNonUserCode]
      get{ return this.Tag == 4; }
    }

    /// <summary>
    /// Tag is the case index that the Is properties test, so a switch on it is equivalent to
    /// matching on the case.
    /// </summary>
    [DebuggerNonUserCode]
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public int Tag 
    {
      [DebuggerNonUserCode]
      get { return _tag; }
    }


    /// <summary>
    /// The DebuggerDisplay attribute calls this to show the value in a debugger. It uses the same
    /// structural printer as ToString, with a precision flag in the format.
    /// </summary>
    [SpecialName]
    [DebuggerNonUserCode]
    internal Object __DebugDisplay()
    {
      return ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<FsiState, string>>(new PrintfFormat<FSharpFunc<FsiState, string>, Unit, string, string, string>("%+0.8A")).Invoke(this);
    }

    /// <summary>
    /// Formats with F# "%+A", which prints the case name for a case without data.
    /// </summary>
    public override string ToString()
    {
      return ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<FsiState, string>>(new PrintfFormat<FSharpFunc<FsiState, string>, Unit, string, string, FsiState>("%+A")).Invoke(this);
    }

    /// <summary>
    /// Orders by the difference between tags, which stays small because tags lie in 0 to 4.
    /// Compiling (1) against NotLoaded (4) returns 1 minus 4, which is -3, and equal cases return
    /// 0. A null argument sorts below any case, so the result is 1.
    /// </summary>
    public int CompareTo(FsiState obj)
    {
      if (this == null) { return obj == null ? 0 : -1; } else
      {
        if (obj == null) { return 1; } else {
          return this._tag == obj._tag ? 0 : this._tag - obj._tag;
        }
      }
    }

    /// <summary>
    /// The cast throws InvalidCastException when obj is another type. A null obj passes the cast,
    /// reaches the typed overload and yields 1.
    /// </summary>
    public int CompareTo(object obj)
    {
      return this.CompareTo((FsiState) obj);
    }

    /// <summary>
    /// The comparer argument is not consulted, so the result matches the typed CompareTo and
    /// structural and plain comparison agree.
    /// </summary>
    public int CompareTo(object obj, IComparer comp)
    {
      FsiState other = (FsiState) obj;
      if (this == null) { return other == null ? 0 : -1; } else
      {
        if (other == null) { return 1; } else {
          return this._tag == other._tag ? 0 : this._tag - other._tag;
        }
      }
    }

    /// <summary>
    /// The hash is the tag itself, from 0 for Ready up to 4 for NotLoaded, so values that are equal
    /// by tag always share a hash. The comparer is ignored.
    /// </summary>
    public int GetHashCode(IEqualityComparer comp)
    {
      return this == null ? 0 : this._tag;
    }

    /// <summary>
    /// Routes through the structural overload with F#'s generic comparer, so both hash paths give
    /// the same number.
    /// </summary>
    public sealed override int GetHashCode()
    {
      return this.GetHashCode(LanguagePrimitives.GenericEqualityComparer);
    }

    /// <summary>
    /// Two values are equal exactly when their tags match, and the comparer plays no part.
    /// </summary>
    public bool Equals(FsiState obj, IEqualityComparer comp)
    {
      if (this == null) { return obj == null; } else
      {
        if (obj == null) { return false; } else {
          return this._tag == obj._tag; }
      }
    }

    /// <summary>
    /// The as cast turns null and any non-FsiState object into null, so those inputs return false
    /// instead of throwing.
    /// </summary>
    public Boolean Equals(Object obj, IEqualityComparer comp)
    {
      FsiState other = obj as FsiState;
      return other != null && this.Equals(other, comp);
    }

    public bool Equals(FsiState obj)
    {
      if (this == null) { return obj == null; } else
      {
        if (obj == null) { return false; } else {
          return this._tag == obj._tag; }
      }
    }

    /// <summary>
    /// This untyped entry point is what collections call. It defers to the typed Equals after the
    /// same as check, so it agrees with GetHashCode for dictionary and set keys.
    /// </summary>
    public sealed override Boolean Equals(Object obj)
    {
      FsiState other = obj as FsiState;
      return other != null && this.Equals(other);
    }
  }

  /// <summary>
  /// Two cases, InSync with tag 0 and AsyncMode with tag 1, following the same tag-based pattern as
  /// FsiState. InSync sorts before AsyncMode, and their hashes are 0 and 1.
  /// </summary>
  [Serializable]
  [StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
  [DebuggerDisplay("{__DebugDisplay(),nq}")]
  [CompilationMapping(SourceConstructFlags.SumType)]
  public sealed class FsiSyncMode :  IEquatable<FsiSyncMode>,
                                     IStructuralEquatable,
                                     IComparable<FsiSyncMode>,
                                     IComparable,
                                     IStructuralComparable {

    /// <summary>
    /// As in FsiState, this tag alone identifies the case.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal readonly int _tag;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal static readonly FsiSyncMode _unique_InSync = new FsiSyncMode(0);

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal static readonly FsiSyncMode _unique_AsyncMode = new FsiSyncMode(1);

    /// <summary>
    /// Uses the same trimming attribute and internal constructor as FsiState, so outside code only
    /// gets InSync and AsyncMode.
    /// </summary>
    [DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicNestedTypes | DynamicallyAccessedMemberTypes.NonPublicNestedTypes | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(FsiSyncMode))]
    [DebuggerNonUserCode]
    internal FsiSyncMode(int _tag) { this._tag = _tag; }

    [DebuggerNonUserCode]
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public static FsiSyncMode InSync 
    {
      [DebuggerNonUserCode]
      [CompilationMapping(SourceConstructFlags.UnionCase, 0)]
      get { return _unique_InSync;}
    }

    [DebuggerNonUserCode]
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public Boolean IsInSync 
    {
      [DebuggerNonUserCode]
      get{ return this.Tag == 0; }
    }

    [DebuggerNonUserCode]
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public static FsiSyncMode AsyncMode 
    {
      [DebuggerNonUserCode]
      [CompilationMapping(SourceConstructFlags.UnionCase, 1)]
      get { return _unique_AsyncMode;}
    }

    [DebuggerNonUserCode]
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public Boolean IsAsyncMode 
    {
      [DebuggerNonUserCode]
      get{ return this.Tag == 1; }
    }

    [DebuggerNonUserCode]
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public int Tag 
    {
      [DebuggerNonUserCode]
      get { return _tag; }
    }


    [SpecialName]
    [DebuggerNonUserCode]
    internal Object __DebugDisplay()
    {
      return ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<FsiSyncMode, string>>(new PrintfFormat<FSharpFunc<FsiSyncMode, string>, Unit, string, string, string>("%+0.8A")).Invoke(this);
    }

    public override string ToString()
    {
      return ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<FsiSyncMode, string>>(new PrintfFormat<FSharpFunc<FsiSyncMode, string>, Unit, string, string, FsiSyncMode>("%+A")).Invoke(this);
    }

    /// <summary>
    /// With tags 0 and 1 the difference is -1, 0 or 1. InSync against AsyncMode gives -1, and
    /// AsyncMode against InSync gives 1.
    /// </summary>
    public int CompareTo(FsiSyncMode obj)
    {
      if (this == null) { return obj == null ? 0 : -1; } else
      {
        if (obj == null) { return 1; } else {
          return this._tag == obj._tag ? 0 : this._tag - obj._tag;
        }
      }
    }

    /// <summary>
    /// An argument of any other type throws InvalidCastException from the cast.
    /// </summary>
    public int CompareTo(object obj)
    {
      return this.CompareTo((FsiSyncMode) obj);
    }

    public int CompareTo(object obj, IComparer comp)
    {
      FsiSyncMode other = (FsiSyncMode) obj;
      if (this == null) { return other == null ? 0 : -1; } else
      {
        if (other == null) { return 1; } else {
          return this._tag == other._tag ? 0 : this._tag - other._tag;
        }
      }
    }

    /// <summary>
    /// InSync hashes to 0 and AsyncMode to 1, matching the tag-only Equals.
    /// </summary>
    public int GetHashCode(IEqualityComparer comp)
    {
      return this == null ? 0 : this._tag;
    }

    public sealed override int GetHashCode()
    {
      return this.GetHashCode(LanguagePrimitives.GenericEqualityComparer);
    }

    public bool Equals(FsiSyncMode obj, IEqualityComparer comp)
    {
      if (this == null) { return obj == null; } else
      {
        if (obj == null) { return false; } else {
          return this._tag == obj._tag; }
      }
    }

    /// <summary>
    /// Returns false for null or any other type rather than throwing.
    /// </summary>
    public Boolean Equals(Object obj, IEqualityComparer comp)
    {
      FsiSyncMode other = obj as FsiSyncMode;
      return other != null && this.Equals(other, comp);
    }

    /// <summary>
    /// Gives the same answer as IsAsyncMode, so it is true only for the AsyncMode case.
    /// </summary>
    public bool IsAsync
    {
        get
        {
          return this.IsAsyncMode;
        }
    }

    public bool Equals(FsiSyncMode obj)
    {
      if (this == null) { return obj == null; } else
      {
        if (obj == null) { return false; } else {
          return this._tag == obj._tag; }
      }
    }

    /// <summary>
    /// Defers to the typed Equals after an as cast, so null and other types give false and results
    /// agree with GetHashCode.
    /// </summary>
    public sealed override Boolean Equals(Object obj)
    {
      FsiSyncMode other = obj as FsiSyncMode;
      return other != null && this.Equals(other);
    }
  }
}
