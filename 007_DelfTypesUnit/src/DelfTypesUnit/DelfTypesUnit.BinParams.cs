/*
 * Holds one typed parameter value together with its metadata and optional storage path, and writes
 * it to or reads it from a binary stream. TBinParamObj keeps the value in FValue, whose VType code
 * picks which field is live. Each SetAs method stores a field and stamps its code, and each GetAs
 * or AsXDefault reader checks that code before returning, throwing through TypeError on a
 * mismatch. TMetaObj, owned by TBinParamObj through FMeta, carries a tag, a path and a type
 * object. ToBin and FromBin must stay in step: the parameter writes its meta first, then the value
 * header, the string, a type-dependent payload and a storage-path flag, and FromBin reads the same
 * sequence back.
 */
using CultureInfo = System.Globalization.CultureInfo;
namespace DelfTypesUnit
{
	using Borland.Delphi.Classes;
	using Borland.Vcl;
	using DelfEncodedUnit;
	using DelfFormattingUnit;
	using Borland.Delphi;
	using Borland.Vcl.Units;
	using System;
	using System.ComponentModel;
	using System.Windows.Forms;
	using CyveviaSystemUtils;
	using Borland.Delphi.System;
	
	[TUnitNameAttribute("DelfTypesUnit")]
	public partial class TBinParamObj : System.IDisposable
	{
		/// <summary>
		/// Owned metadata, created in the constructor and replaced by a copy through SetMeta, so
		/// callers keep what they pass in. FromBin reads into it, so it must be non-null before
		/// FromBin is called.
		/// </summary>
		internal TMetaObj FMeta;
		/// <summary>
		/// Tagged value record whose VType says which field holds the value. SetAsString and
		/// SetAsEncoded share VStrOrEncoded and differ only in the code they stamp, 256 or 257.
		/// Codes 258 and 259 are stamped by SetAsNothing and SetAsUndefined, and every reader
		/// treats them as empty.
		/// </summary>
		internal TDelfValueRec FValue;
		/// <summary>
		/// Optional and null until set; ToBin writes a flag byte so that readers know whether a
		/// path follows.
		/// </summary>
		internal TStoragePathObj FStoragePath;
		/// <summary>
		/// Guards Dispose so the owned objects are freed only once.
		/// </summary>
		protected internal bool Disposed_;
		/// <summary>
		/// Frees the current metadata and stores a duplicate, so the object passed in stays with
		/// the caller; passing null leaves FMeta null.
		/// </summary>
		internal void SetMeta(TMetaObj Value)
		{
			if (FMeta != null)
				FMeta.Free();
			if (Value != null)
				FMeta = Value.Duplicate();
			else FMeta = null;
		}
		
		/// <summary>
		/// Follows the same pattern as SetMeta: the old path is freed, a copy is stored, and null
		/// is allowed.
		/// </summary>
		internal void SetStoragePath(TStoragePathObj Value)
		{
			if (FStoragePath != null)
				FStoragePath.Free();
			if (Value != null)
				FStoragePath = Value.Duplicate();
			else FStoragePath = null;
		}
		
		/// <summary>
		/// Only VType 11 yields a real value. The stored word is tested against zero, so the -1
		/// from SetAsBoolean and any other nonzero word read as true. Nothing and undefined give
		/// false. Other types go to TypeError, which always throws, so the return after it is not
		/// reached.
		/// </summary>
		internal bool GetAsBoolean()
		{
			if (Value.VType == 11)
				return (int)Value.VBoolean != 0;
			else if (
			    (FValue.VType == 258)
			    || (FValue.VType == 259))
				return false;
			else {
				TypeError("GetAsBoolean");
				return false;
			}
			
		}
		
		/// <summary>
		/// Unlike the other getters, this also accepts an integer (VType 3) and widens it, so 7
		/// becomes 7.0. Currency and single values are rejected.
		/// </summary>
		internal double GetAsDouble()
		{
			if (Value.VType == 5)
				return Value.VDouble;
			else if (Value.VType == 3)
				return Value.VInteger;
			else if (
			    (FValue.VType == 258)
			    || (FValue.VType == 259))
				return 0;
			else {
				TypeError("GetAsDouble");
				return 0;
			}
			
		}
		
