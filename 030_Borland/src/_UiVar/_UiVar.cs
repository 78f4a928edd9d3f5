/*
 * Keeps history items in a sorted list keyed by a byte id. GetHistItem looks an id up by searching
 * with a temporary probe item, and SearchId orders two items by HistId. Each THistItem owns the
 * string list inside its TComboXferRec and frees it on Dispose.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;
using SortedObjectListUnit;
using HelpSystemUnit;
using _UiVar;
using _UiVar.Units;

namespace _UiVar
{
	[TUnitName("_UiVar")]
	public partial class THistCollection : TSortedObjectList
	{
	 /// <summary>
	 /// The probe only carries the id for SearchFirst, which fills Index on a match; the probe and
	 /// its string list are freed before returning. Null means no item has that id.
	 /// </summary>
	 public THistItem GetHistItem(Byte AnId)
	 {
	  THistItem Temp=new THistItem(AnId);
	  THistItem Result;
	  Int32 Index=0;
	  if (base.SearchFirst(Temp,ref Index))
	   Result=(THistItem)base.get_Items(Index);
	  else
	   Result=null;
	  Temp.Free();
	  return Result;
	 }

	 [TMethod(4u)]
	 public static int SearchId(TMetaClass Self, object Obj1, object Obj2)
	 {
	  Int32 Result;
	  THistItem o1=(THistItem)Obj1;
	  THistItem o2=(THistItem)Obj2;
	  if (o1.HistId < o2.HistId)
	   Result=-1;
	  else if (o1.HistId == o2.HistId)
	   Result=0;
	  else
	   Result=1;
	  return Result;
	 }

	 public THistCollection() { }
	 public THistCollection(TCompareEvent Event) : base(Event) { }
	}//End of THistCollection.
	[TUnitName("_UiVar")]
	public partial class THistItem : System.IDisposable
	{
	 public Byte HistId;
	 public TComboXferRec TransRec;

	public THistItem(Byte AnId)
	{
		HistId=AnId;
		// TransRec is a field, so this writes into the stored struct rather than a copy; every
		// item starts with its own list.
		TransRec.Strings=new TStringList();
	}

	/// <summary>
	/// Disposed_ makes repeat calls do nothing; Strings is freed but not set to null.
	/// </summary>
	public virtual void Dispose()
	{
			if (!Disposed_)
		{

					if (TransRec.Strings != null)
				TransRec.Strings.Free();
						Disposed_=true;
		}
	}

		public void Free()
	{
		TObjectHelper.Free(this);
	}

		public System.Object FieldAddress([In] System.String AName)
	 { return TObjectHelper.FieldAddress(this,AName); }

	public TClass ClassType() { return TObjectHelper.ClassType(this); }

	[TMethod(4u)]
	public static String ClassName(TMetaClass Self)
	{ return TObjectHelper.ClassName(Self); }

	[TMethod(4u)]
	public static bool ClassNameIs(TMetaClass Self, [In] String Name)
	{ return TObjectHelper.ClassNameIs(Self,Name); }

	[TMethod(4u)]
	public static TClass ClassParent(TMetaClass Self)
	{ return TObjectHelper.ClassParent(Self); }

	[TMethod(4u)]
	public static System.Type ClassInfo(TMetaClass Self)
	{ return TObjectHelper.ClassInfo(Self); }

	[TMethod(4u)]
	public static bool InheritsFrom(TMetaClass Self, TClass AClass)
	{ return TObjectHelper.InheritsFrom(Self,AClass); }

	[TMethod(4u)]
	public static MemberInfo MethodAddress(TMetaClass Self, [In] String AName)
	{ return TObjectHelper.MethodAddress(Self,AName); }

	[TMethod(4u)]
	public static String MethodName(TMetaClass Self, MemberInfo ACode)
	{ return TObjectHelper.MethodName(Self,ACode); }


	/// <summary>Calls overridden handlers</summary>
	public void Dispatch(ref Object Message)
	{ TObjectHelper.Dispatch(this,ref Message); }

	 protected internal bool Disposed_;
	}//End of THistItem.
	/// <summary>
	/// Copying this struct copies the Strings reference, so the copies share one list, and the
	/// owning THistItem frees it.
	/// </summary>
	[TUnitName("_UiVar")]
	[StructLayout(LayoutKind.Auto)]
	public struct TComboXferRec
	{
	 public TStringList Strings;
	 public String Selection;
	}//End of TComboXferRec.
}//End of _UiVar.
