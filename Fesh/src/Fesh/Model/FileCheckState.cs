/*
 * A four-case value: NotChecked with no data, and WaitForCompl, WaitForErr and Done, each carrying
 * one FullCheckResults. The base class holds an integer tag, and each data case is a nested
 * subclass that passes its own tag up. Callers build values through the NotChecked property and
 * the New factory methods, then branch on Tag or the Is properties. Equality and hashing first
 * split on the tag and then defer to the carried results, so two values match only when both the
 * case and the results match. Nested debug-view classes give the debugger a field-by-field display
 * of each data case.
 */
using System;
using System.Collections;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.FSharp.Core;

namespace Fesh.Model
{
    /// <summary>
    /// Unlike ShowAutocomplete, this type implements only equality, not ordering, so its values
    /// cannot be sorted through IComparable.
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
    [DebuggerDisplay("{__DebugDisplay(),nq}")]
    [CompilationMapping(SourceConstructFlags.SumType)]
    public class FileCheckState : IEquatable<FileCheckState>, IStructuralEquatable
    {
        /// <summary>
        /// Case number, 0 to 3; GetHashCode and Equals cast to the subclass that this number names,
        /// so it must match the object's actual type.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal readonly int _tag;

        /// <summary>
        /// NotChecked carries no data, so one shared instance serves every use, and it hashes to
        /// its tag, 0.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal static readonly FileCheckState _unique_NotChecked = new FileCheckState(0);

        /// <summary>
        /// DynamicDependency keeps FileCheckState's fields, properties and nested types when the
        /// app is trimmed, so the case types and their fields stay reachable by reflection, which
        /// %A formatting uses.
        /// </summary>
        [DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicNestedTypes | DynamicallyAccessedMemberTypes.NonPublicNestedTypes | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(FileCheckState))]
        [DebuggerNonUserCode]
        internal FileCheckState(int _tag)
        {
            this._tag = _tag;
        }

        [DebuggerNonUserCode]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public static FileCheckState NotChecked
        {
            [CompilationMapping(SourceConstructFlags.UnionCase, 0)]
            [DebuggerNonUserCode]
            get
            {
                return FileCheckState._unique_NotChecked;
            }
        }

        [DebuggerNonUserCode]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public bool IsNotChecked
        {
            [DebuggerNonUserCode]
            get
            {
                return this.Tag == 0;
            }
        }

        /// <summary>
        /// Each call allocates a new WaitForCompl; two calls with equal results give distinct
        /// objects that still compare equal through Equals.
        /// </summary>
        [CompilationMapping(SourceConstructFlags.UnionCase, 1)]
        [DebuggerNonUserCode]
        public static FileCheckState NewWaitForCompl(FullCheckResults _prevRes)
        {
            return new WaitForCompl(_prevRes);
        }

        [DebuggerNonUserCode]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public bool IsWaitForCompl
        {
            [DebuggerNonUserCode]
            get
            {
                return this.Tag == 1;
            }
        }

        /// <summary>
        /// Has the same data shape as WaitForCompl but tag 2, so WaitForCompl(r) and WaitForErr(r)
        /// are never equal, even for the same r.
        /// </summary>
        [CompilationMapping(SourceConstructFlags.UnionCase, 2)]
        [DebuggerNonUserCode]
        public static FileCheckState NewWaitForErr(FullCheckResults _prevRes)
        {
            return new WaitForErr(_prevRes);
        }

        [DebuggerNonUserCode]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public bool IsWaitForErr
        {
            [DebuggerNonUserCode]
            get
            {
                return this.Tag == 2;
            }
        }

        /// <summary>
        /// Like the other factories, passes the results through unchanged; the Done constructor
        /// fixes tag 3.
        /// </summary>
        [CompilationMapping(SourceConstructFlags.UnionCase, 3)]
        [DebuggerNonUserCode]
        public static FileCheckState NewDone(FullCheckResults _res)
        {
            return new Done(_res);
        }

        [DebuggerNonUserCode]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public bool IsDone
        {
            [DebuggerNonUserCode]
            get
            {
                return this.Tag == 3;
            }
        }

        /// <summary>
        /// Read by the Is properties and by the switches in GetHashCode and Equals to pick the
        /// case.
        /// </summary>
        [DebuggerNonUserCode]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public int Tag
        {
            [DebuggerNonUserCode]
            get
            {
                return this._tag;
            }
        }

        /// <summary>
        /// Feeds the class-level DebuggerDisplay attribute with the formatted value, including the
        /// carried results for data cases.
        /// </summary>
        [SpecialName]
        [DebuggerNonUserCode]
        internal object __DebugDisplay()
        {
            return ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<FileCheckState, string>>(new PrintfFormat<FSharpFunc<FileCheckState, string>, Unit, string, string, string>("%+0.8A")).Invoke(this);
        }

        /// <summary>
        /// F# structured formatting prints the case name followed by its field, or just NotChecked.
        /// </summary>
        public override string ToString()
        {
            return ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<FileCheckState, string>>(new PrintfFormat<FSharpFunc<FileCheckState, string>, Unit, string, string, FileCheckState>("%+A")).Invoke(this);
        }

