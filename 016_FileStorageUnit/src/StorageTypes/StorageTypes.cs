/*
 * Builds a tree of read entries from an XML index and keeps the name/value metadata that all
 * entries of that tree share. Constructing a TStorageReadEntry runs the virtual ReadFromIndex on
 * the node's Info and then InitChildren. InitChildren asks TStorageEntryFactory for one entry per
 * child node and passes the same metadata object, so building the root builds the whole registered
 * subtree. PreRead, PostRead, ReadData, GetInputStream and ReadChildren are virtual read hooks
 * whose defaults do little. TStorageMetaData stores entries as name=value lines in a TStringList,
 * rejects line-breaking characters, formats dates through the static FS settings, and moves its
 * whole text in and out through Encrypt and Decrypt. EStorageException only adds Delphi-style
 * factory and class-info helpers.
 */
using System;
using System.ComponentModel;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;
using StorageXmlIndexUnit;
using CYVEVIACryptUnit;

namespace StorageTypes
{
	public partial class TStorageReadEntry : System.IDisposable
	{
		/// <summary>
		/// The node this entry was built from: its Info feeds ReadFromIndex and its ChildEntries
		/// drive InitChildren.
		/// </summary>
		internal IXMLEntryType FIndexNode;
		/// <summary>
		/// Holds children in index order, but nodes with unregistered types are skipped, so a
		/// position here can differ from the same node's position in FIndexNode.ChildEntries.
		/// </summary>
		internal TObjectList FChildEntries;
		internal TStorageMetaData FMetaData;
		protected internal bool Disposed_;
		/// <summary>
		/// Each child's constructor runs its own InitChildren, so this recursion builds the whole
		/// subtree. It relies on FMetaData and FChildEntries being set before it is called.
		/// </summary>
		internal void InitChildren()
		{
			TStorageReadEntry ChildEntry;
			for (int iterator = 0; iterator <= FIndexNode.ChildEntries.GetCount() - 1; iterator++)
			{
				ChildEntry = StorageEntryFactoryUnit.TStorageEntryFactory.CreateStorageEntry(FIndexNode.ChildEntries[iterator], MetaData);
				if (ChildEntry != null)
				{
					FChildEntries.Add(ChildEntry);
				}
			}
		}
		internal int GetChildCount()
		{
			return FChildEntries.Count;
		}
		/// <summary>
		/// Index runs from 0 to ChildCount-1 over the built children, not over the index nodes.
		/// </summary>
		internal TStorageReadEntry GetChildEntries(int Index)
		{
			return (TStorageReadEntry) FChildEntries.get_Items(Index);
		}
		/// <summary>
		/// Hook for subclasses to load their own settings from the node's Info; the base class
		/// reads nothing.
		/// </summary>
		protected internal virtual void ReadFromIndex(IXMLNode aNode)
		{
		}
		/// <summary>
		/// The fields are assigned before the two calls because both read them. ReadFromIndex is
		/// virtual and runs from here, so a subclass override executes before the subclass
		/// constructor body does.
		/// </summary>
		public TStorageReadEntry(IXMLEntryType aIndexNode, TStorageMetaData MetaData)
		{
			FIndexNode = aIndexNode;
			FMetaData = MetaData;
			FChildEntries = new TObjectList();
			ReadFromIndex(FIndexNode.Info);
			InitChildren();
		}
		/// <summary>
		/// The Disposed_ flag makes repeated calls do nothing after the first.
		/// </summary>
		public virtual void Dispose()
		{
			if (!Disposed_)
			{
				FChildEntries.Free();
				Disposed_ = true;
			}
		}
		#region Methods

		public TClass ClassType()
		{
			return TObjectHelper.ClassType(this);
		}

		public static string ClassName(TMetaClass Self)
		{
			return TObjectHelper.ClassName(Self);
		}

		public static bool ClassNameIs(TMetaClass Self, [In] string Name)
		{
			return TObjectHelper.ClassNameIs(Self, Name);
		}