		/// <summary>
		/// Accepts both string (256) and encoded (257) values and returns the text unchanged,
		/// without the syntax stripping that GetAsString applies to 257.
		/// </summary>
		internal string GetAsEncoded()
		{
			if (
			    (Value.VType == 257)
			    || (Value.VType == 256))
				return Value.VStrOrEncoded;
			else if (
			    (FValue.VType == 258)
			    || (FValue.VType == 259))
				return "";
			else {
				TypeError("GetAsEncoded");
				return SysUtils.EmptyStr;
			}
			
		}
		
		internal int GetAsInteger()
		{
			if (Value.VType == 3)
				return Value.VInteger;
			else if (
			    (FValue.VType == 258)
			    || (FValue.VType == 259))
				return 0;
			else {
				TypeError("GetAsInteger");
				return 0;
			}
			
		}
		
		/// <summary>
		/// Converts several types to text: 256 verbatim, 257 after RemoveDateAndSsnSyntax, double
		/// and currency through DoubleToDoubleString, integer and smallint through IntToStr, and
		/// nothing or undefined as "". Single, date, boolean, byte and error values reach
		/// TypeError; ValueToString is the variant that does not throw.
		/// </summary>
		internal string GetAsString()
		{
			string Result = SysUtils.EmptyStr;
			
			if (Value.VType == 256)
				Result = Value.VStrOrEncoded;
			else if (Value.VType == 257)
				Result = TEncodedParser.RemoveDateAndSsnSyntax(Value.VStrOrEncoded);
			else if (
			    (FValue.VType == 258)
			    || (FValue.VType == 259))
				Result = "";
			else if (Value.VType == 5)
				Result = TDelfFormatting.DoubleToDoubleString(Value.VDouble);
			else if (Value.VType == 6)
				Result = TDelfFormatting.DoubleToDoubleString(Value.VCurrency);
			else if (
			    (Value.VType == 3)
			    || (Value.VType == 2)) {
				// Given the enclosing test, only 2 or 3 can reach this switch; a conversion
				// exception is reported as a type error rather than passed on.
				try {
					switch (Value.VType) {
						case 2:
							Result = SysUtils.IntToStr(Value.VSmallint);
							break;
						
						case 3:
							Result = SysUtils.IntToStr(Value.VInteger);
							break;
						
						default:
							Result = SysUtils.EmptyStr;
							break;
					}
				}
				catch (System.Exception) {
					Result = SysUtils.EmptyStr;
					TypeError("GetAsString");
				}
			}
			else TypeError("GetAsString");
			return Result;
		}
		
		internal void SetAsBoolean(bool V)
		{
			// True is stored as -1 (all bits set in the word) and false as 0; FromBin applies the
			// same mapping.
			FValue.VBoolean = (Borland.Delphi.WordBool)(V == false ? 0 : -1);
			FValue.VType = 11;
		}
		
		internal void SetAsDouble(double V)
		{
			FValue.VDouble = V;
			FValue.VType = 5;
		}
		
		internal void SetAsEncoded(string V)
		{
			FValue.VStrOrEncoded = V;
			FValue.VType = 257;
		}
		
		internal void SetAsInteger(int V)
		{
			FValue.VInteger = V;
			FValue.VType = 3;
		}
		
		internal void SetAsString(string V)
		{
			FValue.VStrOrEncoded = V;
			FValue.VType = 256;
		}
		
		internal ushort GetValueType()
		{
			return FValue.VType;
		}
		
		/// <summary>
		/// Only the low byte is tested, so Locked = 256 reads as unlocked while 1 reads as locked.
		/// </summary>
		internal bool GetValueLocked()
		{
			return ((FValue.Locked & 255) != 0);
		}
		
		internal void SetValueLocked(bool V)
		{
			// Stores exactly 1 or 0, so values written here always give the intended result in the
			// low-byte test.
			FValue.Locked = V == false ? (ushort)0 : (ushort)1;
		}
		
