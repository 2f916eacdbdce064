/*
 * Defines two closed sets of cases shaped as F# discriminated unions, where each instance carries
 * an integer tag that drives its equality, hashing and ordering. TriedShow has two shared
 * instances, with tags 0 and 1, so comparing or hashing one comes down to its tag.
 * RestrictedShowList has four cases. Tags 0 and 1 are nested subclasses that wrap a
 * DeclarationListInfo and are built through NewJustAllFrom and NewJustDuFrom, while tags 2 and 3
 * are shared instances with no payload. Its equality and hashing first match tags and only then
 * look at the wrapped item, using FSharp.Core's generic helpers.
 */
using System;
using System.Collections;
using System.Diagnostics;
using FSharp.Compiler.EditorServices;
using Microsoft.FSharp.Core;

namespace Fesh.Editor
{
    [Serializable]
    [DebuggerDisplay("{__DebugDisplay(),nq}")]
    [CompilationMapping(SourceConstructFlags.SumType)]
    public sealed class TriedShow : IEquatable<TriedShow>, IStructuralEquatable, IComparable<TriedShow>, IComparable, IStructuralComparable
    {
        public static TriedShow DidShow { [CompilationMapping(SourceConstructFlags.UnionCase, 0)] get => _unique_DidShow; }
        public bool IsDidShow => Tag == 0;
        public static TriedShow NoShow { [CompilationMapping(SourceConstructFlags.UnionCase, 1)] get => _unique_NoShow; }
        public bool IsNoShow => Tag == 1;
        public int Tag => _tag;
        /// <summary>
        /// The debugger view and ToString both print through F#'s %A structured formatting, with
        /// slightly different format flags.
        /// </summary>
        internal object __DebugDisplay() => ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<TriedShow, string>>(new PrintfFormat<FSharpFunc<TriedShow, string>, Unit, string, string, string>("%+0.8A")).Invoke(this);
        public override string ToString() => ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<TriedShow, string>>(new PrintfFormat<FSharpFunc<TriedShow, string>, Unit, string, string, TriedShow>("%+A")).Invoke(this);
        /// <summary>
        /// Orders by tag, so DidShow sorts before NoShow: 0 - 1 gives -1. A null argument sorts
        /// before any instance.
        /// </summary>
        public int CompareTo(TriedShow obj)
        {
            if (this is null)
            {
                return obj is null ? 0 : -1;
            }
            else
            {
                if (obj is null)
                {
                    return 1;
                }
                else
                {
                    return _tag - obj._tag;
                }
            }
        }
        /// <summary>
        /// A non-TriedShow argument throws InvalidCastException from the cast. The comparer
        /// overload ignores its comparer because the cases carry no data to compare.
        /// </summary>
        public int CompareTo(object obj) => CompareTo((TriedShow)obj);
        public int CompareTo(object obj, IComparer comp) => CompareTo((TriedShow)obj);
        /// <summary>
        /// The hash is the tag itself, so DidShow hashes to 0 and NoShow to 1, which stays
        /// consistent with equality by tag.
        /// </summary>
        public int GetHashCode(IEqualityComparer comp) => this is null ? 0 : _tag;
        public override int GetHashCode() => GetHashCode(LanguagePrimitives.GenericEqualityComparer);
        /// <summary>
        /// Two instances are equal exactly when their tags match; with no payload, the supplied
        /// comparer has nothing to act on.
        /// </summary>
        public bool Equals(TriedShow obj, IEqualityComparer comp)
        {
            if (this is null)
            {
                return obj is null;
            }
            else
            {
                if (obj is null)
                {
                    return false;
                }
                else
                {
                    return _tag == obj._tag;
                }
            }
        }
        public bool Equals(object obj, IEqualityComparer comp) => obj is TriedShow other && Equals(other, comp);
        public bool Equals(TriedShow obj)
        {
            if (this is null)
            {
                return obj is null;
            }
            else
            {
                if (obj is null)
                {
                    return false;
                }
                else
                {
                    return _tag == obj._tag;
                }
            }
        }
        public override bool Equals(object obj) => obj is TriedShow other && Equals(other);
        /// <summary>
        /// These are the instances handed out by DidShow and NoShow; the internal constructor keeps
        /// any other creation inside this assembly.
        /// </summary>
        internal static readonly TriedShow _unique_DidShow = new TriedShow(0);
        internal static readonly TriedShow _unique_NoShow = new TriedShow(1);
        internal TriedShow(int _tag) => this._tag = _tag;
        internal readonly int _tag;
    }

