/*
 * Runs the initializers of the units a bookmark manager needs, among them the storage unit, the
 * XML style manager, the stream unit, the bookmark action factory, tree-node data and Variants. It
 * also supplies CompareBookmarkAction, a two-key ordering of TBookmarkAction objects. That
 * function compares FId first. Only when those tie does it compare the FNodeBookmarkId of each
 * action's FBookmark. Both keys go through SysUtils.AnsiCompareText, so letter case never affects
 * the order.
 */
using Classes = Borland.Vcl.Units.Classes;
using Contnrs = Borland.Vcl.Units.Contnrs;
using XmlIntf = Borland.Vcl.Units.XmlIntf;
using DGDStream = DGDStreamUnit.Units.DGDStreamUnit;
using TreeNodeData = TreeNodeDataUnit.Units.TreeNodeDataUnit;
using CYVEVIAStorageUnit = PelviZo.Units.PelviZo;
using NjXMLStyleManager = NjXMLStyleManagerUnit.Units.NjXMLStyleManagerUnit;
using SysUtils = Borland.Vcl.Units.SysUtils;
using Windows = Borland.Vcl.Units.Windows;
using Dialogs = Borland.Vcl.Units.Dialogs;
using BookmarkActionsFactory = BookmarkActionsFactoryUnit.Units.BookmarkActionsFactoryUnit;
using DelphiSystem = Borland.Delphi.Units.System;
using Borland.Delphi;
using Borland.Vcl;
using NetRuntimeSystem = System;
namespace BookmarkManagerUnit.Units
{   // unit BookmarkManagerUnit
    public sealed class BookmarkManagerUnit
    {
        /// <summary>
        /// It runs once, on first use of the class. Each listed unit's static constructor is forced
        /// to run, in the order written, unless it already has.
        /// </summary>
        static BookmarkManagerUnit()
        {
            NetRuntimeSystem.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(BookmarkManagerUnit).TypeHandle);
            NetRuntimeSystem.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DelphiSystem).TypeHandle);
            NetRuntimeSystem.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Classes).TypeHandle);
            NetRuntimeSystem.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Contnrs).TypeHandle);
            NetRuntimeSystem.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(XmlIntf).TypeHandle);
            NetRuntimeSystem.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(NjXMLStyleManager).TypeHandle);
            NetRuntimeSystem.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CYVEVIAStorageUnit).TypeHandle);
            NetRuntimeSystem.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Windows).TypeHandle);
            NetRuntimeSystem.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Dialogs).TypeHandle);
            NetRuntimeSystem.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SysUtils).TypeHandle);
            NetRuntimeSystem.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DGDStream).TypeHandle);
            NetRuntimeSystem.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(BookmarkActionsFactory).TypeHandle);
            NetRuntimeSystem.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TreeNodeData).TypeHandle);
            // Variants has no alias among the using lines, so it is named by its full path. It is
            // initialized last.
            NetRuntimeSystem.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Variants).TypeHandle);
        }
        

        /// <summary>
        /// Returns a negative value, zero or a positive value, following AnsiCompareText, so two
        /// actions are equal only when both keys match ignoring case. Example: Ids "open" and
        /// "OPEN" compare as 0. The bookmark ids then decide, and because comparison goes character
        /// by character, "b10" sorts before "b2", since '1' precedes '2'.
        /// </summary>
        internal static int CompareBookmarkAction(object Item1, object Item2)
        {
            int RESULT;
            // The casts throw InvalidCastException when an item is not a TBookmarkAction. A null
            // item casts to null and then fails at the field access below.
            TBookmarkAction Action1 = (TBookmarkAction)Item1;
            TBookmarkAction Action2 = (TBookmarkAction)Item2;
            // Case-insensitive comparison of the action ids is the primary key.
            RESULT = SysUtils.AnsiCompareText(Action1.FId, Action2.FId);
            // FBookmark is read only on a tie, so the secondary key costs nothing when the ids
            // already differ.
            if (RESULT == 0)
            {
                RESULT = SysUtils.AnsiCompareText(Action1.FBookmark.FNodeBookmarkId, Action2.FBookmark.FNodeBookmarkId);
            }
            return RESULT;
        }
    }
}
