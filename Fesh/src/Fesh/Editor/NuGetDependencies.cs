/*
 * Defines two immutable types for NuGet hints in the editor: NugetHintKind, a five-case tag with
 * one shared instance per case, and NugetDirective, a record with a package name, a version
 * string, three integer positions and a keyed flag. Both types implement equality, hashing and
 * ordering by hand. NugetHintKind compares, equates and hashes by its integer tag alone.
 * NugetDirective orders by ordinal name, then ordinal version, then a helper. It counts two
 * records as equal only when all six fields match. Both types render text through FSharp.Core's
 * "%A"-style formatting.
 */
using System;
using System.Collections;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.FSharp.Core;

namespace Fesh.Editor
{
  /// <summary>
  /// An F# union-shaped type whose five cases carry no data: UpToDate, UpdateTo, PinTo, NotFound
  /// and NoHint, with tags 0 to 4 in that order. RequireQualifiedAccess makes F# callers write
  /// NugetHintKind.PinTo rather than PinTo.
  /// </summary>
  [Serializable]
  [StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
  [RequireQualifiedAccess]
  [DebuggerDisplay("{__DebugDisplay(),nq}")]
  [CompilationMapping(SourceConstructFlags.SumType)]
  public sealed class NugetHintKind
    : IEquatable<NugetHintKind>, IStructuralEquatable, IComparable<NugetHintKind>, System.IComparable,
      IStructuralComparable
  {
    /// <summary>
    /// The case number, from 0 to 4. Ordering, equality and hashing all read only this field, so
    /// two instances with the same tag behave as the same case.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal readonly int _tag;

    /// <summary>
    /// The DebuggerDisplay attribute calls this to show the value in the debugger, using
    /// FSharp.Core structured formatting with a width option.
    /// </summary>
    [SpecialName]
    [DebuggerNonUserCode]
    internal object __DebugDisplay() =>
      ExtraTopLevelOperators.PrintFormatToString(new PrintfFormat<FSharpFunc<NugetHintKind, string>, Unit, string,
        string, string>("%+0.8A")).Invoke(this);


    /// <summary>
    /// The constructor is internal, so code outside the assembly can reach only the five static
    /// instances. DynamicDependency tells the trimmer to keep this type's fields, properties and
    /// nested types.
    /// </summary>
    [DebuggerNonUserCode]
    [DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicNestedTypes | DynamicallyAccessedMemberTypes.NonPublicNestedTypes | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(NugetHintKind))]
    internal NugetHintKind(int _tag) => this._tag = _tag;

    /// <summary>
    /// The single instance for tag 0, which every read of UpToDate returns. Reference comparison
    /// therefore also works for values taken from these properties.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal static readonly NugetHintKind _unique_UpToDate = new NugetHintKind(0);
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    [DebuggerNonUserCode]
    public static NugetHintKind UpToDate
    {
      [CompilationMapping(SourceConstructFlags.UnionCase, 0)]
      get => _unique_UpToDate;
    }

    /// <summary>
    /// This tests if the union value is 'UpToDate'
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    [DebuggerNonUserCode]
    public bool IsUpToDate => Tag == 0;

    /// <summary>
    /// Exposes the raw case number so callers can switch on it. For example, NotFound reads as 3.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    [DebuggerNonUserCode]
    public int Tag => _tag;

    /// <summary>
    /// Produces F#-style "%+A" text for the case through FSharp.Core printf.
    /// </summary>
    public override string ToString() =>
      ExtraTopLevelOperators.PrintFormatToString(new PrintfFormat<FSharpFunc<NugetHintKind, string>, Unit, string,
        string, NugetHintKind>("%+A")).Invoke(this);

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal static readonly NugetHintKind _unique_UpdateTo = new NugetHintKind(1);
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    [DebuggerNonUserCode]
    public static NugetHintKind UpdateTo
    {
      [CompilationMapping(SourceConstructFlags.UnionCase, 1)]
      get => _unique_UpdateTo;
    }

    /// <summary>
    /// This tests if the union value is 'UpdateTo'
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    [DebuggerNonUserCode]
    public bool IsUpdateTo => Tag == 1;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal static readonly NugetHintKind _unique_PinTo = new NugetHintKind(2);
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    [DebuggerNonUserCode]
    public static NugetHintKind PinTo
    {
      [CompilationMapping(SourceConstructFlags.UnionCase, 2)]
      get => _unique_PinTo;
    }

    /// <summary>
    /// This tests if the union value is 'PinTo'
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    [DebuggerNonUserCode]
    public bool IsPinTo => Tag == 2;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal static readonly NugetHintKind _unique_NotFound = new NugetHintKind(3);
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    [DebuggerNonUserCode]
    public static NugetHintKind NotFound
    {
      [CompilationMapping(SourceConstructFlags.UnionCase, 3)]
      get => _unique_NotFound;
    }

    /// <summary>
    /// This tests if the union value is 'NotFound'
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    [DebuggerNonUserCode]
    public bool IsNotFound => Tag == 3;

    /// <summary>
    /// NoHint has the highest tag, 4, so it sorts after every other case.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal static readonly NugetHintKind _unique_NoHint = new NugetHintKind(4);

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    [DebuggerNonUserCode]
    public static NugetHintKind NoHint
    {
      [CompilationMapping(SourceConstructFlags.UnionCase, 4)]
      get => _unique_NoHint;
    }

    /// <summary>
    /// This tests if the union value is 'NoHint'
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    [DebuggerNonUserCode]
    public bool IsNoHint => Tag == 4;

    /// <summary>
    /// Orders cases by the difference of their tags. For example, UpToDate (0) against PinTo (2)
    /// returns -2, and NoHint (4) against UpdateTo (1) returns 3. Tags stay within 0 to 4, so the
    /// subtraction cannot overflow. A null argument sorts before any instance, giving 1.
    /// </summary>
    public int CompareTo(NugetHintKind obj)
    {
      if (this is not null)
      {
        if (obj is not null)
        {
          if (_tag == obj._tag)
          {
            return 0;
          }
          else
          {
            return _tag - obj._tag;
          }
        }
        else
        {
          return 1;
        }
      }
      else if (obj is not null)
      {
        return -1;
      }

      return 0;
    }

    /// <summary>
    /// The cast throws InvalidCastException for an argument of any other type. A null argument
    /// passes through as null and yields 1.
    /// </summary>
    public int CompareTo(object obj) => CompareTo((NugetHintKind)obj);

    /// <summary>
    /// Uses the same tag ordering as the typed overload. The comparer argument is never used.
    /// </summary>
    public int CompareTo(object obj, IComparer comp)
    {
      NugetHintKind obj2 = (NugetHintKind)obj;
      if (this is not null)
      {
        if (obj2 is not null)
        {
          if (_tag == obj2._tag)
          {
            return 0;
          }
          else
          {
            return _tag - obj2._tag;
          }
        }
        else
        {
          return 1;
        }
      }
      else if (obj2 is not null)
      {
        return -1;
      }

      return 0;
    }

    /// <summary>
    /// The hash is the tag itself, 0 to 4, so equal cases always hash alike. The comparer is
    /// ignored.
    /// </summary>
    public int GetHashCode(IEqualityComparer comp)
    {
      if (this is not null)
      {
        return _tag;
      }
      else
      {
        return 0;
      }
    }

    /// <summary>
    /// Routes through the comparer overload, so the plain and structural hashes agree.
    /// </summary>
    public sealed override int GetHashCode() => GetHashCode(LanguagePrimitives.GenericEqualityComparer);

    /// <summary>
    /// Two instances are equal exactly when their tags match. A null argument gives false, and the
    /// comparer is unused.
    /// </summary>
    public bool Equals(NugetHintKind obj, IEqualityComparer comp)
    {
      if (this is not null)
      {
        if (obj is not null)
        {
          return _tag == obj._tag;
        }
        else
        {
          return false;
        }
      }
      else
        return obj is null;
    }

    /// <summary>
    /// The `as` cast turns an object of another type into null, which makes the result false
    /// instead of throwing.
    /// </summary>
    public bool Equals(object obj, IEqualityComparer comp) => this.Equals(obj as NugetHintKind, comp);

    public bool Equals(NugetHintKind obj)
    {
      if (this is not null)
      {
        if (obj is not null)
        {
          return _tag == obj._tag;
        }
        else
        {
          return false;
        }
      }
      else
        return obj is null;
    }

    /// <summary>
    /// Returns false for null and for objects of other types. Any other value goes on to the tag
    /// comparison.
    /// </summary>
    public sealed override bool Equals(object obj)
    {
      var obj2 = obj as NugetHintKind;
      if (obj2 is not null)
      {
        return Equals(obj2);
      }
      else
      {
        return false;
      }
    }
  }