    [Serializable]
    [DebuggerDisplay("{__DebugDisplay(),nq}")]
    [CompilationMapping(SourceConstructFlags.SumType)]
    public class RestrictedShowList : IEquatable<RestrictedShowList>, IStructuralEquatable
    {
        /// <summary>
        /// The tag is fixed by the subclass constructors, 0 for JustAllFrom and 1 for JustDuFrom;
        /// tags 2 and 3 belong to the shared payload-free instances.
        /// </summary>
        internal RestrictedShowList(int _tag) => this._tag = _tag;
        internal readonly int _tag;
        [CompilationMapping(SourceConstructFlags.UnionCase, 0)]
        public static RestrictedShowList NewJustAllFrom(DeclarationListInfo item) => new RestrictedShowList.JustAllFrom(item);
        public bool IsJustAllFrom => Tag == 0;
        public static RestrictedShowList JustDeclModifiers { [CompilationMapping(SourceConstructFlags.UnionCase, 2)] get => _unique_JustDeclModifiers; }
        public bool IsJustDeclModifiers => Tag == 2;
        public static RestrictedShowList JustDirectives { [CompilationMapping(SourceConstructFlags.UnionCase, 3)] get => _unique_JustDirectives; }
        public bool IsJustDirectives => Tag == 3;
        [CompilationMapping(SourceConstructFlags.UnionCase, 1)]
        public static RestrictedShowList NewJustDuFrom(DeclarationListInfo item) => new RestrictedShowList.JustDuFrom(item);
        public bool IsJustDuFrom => Tag == 1;
        public int Tag => _tag;
        internal object __DebugDisplay() => ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<RestrictedShowList, string>>(new PrintfFormat<FSharpFunc<RestrictedShowList, string>, Unit, string, string, string>("%+0.8A")).Invoke(this);
        public override string ToString() => ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<RestrictedShowList, string>>(new PrintfFormat<FSharpFunc<RestrictedShowList, string>, Unit, string, string, RestrictedShowList>("%+A")).Invoke(this);
        /// <summary>
        /// Mixes the item's hash with the tag, so the two payload cases wrapping the same item hash
        /// differently. For tag 1 the tag part is (1 &lt;&lt; 6) + (1 &gt;&gt; 2) = 64, which is
        /// added to the item hash and the fixed constant; for tag 0 the tag part is 0.
        /// </summary>
        static int HashItem(int tag, DeclarationListInfo item, IEqualityComparer comp) => -1640531527 + (LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic(comp, item) + ((tag << 6) + (tag >> 2)));
        /// <summary>
        /// Payload cases hash their item through HashItem, while JustDeclModifiers and
        /// JustDirectives hash to their tags 2 and 3.
        /// </summary>
        public int GetHashCode(IEqualityComparer comp) => this is null ? 0 : _tag == 0 ? HashItem(0, ((JustAllFrom)this).item, comp) : this is JustDuFrom justDuFrom ? HashItem(1, justDuFrom.item, comp) : _tag;
        public override int GetHashCode() => GetHashCode(LanguagePrimitives.GenericEqualityComparer);
        /// <summary>
        /// Tags are checked first, which also makes the casts of both sides to JustAllFrom or
        /// JustDuFrom valid. Equal tags 2 or 3 count as equal with no further check.
        /// </summary>
        public bool Equals(RestrictedShowList obj, IEqualityComparer comp)
        {
            if (this is null)
            {
                return obj is null;
            }
            else
            {
                if (obj is null)
                {
                    return false;
                }
                else
                {
                    return _tag == obj._tag ? this._tag == 0 ? LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic(comp, ((RestrictedShowList.JustAllFrom)this).item, ((RestrictedShowList.JustAllFrom)obj).item) : this._tag == 1 ? LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic(comp, ((RestrictedShowList.JustDuFrom)this).item, ((RestrictedShowList.JustDuFrom)obj).item) : true : false;
                }
            }
        }
        public bool Equals(object obj, IEqualityComparer comp) => obj is RestrictedShowList other && Equals(other, comp);
        /// <summary>
        /// Works like the comparer overload, but compares items with FSharp.Core's ER generic
        /// equality instead of a supplied comparer.
        /// </summary>
        public bool Equals(RestrictedShowList obj)
        {
            if (this is null)
            {
                return obj is null;
            }
            else
            {
                if (obj is null)
                {
                    return false;
                }
                else
                {
                    return _tag == obj._tag ? this._tag == 0 ? LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic(((RestrictedShowList.JustAllFrom)this).item, ((RestrictedShowList.JustAllFrom)obj).item) : this._tag == 1 ? LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic(((RestrictedShowList.JustDuFrom)this).item, ((RestrictedShowList.JustDuFrom)obj).item) : true : false;
                }
            }
        }
        public override bool Equals(object obj) => obj is RestrictedShowList other && Equals(other);
        /// <summary>
        /// Shared instances returned by JustDeclModifiers and JustDirectives; with no payload, one
        /// object per case serves every caller.
        /// </summary>
        internal static readonly RestrictedShowList _unique_JustDeclModifiers = new RestrictedShowList(2);
        internal static readonly RestrictedShowList _unique_JustDirectives = new RestrictedShowList(3);

        [Serializable]
        [DebuggerTypeProxy(typeof(RestrictedShowList.JustAllFromDebugView))]
        [DebuggerDisplay("{__DebugDisplay(),nq}")]
        public class JustAllFrom : RestrictedShowList
        {
            internal JustAllFrom(DeclarationListInfo item) : base(0) => this.item = item;
            [CompilationMapping(SourceConstructFlags.Field, 0, 0)]
            public DeclarationListInfo Item => item;
            internal readonly DeclarationListInfo item;
        }

        [Serializable]
        [DebuggerTypeProxy(typeof(RestrictedShowList.JustDuFromDebugView))]
        [DebuggerDisplay("{__DebugDisplay(),nq}")]
        public class JustDuFrom : RestrictedShowList
        {
            internal JustDuFrom(DeclarationListInfo item) : base(1) => this.item = item;
            [CompilationMapping(SourceConstructFlags.Field, 1, 0)]
            public DeclarationListInfo Item => item;
            internal readonly DeclarationListInfo item;
        }

        /// <summary>
        /// The debugger shows this in place of a JustAllFrom, listing only its wrapped item.
        /// </summary>
        internal class JustAllFromDebugView
        {
            public JustAllFromDebugView(RestrictedShowList.JustAllFrom obj) => _obj = obj;
            public DeclarationListInfo Item => _obj.item;
            internal RestrictedShowList.JustAllFrom _obj;
        }

        /// <summary>
        /// The debugger shows this in place of a JustDuFrom, listing only its wrapped item.
        /// </summary>
        internal class JustDuFromDebugView
        {
            public JustDuFromDebugView(RestrictedShowList.JustDuFrom obj) => _obj = obj;
            public DeclarationListInfo Item => _obj.item;
            internal RestrictedShowList.JustDuFrom _obj;
        }
    }
}
