/*
 * Gives each of four bookmark action types a class object: a nested __Fields singleton that can
 * create that action type even when the caller only holds it as a TBookmarkAction class object.
 * Each __Fields records its action's type handle and points FClassParent at TBookmarkAction's
 * class object, so following FClassParent upward mirrors the inheritance chain. Each static
 * constructor first builds the single __Instance and then runs the outer action type's static
 * constructor. The overridden __Create(string, TBookmark) is the creation path all four share.
 * Each type also adds one overload matching its own extra constructor.
 */
namespace BookmarkActions
{
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;



using Borland.Delphi;
using DGDStreamUnit;
using NjXMLStyleManagerUnit;
using TorvaVio;
using Borland.VclRtl;
using Borland.VclXmlRtl;
//link to bookmarkmanagerunit
using BookmarkManagerUnit;

[TUnitName("BookmarkActions")]
public partial class TInsertPageBreakBookmarkAction : TBookmarkAction
{
    [ComVisible(false), CLSCompliant(false)]
    new public partial class __Fields : TBookmarkAction.__Fields
    {
        /// <summary>
        /// Called by the static constructor below to build __Instance. FClassParent is read from
        /// TBookmarkAction's class object at that moment, so the parent link is whatever that
        /// instance holds then.
        /// </summary>
        public __Fields()
        {
            FInstanceTypeHandle = typeof(TInsertPageBreakBookmarkAction).TypeHandle;
            FClassParent = TBookmarkAction.__Fields.__Instance;
        }
        /// <summary>
        /// RunClassConstructor runs TInsertPageBreakBookmarkAction's static constructor only if it
        /// has not run yet. Touching this class object therefore also initialises the class it
        /// describes. __Instance is assigned before that call, so code in that constructor can
        /// already see it.
        /// </summary>
        static __Fields()
        {
            __Instance = new __Fields();
            RuntimeHelpers.RunClassConstructor(typeof(TInsertPageBreakBookmarkAction).TypeHandle);
        }
        /// <summary>
        /// Overrides the base signature. A TBookmarkAction.__Fields reference that points at this
        /// instance therefore builds a TInsertPageBreakBookmarkAction. The result is typed object,
        /// so callers cast it to the action type.
        /// </summary>
        public override object __Create(string aId, TBookmark aBookmark)
        {
            return new TInsertPageBreakBookmarkAction(aId, aBookmark);
        }
        /// <summary>
        /// Declared virtual rather than override, so it adds a new slot. A call through a
        /// TBookmarkAction.__Fields reference cannot reach it; the caller needs this derived type.
        /// </summary>
        public virtual object __Create(bool aRemovePageBreak, TBookmark aBookmark)
        {
            return new TInsertPageBreakBookmarkAction(aRemovePageBreak, aBookmark);
        }
    }

}

[TUnitName("BookmarkActions")]
public partial class TAddEmptyLineBookmarkAction : TBookmarkAction
{
    [ComVisible(false), CLSCompliant(false)]
    new public partial class __Fields : TBookmarkAction.__Fields
    {
        public __Fields()
        {
            FInstanceTypeHandle = typeof(TAddEmptyLineBookmarkAction).TypeHandle;
            FClassParent = TBookmarkAction.__Fields.__Instance;
        }
        static __Fields()
        {
            __Instance = new __Fields();
            RuntimeHelpers.RunClassConstructor(typeof(TAddEmptyLineBookmarkAction).TypeHandle);
        }
        public override object __Create(string aId, TBookmark aBookmark)
        {
            return new TAddEmptyLineBookmarkAction(aId, aBookmark);
        }
        /// <summary>
        /// As with the page-break action, this bool overload exists only on this class object, and
        /// the flag is passed to the constructor unchanged.
        /// </summary>
        public virtual object __Create(bool AddBefore, TBookmark aBookmark)
        {
            return new TAddEmptyLineBookmarkAction(AddBefore, aBookmark);
        }
    }
}

[TUnitName("BookmarkActions")]
public partial class TRemoveLineBookmarkAction : TBookmarkAction
{
    [ComVisible(false), CLSCompliant(false)]
    new public partial class __Fields : TBookmarkAction.__Fields
    {
        public __Fields()
        {
            FInstanceTypeHandle = typeof(TRemoveLineBookmarkAction).TypeHandle;
            FClassParent = TBookmarkAction.__Fields.__Instance;
        }
        static __Fields()
        {
            __Instance = new __Fields();
            RuntimeHelpers.RunClassConstructor(typeof(TRemoveLineBookmarkAction).TypeHandle);
        }
        public override object __Create(string aId, TBookmark aBookmark)
        {
            return new TRemoveLineBookmarkAction(aId, aBookmark);
        }
        /// <summary>
        /// This overload takes just the bookmark and supplies no id, unlike the override above.
        /// </summary>
        public virtual object __Create(TBookmark aBookmark)
        {
            return new TRemoveLineBookmarkAction(aBookmark);
        }
    }
}

[TUnitName("BookmarkActions")]
public partial class TModifyColumnsBookmarkAction : TBookmarkAction
{
    [ComVisible(false), CLSCompliant(false)]
    new public partial class __Fields : TBookmarkAction.__Fields
    {
        public __Fields()
        {
            FInstanceTypeHandle = typeof(TModifyColumnsBookmarkAction).TypeHandle;
            FClassParent = TBookmarkAction.__Fields.__Instance;
        }
        static __Fields()
        {
            __Instance = new __Fields();
            RuntimeHelpers.RunClassConstructor(typeof(TModifyColumnsBookmarkAction).TypeHandle);
        }
        /// <summary>
        /// This overload is declared before the override, but the declaration order has no effect:
        /// the argument list alone decides which __Create a call binds to.
        /// </summary>
        public virtual object __Create(TBookmark aBookmark)
        {
            return new TModifyColumnsBookmarkAction(aBookmark);
        }
        public override object __Create(string aId, TBookmark aBookmark)
        {
            return new TModifyColumnsBookmarkAction(aId, aBookmark);
        }
    }
}
}