		public static TClass ClassParent(TMetaClass Self)
		{
			return TObjectHelper.ClassParent(Self);
		}

		public static Type ClassInfo(TMetaClass Self)
		{
			return TObjectHelper.ClassInfo(Self);
		}

		public static bool InheritsFrom(TMetaClass Self, TClass AClass)
		{
			return TObjectHelper.InheritsFrom(Self, AClass);
		}

		public static MemberInfo MethodAddress(TMetaClass Self, [In] string AName)
		{
			return TObjectHelper.MethodAddress(Self, AName);
		}
		public static string MethodName(TMetaClass Self, MemberInfo ACode)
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

		public void Free()
		{
			TObjectHelper.Free(this);
		}
		#endregion

		/// <summary>
		/// An override that does not call the base version skips the PreReadChildren and
		/// PostReadChildren calls; PostRead always passes -1 as the second argument.
		/// </summary>
		public virtual void PreRead(object aInfo)
		{
			PreReadChildren(aInfo);
		}

		public virtual void PostRead(object aInfo)
		{
			PostReadChildren(aInfo, -1);
		}

		public virtual void ReadData(ref TStream aStream, [In] int aIndex, object aInfo)
		{
		}

		/// <summary>
		/// The default hands back a new, empty TMemoryStream on every call.
		/// </summary>
		public virtual TStream GetInputStream([In] int aIndex, object aInfo)
		{
			return new TMemoryStream();
		}

		/// <summary>
		/// The default reads no children and reports false.
		/// </summary>
		public virtual bool ReadChildren(IReadManager aReadManager, object aInfo)
		{
			return false;
		}

		#region Properties
		[Browsable(false)]
		public IXMLEntryType IndexNode
		{
			get
			{
				return FIndexNode;
			}
		}
		[Browsable(false)]
		public TStorageMetaData MetaData
		{
			get
			{
				return FMetaData;
			}
		}
		#endregion

		#region Indexed Properties
		[IndexerName("ChildEntries")]
		[Browsable(false)]
		public TStorageReadEntry this[int Index]
		{
			get
			{
				return GetChildEntries(Index);
			}
		}
		[Browsable(false)]
		public int ChildCount
		{
			get
			{
				return GetChildCount();
			}
		}
		
		#endregion

