/*
 * Keeps a sorted list of localization properties keyed by address, loads it from and saves it to
 * XLIFF files, and carries the file-level metadata in a TXliffData object. Load reads the header
 * through TXliffData.Read, then builds one property per body element using the class that
 * GetPropertyClass returns. Save writes the header and the translated and untranslated counts
 * through TXliffData.Write, then one body element per property. The list owns its items: Delete,
 * Remove and Clear free them, and Dispose frees the metadata, then the items, then the list.
 * Address lookups use TStringList.Find, so the list must be sorted when they run.
 */
using System;
using System.Reflection;
using System.Runtime.InteropServices;

using Borland.Vcl;
using Borland.Vcl.Units;
using Borland.Delphi;

using LocalizationDictionaryUnit;
using XLIFF_XML;


namespace LocalizationPropertyUnit
{
	[TUnitName("LocalizationPropertyUnit")]
	// TXliffData

	public partial class TXliffData
	{
		public string OriginalFile;

		public string SourceLanguage = null;

		/// <summary>
		/// TargetLanguage is passed to every item in AddToDictionary and UpdateFromDictionary, so
		/// both depend on Read having filled it.
		/// </summary>
		public string TargetLanguage = null;

		/// <summary>
		/// Only xdtResX and xdtDelphiForm map to a datatype string; Write throws on any other
		/// value.
		/// </summary>
		public TXliffDataType DataType;

		internal void Read(IXMLXliffType XMLXliff)
		{
			// The three attributes are copied as they are. The datatype is then matched with an
			// ordinal, case-sensitive comparison, so "resx" or "DelphiForm" throws instead of
			// being accepted.
			OriginalFile = XMLXliff.File_.Original;
			SourceLanguage = XMLXliff.File_.Sourcelanguage;
			TargetLanguage = XMLXliff.File_.Targetlanguage;

			if (System.String.CompareOrdinal(XMLXliff.File_.Datatype, "ResX") == 0)
				DataType = TXliffDataType.xdtResX;
			else if (System.String.CompareOrdinal(XMLXliff.File_.Datatype, "delphiform") == 0)
				DataType = TXliffDataType.xdtDelphiForm;
			else
				throw ExceptionHelper.CreateFmt(typeof(System.Exception), "TXliffData.Read: Unkonown Datatype \"%s\"", new object[1] { 
					XMLXliff.File_.Datatype });
		}
		//TXliffData.Read

		internal void Write(IXMLXliffType XMLXliff, TLocalizationPropertyList Data)
		{
			// Write mirrors Read. Save calls it on a newly created document before any body
			// elements are added.
			XMLXliff.File_.Original			= OriginalFile;
			XMLXliff.File_.Sourcelanguage	= SourceLanguage;
			XMLXliff.File_.Targetlanguage	= TargetLanguage;
			IXMLPropType Prop;
			switch (DataType)
			{
				case TXliffDataType.xdtResX:
					XMLXliff.File_.Datatype = "ResX";
					break;

				case TXliffDataType.xdtDelphiForm:
					XMLXliff.File_.Datatype = "delphiform";
					break;

				default:
					// The enum is cast to byte and then sbyte so that the %d in the message gets
					// an integer, not an enum name.
					throw ExceptionHelper.CreateFmt(typeof(System.Exception), "TXliffData.Write: Unkonown Datatype \"%d\"", new object[1] { 
						(sbyte)(byte)DataType });
			} //switch
			// The header gets one property group holding two props whose values are the counts as
			// decimal strings. For example, 12 translated items produce "12".
			XMLXliff.File_.Header.Propgroup.Name = "ITEHeaderProp";
			Prop = XMLXliff.File_.Header.Propgroup.Add();
			Prop.Proptype = "Translated";
			Prop.SetNodeValue(OleVariantHelper.op_Implicit(SysUtils.IntToStr(Data.GetStatusCount(TLocalizationPropertyStatus.lpsTranslated))));
			Prop = XMLXliff.File_.Header.Propgroup.Add();
			Prop.Proptype = "UnTranslated";
			Prop.SetNodeValue(OleVariantHelper.op_Implicit(SysUtils.IntToStr(Data.GetStatusCount(TLocalizationPropertyStatus.lpsUntranslated))));
		}
		//TXliffData.Write