  /// <summary>
  /// An immutable record describing one NuGet directive: the name, the version, three integer
  /// positions (nameEnd, versionStart, versionEnd) and whether it is keyed. Lowercase public
  /// properties expose read-only backing fields.
  /// </summary>
  [Serializable]
  [CompilationMapping(SourceConstructFlags.RecordType)]
  public sealed class NugetDirective : IEquatable<NugetDirective>, IStructuralEquatable, IComparable<NugetDirective>,
    System.IComparable, IStructuralComparable
  {
    /// <summary>
    /// Backing field for name. It may hold null, and ordering, hashing and equality all handle that
    /// case.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal readonly string packageName;

    [CompilationMapping(SourceConstructFlags.Field, 0)]
    [DebuggerNonUserCode]
    public string name => packageName;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal readonly string packageVersion;

    [CompilationMapping(SourceConstructFlags.Field, 1)]
    [DebuggerNonUserCode]
    public string version => packageVersion;

    /// <summary>
    /// The three position fields are stored exactly as passed to the constructor. Nothing checks
    /// that they are non-negative or in order.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal readonly int nameEndIndex;

    [CompilationMapping(SourceConstructFlags.Field, 2)]
    [DebuggerNonUserCode]
    public int nameEnd => nameEndIndex;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal readonly int versionStartIndex;

    [CompilationMapping(SourceConstructFlags.Field, 3)]
    [DebuggerNonUserCode]
    public int versionStart => versionStartIndex;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal readonly int versionEndIndex;

    [CompilationMapping(SourceConstructFlags.Field, 4)]
    [DebuggerNonUserCode]
    public int versionEnd => versionEndIndex;

    /// <summary>
    /// Backing field for isKeyed. In the hash it adds 1 when true and 0 when false.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal readonly bool keyedFlag;

    [CompilationMapping(SourceConstructFlags.Field, 5)]
    [DebuggerNonUserCode]
    public bool isKeyed => keyedFlag;

    /// <summary>
    /// Copies all six arguments into the fields without validation. DynamicDependency keeps the
    /// fields and properties from being trimmed.
    /// </summary>
    [DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(NugetDirective))]
    public NugetDirective(string name, string version, int nameEnd, int versionStart, int versionEnd, bool isKeyed)
    {
      packageName = name;
      packageVersion = version;
      nameEndIndex = nameEnd;
      versionStartIndex = versionStart;
      versionEndIndex = versionEnd;
      keyedFlag = isKeyed;
    }

