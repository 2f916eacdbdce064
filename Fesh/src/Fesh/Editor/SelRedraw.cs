/*
 * Defines a three-case F# union of redraw requests: a SelRange case carrying two integers, and two
 * cases with no data, StatusbarOnly and NoSelRedraw, each served from one shared static instance.
 * Callers build values through NewSelRange or the two static properties and tell the cases apart
 * with the Is... properties or Tag. Tag drives comparison, equality and hashing: values order by
 * tag first, and only SelRange compares, equates and hashes by its two fields. Nested debug-view
 * classes control what the debugger shows for each case.
 */
using System;
using Microsoft.FSharp.Core;

namespace Fesh.Editor {
    [Serializable]
    [System.Diagnostics.DebuggerDisplay("{__DebugDisplay(),nq}")]
    [CompilationMapping(SourceConstructFlags.SumType)]
    public abstract class SelRedraw : IEquatable<SelRedraw>, System.Collections.IStructuralEquatable, System.IComparable<SelRedraw>, System.IComparable, System.Collections.IStructuralComparable {
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly SelRedraw _unique_StatusbarOnly = new _StatusbarOnly();

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly SelRedraw _unique_NoSelRedraw = new _NoSelRedraw();

        [System.Diagnostics.DebuggerNonUserCode]
        internal SelRedraw() {
        }

        [CompilationMapping(SourceConstructFlags.UnionCase, 0)]
        [System.Diagnostics.DebuggerNonUserCode]
        public static SelRedraw NewSelRange(int item1, int item2) {
            return new SelRange(item1, item2);
        }

        [System.Diagnostics.DebuggerNonUserCode]
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        public bool IsSelRange {
            [System.Diagnostics.DebuggerNonUserCode]
            get { return this is SelRange; }
        }

        [System.Diagnostics.DebuggerNonUserCode]
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        public static SelRedraw StatusbarOnly {
            [CompilationMapping(SourceConstructFlags.UnionCase, 1)]
            [System.Diagnostics.DebuggerNonUserCode]
            get { return _unique_StatusbarOnly; }
        }

        [System.Diagnostics.DebuggerNonUserCode]
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        public bool IsStatusbarOnly {
            [System.Diagnostics.DebuggerNonUserCode]
            get { return this is _StatusbarOnly; }
        }

        [System.Diagnostics.DebuggerNonUserCode]
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        public static SelRedraw NoSelRedraw {
            [CompilationMapping(SourceConstructFlags.UnionCase, 2)]
            [System.Diagnostics.DebuggerNonUserCode]
            get { return _unique_NoSelRedraw; }
        }

        [System.Diagnostics.DebuggerNonUserCode]
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        public bool IsNoSelRedraw {
            [System.Diagnostics.DebuggerNonUserCode]
            get { return this is _NoSelRedraw; }
        }
        /// <summary>
        /// 0 then is SelRange
        /// 1 then is StatusbarOnly
        /// 2 then is NoSelRedraw
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode]
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        public int Tag {
            [System.Diagnostics.DebuggerNonUserCode]
            get {
                // Only the two singleton cases are tested; any other SelRedraw, including every
                // SelRange, falls through to 0, as the summary above states.
                return this is _NoSelRedraw ? 2 :
                       (this is _StatusbarOnly ? 1 : 0);
            }
        }

        [System.Runtime.CompilerServices.SpecialName]
        [System.Diagnostics.DebuggerNonUserCode]
        internal object __DebugDisplay() {
            return ExtraTopLevelOperators.PrintFormatToString(new PrintfFormat<FSharpFunc<SelRedraw, string>, Unit, string, string, string>("%+0.8A")).Invoke(this);
        }

        public override string ToString() {
            // Uses FSharp.Core's structured %+A formatting, so the text shows the case name and,
            // for SelRange, both fields.
            return ExtraTopLevelOperators.PrintFormatToString(new PrintfFormat<FSharpFunc<SelRedraw, string>, Unit, string, string, SelRedraw>("%+A")).Invoke(this);
        }

        public int CompareTo(SelRedraw obj) {
            // Null sorts before every value: comparing a non-null value with null returns 1.
            if (obj is null)
                return 1;
            int thisTag = Tag;
            int thatTag = obj.Tag;
            // Cases order by tag alone, e.g. SelRange (tag 0) against NoSelRedraw (tag 2) returns
            // 0 - 2 = -2, whatever the fields hold.
            if (thisTag != thatTag)
                return thisTag - thatTag;
            if (this is SelRange self) {
                // The cast holds because equal tags with this being SelRange mean obj is a
                // SelRange too.
                var other = (SelRange)obj;
                // Fields compare lexicographically: SelRange(3, 9) against SelRange(3, 5) ties on
                // item1, then 9 versus 5 gives a positive result.
                int c = self.item1.CompareTo(other.item1);
                if (c != 0)
                    return c;
                return self.item2.CompareTo(other.item2);
            }
            // Two values with the same payload-free tag always compare as equal.
            return 0;
        }

        public int CompareTo(object obj) {
            // The cast throws InvalidCastException for a non-SelRedraw argument; null passes
            // through and yields 1.
            return CompareTo((SelRedraw)obj);
        }

        public int CompareTo(object obj, System.Collections.IComparer comp) {
            // The comparer argument is not consulted; ordering is the same as
            // CompareTo(SelRedraw).
            return CompareTo((SelRedraw)obj);
        }

