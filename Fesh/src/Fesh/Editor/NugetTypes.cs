/*
 * Holds the two value types an editor feature uses to describe NuGet package information.
 * NugetHint is an immutable-looking record of a hint's kind, version text, tooltip text and
 * project URL. NugetLookup is a closed two-case union: Found carries the package versions, project
 * URL and two status strings, and Failed carries only a reason. Both types give value semantics:
 * equality, hashing and ordering read every field in a fixed order, and ToString and the debugger
 * display print the structured value. Results can therefore be compared, sorted or used as keys
 * without reference identity mattering.
 */
using System;
using System.Collections;
using System.Runtime.CompilerServices;
using Microsoft.FSharp;
using Microsoft.FSharp.Core;
using System.Diagnostics;
using NuGet.Versioning;
namespace Fesh.Editor
{
    /// <summary>Data type for information found by NuGet hint</summary>
    [Serializable]
    [CompilationMapping(SourceConstructFlags.RecordType)]
    public sealed class NugetHint : IEquatable<NugetHint>, IStructuralEquatable, IComparable<NugetHint>, IComparable, IStructuralComparable
    {
        /// <summary>
        /// Backing store for kind; Equals, GetHashCode and CompareTo all read these four fields
        /// directly, so once a hint is stored in a hashed or sorted collection they should stay
        /// unchanged or lookups stop matching.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal NugetHintKind kindValue;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal string versionText;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal string tipText;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal string projectUrlValue;
        /// <summary>
        /// Read-only views over the backing fields; the number in each mapping attribute is the
        /// field's position, which is also the order CompareTo checks them in.
        /// </summary>
        [CompilationMapping(SourceConstructFlags.Field, 0)]
        public NugetHintKind kind
        {
            [DebuggerNonUserCode]
            get
            {
                return this.kindValue;
            }
        }
        [CompilationMapping(SourceConstructFlags.Field, 1)]
        public string version
        {
            [DebuggerNonUserCode]
            get
            {
                return this.versionText;
            }
        }
        [CompilationMapping(SourceConstructFlags.Field, 2)]
        public string tip
        {
            [DebuggerNonUserCode]
            get
            {
                return this.tipText;
            }
        }
        [CompilationMapping(SourceConstructFlags.Field, 3)]
        public string projectUrl
        {
            [DebuggerNonUserCode]
            get
            {
                return this.projectUrlValue;
            }
        }
        /// <summary>
        /// Stores the four values as given, with no null or format checks, so any string field may
        /// be null and later comparisons must cope with that.
        /// </summary>
        public NugetHint(NugetHintKind kind, string version, string tip, string projectUrl)
        {
            this.kindValue = kind;
            this.versionText = version;
            this.tipText = tip;
            this.projectUrlValue = projectUrl;
        }
        /// <summary>
        /// Uses F# structured "%+A" printing, so the text lists the field names with their values
        /// rather than only the type name.
        /// </summary>
        public override string ToString()
        {
            return ExtraTopLevelOperators.PrintFormatToString(new PrintfFormat<FSharpFunc<NugetHint, string>, Unit, string, string, NugetHint>("%+A")).Invoke(this);
        }
        /// <summary>
        /// Orders hints field by field: kind first, then version, tip and project URL, stopping at
        /// the first field that differs.
        /// </summary>
        public int CompareTo(NugetHint obj)
        {
            if (this != null)
            {
                if (obj != null)
                {
                    // Kind is compared with F# generic comparison, so its own ordering decides
                    // before any text is looked at.
                    int num = this.kindValue.CompareTo(obj.kindValue, LanguagePrimitives.GenericComparer);
                    int result;
                    if (num < 0)
                    {
                        result = num;
                    }
                    else
                    {
                        if (num > 0)
                        {
                            result = num;
                        }
                        else
                        {
                            // Ordinal comparison is by character code, not culture, so for example
                            // "1.10" sorts before "1.9" because '1' is less than '9'; a null
                            // string sorts before any non-null one.
                            int num2 = string.CompareOrdinal(this.versionText, obj.versionText);
                            if (num2 < 0)
                            {
                                result = num2;
                            }
                            else
                            {
                                if (num2 > 0)
                                {
                                    result = num2;
                                }
                                else
                                {
                                    int num3 = string.CompareOrdinal(this.tipText, obj.tipText);
                                    if (num3 < 0)
                                    {
                                        result = num3;
                                    }
                                    else
                                    {
                                        if (num3 > 0)
                                        {
                                            result = num3;
                                        }
                                        else
                                        {
                                            // Only reached when kind, version and tip are all
                                            // equal, so the project URL alone decides the last
                                            // tie.
                                            result = string.CompareOrdinal(this.projectUrlValue, obj.projectUrlValue);
                                        }
                                    }
                                }
                            }
                        }
                    }
                    return result;
                }
                // A non-null hint always sorts after a null one.
                return 1;
            }
            if (obj != null)
            {
                return -1;
            }
            return 0;
        }
        /// <summary>
        /// The cast throws InvalidCastException when obj is some other type; a null obj casts to
        /// null and the method returns 1.
        /// </summary>
        public int CompareTo(object obj)
        {
            return this.CompareTo((NugetHint)obj);
        }
        /// <summary>
        /// Same field order as the typed CompareTo, but kind is compared with the caller's
        /// comparer, which F# structural comparison passes in.
        /// </summary>
        public int CompareTo(object obj, IComparer comp)
        {
            NugetHint nugetHint = (NugetHint)obj;
            if (this != null)
            {
                if (nugetHint != null)
                {
                    // Only this first step uses comp; the three strings are still compared
                    // ordinally whatever comparer is supplied.
                    int num = this.kindValue.CompareTo(nugetHint.kindValue, comp);
                    int result;
                    if (num < 0)
                    {
                        result = num;
                    }
                    else
                    {
                        if (num > 0)
                        {
                            result = num;
                        }
                        else
                        {
                            int num2 = string.CompareOrdinal(this.versionText, nugetHint.versionText);
                            if (num2 < 0)
                            {
                                result = num2;
                            }
                            else
                            {
                                if (num2 > 0)
                                {
                                    result = num2;
                                }
                                else
                                {
                                    int num3 = string.CompareOrdinal(this.tipText, nugetHint.tipText);
                                    if (num3 < 0)
                                    {
                                        result = num3;
                                    }
                                    else
                                    {
                                        if (num3 > 0)
                                        {
                                            result = num3;
                                        }
                                        else
                                        {
                                            result = string.CompareOrdinal(this.projectUrlValue, nugetHint.projectUrlValue);
                                        }
                                    }
                                }
                            }
                        }
                    }
                    return result;
                }
                return 1;
            }
            if (nugetHint != null)
            {
                return -1;
            }
            return 0;
        }
        /// <summary>
        /// Mixes the four field hashes in reverse order, project URL first and kind last; each step
        /// adds the field hash plus the previous hash shifted left 6 and right 2, then adds a fixed
        /// constant.
        /// </summary>
        public int GetHashCode(IEqualityComparer comp)
        {
            if (this != null)
            {
                int hash = 0;
                // A null string adds 0; with hash starting at 0 and a null project URL, the shift
                // terms are 0 and this step leaves hash equal to the constant -1640531527.
                hash = -1640531527 + ((this.projectUrlValue == null ? 0 : this.projectUrlValue.GetHashCode()) + ((hash << 6) + (hash >> 2)));
                hash = -1640531527 + ((this.tipText == null ? 0 : this.tipText.GetHashCode()) + ((hash << 6) + (hash >> 2)));
                hash = -1640531527 + ((this.versionText == null ? 0 : this.versionText.GetHashCode()) + ((hash << 6) + (hash >> 2)));
                // Kind is hashed with comp so it agrees with the comparer-aware Equals; the
                // strings ignore comp because they are compared ordinally anyway.
                return -1640531527 + (this.kindValue.GetHashCode(comp) + ((hash << 6) + (hash >> 2)));
            }
            return 0;
        }
        /// <summary>
        /// Uses the F# generic equality comparer so that this hash matches the plain Equals.
        /// </summary>
        public sealed override int GetHashCode()
        {
            return this.GetHashCode(LanguagePrimitives.GenericEqualityComparer);
        }
        /// <summary>
        /// Equal only when kind matches under comp and all three strings match exactly,
        /// case-sensitively; two null strings count as equal.
        /// </summary>
        public bool Equals(NugetHint obj, IEqualityComparer comp)
        {
            if (this != null)
            {
                if (obj != null)
                {
                    return this.kindValue.Equals(obj.kindValue, comp) && string.Equals(this.versionText, obj.versionText) && string.Equals(this.tipText, obj.tipText) && string.Equals(this.projectUrlValue, obj.projectUrlValue);
                }
                return false;
            }
            // Never reached through a call on an existing instance; it returns true only when both
            // sides are null.
            return obj == null;
        }
        public bool Equals(object obj, IEqualityComparer comp)
        {
            // Any object that is not a NugetHint, null included, gives false instead of throwing.
            return obj is NugetHint nugetHint && this.Equals(nugetHint, comp);
        }
        public bool Equals(NugetHint obj)
        {
            if (this != null)
            {
                if (obj != null)
                {
                    // Differs from the comparer overload only in that kind uses its own Equals.
                    return this.kindValue.Equals(obj.kindValue) && string.Equals(this.versionText, obj.versionText) && string.Equals(this.tipText, obj.tipText) && string.Equals(this.projectUrlValue, obj.projectUrlValue);
                }
                return false;
            }
            return obj == null;
        }
        /// <summary>
        /// Routes through the typed Equals, so it agrees with GetHashCode: equal hints hash alike.
        /// </summary>
        public sealed override bool Equals(object obj)
        {
            return obj is NugetHint nugetHint && this.Equals(nugetHint);
        }
    }
    /// <summary>Data type for the result of a NuGet package lookup</summary>
    [Serializable]
    [RequireQualifiedAccess]
    [DebuggerDisplay("{__DebugDisplay(),nq}")]
    [CompilationMapping(SourceConstructFlags.SumType)]
    public abstract class NugetLookup : IEquatable<NugetLookup>, IStructuralEquatable, IComparable<NugetLookup>, IComparable, IStructuralComparable
    {
        /// <summary>
        /// Internal, so only the two nested cases can derive from it and Tag never meets a third
        /// kind.
        /// </summary>
        [DebuggerNonUserCode]
        internal NugetLookup()
        {
        }
        /// <summary>
        /// Factory for the Found case; the constructor is internal, so code outside the assembly
        /// gets Found values only through this method.
        /// </summary>
        [CompilationMapping(SourceConstructFlags.UnionCase, 0)]
        [DebuggerNonUserCode]
        public static NugetLookup NewFound(NuGetVersion[] _versions, string _projectUrl, string _checkedOn, string _notReachable)
        {
            return new NugetLookup.Found(_versions, _projectUrl, _checkedOn, _notReachable);
        }
        /// <summary>
        /// True for a Found value; with just two cases it is the opposite of IsFailed.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [DebuggerNonUserCode]
        public bool IsFound
        {
            [DebuggerNonUserCode]
            get
            {
                return this is NugetLookup.Found;
            }
        }
        /// <summary>
        /// Factory for the Failed case, storing the reason as given, null included.
        /// </summary>
        [CompilationMapping(SourceConstructFlags.UnionCase, 1)]
        [DebuggerNonUserCode]
        public static NugetLookup NewFailed(string _reason)
        {
            return new NugetLookup.Failed(_reason);
        }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [DebuggerNonUserCode]
        public bool IsFailed
        {
            [DebuggerNonUserCode]
            get
            {
                return this is NugetLookup.Failed;
            }
        }
        /// <summary>
        /// Case number used for ordering and equality: 0 for Found, 1 for Failed; any value that is
        /// not Failed reads as 0.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [DebuggerNonUserCode]
        public int Tag
        {
            [DebuggerNonUserCode]
            get
            {
                return this is NugetLookup.Failed ? 1 : 0;
            }
        }
        /// <summary>
        /// Feeds the DebuggerDisplay attribute, so the debugger shows the structured printout of
        /// the value instead of the type name.
        /// </summary>
        [SpecialName]
        [DebuggerNonUserCode]
        internal object __DebugDisplay()
        {
            return ExtraTopLevelOperators.PrintFormatToString(new PrintfFormat<FSharpFunc<NugetLookup, string>, Unit, string, string, string>("%+0.8A")).Invoke(this);
        }
        /// <summary>
        /// F# "%+A" printing shows which case it is together with that case's fields.
        /// </summary>
        public override string ToString()
        {
            return ExtraTopLevelOperators.PrintFormatToString(new PrintfFormat<FSharpFunc<NugetLookup, string>, Unit, string, string, NugetLookup>("%+A")).Invoke(this);
        }
        /// <summary>
        /// Different cases sort by tag, so every Found sorts before every Failed; the same case
        /// falls through to the comparer overload with the F# generic comparer.
        /// </summary>
        public int CompareTo(NugetLookup obj)
        {
            if (this != null)
            {
                if (obj != null)
                {
                    int tag = this.Tag;
                    int tag2 = obj.Tag;
                    if (tag == tag2)
                    {
                        return this.CompareTo(obj, LanguagePrimitives.GenericComparer);
                    }
                    else
                    {
                        // With Found tag 0 and Failed tag 1, comparing a Found with a Failed gives
                        // 0 - 1 = -1.
                        return tag - tag2;
                    }
                }
                return 1;
            }
            if (obj != null)
            {
                return -1;
            }
            return 0;
        }
        /// <summary>
        /// A wrong type throws InvalidCastException at the cast; null becomes a null NugetLookup
        /// and gives 1.
        /// </summary>
        public int CompareTo(object obj)
        {
            return this.CompareTo((NugetLookup)obj);
        }
        /// <summary>
        /// Rechecks the tags because it can be called directly, then compares the fields of the
        /// shared case in their declared order.
        /// </summary>
        public int CompareTo(object obj, IComparer comp)
        {
            NugetLookup nugetLookup = (NugetLookup)obj;
            if (this != null)
            {
                if (nugetLookup != null)
                {
                    int tag = this.Tag;
                    int tag2 = nugetLookup.Tag;
                    // After this check both sides are the same case, so the casts below cannot
                    // fail.
                    if (tag != tag2)
                    {
                        return tag - tag2;
                    }
                    if (this is NugetLookup.Found)
                    {
                        NugetLookup.Found found = (NugetLookup.Found)this;
                        NugetLookup.Found found2 = (NugetLookup.Found)nugetLookup;
                        // The version arrays are compared structurally, element by element, with
                        // the given comparer, not by reference.
                        int num = LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<NuGetVersion[]>(comp, found._versions, found2._versions);
                        if (num != 0)
                        {
                            return num;
                        }
                        // Then project URL, check time and the not-reachable text, each ordinally;
                        // the first difference decides.
                        num = string.CompareOrdinal(found._projectUrl, found2._projectUrl);
                        if (num != 0)
                        {
                            return num;
                        }
                        num = string.CompareOrdinal(found._checkedOn, found2._checkedOn);
                        if (num != 0)
                        {
                            return num;
                        }
                        return string.CompareOrdinal(found._notReachable, found2._notReachable);
                    }
                    // Failed values differ only by reason, compared ordinally; a null reason sorts
                    // first.
                    NugetLookup.Failed failed = (NugetLookup.Failed)this;
                    NugetLookup.Failed failed2 = (NugetLookup.Failed)nugetLookup;
                    return string.CompareOrdinal(failed._reason, failed2._reason);
                }
                return 1;
            }
            if (nugetLookup != null)
            {
                return -1;
            }
            return 0;
        }
        /// <summary>
        /// Hashes each case's fields in reverse declared order with the same shift-and-add mix as
        /// NugetHint, seeding Found with 0 and Failed with 1.
        /// </summary>
        public int GetHashCode(IEqualityComparer comp)
        {
            if (this != null)
            {
                int hash;
                // The version array is hashed last and structurally through comp, so two arrays
                // holding equal versions give the same hash.
                if (this is NugetLookup.Found)
                {
                    NugetLookup.Found found = (NugetLookup.Found)this;
                    hash = 0;
                    hash = -1640531527 + ((found._notReachable == null ? 0 : found._notReachable.GetHashCode()) + ((hash << 6) + (hash >> 2)));
                    hash = -1640531527 + ((found._checkedOn == null ? 0 : found._checkedOn.GetHashCode()) + ((hash << 6) + (hash >> 2)));
                    hash = -1640531527 + ((found._projectUrl == null ? 0 : found._projectUrl.GetHashCode()) + ((hash << 6) + (hash >> 2)));
                    hash = -1640531527 + (LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<NuGetVersion[]>(comp, found._versions) + ((hash << 6) + (hash >> 2)));
                    return hash;
                }
                NugetLookup.Failed failed = (NugetLookup.Failed)this;
                // The seed of 1 makes a Failed value hash differently from a Found value with
                // empty fields, which starts from 0.
                hash = 1;
                hash = -1640531527 + ((failed._reason == null ? 0 : failed._reason.GetHashCode()) + ((hash << 6) + (hash >> 2)));
                return hash;
            }
            return 0;
        }
        /// <summary>
        /// Uses the F# generic equality comparer so this hash stays consistent with the plain
        /// Equals.
        /// </summary>
        public sealed override int GetHashCode()
        {
            return this.GetHashCode(LanguagePrimitives.GenericEqualityComparer);
        }
        /// <summary>
        /// Values of different cases are never equal; for Found the arrays are compared
        /// structurally through comp and the strings exactly.
        /// </summary>
        public bool Equals(NugetLookup obj, IEqualityComparer comp)
        {
            if (this != null)
            {
                if (obj != null)
                {
                    // Checking the tag first guarantees that the casts in either branch match the
                    // runtime type.
                    if (this.Tag == obj.Tag)
                    {
                        if (this is NugetLookup.Found)
                        {
                            NugetLookup.Found found = (NugetLookup.Found)this;
                            NugetLookup.Found found2 = (NugetLookup.Found)obj;
                            // The && chain stops at the first mismatch, so the strings are not
                            // compared when the versions already differ.
                            return LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<NuGetVersion[]>(comp, found._versions, found2._versions) && string.Equals(found._projectUrl, found2._projectUrl) && string.Equals(found._checkedOn, found2._checkedOn) && string.Equals(found._notReachable, found2._notReachable);
                        }
                        else
                        {
                            NugetLookup.Failed failed = (NugetLookup.Failed)this;
                            NugetLookup.Failed failed2 = (NugetLookup.Failed)obj;
                            return string.Equals(failed._reason, failed2._reason);
                        }
                    }
                    else
                    {
                        return false;
                    }
                }
                return false;
            }
            return obj == null;
        }
        /// <summary>
        /// Any object that is not a NugetLookup, null included, gives false.
        /// </summary>
        public bool Equals(object obj, IEqualityComparer comp)
        {
            return obj is NugetLookup nugetLookup && this.Equals(nugetLookup, comp);
        }
        /// <summary>
        /// Same case-by-case logic as the comparer overload, but the versions use F# structural
        /// equality without a caller comparer.
        /// </summary>
        public bool Equals(NugetLookup obj)
        {
            if (this != null)
            {
                if (obj != null)
                {
                    if (this.Tag == obj.Tag)
                    {
                        if (this is NugetLookup.Found)
                        {
                            NugetLookup.Found found = (NugetLookup.Found)this;
                            NugetLookup.Found found2 = (NugetLookup.Found)obj;
                            // Two distinct arrays with equal versions in the same order make the
                            // lookups equal; order and length both matter.
                            return LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<NuGetVersion[]>(found._versions, found2._versions) && string.Equals(found._projectUrl, found2._projectUrl) && string.Equals(found._checkedOn, found2._checkedOn) && string.Equals(found._notReachable, found2._notReachable);
                        }
                        else
                        {
                            NugetLookup.Failed failed = (NugetLookup.Failed)this;
                            NugetLookup.Failed failed2 = (NugetLookup.Failed)obj;
                            return string.Equals(failed._reason, failed2._reason);
                        }
                    }
                    else
                    {
                        return false;
                    }
                }
                return false;
            }
            return obj == null;
        }
        /// <summary>
        /// Routes through the typed Equals, matching GetHashCode.
        /// </summary>
        public sealed override bool Equals(object obj)
        {
            return obj is NugetLookup nugetLookup && this.Equals(nugetLookup);
        }
        /// <summary>The package versions found,
        /// the project URL and when it was checked.</summary>
        [Serializable]
        [SpecialName]
        [DebuggerDisplay("{__DebugDisplay(),nq}")]
        [DebuggerTypeProxy(typeof(NugetLookup.FoundDebugView))]
        public class Found : NugetLookup
        {
            /// <summary>
            /// The fields are readonly and hidden from the debugger; the public properties below
            /// and FoundDebugView expose them instead.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal readonly NuGetVersion[] _versions;
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal readonly string _projectUrl;
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal readonly string _checkedOn;
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal readonly string _notReachable;
            /// <summary>
            /// Internal, so NewFound is the way other code builds this case; the array is stored by
            /// reference as passed.
            /// </summary>
            [DebuggerNonUserCode]
            internal Found(NuGetVersion[] _versions, string _projectUrl, string _checkedOn, string _notReachable)
            {
                this._versions = _versions;
                this._projectUrl = _projectUrl;
                this._checkedOn = _checkedOn;
                this._notReachable = _notReachable;
            }
            /// <summary>
            /// The two numbers in each mapping attribute are the case number and the field's
            /// position within the case.
            /// </summary>
            [CompilationMapping(SourceConstructFlags.Field, 0, 0)]
            [DebuggerNonUserCode]
            public NuGetVersion[] versions
            {
                [DebuggerNonUserCode]
                get
                {
                    return this._versions;
                }
            }
            [CompilationMapping(SourceConstructFlags.Field, 0, 1)]
            [DebuggerNonUserCode]
            public string projectUrl
            {
                [DebuggerNonUserCode]
                get
                {
                    return this._projectUrl;
                }
            }
            [CompilationMapping(SourceConstructFlags.Field, 0, 2)]
            [DebuggerNonUserCode]
            public string checkedOn
            {
                [DebuggerNonUserCode]
                get
                {
                    return this._checkedOn;
                }
            }
            [CompilationMapping(SourceConstructFlags.Field, 0, 3)]
            [DebuggerNonUserCode]
            public string notReachable
            {
                [DebuggerNonUserCode]
                get
                {
                    return this._notReachable;
                }
            }
        }
        /// <summary>The reason why the lookup failed.</summary>
        [Serializable]
        [SpecialName]
        [DebuggerDisplay("{__DebugDisplay(),nq}")]
        [DebuggerTypeProxy(typeof(NugetLookup.FailedDebugView))]
        public class Failed : NugetLookup
        {
            /// <summary>
            /// Hidden from the debugger like the Found fields; reason and FailedDebugView expose
            /// it.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal readonly string _reason;
            /// <summary>
            /// Internal, so NewFailed is the way other code builds this case.
            /// </summary>
            [DebuggerNonUserCode]
            internal Failed(string _reason)
            {
                this._reason = _reason;
            }
            [CompilationMapping(SourceConstructFlags.Field, 1, 0)]
            [DebuggerNonUserCode]
            public string reason
            {
                [DebuggerNonUserCode]
                get
                {
                    return this._reason;
                }
            }
        }
        /// <summary>
        /// Debugger proxy for Found, named in its DebuggerTypeProxy attribute, showing the four
        /// hidden fields as plain properties.
        /// </summary>
        [SpecialName]
        internal class FoundDebugView
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal NugetLookup.Found _obj;
            [DebuggerNonUserCode]
            public FoundDebugView(NugetLookup.Found obj)
            {
                this._obj = obj;
            }
            [CompilationMapping(SourceConstructFlags.Field, 0, 0)]
            [DebuggerNonUserCode]
            public NuGetVersion[] versions
            {
                [DebuggerNonUserCode]
                get
                {
                    return this._obj._versions;
                }
            }
            [CompilationMapping(SourceConstructFlags.Field, 0, 1)]
            [DebuggerNonUserCode]
            public string projectUrl
            {
                [DebuggerNonUserCode]
                get
                {
                    return this._obj._projectUrl;
                }
            }
            [CompilationMapping(SourceConstructFlags.Field, 0, 2)]
            [DebuggerNonUserCode]
            public string checkedOn
            {
                [DebuggerNonUserCode]
                get
                {
                    return this._obj._checkedOn;
                }
            }
            [CompilationMapping(SourceConstructFlags.Field, 0, 3)]
            [DebuggerNonUserCode]
            public string notReachable
            {
                [DebuggerNonUserCode]
                get
                {
                    return this._obj._notReachable;
                }
            }
        }
        /// <summary>
        /// Debugger proxy for Failed, showing the hidden reason field as a property.
        /// </summary>
        [SpecialName]
        internal class FailedDebugView
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal NugetLookup.Failed _obj;
            [DebuggerNonUserCode]
            public FailedDebugView(NugetLookup.Failed obj)
            {
                this._obj = obj;
            }
            [CompilationMapping(SourceConstructFlags.Field, 1, 0)]
            [DebuggerNonUserCode]
            public string reason
            {
                [DebuggerNonUserCode]
                get
                {
                    return this._obj._reason;
                }
            }
        }
    }
}