    public override string ToString() =>
      ExtraTopLevelOperators.PrintFormatToString(new PrintfFormat<FSharpFunc<NugetDirective, string>, Unit, string,
        string, NugetDirective>("%+A")).Invoke(this);

    /// <summary>
    /// Sorts by ordinal, case-sensitive name first, then by ordinal version. For example, "Alpha"
    /// sorts before "beta" because 'A' (65) is below 'b' (98), while "alpha" would sort after
    /// "Beta". The sign of the first nonzero CompareOrdinal result is returned unchanged.
    /// </summary>
    public int CompareTo(NugetDirective obj)
    {
      if (this is not null)
      {
        if (obj is not null)
        {
          var num1 = string.CompareOrdinal(packageName, obj.packageName);
          if (num1 < 0)
          {
            return num1;
          }
          else if (num1 > 0)
          {
            return num1;
          }
          else
          {
            var num2 = string.CompareOrdinal(packageVersion, obj.packageVersion);

            if (num2 < 0)
            {
              return num2;
            }
            else if (num2 > 0)
            {
              return num2;
            }
            else
            {
              // When name and version both tie,
              // DottedNames.RecordComparison.CompareRemainingFields decides the result from the
              // two records.
              return DottedNames.RecordComparison.CompareRemainingFields(this, obj, null);
            }
          }
        }
        else
        {
          return 1;
        }
      }
      else if (obj is not null)
      {
        return -1;
      }

      return 0;
    }

    public int CompareTo(object obj)
    {
      return CompareTo((NugetDirective)obj);
    }

    /// <summary>
    /// A variant for structural comparison. It casts the argument, so other types throw. The
    /// comparer argument is only passed on as null.
    /// </summary>
    public int CompareTo(object obj, IComparer comp)
    {
      var data = (NugetDirective)obj;
      if (this is not null)
      {
        if (data is not null)
        {
          var num1 = string.CompareOrdinal(packageName, data.packageName);
          if (num1 < 0)
          {
            return num1;
          }
          else if (num1 > 0)
          {
            return num1;
          }
          else
          {
            var num2 = string.CompareOrdinal(packageVersion, data.packageVersion);
            if (num2 < 0)
            {
              return num2;
            }
            else
            {
              // When names tie, a version result of zero or greater is handed, together with both
              // records, to CompareRemainingFieldsFrom.
              return DottedNames.RecordComparison.CompareRemainingFieldsFrom(this, data, num2, null);
            }
          }
        }
        else
        {
          return 1;
        }
      }
      else if (data is not null)
      {
        return -1;
      }

      return 0;
    }