		/// <summary>
		/// Destroy + free instance
		/// </summary>
		public void Free()
		{
			TObjectHelper.Free(this);
		}
		//TXliffData.Free

		/// <summary>
		/// Returns an object class instance
		/// </summary>
		public Type ClassType()
		{
			return TObjectHelper.ClassType(this);
		}
		//TXliffData.ClassType

		/// <summary>
		/// Returns the class name as string
		/// </summary>
		[TMethod(TMethodKind.Static | TMethodKind.Public)]
		public static string ClassName(TXliffData.v Self)
		{
			return TObjectHelper.ClassName((Type)Self);
		}
		//TXliffData.ClassName

		/// <summary>
		/// Checks if the class name is ...
		/// </summary>
		[TMethod(TMethodKind.Static | TMethodKind.Public)]
		public static bool ClassNameIs(TXliffData.v Self, [In] string Name)
		{
			return TObjectHelper.ClassNameIs((Type)Self, Name);
		}
		//TXliffData.ClassNameIs

		/// <summary>
		/// Returns the parent class
		/// </summary>
		[TMethod(TMethodKind.Static | TMethodKind.Public)]
		public static Type ClassParent(TXliffData.v Self)
		{
			return TObjectHelper.ClassParent((Type)Self);
		}
		//TXliffData.ClassParent

		/// <summary>
		/// Returns the class instance
		/// </summary>
		[TMethod(TMethodKind.Static | TMethodKind.Public)]
		public static Type ClassInfo(TXliffData.v Self)
		{
			return TObjectHelper.ClassInfo((Type)Self);
		}
		//TXliffData.ClassInfo

		/// <summary>
		/// Checks if the class inherits from ...
		/// </summary>
		[TMethod(TMethodKind.Static | TMethodKind.Public)]
		public static bool InheritsFrom(TXliffData.v Self, Type AClass)
		{
			return TObjectHelper.InheritsFrom((Type)Self, AClass);
		}
		//TXliffData.InheritsFrom

		/// <summary>
		/// Returns the method's address
		/// </summary>
		[TMethod(TMethodKind.Static | TMethodKind.Public)]
		public static MemberInfo MethodAddress(TXliffData.v Self, [In] string AName)
		{
			return TObjectHelper.MethodAddress((Type)Self, AName);
		}
		//TXliffData.MethodAddress

		/// <summary>
		/// Returns the name of a method
		/// </summary>
		[TMethod(TMethodKind.Static | TMethodKind.Public)]
		public static string MethodName(TXliffData.v Self, MemberInfo ACode)
		{
			return TObjectHelper.MethodName((Type)Self, ACode);
		}
		//TXliffData.MethodName

		/// <summary>
		/// Returns the field object's address
		/// </summary>
		public Object FieldAddress([In] string AName)
		{
			return TObjectHelper.FieldAddress(this, AName);
		}
		//TXliffData.FieldAddress

		/// <summary>
		/// Dispatches messages to a message handling method
		/// </summary>
		public void Dispatch(ref object Message)
		{
			TObjectHelper.Dispatch(this, ref Message);
		}
		//TXliffData.Dispatch

		static TXliffData()
		{
			// Forces the unit's class constructor to run before this type is first used.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LocalizationPropertyUnit.Units.LocalizationPropertyUnit).TypeHandle);
		}

	}
	//TXliffData

	[TUnitName("LocalizationPropertyUnit")]
	// TLocalizationPropertyList

	public partial class TLocalizationPropertyList : IDisposable
	{
		/// <summary>
		/// Keys are item addresses and the objects are the items. Sorted with dupError, a second
		/// Add of an address already present raises an exception.
		/// </summary>
		internal TStringList FList;
		internal TXliffData FXliffData;

		/// <summary>
		/// Stays true after the first Dispose, so later calls do nothing.
		/// </summary>
		protected internal bool Disposed_ = false;

		internal int GetCount()
		{
			return FList.Count;
		}
		//TLocalizationPropertyList.GetCount

		internal TLocalizationProperty GetItems([In] int Index)
		{
			return (TLocalizationProperty)FList.get_Objects(Index);
		}
		//TLocalizationPropertyList.GetItems