        /// <summary>
        /// Combines the case number with the carried results' hash, so different cases holding the
        /// same results usually hash apart.
        /// </summary>
        public int GetHashCode(IEqualityComparer comp)
        {
            if (this == null)
            {
                return 0;
            }
            int num = 0;
            switch (this.Tag)
            {
                case 1:
                    {
                        WaitForCompl waitForCompl = (WaitForCompl)this;
                        num = 1;
                        // The mixing term for case 1 is (1 << 6) + (1 >> 2) = 64, so the hash is
                        // -1640531527 + h + 64, where h is the results' hash; case 2 adds 128 and
                        // case 3 adds 192, and in an unchecked context the sum wraps instead of
                        // throwing.
                        return -1640531527 + (waitForCompl._prevRes.GetHashCode(comp) + ((num << 6) + (num >> 2)));
                    }
                case 2:
                    {
                        WaitForErr waitForErr = (WaitForErr)this;
                        num = 2;
                        return -1640531527 + (waitForErr._prevRes.GetHashCode(comp) + ((num << 6) + (num >> 2)));
                    }
                case 3:
                    {
                        Done done = (Done)this;
                        num = 3;
                        return -1640531527 + (done._res.GetHashCode(comp) + ((num << 6) + (num >> 2)));
                    }
                // Tag 0, NotChecked, has no field to hash and returns its tag, 0.
                default:
                    return this._tag;
            }
        }

        /// <summary>
        /// Routes through the generic F# equality comparer, which is then passed on to the results'
        /// own GetHashCode.
        /// </summary>
        public sealed override int GetHashCode()
        {
            return this.GetHashCode(LanguagePrimitives.GenericEqualityComparer);
        }

        /// <summary>
        /// The tag is checked before any cast, so the casts below run only when both objects are
        /// the same case; the comparer is passed on to the results' Equals.
        /// </summary>
        public bool Equals(FileCheckState obj, IEqualityComparer comp)
        {
            if (this == null)
            {
                return obj == null;
            }
            if (obj != null)
            {
                if (this._tag == obj._tag)
                {
                    switch (this.Tag)
                    {
                        case 1:
                            {
                                WaitForCompl waitForCompl = (WaitForCompl)this;
                                WaitForCompl waitForCompl2 = (WaitForCompl)obj;
                                return waitForCompl._prevRes.Equals(waitForCompl2._prevRes, comp);
                            }
                        case 2:
                            {
                                WaitForErr waitForErr = (WaitForErr)this;
                                WaitForErr waitForErr2 = (WaitForErr)obj;
                                return waitForErr._prevRes.Equals(waitForErr2._prevRes, comp);
                            }
                        case 3:
                            {
                                Done done = (Done)this;
                                Done done2 = (Done)obj;
                                return done._res.Equals(done2._res, comp);
                            }
                        // NotChecked has no data, so matching tags alone mean equal.
                        default:
                            return true;
                    }
                }
                return false;
            }
            return false;
        }

        /// <summary>
        /// A null or non-FileCheckState argument returns false, because the pattern match fails
        /// before Equals is called.
        /// </summary>
        public bool Equals(object obj, IEqualityComparer comp)
        {
            return obj is FileCheckState fileCheckState && this.Equals(fileCheckState, comp);
        }

        /// <summary>
        /// Follows the same tag-then-field steps as the comparer overload but calls the results'
        /// one-argument Equals.
        /// </summary>
        public bool Equals(FileCheckState obj)
        {
            if (this == null)
            {
                return obj == null;
            }
            if (obj != null)
            {
                if (this._tag == obj._tag)
                {
                    switch (this.Tag)
                    {
                        case 1:
                            {
                                WaitForCompl waitForCompl = (WaitForCompl)this;
                                WaitForCompl waitForCompl2 = (WaitForCompl)obj;
                                return waitForCompl._prevRes.Equals(waitForCompl2._prevRes);
                            }
                        case 2:
                            {
                                WaitForErr waitForErr = (WaitForErr)this;
                                WaitForErr waitForErr2 = (WaitForErr)obj;
                                return waitForErr._prevRes.Equals(waitForErr2._prevRes);
                            }
                        case 3:
                            {
                                Done done = (Done)this;
                                Done done2 = (Done)obj;
                                return done._res.Equals(done2._res);
                            }
                        default:
                            return true;
                    }
                }
                return false;
            }
            return false;
        }

        /// <summary>
        /// Agrees with the sealed GetHashCode as long as the results' Equals and GetHashCode agree
        /// with each other.
        /// </summary>
        public sealed override bool Equals(object obj)
        {
            return obj is FileCheckState fileCheckState && this.Equals(fileCheckState);
        }