    /// <summary>
    /// Folds the fields from last to first (isKeyed, versionEnd, versionStart, nameEnd, version,
    /// name) into one accumulator. Each step adds the field's hash plus the accumulator shifted
    /// left 6 and right 2, then adds the fixed constant. The comparer is ignored.
    /// </summary>
    public int GetHashCode(IEqualityComparer comp)
    {
      if (this is not null)
      {
        var num1 = 0;
        // The accumulator starts at 0, so this first step reduces to the constant plus 1 for a
        // keyed record, or plus 0 otherwise.
        num1 = -1640531527
               + ((isKeyed ? 1 : 0)
                  + ((num1 << 6) + (num1 >> 2)));
        num1 = -1640531527 + (versionEnd + ((num1 << 6) + (num1 >> 2)));
        num1 = -1640531527 + (versionStart + ((num1 << 6) + (num1 >> 2)));
        num1 = -1640531527 + (nameEnd + ((num1 << 6) + (num1 >> 2)));
        // A null string contributes 0. Because string.GetHashCode is randomized per process on
        // .NET Core, the result must not be stored or compared across runs.
        num1 = -1640531527 + ((packageVersion == null ? 0 : packageVersion.GetHashCode())
                              + ((num1 << 6) + (num1 >> 2)));
        return -1640531527
               + ((packageName == null ? 0 : packageName.GetHashCode())
                  + ((num1 << 6) + (num1 >> 2)));
      }
      else
      {
        return 0;
      }
    }

    public sealed override int GetHashCode() => GetHashCode(LanguagePrimitives.GenericEqualityComparer);

    /// <summary>
    /// Checks name and version with ordinal string.Equals, then the three positions, then the flag.
    /// It stops with false at the first field that differs. The comparer is unused.
    /// </summary>
    public bool Equals(NugetDirective obj, IEqualityComparer comp)
    {
      if (this is not null)
      {
        if (obj is not null)
        {
          if (string.Equals(packageName, obj.packageName))
          {
            if (string.Equals(packageVersion, obj.packageVersion))
            {
              if (nameEndIndex == obj.nameEndIndex)
              {
                if (versionStartIndex == obj.versionStartIndex)
                {
                  if (versionEndIndex == obj.versionEndIndex)
                  {
                    return keyedFlag == obj.keyedFlag;
                  }
                  else
                  {
                    return false;
                  }
                }
                else
                {
                  return false;
                }
              }
              else
              {
                return false;
              }
            }
            else
            {
              return false;
            }
          }
          else
          {
            return false;
          }
        }
        else
        {
          return false;
        }
      }
      else
        return obj is null;
    }

    /// <summary>
    /// Any object that is not a NugetDirective becomes null here and compares unequal.
    /// </summary>
    public bool Equals(object obj, IEqualityComparer comp) => Equals(obj as NugetDirective, comp);

    public bool Equals(NugetDirective obj)
    {
      if (this is not null)
      {
        if (obj is not null)
        {
          if (string.Equals(packageName, obj.packageName))
          {
            if (string.Equals(packageVersion, obj.packageVersion))
            {
              if (nameEndIndex == obj.nameEndIndex)
              {
                if (versionStartIndex == obj.versionStartIndex)
                {
                  if (versionEndIndex == obj.versionEndIndex)
                  {
                    return keyedFlag == obj.keyedFlag;
                  }
                  else
                  {
                    return false;
                  }
                }
                else
                {
                  return false;
                }
              }
              else
              {
                return false;
              }
            }
            else
            {
              return false;
            }
          }
          else
          {
            return false;
          }
        }
        else
        {
          return false;
        }
      }
      else
        return obj is null;
    }

    /// <summary>
    /// Returns false for null and for other types. Otherwise it uses the six-field equality check,
    /// which keeps it consistent with GetHashCode.
    /// </summary>
    public sealed override bool Equals(object obj)
    {
      var data = obj as NugetDirective;
      if (data is not null)
      {
        return Equals(data);
      }
      else
      {
        return false;
      }
    }
  }
}