		protected internal virtual TLocalizationProperty.u GetPropertyClass()
		{
			// Subclasses override this to make Load create another property class; FromXML on the
			// returned class builds each item.
			return TLocalizationProperty.u.bk;
		}
		//TLocalizationPropertyList.GetPropertyClass

		public TLocalizationPropertyList()
		{
			FList = new TStringList();
			FList.Sorted = true;
			FList.Duplicates = TDuplicates.dupError;

			FXliffData = new TXliffData();
		}
		//TLocalizationPropertyList.Create

		public virtual void Dispose() // destructor Destroy; override;
		{
			if (!Disposed_)
			{
				// FreeAndNil needs an object variable, so each field goes through a temporary and
				// the null result is copied back. The items are freed by Clear while FList still
				// exists.
				object TempXliffData = FXliffData;
				SysUtils.FreeAndNil(ref TempXliffData);
				FXliffData = TempXliffData as TXliffData;
				Clear();
				object TempList = FList;
				SysUtils.FreeAndNil(ref TempList);
				FList = TempList as TStringList;
				Disposed_ = true;
			}
		}
		//TLocalizationPropertyList.Destroy

		public void Add(TLocalizationProperty Item)
		{
			// In a sorted list the entry is inserted at its ordered position.
			FList.AddObject(Item.Address, Item);
		}
		//TLocalizationPropertyList.Add

		public void Delete(int Index)
		{
			// The item is freed before its entry is removed, while it can still be reached by
			// index.
			TObjectHelper.Free(FList.get_Objects(Index));
			FList.Delete(Index);
		}
		//TLocalizationPropertyList.Delete

		public void Remove(TLocalizationProperty Item)
		{
			int Index = default(int);
			// Matches by address, not by reference, so it frees whichever item has that address.
			// If the address is absent, nothing happens.
			if (Search(Item.Address, ref Index))
			{
				TObjectHelper.Free(FList.get_Objects(Index));
				FList.Delete(Index);
			} //if
		}
		//TLocalizationPropertyList.Remove

		public void Clear()
		{
			// Walks from the last index down, freeing each item and nulling its slot before the
			// list is emptied. An empty list skips the loop.
			int Cnt = FList.Count - 1;
			if (Cnt >= 0)
				do
				{
					TObjectHelper.Free(FList.get_Objects(Cnt));
					FList.set_Objects(Cnt, null);
					Cnt--;
				}
				while (Cnt != -1);
			FList.Clear();
		}
		//TLocalizationPropertyList.Clear

		public void Load(string FileName)
		{
			// Replaces the current keys with the file's contents.
			FList.Clear();
			IXMLXliffType Xliff;
			int Index, Cnt;
			Xliff = XLIFF_XML.Units.XLIFF_XML.LoadXliff(FileName);
			// The header is read first, so an unknown datatype throws before any item is added.
			XliffData.Read(Xliff);
			FList.Sorted = false;  // faster than sorting everytime AddObject is called
			try
			{
				Cnt = 0;
				// Visits body elements in document order. Index holds the last position and Cnt
				// counts up, so 3 elements give Cnt = 0, 1, 2.
				for (Index = Xliff.File_.Body.GetCount() - 1, Cnt = 0; Index >= Cnt; Cnt++)
					this.Add(this.GetPropertyClass().FromXML(Xliff.File_.Body[Cnt]) as TLocalizationProperty);
			}
			finally
			{
				// Restored in a finally block so the list is sorted again, as Find's binary search
				// needs, even if building an element throws.
				FList.Sorted = true;
			}
		}
		//TLocalizationPropertyList.Load
		
		public void Save(string FileName)
		{
			IXMLXliffType Xliff;
			int Cnt = default(int), Last = default(int);

			Xliff = XLIFF_XML.Units.XLIFF_XML.NewXliff();
			XliffData.Write(Xliff, this);
			Cnt = 0;
			for (Last = this.Count - 1, Cnt = 0; Cnt <= Last; Cnt += 1)
				this[Cnt].Write(Xliff.File_.Body.Add());
			((IDOMParseOptions)Xliff.GetOwnerDocument().GetDOMDocument()).preserveWhiteSpace = true;
			Xliff.GetOwnerDocument().SaveToFile(FileName);
		}
		//TLocalizationPropertyList.Save

