/*
 * Keeps a process-wide registry that maps string ids to bookmark-action constructor delegates,
 * stored in one lazily created sorted string list. RegisterAction wraps a delegate in a TItem
 * under its id, and UnregisterAction frees and removes that entry. CreateAction looks the id up
 * and calls the stored delegate with the id and a bookmark. DeletList frees every entry and the
 * list itself, so the next call rebuilds an empty registry.
 */
namespace BookmarkActionsFactoryUnit
{
using System;
using BookmarkManagerUnit;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;

[TUnitName("BookmarkActionsFactoryUnit")]
public partial class TBookmarkActionsFactory
{
	internal partial class TItem
	{
		public TItem(TBookmarkAction.TBookmarkActionClass aAction)
		{
			Action = aAction;
		}
		
		public void  Free()
		{
			TObjectHelper.Free(this);
		}
		
		public System.Object FieldAddress([In] System.String AName)
		{
			return TObjectHelper.FieldAddress(this, AName);
		}
		
		public void  Dispatch(ref System.Object Message)
		{
			TObjectHelper.Dispatch(this, ref Message);
		}
	} // TItem
	
	/// <summary>
	/// Reach this only through GetList, since it is null until first use and again after DeletList.
	/// </summary>
	internal static TStringList FList;
	
	internal static TStringList GetList()
	{
		TStringList result;
		if (FList == null)
		{
			FList = new TStringList();
			// Sorting enables the binary-search Find used below, and dupError makes registering an
			// existing id raise instead of adding a second entry.
			FList.Sorted = true;
			FList.Duplicates = TDuplicates.dupError;
		}
		result = FList;
		return result;
	}
	
	internal static void  DeletList()
	{
		if (FList != null)
		{
			int I;
			int stop = FList.Count-1;
			I = 0;
			if (stop >= I)
				do
				{
					// Each stored object is the TItem created in RegisterAction, so it is freed
					// here before the list goes.
					TObjectHelper.Free(FList.get_Objects(I));
					I++;
				} while (!(I == stop+1));
			object Obj = FList;
			SysUtils.FreeAndNil(ref Obj);
			// FreeAndNil clears Obj, so FList ends up null and GetList will create a new list.
			FList = Obj as TStringList;
		}
	}
	
	public static void  RegisterAction(TBookmarkAction.TBookmarkActionClass Action, [In] System.String Id)
	{
		GetList().AddObject(Id, new TItem(Action));
	}
	
	public static void  UnregisterAction([In] System.String Id)
	{
		int I = 0;
		// An id that is not registered is silently ignored.
		if (GetList().Find(Id, ref I))
		{
			TObjectHelper.Free(GetList().get_Objects(I));
			GetList().Delete(I);
		}
	}
	
	public static TBookmarkAction CreateAction([In] System.String Id, TBookmark aBookmark)
	{
		TBookmarkAction result;
		int I = 0;
		if (GetList().Find(Id, ref I))
			result = ((TItem) GetList().get_Objects(I)).Action(Id, aBookmark);
		else
			result = null;
		return result;
	}
	
	public void  Free()
	{
		TObjectHelper.Free(this);
	}
	
	public System.Object FieldAddress([In] System.String AName)
	{
		return TObjectHelper.FieldAddress(this, AName);
	}
	
	public void  Dispatch(ref System.Object Message)
	{
		TObjectHelper.Dispatch(this, ref Message);
	}
} // TBookmarkActionsFactory
}
