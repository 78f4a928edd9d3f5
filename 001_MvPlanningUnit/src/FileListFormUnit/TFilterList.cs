/*
 * Parses a filter string made of alternating name and pattern parts split by '|' and tracks which
 * pattern is active. For "Text|*.txt;*.log|All|*.*" there are two filters: names "Text" and "All",
 * patterns "*.txt;*.log" and "*.*". Choosing a filter, by index or by pattern text, splits its
 * pattern on ';' into FMaskList, which the indexer and ActiveFilterMaskCount expose. An index of
 * -1 means no filter is active, and then the active filter, name and masks are all empty.
 */
using FileListFormUnit.Units;
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Borland.Delphi;
using Borland.Delphi.RTL;
using Borland.Vcl;
using Borland.Vcl.Units;

namespace FileListFormUnit
{
[Borland.Delphi.TUnitNameAttribute("FileListFormUnit")]
public partial class TFilterList : System.IDisposable
{
	/// <summary>
	/// -1 means no active filter; the getters below return empty strings in that case.
	/// </summary>
	internal System.Int32 FActiveFilterIndex;
	internal Borland.Vcl.TStringList FFilterList;
	internal Borland.Vcl.TStringList FMaskList;
	

	internal System.String GetActiveFilter()
	{
		if (FActiveFilterIndex >= 0)
			return get_Filters(FActiveFilterIndex);
		else
			return "";
	}
	
	internal System.Int32 GetActiveFilterIndex()
	{
		return FActiveFilterIndex;
	}
	
	internal System.String GetActiveFilterName()
	{
		if (FActiveFilterIndex >= 0)
			return get_FilterNames(FActiveFilterIndex);
		else
			return "";
	}
	
	internal System.String GetFilter(System.Int32 I)
	{
		return FFilterList.get_Strings((I << 1) + 1);
	}
	
	internal System.Int32 GetFilterCount()
	{
		// Integer division drops a trailing name with no pattern, so five parts give two filters.
		return FFilterList.Count / 2;
	}
	
	internal System.String GetFilterName(System.Int32 I)
	{
		return FFilterList.get_Strings(I << 1);
	}
	
	/// <summary>
	/// The field is set before ActiveFilter is read, so the mask list is rebuilt from the new
	/// filter. Setting the same index again leaves FMaskList unchanged.
	/// </summary>
	internal void SetActiveFilterIndex([System.Runtime.InteropServices.In] System.Int32 Value)
	{
		if (FActiveFilterIndex != Value)
		{
			FActiveFilterIndex = Value;
			if (Value >= 0)
				FMaskList.DelimitedText = ActiveFilter;
			else
				FMaskList.Clear();
		}
	}
	
	internal System.Int32 GetActiveFilterMaskCount()
	{
		return FMaskList.Count;
	}
	
	internal System.String GetActiveFilterMasks(System.Int32 I)
	{
		return FMaskList.get_Strings(I);
	}
	
	/// <summary>
	/// Matches Value against the patterns, not the names, and selects the first filter whose
	/// pattern gives a zero helper result. If nothing matches and no filter was active before, the
	/// first filter is chosen when any exist. If a filter was already active and nothing matches,
	/// the old choice stays.
	/// </summary>
	internal void SetActiveFilter([System.Runtime.InteropServices.In] System.String Value)
	{
		System.Int32 I = 0;
		System.Int32 TFilterList_high = FilterCount - 1;
		I = 0;
		if (TFilterList_high >= I) do 
		{
			if (Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(get_Filters(I), Value) == 0)
			{
				ActiveFilterIndex = I;
				break;
			}
			I = I + 1;
		} while (I != TFilterList_high + 1);
		if ((ActiveFilterIndex < 0) && (FilterCount > 0))
			ActiveFilterIndex = 0;
	}
	
	public TFilterList(System.String FilterList, System.String ActiveFilterStr)
	{
		// Must be -1 before ActiveFilter is assigned below, so an unmatched start value falls back
		// to filter 0.
		FActiveFilterIndex = -1;
		FFilterList = new Borland.Vcl.TStringList();
		// With StrictDelimiter set, only the given delimiter splits text, so names and patterns
		// containing spaces stay whole.
		FFilterList.StrictDelimiter = true;
		FFilterList.Delimiter = '|';
		FFilterList.DelimitedText = FilterList;
		FMaskList = new Borland.Vcl.TStringList();
		FMaskList.StrictDelimiter = true;
		FMaskList.Delimiter = ';';
		ActiveFilter = ActiveFilterStr;
	}
	
	/// <summary>
	/// Disposed_ makes repeated calls do nothing after the first.
	/// </summary>
	public virtual void Dispose()
	{
		if (!Disposed_)
		{
			FMaskList.Free();
		Disposed_ = true;
		}
	}
	