		public void ResetUsed()
		{
			// This may help finding obsolete elements that have not been used
			int Cnt = default(int), Last = default(int);
			// A caller clears the flags here, marks the items it touches as Used, and then calls
			// DeleteNotUsed to drop the rest.
			for (Last = this.Count - 1, Cnt = 0; Cnt <= Last; Cnt += 1)
				this[Cnt].Used = false;
		}
		//TLocalizationPropertyList.ResetUsed

		public void DeleteNotUsed()
		{
			// Walks backwards so that deleting at Cnt does not shift the indexes still to be
			// visited.
			int Cnt = this.Count - 1;
			if (Cnt >= 0)
				do
				{
					if (!this[Cnt].Used)
						FList.Delete(Cnt);
					Cnt--;
				}
				while (Cnt != -1);
		}
		//TLocalizationPropertyList.DeleteNotUsed

		public TLocalizationProperty FindByAddress(string aAddress)
		{
			TLocalizationProperty Result;
			int Index = default(int);
			// Returns null when no item has the address.
			if (Search(aAddress, ref Index))
				Result = this[Index];
			else
				Result = null;
		return Result;
		}
		//TLocalizationPropertyList.FindByAddress

		public bool Search(string aAddress, ref int Index)
		{
			// Binary search on the sorted keys. On a miss, Index receives the position where the
			// address would be inserted.
			return FList.Find(aAddress, ref Index);
		}
		//TLocalizationPropertyList.Search

		public bool FindEqual(TLocalizationProperty Prop, ref int Index)
		{
			bool Result;
			// True only when the address exists and that item's Equal reports a match. Index is
			// set in either case.
			if (Search(Prop.Address, ref Index))
				Result = this[Index].Equal(Prop);
			else
				Result = false;
			return Result;
		}
		//TLocalizationPropertyList.FindEqual

		public void AddToDictionary(TLocalizationDictionary Dictionary, TDuplicateOption DuplicateOption)
		{
			// The count is captured once before the loop, and each item receives the file's target
			// language.
			int Cnt = default(int), totalCount = Count;
			for (Cnt = 0; Cnt < totalCount; Cnt++)
				this[Cnt].AddToDictionary(Dictionary, XliffData.TargetLanguage, DuplicateOption);
		}
		//TLocalizationPropertyList.AddToDictionary

		public void UpdateFromDictionary(TLocalizationDictionary Dictionary, TDuplicateOption DuplicateOption)
		{
			int Cnt = default(int), totalCount = Count;
			for (Cnt = 0; Cnt < totalCount; Cnt++)
				this[Cnt].UpdateFromDictionary(Dictionary, XliffData.TargetLanguage, DuplicateOption);
		}
		//TLocalizationPropertyList.UpdateFromDictionary

		public int GetStatusCount(TLocalizationPropertyStatus aStatus)
		{
			// Linear count over all items. An empty list gives 0.
			int Result = 0;
			int Cnt = default(int), Last = default(int);
			for (Last = this.Count - 1, Cnt = 0; Cnt <= Last; Cnt += 1)
				if (this[Cnt].Status == aStatus)
					Result++;
			return Result;
		}
		//TLocalizationPropertyList.GetStatusCount


		[TMethod(TMethodKind.Static | TMethodKind.Public)]
		public static void GetStatus(TLocalizationPropertyList.w Self, string FileName, ref int Translated, ref int Untranslated)
		{
			// Both counts are zeroed first. Any exception while loading is swallowed, so an
			// unreadable file reports 0 and 0, and the temporary list is freed in finally either
			// way.
			Translated = 0;
			Untranslated = 0;
			try
			{
				TLocalizationPropertyList LPL = new TLocalizationPropertyList();
				try
				{
					LPL.Load(FileName);
					Translated = LPL.GetStatusCount(TLocalizationPropertyStatus.lpsTranslated);
					Untranslated = LPL.GetStatusCount(TLocalizationPropertyStatus.lpsUntranslated);
				}
				finally
				{
					LPL.Free();
				}
			}
			catch (System.Exception)
			{
			}
		}
		//TLocalizationPropertyList.GetStatus