		internal double GetAsCurrency()
		{
			if (Value.VType == 6)
				return Value.VCurrency;
			else if (
			    (FValue.VType == 258)
			    || (FValue.VType == 259))
				return 0;
			else {
				TypeError("GetAsCurrency");
				return 0;
			}
			
		}
		
		internal float GetAsSingle()
		{
			if (Value.VType == 4)
				return Value.VSingle;
			else if (
			    (FValue.VType == 258)
			    || (FValue.VType == 259))
				return 0;
			else {
				TypeError("GetAsSingle");
				return 0;
			}
			
		}
		
		internal short GetAsSmallInt()
		{
			if (Value.VType == 2)
				return Value.VSmallint;
			else if (
			    (FValue.VType == 258)
			    || (FValue.VType == 259))
				return 0;
			else {
				TypeError("GetAsSmallInt");
				return 0;
			}
			
		}
		
		internal void SetAsCurrency(double V)
		{
			FValue.VCurrency = V;
			FValue.VType = 6;
		}
		
		internal void SetAsSingle(float V)
		{
			FValue.VSingle = V;
			FValue.VType = 4;
		}
		
		internal void SetAsSmallInt(short V)
		{
			FValue.VSmallint = V;
			FValue.VType = 2;
		}
		
		internal byte GetAsByte()
		{
			if (Value.VType == 17)
				return Value.VByte;
			else if (
			    (FValue.VType == 258)
			    || (FValue.VType == 259))
				return 0;
			else {
				TypeError("GetAsByte");
				return 0;
			}
			
		}
		
		/// <summary>
		/// For an encoded value, the date syntax is stripped and the remaining text parsed with
		/// DcDateStrFormatToDate; a failed parse or an exception yields date 0 instead of an error.
		/// A stored date (VType 7) is returned directly. Any other type except nothing or undefined
		/// throws.
		/// </summary>
		internal Borland.Delphi.TDateTime GetAsDate()
		{
			Borland.Delphi.TDateTime Result;
			string TempStr;
			
			if (Value.VType == 257) {
				TempStr = TEncodedParser.RemoveDateAndSsnSyntax(Value.VStrOrEncoded);
				try {
					if (!TDelfFormatting.DcDateStrFormatToDate(TempStr, out Result))
						Result = (Borland.Delphi.TDateTime)0;
				}
				catch (System.Exception) {
					Result = (Borland.Delphi.TDateTime)0;
				}
			}
			else if (Value.VType == 7)
				Result = (Borland.Delphi.TDateTime)(Value.VDate);
			else if (
			    (FValue.VType == 258)
			    || (FValue.VType == 259))
				Result = (Borland.Delphi.TDateTime)0;
			else {
				Result = (Borland.Delphi.TDateTime)0;
				TypeError("GetAsDate");
			}
			return Result;
		}
		
		internal int GetAsError()
		{
			if (Value.VType == 10)
				return Value.VError;
			else if (
			    (FValue.VType == 258)
			    || (FValue.VType == 259))
				return 0;
			else {
				TypeError("GetAsError");
				return 0;
			}
			
		}
		
		internal void SetAsByte(byte V)
		{
			FValue.VByte = V;
			FValue.VType = 17;
		}
		
		internal void SetAsDate(Borland.Delphi.TDateTime V)
		{
			FValue.VDate = (double)V;
			FValue.VType = 7;
		}
		
		internal void SetAsError(int V)
		{
			FValue.VError = V;
			FValue.VType = 10;
		}
		
		/// <summary>
		/// Always throws; the message carries the caller's name and the current VType code so that
		/// a mismatch can be traced.
		/// </summary>
		internal void TypeError(string FunctionName)
		{
			throw new System.Exception(SysUtils.Format("Wrong type in TBinParamObj.%s ValueType=%d", new object [] {FunctionName, ValueType}));
		}
		
		/// <summary>
		/// Starts with a fresh metadata object, VType 0, cleared header words and no storage path.
		/// </summary>
		public TBinParamObj()
		{
			FMeta = new TMetaObj();
			FValue.VType = 0;
			FValue.Locked = 0;
			FValue.DelphiAllocated = 0;
			FValue.Reserved3 = 0;
			FValue.VError = 0;
			FStoragePath = null;
		}
		
