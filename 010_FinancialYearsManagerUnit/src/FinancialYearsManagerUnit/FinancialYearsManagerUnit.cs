/*
 * Carries financial-year change data, creates financial-year managers, and loads a manager's state
 * from storage. TFinancialYearsEventData holds clones of a financial year and, optionally, of its
 * previous version, plus a Result flag that starts true and can be changed by whoever receives the
 * object. TFinancialYearsManagerCreator returns a new TFinancialYearsManager on each call.
 * TFinancialYearReadEntry registers a manager with the storage unit passed in and lets that
 * manager read its own data from the stream. Each type's static constructor first runs the
 * FinancialYearsManagerUnit unit class constructor, so unit-level initialization is done before
 * any of these types is used.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;
using Borland.Delphi.Units;

namespace FinancialYearsManagerUnit
{
	[Borland.Delphi.TUnitNameAttribute("FinancialYearsManagerUnit")]
	public partial class TFinancialYearsEventData
	{
		internal bool FResult;
		internal IFinancialYear FFinancialYear;
		internal IFinancialYear FOldFinancialYear;

		/// <summary>
		/// aFinancialYear must not be null, because Clone is called on it; aOldFinancialYear may be
		/// omitted and then defaults to null.
		/// </summary>
		public TFinancialYearsEventData(IFinancialYear aFinancialYear, [DefaultParameterValue(null)] IFinancialYear aOldFinancialYear) : 
				base()
		{
			// The object stores a clone rather than the caller's instance, so later changes the
			// caller makes to its own instance go through a separate object.
			FFinancialYear = aFinancialYear.Clone();
			if (aOldFinancialYear != null)
			{
				// When no old year is given, FOldFinancialYear stays null, so OldFinancialYear
				// returns null.
				FOldFinancialYear = aOldFinancialYear.Clone();
			}
			// Result starts true and stays true unless a receiver sets it to false.
			FResult = true;
		}


	  [Browsable(false)]
	  public bool Result
	  {
		get
		{
		  return FResult;
		}
		set
		{
		  FResult = value;
		}
	  }



	  [Browsable(false)]
	  public IFinancialYear FinancialYear
	  {
		get
		{
		  return FFinancialYear;
		}
	  }



	  [Browsable(false)]
	  public IFinancialYear OldFinancialYear
	  {
		get
		{
		  return FOldFinancialYear;
		}
	  }


	  
	  //- TFinancialYearEventData.Public unit methods

	  public void Free()
		  {
			  // This method and the ones below forward to TObjectHelper, passing either this
			  // instance or the given metaclass.
			  TObjectHelper.Free(this);
		  }
		  public TClass ClassType()
		  {
			  return TObjectHelper.ClassType(this);
		  }
		  public static string ClassName(TFinancialYearsEventData.MetaClass Self)
		  {
			  return TObjectHelper.ClassName(Self);
		  }
		  public static bool ClassNameIs(TFinancialYearsEventData.MetaClass Self, [In] string Name)
		  {
			  return TObjectHelper.ClassNameIs(Self, Name);
		  }
		  public static TClass ClassParent(TFinancialYearsEventData.MetaClass Self)
		  {
			  return TObjectHelper.ClassParent(Self);
		  }
		  public static Type ClassInfo(TFinancialYearsEventData.MetaClass Self)
		  {
			  return TObjectHelper.ClassInfo(Self);
		  }
		  public static bool InheritsFrom(TFinancialYearsEventData.MetaClass Self, TClass AClass)
		  {
			  return TObjectHelper.InheritsFrom(Self, AClass);
		  }
		  public static System.Reflection.MemberInfo MethodAddress(TFinancialYearsEventData.MetaClass Self, [In] string AName)
		  {
			  return TObjectHelper.MethodAddress(Self, AName);
		  }
		  public static string MethodName(TFinancialYearsEventData.MetaClass Self, System.Reflection.MemberInfo ACode)
		  {
			  return TObjectHelper.MethodName(Self, ACode);
		  }
		  public object FieldAddress([In] string AName)
		  {
			  return TObjectHelper.FieldAddress(this, AName);
		  }
		  public void Dispatch(ref object Message)
		  {
			  TObjectHelper.Dispatch(this, ref Message);
		  }
		static TFinancialYearsEventData()
		  {
			  // Forces the unit's class constructor to run before this type is first used.
			  System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(FinancialYearsManagerUnit.Units.FinancialYearsManagerUnit).TypeHandle);
		  }
	}
}

namespace FinancialYearsManagerUnit
{
	  internal partial class TFinancialYearsManagerCreator : NorteTo.IMEPModelManagerCreator
	  {
		  public DataModelTypes.IMEPModelManager CreateModelManager()
		  {
	   // Each call creates a separate manager; the creator keeps no reference to it.
	   return new TFinancialYearsManager();
	  }



	  //- TFinancialYearsManagerCreator.Public unit methods

	  public void Free()
		  {
			  TObjectHelper.Free(this);
		  }
		  public TClass ClassType()
		  {
			  return TObjectHelper.ClassType(this);
		  }
		  public static string ClassName(TFinancialYearsManagerCreator.MetaClass Self)
		  {
			  return TObjectHelper.ClassName(Self);
		  }
		  public static bool ClassNameIs(TFinancialYearsManagerCreator.MetaClass Self, [In] string Name)
		  {
			  return TObjectHelper.ClassNameIs(Self, Name);
		  }
		  public static TClass ClassParent(TFinancialYearsManagerCreator.MetaClass Self)
		  {
			  return TObjectHelper.ClassParent(Self);
		  }
		  public static Type ClassInfo(TFinancialYearsManagerCreator.MetaClass Self)
		  {
			  return TObjectHelper.ClassInfo(Self);
		  }
		  public static bool InheritsFrom(TFinancialYearsManagerCreator.MetaClass Self, TClass AClass)
		  {
			  return TObjectHelper.InheritsFrom(Self, AClass);
		  }
		  public static System.Reflection.MemberInfo MethodAddress(TFinancialYearsManagerCreator.MetaClass Self, [In] string AName)
		  {
			  return TObjectHelper.MethodAddress(Self, AName);
		  }
		  public static string MethodName(TFinancialYearsManagerCreator.MetaClass Self, System.Reflection.MemberInfo ACode)
		  {
			  return TObjectHelper.MethodName(Self, ACode);
		  }
		  public object FieldAddress([In] string AName)
		  {
			  return TObjectHelper.FieldAddress(this, AName);
		  }
		  public void Dispatch(ref object Message)
		  {
			  TObjectHelper.Dispatch(this, ref Message);
		  }
		static TFinancialYearsManagerCreator()
		  {
			  System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(FinancialYearsManagerUnit.Units.FinancialYearsManagerUnit).TypeHandle);
		  }
	  }
	
	[Borland.Delphi.TUnitNameAttribute("FinancialYearsManagerUnit")]
	public partial class TFinancialYearReadEntry : StorageTypes.TStorageReadEntry
	{
		/// <summary>
		/// aInfo must be a TMEPStorageUnit, or the cast throws. InsertModelManager receives the
		/// manager's metaclass, and its result is cast to TFinancialYearsManager, whose Read then
		/// consumes the data from aStream.
		/// </summary>
		public override void ReadData(ref Borland.Vcl.TStream aStream, [In] int aIndex, object aInfo)
		{
			((TFinancialYearsManager)((PelviZo.TMEPStorageUnit) aInfo).InsertModelManager(new TFinancialYearsManager.MetaClass())).Read(aStream);
		}
		static TFinancialYearReadEntry()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(FinancialYearsManagerUnit.Units.FinancialYearsManagerUnit).TypeHandle);
		}
		/// <summary>
		/// Only passes the index node and metadata to the base read entry; this type has no state
		/// of its own.
		/// </summary>
		public TFinancialYearReadEntry(StorageXmlIndexUnit.IXMLEntryType aIndexNode, StorageTypes.TStorageMetaData MetaData) :
			base(aIndexNode, MetaData)
		{}
	}
}