	protected internal System.Boolean Disposed_;
	
	/// <summary>
	/// Reads one mask of the active filter, for example "*.log" at index 1 for the pattern
	/// "*.txt;*.log".
	/// </summary>
	[System.Runtime.CompilerServices.IndexerName("ActiveFilterMasks")]
	[Browsable(false)]
	public System.String this[System.Int32 I]
	{
		get	{ return GetActiveFilterMasks(I); }
	}
	
	[Browsable(false)]
	public System.Int32 ActiveFilterMaskCount
	{
		get	{ return GetActiveFilterMaskCount(); }
	}

    [System.Runtime.CompilerServices.SpecialName]
	public System.String get_Filters(System.Int32 I)
	{
		return GetFilter(I);
	}

    [System.Runtime.CompilerServices.SpecialName]
	public System.String get_FilterNames(System.Int32 I)
	{
		return GetFilterName(I);
	}
	
	[Browsable(false)]
	public System.Int32 FilterCount
	{
		get	{ return GetFilterCount(); }
	}
	
	[Browsable(false)]
	public System.Int32 ActiveFilterIndex
	{
		get	{ return GetActiveFilterIndex(); }
		[param: System.Runtime.InteropServices.In]
		set	{ SetActiveFilterIndex(value); }
	}
	
	[Browsable(false)]
	public System.String ActiveFilter
	{
		get	{ return GetActiveFilter(); }
		[param: System.Runtime.InteropServices.In]
		set	{ SetActiveFilter(value); }
	}
	
	[Browsable(false)]
	public System.String ActiveFilterName
	{
		get	{ return GetActiveFilterName(); }
	}

public void  Free()
{
		Borland.Delphi.TObjectHelper.Free(this);
}

[return:Borland.Delphi.TAliasTypeAttribute(typeof(Borland.Delphi.__na21253d601aa31a4612b438b))]

    public Borland.Delphi.__na21253d601aa31a4612b438b ClassType()
{
	return Borland.Delphi.TObjectHelper.ClassType(this);
}

[Borland.Delphi.TMethodAttribute(4u)]

public static System.String  ClassName(TFilterListClass Self)
{
	return Borland.Delphi.TObjectHelper.ClassName(Self);
}

[Borland.Delphi.TMethodAttribute(4u)]

public static System.Boolean  ClassNameIs(TFilterListClass Self, [System.Runtime.InteropServices.In] System.String Name)
{
	return Borland.Delphi.TObjectHelper.ClassNameIs(Self, Name);
}

[return:Borland.Delphi.TAliasTypeAttribute(typeof(Borland.Delphi.__na21253d601aa31a4612b438b))]

[Borland.Delphi.TMethodAttribute(4u)]

public static Borland.Delphi.__na21253d601aa31a4612b438b ClassParent(TFilterListClass Self)
{
	return Borland.Delphi.TObjectHelper.ClassParent(Self);
}

[Borland.Delphi.TMethodAttribute(4u)]

public static System.Type  ClassInfo(TFilterListClass Self)
{
	return Borland.Delphi.TObjectHelper.ClassInfo(Self);
}

[Borland.Delphi.TMethodAttribute(4u)]

public static System.Boolean  InheritsFrom(TFilterListClass Self, Borland.Delphi.__na21253d601aa31a4612b438b AClass)
{
	return Borland.Delphi.TObjectHelper.InheritsFrom(Self, AClass);
}

[Borland.Delphi.TMethodAttribute(4u)]

public static System.Reflection.MemberInfo  MethodAddress(TFilterListClass Self, [System.Runtime.InteropServices.In] System.String AName)
{
	return Borland.Delphi.TObjectHelper.MethodAddress(Self, AName);
}

[Borland.Delphi.TMethodAttribute(4u)]

public static System.String  MethodName(TFilterListClass Self, System.Reflection.MemberInfo ACode)
{
	return Borland.Delphi.TObjectHelper.MethodName(Self, ACode);
}

    public System.Object FieldAddress([System.Runtime.InteropServices.In] System.String AName)
{
		return Borland.Delphi.TObjectHelper.FieldAddress(this, AName);
}

    public void  Dispatch(ref System.Object Message)
{
		Borland.Delphi.TObjectHelper.Dispatch(this, ref Message);
}

	/// <summary>
	/// Forces the unit's class constructor to run before this type is first used.
	/// </summary>
	static TFilterList() 
	{
	   RuntimeHelpers.RunClassConstructor(typeof(FileListFormUnit.Units.FileListFormUnit).TypeHandle);
	}
	
}

}