		/// <summary>
		/// Only the owned meta and storage path are freed; a second call does nothing because
		/// Disposed_ is already set.
		/// </summary>
		public virtual void Dispose()
		{
			if (!Disposed_) {
				if (FMeta != null)
					FMeta.Free();
				if (FStoragePath != null)
					FStoragePath.Free();
				Disposed_ = true;
			}
		}
		
		/// <summary>
		/// Meta and StoragePath go through their setters, so this object gets its own duplicates
		/// rather than sharing the source's objects.
		/// </summary>
		public void Assign(TBinParamObj BinParamObj)
		{
			Meta = BinParamObj.Meta;
			FValue = BinParamObj.Value;
			StoragePath = BinParamObj.StoragePath;
		}
		
		/// <summary>
		/// The copy is made through Assign, so its metadata and storage path are duplicated as
		/// described there.
		/// </summary>
		public TBinParamObj Duplicate()
		{
			TBinParamObj Result = new TBinParamObj();
			
			Result.Assign(this);
			return Result;
		}
		
		/// <summary>
		/// Replaces any existing path with a new empty one; FromBin calls this before reading a
		/// stored path.
		/// </summary>
		public void InitStoragePath()
		{
			if (FStoragePath != null)
				FStoragePath.Free();
			FStoragePath = new TStoragePathObj();
		}
		
		/// <summary>
		/// Only the type code changes. The old field contents stay in FValue, and every reader
		/// ignores them while VType is 258, though ToBin still writes VStrOrEncoded.
		/// </summary>
		public void SetAsNothing()
		{
			FValue.VType = 258;
		}
		
		public void SetAsUndefined()
		{
			FValue.VType = 259;
		}
		
		/// <summary>
		/// A display conversion that never throws: types without a case here (date, byte, error,
		/// nothing, undefined, 0) give "". Unlike GetAsString, it also formats single and boolean
		/// values.
		/// </summary>
		public string ValueToString()
		{
			string Result = "";
			
			switch (FValue.VType) {
				case 2:
					Result = SysUtils.IntToStr(FValue.VSmallint);
					break;
				
				case 3:
					Result = SysUtils.IntToStr(FValue.VInteger);
					break;
				
				case 4:
					Result = TDelfFormatting.DoubleToDoubleString(FValue.VSingle);
					break;
				
				case 5:
					Result = TDelfFormatting.DoubleToDoubleString(FValue.VDouble);
					break;
				
				case 6:
					Result = TDelfFormatting.DoubleToDoubleString(FValue.VCurrency);
					break;
				
				case 11:
					Result = TDelfFormatting.BooleanToBooleanString((int)FValue.VBoolean != 0);
					break;
				
				case 256:
					Result = FValue.VStrOrEncoded;
					break;
				
				case 257:
					Result = TEncodedParser.RemoveDateAndSsnSyntax(FValue.VStrOrEncoded);
					break;
			}
			return Result;
		}
		
		/// <summary>
		/// Encoded values report the type name from the metadata's BinType rather than a fixed
		/// word. Unlisted codes (smallint, single, currency, date, byte, error) return "".
		/// </summary>
		public string ValueTypeAsString()
		{
			switch (ValueType) {
				case 3:
					return "Integer";
				
				case 5:
					return "Double";
				
				case 11:
					return "BOOL";
				
				case 256:
					return "String";
				
				case 257:
					return FMeta.BinType.TypeAsStr;
				
				case 258:
					return TDelfFormatting.NothingString();
				
				case 259:
					return TDelfFormatting.UndefinedString();
			}
			return "";
		}
		
		/// <summary>
		/// Each Default reader accepts only its exact type code and returns DefValue for nothing or
		/// undefined, so AsIntegerDefault(5) on an undefined value gives 5. Any other type throws
		/// through TypeError. Only VType 256 passes here; 257 does not.
		/// </summary>
		public string AsStringDefault(string DefValue)
		{
			if (FValue.VType == 256)
				return FValue.VStrOrEncoded;
			else if (
			    (FValue.VType == 258)
			    || (FValue.VType == 259))
				return DefValue;
			else {
				TypeError("AsStringDefault");
				return SysUtils.EmptyStr;
			}
			
		}
		