        /// <summary>
        /// Case 1; its constructor is internal, so code outside the assembly can make it only
        /// through NewWaitForCompl.
        /// </summary>
        [Serializable]
        [SpecialName]
        [DebuggerTypeProxy(typeof(FileCheckState.WaitForComplDebugView))]
        [DebuggerDisplay("{__DebugDisplay(),nq}")]
        public class WaitForCompl : FileCheckState
        {
            /// <summary>
            /// Readonly, so the results a value carries never change and its hash stays stable.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal readonly FullCheckResults _prevRes;

            [DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(FileCheckState))]
            [DebuggerNonUserCode]
            internal WaitForCompl(FullCheckResults _prevRes) : base(1)
            {
                this._prevRes = _prevRes;
            }

            /// <summary>
            /// CompilationMapping marks this property as field 0 of case 1 for F# reflection and
            /// printing.
            /// </summary>
            [CompilationMapping(SourceConstructFlags.Field, 1, 0)]
            [DebuggerNonUserCode]
            public FullCheckResults prevRes
            {
                [DebuggerNonUserCode]
                get
                {
                    return this._prevRes;
                }
            }
        }

        /// <summary>
        /// Case 2, built by NewWaitForErr; it uses the same field name, prevRes, as WaitForCompl
        /// but a different tag.
        /// </summary>
        [Serializable]
        [SpecialName]
        [DebuggerTypeProxy(typeof(FileCheckState.WaitForErrDebugView))]
        [DebuggerDisplay("{__DebugDisplay(),nq}")]
        public class WaitForErr : FileCheckState
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal readonly FullCheckResults _prevRes;

            [DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(FileCheckState))]
            [DebuggerNonUserCode]
            internal WaitForErr(FullCheckResults _prevRes) : base(2)
            {
                this._prevRes = _prevRes;
            }

            [CompilationMapping(SourceConstructFlags.Field, 2, 0)]
            [DebuggerNonUserCode]
            public FullCheckResults prevRes
            {
                [DebuggerNonUserCode]
                get
                {
                    return this._prevRes;
                }
            }
        }

        /// <summary>
        /// Case 3, built by NewDone; the only case whose field is named res rather than prevRes.
        /// </summary>
        [Serializable]
        [SpecialName]
        [DebuggerTypeProxy(typeof(FileCheckState.DoneDebugView))]
        [DebuggerDisplay("{__DebugDisplay(),nq}")]
        public class Done : FileCheckState
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal readonly FullCheckResults _res;

            [DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(FileCheckState))]
            [DebuggerNonUserCode]
            internal Done(FullCheckResults _res) : base(3)
            {
                this._res = _res;
            }

            [CompilationMapping(SourceConstructFlags.Field, 3, 0)]
            [DebuggerNonUserCode]
            public FullCheckResults res
            {
                [DebuggerNonUserCode]
                get
                {
                    return this._res;
                }
            }
        }

        /// <summary>
        /// DebuggerTypeProxy on WaitForCompl points here, so the debugger shows this view's prevRes
        /// property instead of the raw object.
        /// </summary>
        [SpecialName]
        internal class WaitForComplDebugView
        {
            /// <summary>
            /// Hidden from the debugger, so the window shows only prevRes and not the wrapped
            /// object again.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal FileCheckState.WaitForCompl _obj;

            [DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(FileCheckState))]
            [DebuggerNonUserCode]
            public WaitForComplDebugView(FileCheckState.WaitForCompl obj)
            {
                this._obj = obj;
            }

            [CompilationMapping(SourceConstructFlags.Field, 1, 0)]
            [DebuggerNonUserCode]
            public FullCheckResults prevRes
            {
                [DebuggerNonUserCode]
                get
                {
                    return this._obj._prevRes;
                }
            }
        }

        /// <summary>
        /// Debug view for WaitForErr, exposing prevRes read from the wrapped case.
        /// </summary>
        [SpecialName]
        internal class WaitForErrDebugView
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal FileCheckState.WaitForErr _obj;

            [DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(FileCheckState))]
            [DebuggerNonUserCode]
            public WaitForErrDebugView(FileCheckState.WaitForErr obj)
            {
                this._obj = obj;
            }

            [CompilationMapping(SourceConstructFlags.Field, 2, 0)]
            [DebuggerNonUserCode]
            public FullCheckResults prevRes
            {
                [DebuggerNonUserCode]
                get
                {
                    return this._obj._prevRes;
                }
            }
        }

        /// <summary>
        /// Debug view for Done, exposing res.
        /// </summary>
        [SpecialName]
        internal class DoneDebugView
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal FileCheckState.Done _obj;

            [DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(FileCheckState))]
            [DebuggerNonUserCode]
            public DoneDebugView(FileCheckState.Done obj)
            {
                this._obj = obj;
            }

            /// <summary>
            /// Field 0 of case 3, matching the mapping on Done.res so that both show the same
            /// field.
            /// </summary>
            [CompilationMapping(SourceConstructFlags.Field, 3, 0)]
            [DebuggerNonUserCode]
            public FullCheckResults res
            {
                [DebuggerNonUserCode]
                get
                {
                    return this._obj._res;
                }
            }
        }
    }
}
