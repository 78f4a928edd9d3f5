/*
 * Defines the abstract base for bookmark actions, each built with an id and an optional bookmark
 * that it acts on. TBookmarkActionClass is the constructor signature that the factory stores and
 * calls. Subclasses implement Execute and fill in the caption, state and shortcut fields, which
 * are exposed read-only. They may also override Update and the data-string pair.
 */
namespace BookmarkManagerUnit
{
using System;
using PelviZo;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;

[TUnitName("BookmarkManagerUnit")]
public abstract partial class TBookmarkAction
{
	
	public delegate TBookmarkAction TBookmarkActionClass([In] string aId, TBookmark aBookmark);

	[Serializable]
	[Flags]   
	[TSetElementType(typeof(TBookmarkActionState))]
	public enum TBookmarkActionStates: byte
	{
	    /// <summary>
	    /// This flag value is 1 shifted by the ordinal of basChecked (0) in TBookmarkActionState.
	    /// </summary>
	    basChecked = 1,
	}

    public enum TBookmarkActionState: byte
	{
		basChecked
	}
	
	internal string FId;
	protected internal TBookmark FBookmark;
	protected internal string FCaption;
	protected internal TBookmarkAction.TBookmarkActionStates FState;
	protected internal TShortCut FShortCut;
	
	public abstract bool Execute(TMEPStorageUnit aStorageUnit, [In] string aBookmarkId);
	public TBookmarkAction([In] string aId, TBookmark aBookmark)
	{
		FId = aId;
		FBookmark = aBookmark;
	}
	
	public virtual void  Update([In] string aBookmarkId)
	{
	}
	
	public static void  RemoveDuplicates(TObjectList aList)
	{
		int I;
		TObjectList TempList = new TObjectList(false);
		TempList.Assign(aList, TListAssignOp.laCopy, null);
		TempList.Sort(Units.BookmarkManagerUnit.CompareBookmarkAction);
		I = TempList.Count-2;
		if (I >= 0)
			do
			{
				if (Units.BookmarkManagerUnit.CompareBookmarkAction(TempList.get_Items(I + 1), TempList.get_Items(I)) == 0)
					aList.Remove(TempList.get_Items(I + 1));
				I--;
			} while (!(I == -1));
	}
	
	[Browsable(false)]
	public string Caption
	{
		get
		{
			return FCaption;
		}
	}
	
	[Browsable(false)]
	public TBookmarkAction.TBookmarkActionStates State
	{
		get
		{
			return FState;
		}
	}
	
	[Browsable(false)]
	public TShortCut ShortCut
	{
		get
		{
			return FShortCut;
		}
	}
	
	/// <summary>
	/// The base action has no data and returns an empty string.
	/// </summary>
	public virtual string GetDataStr()
	{
		return "";
	}
	
	public virtual void  SetDataStr(string Value)
	{
	}
	
	public bool GetNode(out object Node)
	{
		bool result;
		Node = null;
		// Fails when there is no bookmark; in that case Node stays null.
		result = !(FBookmark == null || !FBookmark.GetNode(out Node));
		return result;
	}
	
	public string GetId()
	{
		return FId;
	}
	
	public void  Free()
	{
		TObjectHelper.Free(this);
	}
	
	public object FieldAddress([In] string AName)
	{
		return TObjectHelper.FieldAddress(this, AName);
	}
	
	public void  Dispatch(ref object Message)
	{
		TObjectHelper.Dispatch(this, ref Message);
	}
} // TBookmarkAction
}