		[System.ComponentModel.Browsable(false)]
		public TXliffData XliffData
		{
			get
			{
				return FXliffData;
			}
		}

		/// <summary>
		/// Exposed under the name "Items". It returns items in sorted address order.
		/// </summary>
		[System.Runtime.CompilerServices.IndexerName("Items")]
		[System.ComponentModel.Browsable(false)]
		public TLocalizationProperty this[[In] int Index]
		{
			get
			{
				return GetItems(Index);
			}
		}

		[System.ComponentModel.Browsable(false)]
		public int Count
		{
			get
			{
				return GetCount();
			}
		}

		/// <summary>
		/// Frees instance of the object
		/// </summary>
		public void Free()
		{
			TObjectHelper.Free(this);
		}
		//TLocalizationPropertyList.Free

		/// <summary>
		/// Returns an object class instance
		/// </summary>
		public Type ClassType()
		{
			return TObjectHelper.ClassType(this);
		}
		//TLocalizationPropertyList.ClassType;

		/// <summary>
		/// Returns the class name as string
		/// </summary>
		[TMethod(TMethodKind.Static | TMethodKind.Public)]
		public static string ClassName(TLocalizationPropertyList.w Self)
		{
			return TObjectHelper.ClassName((Type)Self);
		}
		//TLocalizationPropertyList.ClassName

		/// <summary>
		/// Checks if the class name is ...
		/// </summary>
		[TMethod(TMethodKind.Static | TMethodKind.Public)]
		public static bool ClassNameIs(TLocalizationPropertyList.w Self, [In] string Name)
		{
			return TObjectHelper.ClassNameIs((Type)Self, Name);
		}
		//TLocalizationPropertyList.ClassNameIs

		/// <summary>
		/// Returns the parent class
		/// </summary>
		[TMethod(TMethodKind.Static | TMethodKind.Public)]
		public static Type ClassParent(TLocalizationPropertyList.w Self)
		{
			return TObjectHelper.ClassParent((Type)Self);
		}
		//TLocalizationPropertyList.ClassParent

		/// <summary>
		/// Returns the class instance
		/// </summary>
		[TMethod(TMethodKind.Static | TMethodKind.Public)]
		public static Type ClassInfo(TLocalizationPropertyList.w Self)
		{
			return TObjectHelper.ClassInfo((Type)Self);
		}
		//TLocalizationPropertyList.ClassInfo

		/// <summary>
		/// Checks if the class inherits from ...
		/// </summary>
		[TMethod(TMethodKind.Static | TMethodKind.Public)]
		public static bool InheritsFrom(TLocalizationPropertyList.w Self, Type AClass)
		{
			return TObjectHelper.InheritsFrom((Type)Self, AClass);
		}
		//TLocalizationPropertyList.InheritsFrom

		/// <summary>
		/// Returns the method's address
		/// </summary>
		[TMethod(TMethodKind.Static | TMethodKind.Public)]
		public static MemberInfo MethodAddress(TLocalizationPropertyList.w Self, [In] string AName)
		{
			return TObjectHelper.MethodAddress((Type)Self, AName);
		}
		//TLocalizationPropertyList.MethodAddress

		/// <summary>
		/// Returns the name of a method
		/// </summary>
		[TMethod(TMethodKind.Static | TMethodKind.Public)]
		public static string MethodName(TLocalizationPropertyList.w Self, MemberInfo ACode)
		{
			return TObjectHelper.MethodName((Type)Self, ACode);
		}
		//TLocalizationPropertyList.MethodName

		/// <summary>
		/// Returns the field object's address
		/// </summary>
		public Object FieldAddress([In] string AName)
		{
			return TObjectHelper.FieldAddress(this, AName);
		}
		//TLocalizationPropertyList.FieldAddress

		/// <summary>
		/// Dispatches messages to a message handling method
		/// </summary>
		public void Dispatch(ref object Message)
		{
			TObjectHelper.Dispatch(this, ref Message);
		}
		//TLocalizationPropertyList.Dispatch

		static TLocalizationPropertyList()
		{
			 // Forces the unit's class constructor to run before this type is first used.
			 System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LocalizationPropertyUnit.Units.LocalizationPropertyUnit).TypeHandle);
		}

	}
	//TLocalizationPropertyList

}
