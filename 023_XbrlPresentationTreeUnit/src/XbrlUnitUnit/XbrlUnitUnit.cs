/*
 * Manages XBRL units, each made of an id and a measure, plus an optional namespace and a list of
 * type names it serves as default for. TXbrlUnitList holds the units in a TObjectList, keeps ids
 * unique in Add, and looks units up by id, measure or type. Export writes xbrli:unit elements for
 * an instance document. Save and Load round-trip a unit-list/item layout that also carries the
 * namespace and the types. AddNameSpaces asks each unit to register its measure prefix on an
 * instance.
 */
using System;
using System.Reflection;
using System.ComponentModel;
using System.Runtime.InteropServices;
using Borland.Vcl;
using Borland.Delphi;

namespace XbrlUnitUnit
{
[TUnitName("XbrlUnitUnit")]
public class TXbrlUnitList : IDisposable
{
	internal TObjectList FList;
	protected internal bool Disposed_;
	internal int GetCount()
	{ {
		return FList.Count; }
	}
	internal TXbrlUnit GetXbrlUnit(int Index)
	{ {
		return (TXbrlUnit) (FList[Index]); }
	}
	public TXbrlUnitList()
	{ {
		this.FList = new TObjectList();}
	}
	public virtual void Dispose()
	{ {
		if (!this.Disposed_)
		{ {
			object List = this.FList;
			// FreeAndNil takes its argument by ref, so the field goes through a local and is
			// copied back. Afterwards FList is null.
			Borland.Vcl.Units.SysUtils.FreeAndNil(ref List);
			this.FList = List as TObjectList;
			this.Disposed_ = true; }
		}
	}}
	/// <summary>
	/// Rejects an item whose Id is already present, using Find's exact comparison. Adding two units
	/// with Id "U1" throws on the second, with the id in quotes in the message, and the list keeps
	/// only the first.
	/// </summary>
	public void Add(TXbrlUnit Item)
	{ {
		if (this.Find(Item.Id) == null)
		{ {
			this.FList.Add(Item); }
		}
		else
		{ {
			throw new System.Exception("TXbrlUnitList.Add: Duplicate item id " + '\u0022'.ToString() + Item.Id + '\u0022'.ToString() + ""); }
		} }
	}
	public void Delete(int Index)
	{ {
		FList.Delete(Index); }
	}
	public void Clear()
	{ {
		FList.Clear(); }
	}
	/// <summary>
	/// Scans the list and returns the first unit whose Id equals Id exactly, or null if none does.
	/// </summary>
	public TXbrlUnit Find([In] string Id)
	{ {
		TXbrlUnit Result = null;
		int I = 0;
		for (int stop = FList.Count - 1, I_ = I; I_ <= stop; I_ += 1)
		{{
			I = I_;
			if (((TXbrlUnit) (FList[I])).Id == Id)
			{ {
				Result = (TXbrlUnit) (FList[I]);
				break; }
			} }
		}
		return Result; }
	}
	/// <summary>
	/// Same scan on Measure. When several units share a measure, the one added earliest is
	/// returned.
	/// </summary>
	public TXbrlUnit FindByMeasure([In] string Measure)
	{ {
		TXbrlUnit Result = null;
		int I = 0;
		for (int stop = FList.Count - 1, I_ = I; I_ <= stop; I_ += 1)
		{{
			I = I_;
			if (((TXbrlUnit) (FList[I])).Measure == Measure)
			{ {
				Result = (TXbrlUnit) (FList[I]);
				break; }
			} }
		}
		return Result; }
	}
	/// <summary>
	/// Returns the first unit, in list order, whose ForTypes contains aType. With unit A (types
	/// "x") added before unit B (types "x,y"), asking for "x" gives A and asking for "y" gives B.
	/// Returns null if no unit lists the type or the list is empty.
	/// </summary>
	public TXbrlUnit GetDefaultByType([In] string aType)
	{ {
		TXbrlUnit Result = null;
		var I = 0;
		for (var stop = (I + FList.Count - 1); I <= stop; I++)
		{{
			Result = this[I];
			if (Result.ForType(aType))
			{ {
				return Result; }
			} }
		}
		Result = null;
		return Result; }
	}
	/// <summary>
	/// Only units with a nonempty NameSpace register anything. If one unit throws, the units before
	/// it have already registered their prefixes.
	/// </summary>
	public void AddNameSpaces([In] XbrlPackageTypes.IXbrlInstance Instance)
	{ {
		int I = 0;
		for (int stop = FList.Count - 1, I_ = I; I_ <= stop; I_ += 1)
		{{
			I = I_;
			((TXbrlUnit) (FList[I])).AddNameSpace(Instance); }
		} }
	}
	/// <summary>
	/// Appends one xbrli:unit element per unit directly under ParentNode, with no wrapper element.
	/// Unlike Save, it leaves out the namespace and the types.
	/// </summary>
	public void Export([In] IXMLNode ParentNode)
	{ {
		int I = 0;
		for (int stop = FList.Count - 1, I_ = I; I_ <= stop; I_ += 1)
		{{
			I = I_;
			((TXbrlUnit) (FList[I])).Export(ParentNode); }
		} }
	}
	/// <summary>
	/// Writes a unit-list child holding one item element per unit, which is the layout Load reads.
	/// </summary>
	public void Save([In] IXMLNode ParentNode)
	{ {
		IXMLNode XMLNode = ParentNode.AddChild("unit-list", -1);
		int I = 0;
		for (int stop = FList.Count - 1, I_ = I; I_ <= stop; I_ += 1)
		{{
			I = I_;
			((TXbrlUnit) (FList[I])).Save(XMLNode.AddChild("item", -1)); }
		} }
	}
	/// <summary>
	/// Replaces the contents. The list is cleared first, then each item child of unit-list becomes
	/// a unit and other children are skipped. A missing unit-list throws after the clear, which
	/// leaves the list empty. Add's duplicate check applies, so two items with the same id throw
	/// partway through and the units loaded before them stay.
	/// </summary>
	public void Load([In] IXMLNode ParentNode)
	{ {
		FList.Clear();
		TXbrlUnit T;
		IXMLNode XMLNode = ParentNode.GetChildNodes().FindNode("unit-list");
		if (XMLNode == null)
		{ {
			throw new System.Exception("TXbrlUnitList.Load: Did'nt find a unit list."); }
		}
		// First gives null for an empty unit-list, and the null check then skips the do-while
		// entirely.
		XMLNode = XMLNode.GetChildNodes().First();
		if (XMLNode != null)
		{ do
		{ {
			if (XMLNode.GetNodeName() == "item")
			{ {
				// Load overwrites the id and measure passed here.
				T = new TXbrlUnit("", "");
				T.Load(XMLNode);
				Add(T); }
			}
			XMLNode = XMLNode.NextSibling(); } }
		while(!(XMLNode == null)); }}
	}
	[System.Runtime.CompilerServices.IndexerName("Items")]
	[System.ComponentModel.Browsable(false)]
	public TXbrlUnit this[int Index]
	{
		get
		{ { return GetXbrlUnit(Index); } }
	}
	[System.ComponentModel.Browsable(false)]
	public int Count
	{
		get
		{ { return GetCount(); } }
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
	static TXbrlUnitList()
	{
		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(XbrlUnitUnit.Units.XbrlUnitUnit).TypeHandle);
	}
}
[TUnitName("XbrlUnitUnit")]
public class TXbrlUnit : IDisposable
{
	internal string FId;
	internal string FMeasure;
	/// <summary>
	/// The constructor leaves this null; only the property setter and Load assign it.
	/// </summary>
	internal string FNameSpace;
	/// <summary>
	/// Created in the constructor and freed in Dispose. GetDefaultByType reads it through ForType.
	/// </summary>
	internal TStringList FForTypes;
	protected internal bool Disposed_;
	/// <summary>
	/// Runs only when FNameSpace is nonempty. It then splits Measure with SplitReference and
	/// registers Prefix against NameSpace on Instance. If the prefix part is empty it throws,
	/// naming the unit id and measure.
	/// </summary>
	internal void AddNameSpace([In] XbrlPackageTypes.IXbrlInstance Instance)
	{ {
		string Prefix, Ref;
		if (!System.String.IsNullOrEmpty(FNameSpace))
		{ {
			XbrlUtilsUnit.TXbrlUtils.SplitReference(Measure, out  Prefix, out  Ref);
			if (!System.String.IsNullOrEmpty(Prefix))
			{ {
				Instance.AddNameSpace(Prefix, NameSpace); }
			}
			else
			{ {
				throw new System.Exception(System.String.Format("TXbrlUnit.AddNameSpace: Unit {0} contains a namespace, but the measurement({1}) has no prefix", Id, Measure)); }
			} }
		} }
	}
	public TXbrlUnit([In] string aId, [In] string aMeasure)
	{ {
		this.FId = aId;
		this.FMeasure = aMeasure;
		this.FForTypes = new TStringList();}
	}
	public virtual void Dispose()
	{ {
		if (!this.Disposed_)
		{ {
			FForTypes.Free();
			this.Disposed_ = true; }
		}
	}}
	public void Export([In] IXMLNode ParentNode)
	{ {
		IXMLNode XMLNode = ParentNode.AddChild("xbrli:unit", -1);
		XMLNode.SetAttribute("id", FId);
		XMLNode.AddChild("xbrli:measure", -1).SetNodeValue(FMeasure); }
	}
	/// <summary>
	/// Reads the id attribute and the text of the measure, namespace and types children. The types
	/// text is assigned to CommaText, so "a,b" yields two entries in ForTypes.
	/// </summary>
	public void Load([In] IXMLNode UnitNode)
	{ {
		FId = System.Convert.ToString(UnitNode.GetAttribute("id"));
		FMeasure = UnitNode.GetChildNodes().GetNode("measure").GetText();
		FNameSpace = UnitNode.GetChildNodes().GetNode("namespace").GetText();
		FForTypes.CommaText = UnitNode.GetChildNodes().GetNode("types").GetText(); }
	}
	/// <summary>
	/// Mirrors Load, using the same child names and CommaText so that a saved unit loads back with
	/// the same fields.
	/// </summary>
	public void Save([In] IXMLNode UnitNode)
	{ {
		UnitNode.SetAttribute("id", FId);
		UnitNode.GetChildNodes().GetNode("measure").SetNodeValue(FMeasure);
		UnitNode.GetChildNodes().GetNode("namespace").SetNodeValue(FNameSpace);
		UnitNode.GetChildNodes().GetNode("types").SetNodeValue(FForTypes.CommaText); }
	}
	public bool ForType([In] string aType)
	{ {
		return !(ForTypes.IndexOf(aType) == -1); }
	}
	[System.ComponentModel.Browsable(false)]
	public string Id
	{
		get
		{ { return FId; } }
		set
		{ { FId = value; } }
	}
	[System.ComponentModel.Browsable(false)]
	public string Measure
	{
		get
		{ { return FMeasure; } }
		set
		{ { FMeasure = value; } }
	}
	[System.ComponentModel.Browsable(false)]
	public string NameSpace
	{
		get
		{ { return FNameSpace; } }
		set
		{ { FNameSpace = value; } }
	}
	[System.ComponentModel.Browsable(false)]
	public TStringList ForTypes
	{
		get
		{ { return FForTypes; } }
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
	static TXbrlUnit()
	{
		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(XbrlUnitUnit.Units.XbrlUnitUnit).TypeHandle);
	}
}
}