		public int AsIntegerDefault(int DefValue)
		{
			if (FValue.VType == 3)
				return FValue.VInteger;
			else if (
			    (FValue.VType == 258)
			    || (FValue.VType == 259))
				return DefValue;
			else {
				TypeError("AsIntegerDefault");
				return 0;
			}
			
		}
		
		public short AsSmallIntDefault(short DefValue)
		{
			if (FValue.VType == 2)
				return FValue.VSmallint;
			else if (
			    (FValue.VType == 258)
			    || (FValue.VType == 259))
				return DefValue;
			else {
				TypeError("AsSmallIntDefault");
				return 0;
			}
			
		}
		
		public float AsSingleDefault(float DefValue)
		{
			if (FValue.VType == 4)
				return FValue.VSingle;
			else if (
			    (FValue.VType == 258)
			    || (FValue.VType == 259))
				return DefValue;
			else {
				TypeError("AsSingleDefault");
				return 0;
			}
			
		}
		
		/// <summary>
		/// The stored double is converted to the Currency type on return.
		/// </summary>
		public Borland.Delphi.Currency AsCurrencyDefault(Borland.Delphi.Currency DefValue)
		{
			if (FValue.VType == 6)
				return (Borland.Delphi.Currency)FValue.VCurrency;
			else if (
			    (FValue.VType == 258)
			    || (FValue.VType == 259))
				return DefValue;
			else {
				TypeError("AsCurrencyDefault");
				return (Borland.Delphi.Currency)0;
			}
			
		}
		
		public double AsDoubleDefault(double DefValue)
		{
			if (FValue.VType == 5)
				return FValue.VDouble;
			else if (
			    (FValue.VType == 258)
			    || (FValue.VType == 259))
				return DefValue;
			else {
				TypeError("AsDoubleDefault");
				return 0;
			}
			
		}
		
		public bool AsBooleanDefault(bool DefValue)
		{
			if (FValue.VType == 11)
				return (int)FValue.VBoolean != 0;
			else if (
			    (FValue.VType == 258)
			    || (FValue.VType == 259))
				return DefValue;
			else {
				TypeError("AsBooleanDefault");
				return false;
			}
			
		}
		
		public Borland.Delphi.TDateTime AsDateDefault(Borland.Delphi.TDateTime DefValue)
		{
			if (FValue.VType == 7)
				return (Borland.Delphi.TDateTime)(FValue.VDate);
			else if (
			    (FValue.VType == 258)
			    || (FValue.VType == 259))
				return DefValue;
			else {
				TypeError("AsDateDefault");
				return (Borland.Delphi.TDateTime)0;
			}
			
		}
		
		public byte AsByteDefault(byte DefValue)
		{
			if (FValue.VType == 17)
				return FValue.VByte;
			else if (
			    (FValue.VType == 258)
			    || (FValue.VType == 259))
				return DefValue;
			else {
				TypeError("AsByteDefault");
				return 0;
			}
			
		}
		
		public int AsErrorDefault(int DefValue)
		{
			if (FValue.VType == 10)
				return FValue.VError;
			else if (
			    (FValue.VType == 258)
			    || (FValue.VType == 259))
				return DefValue;
			else {
				TypeError("AsErrorDefault");
				return 0;
			}
			
		}
		
		public string AsEncodedDefault(string DefValue)
		{
			if (FValue.VType == 257)
				return FValue.VStrOrEncoded;
			else if (
			    (FValue.VType == 258)
			    || (FValue.VType == 259))
				return DefValue;
			else {
				TypeError("AsEncodedDefault");
				return SysUtils.EmptyStr;
			}
			
		}
		