		static TStorageReadEntry()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Units.StorageTypes).TypeHandle);
		}
	}

	public partial class TStorageMetaData : System.IDisposable
	{
		/// <summary>
		/// Used only to carry a name and value together into CheckControlChars.
		/// </summary>
		private struct TMetaDataItem
		{
			public string Value;
			public string Name;
		}

		/// <summary>
		/// Static, so every instance formats and parses dates with the same settings, including any
		/// change made by InitLangCulture.
		/// </summary>
		internal static TFormatSettings FS;
		/// <summary>
		/// One name=value line per entry; Values lookups match the text before the first '='.
		/// </summary>
		internal TStringList FDataList;
		/// <summary>
		/// Set by every SetMetaData call and cleared by Reset, by the constructor, or through the
		/// DataModified setter.
		/// </summary>
		internal bool FDataModified;
		protected internal bool Disposed_;
		/// <summary>
		/// A missing or unparsable Created value comes back as 0 instead of throwing.
		/// </summary>
		internal TDateTime GetCreated()
		{
			TDateTime result;
			result = ParseStandardDateTimeString(FDataList.get_Values("Created"));
			return result;
		}
		internal string GetDescription()
		{
			return FDataList.get_Values("Description");
		}
		internal TDateTime GetLastModified()
		{
			return ParseStandardDateTimeString(FDataList.get_Values("LastModified"));
		}
		internal string GetMetaData([In] string Name)
		{
			return (FDataList.get_Values(Name));
		}
		internal string GetPassword()
		{
			return (FDataList.get_Values("Password"));
		}
		internal string GetCyveviaEnvironment()
		{
			return FDataList.get_Values("CyveviaEnvironment");
		}
		internal int GetCount()
		{
			return FDataList.Count;
		}
		/// <summary>
		/// Takes the text before the first '='. For "Description=abc", Pos gives 12 and Copy(s, 1,
		/// 11) gives "Description"; a line with no '=' gives a count of -1 and an empty key.
		/// </summary>
		internal string GetKey([In] int Index)
		{
			string result;
			result = Borland.Delphi.Units.System.Copy(FDataList.get_Strings(Index), 1, Borland.Delphi.Units.System.Pos("=", FDataList.get_Strings(Index) ) - 1 );
			return result;
		}
		/// <summary>
		/// Takes everything after the first '='. For "Description=abc", it copies from position 13
		/// and gets "abc"; the oversized count is clipped at the end of the string, and a line with
		/// no '=' gives the whole line back.
		/// </summary>
		internal string GetValue([In] int Index)
		{
			string result;
			result = Borland.Delphi.Units.System.Copy(FDataList.get_Strings(Index), Borland.Delphi.Units.System.Pos("=", FDataList.get_Strings(Index) ) + 1, FDataList.get_Strings(Index) ?.Length??0);
			return result;
		}
		internal void SetCreated([In] TDateTime Value)
		{
			SetMetaData("Created", CreateStandardDateTimeString(Value));
		}
		internal void SetDescription([In] string Value)
		{
			SetMetaData("Description", Value);
		}
		internal void SetLastModified([In] TDateTime Value)
		{
			SetMetaData("LastModified", CreateStandardDateTimeString(Value));
		}
		/// <summary>
		/// Values with NUL, LF or CR are rejected because each entry is one line of the string
		/// list, and a break would split it into extra entries. Only the value is checked, not the
		/// name.
		/// </summary>
		internal void SetMetaData([In] string Name, [In] string Value)
		{
			TMetaDataItem RecordData;
			RecordData.Value = Value;
			RecordData.Name = Name;
			CheckControlChars(ref RecordData, '\x0');
			CheckControlChars(ref RecordData, '\xA');
			CheckControlChars(ref RecordData, '\xD');
			// This replaces an existing entry with the same name or adds a new one. Like any
			// TStringList Values write, an empty value removes the name.
			FDataList.set_Values(RecordData.Name, RecordData.Value);
			FDataModified = true;
		}
		internal void SetPassword([In] string Value)
		{
			SetMetaData("Password", Value);
		}
		internal void SetCyveviaEnvironment([In] string Value)
		{
			SetMetaData("CyveviaEnvironment", Value);
		}
		internal AnsiString Encrypt(AnsiString Data)
		{
			return TCrypt.SimpleEncrypt(Data);
		}
		/// <summary>
		/// Any formatting error gives an empty string, which parses back to 0.
		/// </summary>
		internal string CreateStandardDateTimeString(TDateTime DateTime)
		{
			string result;
			try
			{
				result = Borland.Vcl.Units.SysUtils.DateTimeToStr(DateTime, FS);
			}
			catch (System.Exception)
			{
				result = "";
			}
			return result;
		}
		/// <summary>
		/// Any parse failure gives 0. A missing key reads as "", StrToDateTime throws on it, and
		/// the result is 0.
		/// </summary>
		internal TDateTime ParseStandardDateTimeString(string Str)
		{
			TDateTime result;
			try
			{
				result = Borland.Vcl.Units.SysUtils.StrToDateTime(Str, FS);
			}
			catch (System.Exception)
			{
				result = 0D;
			}
			return result;
		}
		/// <summary>
		/// The setters used here mark the data as modified, so the flag is cleared at the end, and
		/// a new object counts as unmodified.
		/// </summary>
		public TStorageMetaData()
		{
			FDataList = new TStringList();
			SetCyveviaEnvironment("net");
			Created = Borland.Vcl.Units.SysUtils.Now();
			LastModified = Borland.Vcl.Units.SysUtils.Now();
			DataModified = false;
		}
		public virtual void Dispose()
		{
			if (!Disposed_)
			{
				FDataList.Free();
				Disposed_ = true;
			}
		}
		#region Methods

		public TClass ClassType()
		{
			return TObjectHelper.ClassType(this);
		}

		public static string ClassName(TMetaClass Self)
		{
			return TObjectHelper.ClassName(Self);
		}

		public static bool ClassNameIs(TMetaClass Self, [In] string Name)
		{
			return TObjectHelper.ClassNameIs(Self, Name);
		}

		public static TClass ClassParent(TMetaClass Self)
		{
			return TObjectHelper.ClassParent(Self);
		}

		public static Type ClassInfo(TMetaClass Self)
		{
			return TObjectHelper.ClassInfo(Self);
		}

		public static bool InheritsFrom(TMetaClass Self, TClass AClass)
		{
			return TObjectHelper.InheritsFrom(Self, AClass);
		}

		public static MemberInfo MethodAddress(TMetaClass Self, [In] string AName)
		{
			return TObjectHelper.MethodAddress(Self, AName);
		}
		public static string MethodName(TMetaClass Self, MemberInfo ACode)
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

		public void Free()
		{
			TObjectHelper.Free(this);
		}
		#endregion

		/// <summary>
		/// This also removes CyveviaEnvironment and both dates; afterwards the getters return ""
		/// and 0.
		/// </summary>
		public void Reset()
		{
			FDataList.Clear();
			FDataModified = false;
		}

		/// <summary>
		/// A null source is ignored; otherwise the entries and the modified flag are copied.
		/// </summary>
		public void Assign(TStorageMetaData aSource)
		{
			if (aSource != null)
			{
				FDataList.Assign(aSource.FDataList);
				FDataModified = aSource.FDataModified;
			}
		}

		/// <summary>
		/// Replacing Text splits the decrypted data into one entry per line. It skips the
		/// control-character checks and leaves FDataModified as it was.
		/// </summary>
		public void SetMetaDataInfo(string aData)
		{
			FDataList.Text = (Decrypt(aData));
		}

		/// <summary>
		/// Encrypts the full name=value text; it is meant to be loaded again by SetMetaDataInfo.
		/// </summary>
		public string GetMetaDataInfo()
		{
			string result;
			result = (Encrypt(FDataList.Text));
			return result;
		}

		/// <summary>
		/// Because FS is static, this changes date handling for every instance, and date strings
		/// written before the change may parse to 0 after it.
		/// </summary>
		public void InitLangCulture()
		{
			Borland.Vcl.Units.SysUtils.GetLocaleFormatSettings(1053, ref FS);
			FS.ShortDateFormat = "YYYY-MM-DD";
			FS.LongTimeFormat = "HH:MM";
			FS.DateSeparator = "-";
			FS.TimeSeparator = ":";
		}
		/// <summary>
		/// The error text gives the rejected character as its decimal code together with the entry
		/// name.
		/// </summary>
		private static void CheckControlChars(ref TMetaDataItem RecordData, char aChar)
		{
			if (Borland.Delphi.Units.System.Pos(aChar.ToString(), RecordData.Value ) > 0)
			{
				throw new System.Exception(string.Concat("A value with a character #", Borland.Vcl.Units.SysUtils.IntToStr(aChar), " has been set in TStorageMetaData.SetMetaData with Name ", RecordData.Name));
			}
		}

		#region Properties
		[Browsable(false)]
		public string Description
		{
			get
			{
				return GetDescription();
			}
			[param: In]
			set
			{
				SetDescription(value);
			}
		}
		[Browsable(false)]
		public string Password
		{
			get
			{
				return GetPassword();
			}
			[param: In]
			set
			{
				SetPassword(value);
			}
		}
		[Browsable(false)]
		public TDateTime Created
		{
			get
			{
				return GetCreated();
			}
			[param: In]
			set
			{
				SetCreated(value);
			}
		}
		[Browsable(false)]
		public TDateTime LastModified
		{
			get
			{
				return GetLastModified();
			}
			[param: In]
			set
			{
				SetLastModified(value);
			}
		}
		#endregion

		#region Indexed Properties
		/// <summary>
		/// A missing name reads as ""; writes go through SetMetaData, so the control-character
		/// check and the modified flag apply.
		/// </summary>
		[IndexerName("MetaData")]
		[Browsable(false)]
		public string this[[In] string Name]
		{
			get
			{
				return GetMetaData(Name);
			}
			[param: In]
			set
			{
				SetMetaData(Name, value);
			}
		}
		[Browsable(false)]
		public int Count
		{
			get
			{
				return GetCount();
			}
		}
		/// <summary>
		/// Index runs from 0 to Count-1 over the raw lines, in list order.
		/// </summary>
		public string get_Key([In] int Index)
		{

			return GetKey(Index);
		}
		public string get_Value([In] int Index)
		{

			return GetValue(Index);
		}
		[Browsable(false)]
		public string CyveviaEnvironment
		{
			get
			{
				return GetCyveviaEnvironment();
			}
		}
		/// <summary>
		/// The setter lets a caller clear the flag after persisting the data.
		/// </summary>
		[Browsable(false)]
		public bool DataModified
		{
			get
			{
				return FDataModified;
			}
			set
			{
				FDataModified = value;
			}
		}
		#endregion

		/// <summary>
		/// The unit's class constructor runs first, and FS is initialized before any instance can
		/// format or parse dates.
		/// </summary>
		static TStorageMetaData()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Units.StorageTypes).TypeHandle);
			FS.__Initialize__();
		}
	}

	public partial class EStorageException : System.Exception
	{
		#region Methods

		/// <summary>
		/// These factories pass the metaclass in Self and the message arguments straight through to
		/// ExceptionHelper.
		/// </summary>
		public static System.Exception CreateFmt(TMetaClass Self, [In] string Msg, [In] params object[] Args)
		{
			return ExceptionHelper.CreateFmt(Self, Msg, Args);
		}

		public static System.Exception CreateHelp(TMetaClass Self, [In] string Msg, int AHelpContext)
		{
			return ExceptionHelper.CreateHelp(Self, Msg, AHelpContext);
		}

		public static System.Exception CreateFmtHelp(TMetaClass Self, [In] string Msg, [In] object[] Args, int AHelpContext)
		{
			return ExceptionHelper.CreateFmtHelp(Self, Msg, Args, AHelpContext);
		}

		public static System.Exception CreateRes(TMetaClass Self, [In] string Msg)
		{
			return ExceptionHelper.CreateRes(Self, Msg);
		}

		public static System.Exception CreateResFmt(TMetaClass Self, [In] string Msg, [In] params object[] Args)
		{
			return ExceptionHelper.CreateResFmt(Self, Msg, Args);
		}

		public TClass ClassType()
		{
			return TObjectHelper.ClassType(this);
		}

		public static string ClassName(TMetaClass Self)
		{
			return TObjectHelper.ClassName(Self);
		}

		public static bool ClassNameIs(TMetaClass Self, [In] string Name)
		{
			return TObjectHelper.ClassNameIs(Self, Name);
		}

		public static TClass ClassParent(TMetaClass Self)
		{
			return TObjectHelper.ClassParent(Self);
		}

		public static Type ClassInfo(TMetaClass Self)
		{
			return TObjectHelper.ClassInfo(Self);
		}

		public static bool InheritsFrom(TMetaClass Self, TClass AClass)
		{
			return TObjectHelper.InheritsFrom(Self, AClass);
		}

		public static MemberInfo MethodAddress(TMetaClass Self, [In] string AName)
		{
			return TObjectHelper.MethodAddress(Self, AName);
		}
		public static string MethodName(TMetaClass Self, MemberInfo ACode)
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

		public void Free()
		{
			TObjectHelper.Free(this);
		}
		#endregion


		#region Constructors and Destructors
		public EStorageException()
		{
		}

		public EStorageException(string message) : base(message)
		{
		}

		public EStorageException(string message, System.Exception innerException) : base(message, innerException)
		{
		}
		#endregion

		static EStorageException()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Units.StorageTypes).TypeHandle);
		}
	}
}
