/*
 * Keeps role types read from XML and supports looking them up and walking them. TXbrlRoleType
 * reads its URI and id attributes and its definition text from one node when constructed, and
 * exposes them read-only. TXbrlRoleTypeList stores these objects in a TObjectList in insertion
 * order. Find returns the first entry with a matching id, IterateAll hands each entry to a
 * callback object, and Dispose frees the backing list once.
 */
using System;
using System.Reflection;
using System.ComponentModel;
using System.Runtime.InteropServices;
using Borland.Vcl;
using Borland.Delphi;

namespace XbrlRoleTypeUnit
{
[TUnitName("XbrlRoleTypeUnit")]
public class TXbrlRoleTypeList : IDisposable
{
	/// <summary>
	/// Holds only TXbrlRoleType objects, because Find and IterateAll cast every item to that type.
	/// </summary>
	internal TObjectList FList;
	/// <summary>
	/// Guards Dispose so that a second call does not free FList again.
	/// </summary>
	protected internal bool Disposed_;
	public TXbrlRoleTypeList()
	{ {
		this.FList = new TObjectList();}
	}
	public virtual void Dispose()
	{ {
		if (!this.Disposed_)
		{ {
			FList.Free();
			this.Disposed_ = true; }
		}
	}}
	public void Add(TXbrlRoleType Item)
	{ {
		FList.Add(Item); }
	}
	/// <summary>
	/// Scans the list in insertion order using ordinal, case-sensitive string equality and stops at
	/// the first match. With two entries that share id "r1", the earlier one is returned. Returns
	/// null when nothing matches or the list is empty; in that case stop is -1 and the loop body
	/// never runs.
	/// </summary>
	public XbrlPackageTypes.IXbrlRoleType Find([In] string aId)
	{ {
		TXbrlRoleType RoleType;
		XbrlPackageTypes.IXbrlRoleType Result = default(XbrlPackageTypes.IXbrlRoleType);
		int I = 0;
		for (int stop = FList.Count - 1, I_ = I; I_ <= stop; I_ += 1)
		{{
			I = I_;
			RoleType = (TXbrlRoleType) (FList[I]);
			if (RoleType.Id == aId)
			{ {
				Result = RoleType;
				break; }
			} }
		}
		return Result; }
	}
	/// <summary>
	/// Calls HandleRoleType once per entry, in the order the entries were added.
	/// </summary>
	public void IterateAll(XbrlPackageTypes.TXbrlIterateCallbacks IterateCallbacks)
	{ {
		int I = 0;
		for (int stop = FList.Count - 1, I_ = I; I_ <= stop; I_ += 1)
		{{
			I = I_;
			IterateCallbacks.HandleRoleType((TXbrlRoleType) (FList[I])); }
		} }
	}
	public void Free()
	{ Borland.Delphi.TObjectHelper.Free(this); }
	[return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
	public __na21253d601aa31a4612b438b ClassType()
	{ {
		return TObjectHelper.ClassType(this); } }
	[TMethod((ushort) 4)]
	public static string ClassName(__na21253d601aa31a4612b438b Self)
	{ {
		return TObjectHelper.ClassName(Self); } }
	[TMethod((ushort) 4)]
	public static bool ClassNameIs(__na21253d601aa31a4612b438b Self, [In] string Name)
	{ {
		return TObjectHelper.ClassNameIs(Self, Name); } }
	[TMethod((ushort) 4)]
	[return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
	public static __na21253d601aa31a4612b438b ClassParent(__na21253d601aa31a4612b438b Self)
	{ {
		return TObjectHelper.ClassParent(Self); } }
	[TMethod((ushort) 4)]
	public static System.Type ClassInfo(__na21253d601aa31a4612b438b Self)
	{ {
		return TObjectHelper.ClassInfo(Self); } }
	[TMethod((ushort) 4)]
	public static bool InheritsFrom(__na21253d601aa31a4612b438b Self, __na21253d601aa31a4612b438b AClass)
	{ {
		return TObjectHelper.InheritsFrom(Self, AClass); }
	}
	[TMethod((ushort) 4)]
	public static System.Reflection.MemberInfo MethodAddress(__na21253d601aa31a4612b438b Self, [In] string AName)
	{ {
		return TObjectHelper.MethodAddress(Self, AName); }
	}
	[TMethod((ushort) 4)]
	public static string MethodName(__na21253d601aa31a4612b438b Self, System.Reflection.MemberInfo ACode)
	{ {
		return TObjectHelper.MethodName(Self, ACode); }
	}
	public object FieldAddress([In] string AName)
	{ {
		return TObjectHelper.FieldAddress(this, AName); }
	}
	public void Dispatch(ref object Message)
	{ TObjectHelper.Dispatch(this, ref Message); }
	static TXbrlRoleTypeList()
	{
		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(XbrlRoleTypeUnit.Units.XbrlRoleTypeUnit).TypeHandle);
	}
}
[TUnitName("XbrlRoleTypeUnit")]
public class TXbrlRoleType : XbrlPackageTypes.TXbrlBaseObject, XbrlPackageTypes.IXbrlRoleType
{
	internal string FId;
	internal string FURI;
	internal string FDefinition;
	internal string GetDefinition()
	{ {
		return FDefinition; }
	}
	string XbrlPackageTypes.IXbrlRoleType.GetDefinition()
	{ return GetDefinition(); }
	
	/// <summary>
	/// Reads the attributes straight from aNode, then checks every child. It keeps the text of each
	/// child whose local name is definition, so the last such child wins and FDefinition stays null
	/// if there is none.
	/// </summary>
	public TXbrlRoleType([In] IXMLNode aNode)
	{ {
		FURI = XbrlUtilsUnit.TXbrlUtils.GetAttributeStr(aNode, "roleURI");
		FId = XbrlUtilsUnit.TXbrlUtils.GetAttributeStr(aNode, "id");
		int I = 0;
		for (int stop = aNode.GetChildNodes().GetCount() - 1, I_ = I; I_ <= stop; I_ = I_ + 1)
		{ {
			I = I_;
			IXMLNode n = aNode.GetChildNodes().GetNode(I);
			// Compares the local name, so a definition element matches whatever namespace prefix
			// it carries.
			if (n.GetLocalName() == "definition")
			{ {
				FDefinition = n.GetText(); }
			} }
		} }
	}
	[System.ComponentModel.Browsable(false)]
	public string URI
	{
		get
		{ {
			return FURI; } }
	}
	[System.ComponentModel.Browsable(false)]
	public string Id
	{
		get
		{ {
			return FId; } }
	}
	[System.ComponentModel.Browsable(false)]
	public string Definition
	{
		get
		{ {
			return FDefinition; } }
	}
	static TXbrlRoleType()
	{
		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(XbrlRoleTypeUnit.Units.XbrlRoleTypeUnit).TypeHandle);
	}
	/// <summary>
	/// Hides the base method with new and forwards to it; the explicit interface member below sends
	/// IXbrlRoleType callers here.
	/// </summary>
	protected internal new object GetInstance()
	{ {
        return base.GetInstance(); }
	}
	object XbrlPackageTypes.IXbrlRoleType.GetInstance()
	{ return GetInstance(); }

}
}