		/// <summary>
		/// The write order is: metadata; then VType, Locked, DelphiAllocated and Reserved3 as
		/// 2-byte words; then VStrOrEncoded for every type; then a payload whose width depends on
		/// VType; then a 1-byte flag and, if present, the storage path. FromBin reads in the same
		/// order, so any change must be made in both methods.
		/// </summary>
		public void ToBin(TStream MS)
		{
			FMeta.ToBin(MS);
			MS.Write(FValue.VType, 2);
			MS.Write(FValue.Locked, 2);
			MS.Write(FValue.DelphiAllocated, 2);
			MS.Write(FValue.Reserved3, 2);
			TStreamHelper.WriteString(MS, FValue.VStrOrEncoded);
			// Types with no case here (0, 1 and the string, encoded, nothing and undefined codes)
			// add no payload; their text has already gone out through WriteString.
			switch (FValue.VType) {
				case 2:
					MS.Write(FValue.VSmallint, 2);
					break;
				
				case 3:
					MS.Write(FValue.VInteger, 4);
					break;
				
				case 10:
					MS.Write(FValue.VError, 4);
					break;
				
				case 17:
					MS.Write(FValue.VByte, 1);
					break;
				
				case 11:
					// The WordBool is narrowed to a 1-byte bool, so the stream holds one byte
					// whether the word was -1 or 1.
					bool VBoolean = (int)FValue.VBoolean != 0;
					MS.Write(VBoolean, 1);
					break;
				
				case 4:
					MS.Write(FValue.VSingle, 4);
					break;
				
				case 5:
					MS.Write(FValue.VDouble, 8);
					break;
				
				case 6:
					MS.Write(FValue.VCurrency, 8);
					break;
				
				case 7:
					MS.Write(FValue.VDate, 8);
					break;
				
				case 0:
					break;
				
				case 1:
					break;
			}
			bool SaveStoragePath = (FStoragePath != null);
			MS.Write(SaveStoragePath, 1);
			if (SaveStoragePath)
				FStoragePath.ToBin(MS);
		}
		
		/// <summary>
		/// Mirrors ToBin and reads into the existing FMeta and FValue. When Command is 312, the
		/// type-dependent payload is not read, so the next byte taken is the storage-path flag.
		/// When that flag is false, the current StoragePath is left as it was.
		/// </summary>
		public void FromBin(TStream MS, int Command)
		{
			bool SaveStoragePath = false;
			
			FMeta.FromBin(MS);
			MS.Read(ref FValue.VType, 2);
			MS.Read(ref FValue.Locked, 2);
			MS.Read(ref FValue.DelphiAllocated, 2);
			MS.Read(ref FValue.Reserved3, 2);
			FValue.VStrOrEncoded = TStreamHelper.ReadString(MS);
			if (Command != 312) {
				switch (FValue.VType) {
					case 2:
						MS.Read(ref FValue.VSmallint, 2);
						break;
					
					case 3:
						MS.Read(ref FValue.VInteger, 4);
						break;
					
					case 10:
						MS.Read(ref FValue.VError, 4);
						break;
					
					case 17:
						MS.Read(ref FValue.VByte, 1);
						break;
					
					case 11:
						bool VBoolean = false;
						MS.Read(ref VBoolean, 1);
						// Restores the -1/0 word form that SetAsBoolean uses.
						FValue.VBoolean = (Borland.Delphi.WordBool)(VBoolean == false ? 0 : -1);
						break;
					
					case 4:
						MS.Read(ref FValue.VSingle, 4);
						break;
					
					case 5:
						MS.Read(ref FValue.VDouble, 8);
						break;
					
					case 6:
						MS.Read(ref FValue.VCurrency, 8);
						break;
					
					case 7:
						MS.Read(ref FValue.VDate, 8);
						break;
				}
			}
			MS.Read(ref SaveStoragePath, 1);
			if (SaveStoragePath) {
				InitStoragePath();
				FStoragePath.FromBin(MS);
			}
		}
		