        public int GetHashCode(System.Collections.IEqualityComparer comp) {
            if (this is SelRange self) {
                // Unchecked lets the shifts and additions wrap on overflow instead of throwing.
                unchecked {
                    int h = 0;
                    // With h starting at 0 the shifts add nothing here, so h becomes -1640531527 +
                    // item2; item2 is mixed first.
                    h = -1640531527 + (self.item2 + ((h << 6) + (h >> 2)));
                    // Mixes item1 into the shifted h, so both fields and their order feed the
                    // result.
                    h = -1640531527 + (self.item1 + ((h << 6) + (h >> 2)));
                    return h;
                }
            }
            // Cases with no data hash to their tag, 1 or 2, which agrees with Equals treating
            // equal tags as equal.
            return Tag;
        }

        public sealed override int GetHashCode() {
            // Routes through the comparer overload, which ignores its comparer, so both hash paths
            // give the same value.
            return GetHashCode(LanguagePrimitives.GenericEqualityComparer);
        }

        public bool Equals(SelRedraw obj, System.Collections.IEqualityComparer comp) {
            // The comparer is ignored; equality is the plain tag and field check below.
            return Equals(obj);
        }

        public bool Equals(object obj, System.Collections.IEqualityComparer comp) {
            var other = obj as SelRedraw;
            // Null or a non-SelRedraw argument yields false rather than throwing, unlike
            // CompareTo(object).
            return other != null && Equals(other, comp);
        }

        public bool Equals(SelRedraw obj) {
            // Checking tags first guarantees the cast below succeeds whenever this is a SelRange.
            if (obj is null || Tag != obj.Tag)
                return false;
            if (this is SelRange self) {
                var other = (SelRange)obj;
                return self.item1 == other.item1 && self.item2 == other.item2;
            }
            // Equal payload-free tags are equal no matter which instance is passed, so equality
            // does not depend on the shared singletons.
            return true;
        }

        public sealed override bool Equals(object obj) {
            var other = obj as SelRedraw;
            return other != null && Equals(other);
        }

        [Serializable]
        [System.Runtime.CompilerServices.SpecialName]
        [System.Diagnostics.DebuggerTypeProxy(typeof(SelRangeDebugView))]
        [System.Diagnostics.DebuggerDisplay("{__DebugDisplay(),nq}")]
        public class SelRange : SelRedraw {
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            internal readonly int item1;
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            internal readonly int item2;

            [System.Diagnostics.DebuggerNonUserCode]
            internal SelRange(int item1, int item2) : base() {
                this.item1 = item1;
                this.item2 = item2;
            }

            [CompilationMapping(SourceConstructFlags.Field, 0, 0)]
            [System.Diagnostics.DebuggerNonUserCode]
            public int Item1 {
                [System.Diagnostics.DebuggerNonUserCode]
                get { return item1; }
            }

            [CompilationMapping(SourceConstructFlags.Field, 0, 1)]
            [System.Diagnostics.DebuggerNonUserCode]
            public int Item2 {
                [System.Diagnostics.DebuggerNonUserCode]
                get { return item2; }
            }
        }

        [Serializable]
        [System.Runtime.CompilerServices.SpecialName]
        [System.Diagnostics.DebuggerTypeProxy(typeof(StatusbarOnlyDebugView))]
        [System.Diagnostics.DebuggerDisplay("{__DebugDisplay(),nq}")]
        internal class _StatusbarOnly : SelRedraw {
            [System.Diagnostics.DebuggerNonUserCode]
            internal _StatusbarOnly() : base() {
            }
        }

        [Serializable]
        [System.Runtime.CompilerServices.SpecialName]
        [System.Diagnostics.DebuggerTypeProxy(typeof(NoSelRedrawDebugView))]
        [System.Diagnostics.DebuggerDisplay("{__DebugDisplay(),nq}")]
        internal class _NoSelRedraw : SelRedraw {
            [System.Diagnostics.DebuggerNonUserCode]
            internal _NoSelRedraw() : base() {
            }
        }

        [System.Runtime.CompilerServices.SpecialName]
        internal class SelRangeDebugView {
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            internal SelRange _obj;

            [System.Diagnostics.DebuggerNonUserCode]
            public SelRangeDebugView(SelRange obj) {
                _obj = obj;
            }

            [CompilationMapping(SourceConstructFlags.Field, 0, 0)]
            [System.Diagnostics.DebuggerNonUserCode]
            public int Item1 {
                [System.Diagnostics.DebuggerNonUserCode]
                get { return _obj.item1; }
            }

            [CompilationMapping(SourceConstructFlags.Field, 0, 1)]
            [System.Diagnostics.DebuggerNonUserCode]
            public int Item2 {
                [System.Diagnostics.DebuggerNonUserCode]
                get { return _obj.item2; }
            }
        }

        [System.Runtime.CompilerServices.SpecialName]
        internal class StatusbarOnlyDebugView {
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            internal _StatusbarOnly _obj;

            [System.Diagnostics.DebuggerNonUserCode]
            public StatusbarOnlyDebugView(_StatusbarOnly obj) {
                _obj = obj;
            }
        }

        [System.Runtime.CompilerServices.SpecialName]
        internal class NoSelRedrawDebugView {
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            internal _NoSelRedraw _obj;

            [System.Diagnostics.DebuggerNonUserCode]
            public NoSelRedrawDebugView(_NoSelRedraw obj) {
                _obj = obj;
            }
        }
    }
}