		/// <summary>
		/// The getter returns the owned object itself; the setter stores a copy.
		/// </summary>
		[Browsable(false)]
		public TMetaObj Meta {
			get {
				return FMeta;
			}
			set {
				SetMeta(value);
			}
		}
		/// <summary>
		/// The setter replaces the whole record, including VType and Locked, without any type
		/// check.
		/// </summary>
		[Browsable(false)]
		public TDelfValueRec Value {
			get {
				return FValue;
			}
			set {
				FValue = value;
			}
		}
		[Browsable(false)]
		public ushort ValueType {
			get {
				return GetValueType();
			}
		}
		[Browsable(false)]
		public bool ValueLocked {
			get {
				return GetValueLocked();
			}
			set {
				SetValueLocked(value);
			}
		}
		[Browsable(false)]
		public string AsString {
			get {
				return GetAsString();
			}
			set {
				SetAsString(value);
			}
		}
		[Browsable(false)]
		public int AsInteger {
			get {
				return GetAsInteger();
			}
			set {
				SetAsInteger(value);
			}
		}
		[Browsable(false)]
		public short AsSmallInt {
			get {
				return GetAsSmallInt();
			}
			set {
				SetAsSmallInt(value);
			}
		}
		[Browsable(false)]
		public float AsSingle {
			get {
				return GetAsSingle();
			}
			set {
				SetAsSingle(value);
			}
		}
		[Browsable(false)]
		public double AsCurrency {
			get {
				return GetAsCurrency();
			}
			set {
				SetAsCurrency(value);
			}
		}
		[Browsable(false)]
		public double AsDouble {
			get {
				return GetAsDouble();
			}
			set {
				SetAsDouble(value);
			}
		}
		[Browsable(false)]
		public bool AsBoolean {
			get {
				return GetAsBoolean();
			}
			set {
				SetAsBoolean(value);
			}
		}
		[Browsable(false)]
		public Borland.Delphi.TDateTime AsDate {
			get {
				return GetAsDate();
			}
			set {
				SetAsDate(value);
			}
		}
		[Browsable(false)]
		public byte AsByte {
			get {
				return GetAsByte();
			}
			set {
				SetAsByte(value);
			}
		}
		[Browsable(false)]
		public int AsError {
			get {
				return GetAsError();
			}
			set {
				SetAsError(value);
			}
		}
		[Browsable(false)]
		public string AsEncoded {
			get {
				return GetAsEncoded();
			}
			set {
				SetAsEncoded(value);
			}
		}
		[Browsable(false)]
		public TStoragePathObj StoragePath {
			get {
				return FStoragePath;
			}
			set {
				SetStoragePath(value);
			}
		}
		public void Free()
		{
			TObjectHelper.Free(this);
		}
		
		public object FieldAddress(string AName)
		{
			return TObjectHelper.FieldAddress(this, AName);
		}
		
		public void Dispatch(ref object Message)
		{
			TObjectHelper.Dispatch(this, ref Message);
		}
		
	}
	
	[TUnitNameAttribute("DelfTypesUnit")]
	public partial class TMetaObj : System.IDisposable
	{
		/// <summary>
		/// Tag that picks the label in ToString; it defaults to MetaForm.
		/// </summary>
		internal TMetaTag FMetaTag;
		/// <summary>
		/// Never null while the object is live: the constructor creates it, and the setter replaces
		/// null with a new empty path.
		/// </summary>
		internal TBinPathObj FBinPath;
		internal TBinTypeObj FBinType;
		protected internal bool Disposed_;
		/// <summary>
		/// Frees the current path and stores a copy of Value, or a new empty path when Value is
		/// null, so BinPath is always usable.
		/// </summary>
		internal void SetBinPath(TBinPathObj Value)
		{
			FBinPath.Free();
			if (Value != null)
				FBinPath = Value.Duplicate();
			else FBinPath = new TBinPathObj();
		}
		
		internal void SetBinType(TBinTypeObj Value)
		{
			FBinType.Free();
			if (Value != null)
				FBinType = Value.Duplicate();
			else FBinType = new TBinTypeObj();
		}
		
		public TMetaObj()
		{
			FMetaTag = TMetaTag.MetaForm;
			FBinPath = new TBinPathObj();
			FBinType = new TBinTypeObj();
		}
		
		public virtual void Dispose()
		{
			if (!Disposed_) {
				FBinPath.Free();
				FBinType.Free();
				Disposed_ = true;
			}
		}
		
		/// <summary>
		/// Copies the tag directly and duplicates the path and type through their setters.
		/// </summary>
		public void Assign(TMetaObj MetaObj)
		{
			FMetaTag = MetaObj.MetaTag;
			BinPath = MetaObj.BinPath;
			BinType = MetaObj.BinType;
		}
		
		public TMetaObj Duplicate()
		{
			TMetaObj Result = new TMetaObj();
			
			Result.Assign(this);
			return Result;
		}
		
		/// <summary>
		/// Builds "label path". MetaRoot takes its label from the TMetaTagStr table, indexed by the
		/// tag byte, and MetaType appends that table entry after "Attr" and the path. Tags without
		/// a case give "".
		/// </summary>
		public override string ToString()
		{
			string Result = "";
			
			switch (MetaTag) {
				case TMetaTag.MetaRoot:
					Result = DelfTypesUnit.Units.DelfTypesUnit.TMetaTagStr[(byte)FMetaTag] + " " + BinPath.ToString();
					break;
				
				case TMetaTag.MetaForm:
					Result = "Form " + BinPath.ToString();
					break;
				
				case TMetaTag.MetaInstance:
					Result = "Instance " + BinPath.ToString();
					break;
				
				case TMetaTag.MetaPage:
					Result = "Page " + BinPath.ToString();
					break;
				
				case TMetaTag.MetaGroup:
					Result = "Group " + BinPath.ToString();
					break;
				
				case TMetaTag.MetaEndless:
					Result = "Endless " + BinPath.ToString();
					break;
				
				case TMetaTag.MetaField:
					Result = "Field " + BinPath.ToString();
					break;
				
				case TMetaTag.MetaAttribute:
					Result = "Attr " + BinPath.ToString();
					break;
				
				case TMetaTag.MetaType:
					Result = "Attr " + BinPath.ToString() + " " + DelfTypesUnit.Units.DelfTypesUnit.TMetaTagStr[(byte)FMetaTag];
					break;
			}
			return Result;
		}
		
		/// <summary>
		/// Writes the two tags as 4-byte ints, then the path. Only BinType's tag is stored, so no
		/// other BinType state passes through the stream.
		/// </summary>
		public void ToBin(TStream MS)
		{
			// The byte goes through sbyte before widening, so tags 128-255 are written as
			// negatives. For example, 200 becomes -56, and FromBin's byte cast takes the low 8
			// bits, giving 200 again.
			int TagValue = ((sbyte)((byte)(FMetaTag)));
			MS.Write(TagValue, 4);
			TagValue = ((sbyte)((byte)(FBinType.FBinTypeTag)));
			MS.Write(TagValue, 4);
			FBinPath.ToBin(MS);
		}
		
		/// <summary>
		/// Reads into the existing FBinType and FBinPath, which the constructor creates.
		/// </summary>
		public void FromBin(TStream MS)
		{
			int TagValue = 0;
			
			MS.Read(ref TagValue, 4);
			FMetaTag = (TMetaTag)((byte)TagValue);
			MS.Read(ref TagValue, 4);
			FBinType.FBinTypeTag = (TBinTypeTag)((byte)TagValue);
			FBinPath.FromBin(MS);
		}
		
		[Browsable(false)]
		public TMetaTag MetaTag {
			get {
				return FMetaTag;
			}
			set {
				FMetaTag = value;
			}
		}
		[Browsable(false)]
		public TBinPathObj BinPath {
			get {
				return FBinPath;
			}
			set {
				SetBinPath(value);
			}
		}
		[Browsable(false)]
		public TBinTypeObj BinType {
			get {
				return FBinType;
			}
			set {
				SetBinType(value);
			}
		}
		public void Free()
		{
			TObjectHelper.Free(this);
		}
		
		public object FieldAddress(string AName)
		{
			return TObjectHelper.FieldAddress(this, AName);
		}
		
		public void Dispatch(ref object Message)
		{
			TObjectHelper.Dispatch(this, ref Message);
		}
		
	}
}
