/*
 * Wraps an ADO _Parameter as an item of a TParameters collection, creating that object lazily on
 * first access and using it as the only storage. Every property reads from ParameterObject, and
 * most setters write to it and then call Changed(false). Attributes, DataType and Direction are
 * converted in both directions through lookup tables in the ADODB unit. Assign and AssignTo copy
 * settings to and from other parameters, fields, TParam objects, string lists and
 * stream-persistable objects. LoadFromFile and LoadFromStream read a whole stream into Value.
 */
using Borland.Vcl;
using Borland.Vcl.Units;
using Borland.Delphi;
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Text;
using ADODB = CYVEVIA.Vcl.Units.ADODB;

namespace CYVEVIA.Vcl
{
	[TUnitNameAttribute("CYVEVIA.Vcl.ADODB")]
	public class TParameter : TCollectionItem
	{
		/// <summary>
		/// Holds the ADO parameter; it stays null until GetParameter creates it.
		/// </summary>
		internal _Parameter FParameter;

		/// <summary>
		/// Builds the set by testing each attribute's ADO flag against the stored integer. For
		/// example, if that integer contains only paNullable's flag, the result holds only the bit
		/// 1 &lt;&lt; ord(paNullable).
		/// </summary>
		internal TParameterAttributes GetAttributes()
		{
			TParameterAttributes result;
			TParameterAttribute t;
			int i;

			result = 0;
			i = ParameterObject.Attributes;
			// A stored value of zero skips the loop and gives the empty set.
			if (i != 0)
			{
				// The loop has no exit condition of its own and stops only at the break on paLong,
				// so paLong must stay the last member tested.
				for (t = TParameterAttribute.paSigned; ;
				t = t+1)
				{
					if ((ADODB.ParameterAttributeValues[(byte)t] & i) != 0)
					{
						// Only ordinals below 8 can be shifted into the set, so any member at or
						// above 8 is skipped.
						if ((int)(t) < 8)
						{
							result |= (TParameterAttributes)(1 << (int)t);
						}
					}
					if (t == TParameterAttribute.paLong)
						break;
				}
			}
			return result;
		}

		internal TFieldType GetDataType()
		{
			return ADODB.ADOTypeToFieldType(ParameterObject.Type_, true);
		}

		internal string GetName()
		{
			return ParameterObject.Name;
		}

		internal byte GetNumericScale()
		{
			return ParameterObject.NumericScale;
		}

		/// <summary>
		/// This only works when the item belongs to a TParameters collection, because Parameters is
		/// null otherwise. The new object gets an empty name, field type 0, input direction and
		/// size 0.
		/// </summary>
		internal _Parameter GetParameter()
		{
			_Parameter result;

			if (FParameter == null)
				FParameter = Parameters.Create_Parameter("", (TFieldType)0, TParameterDirection.pdInput, 0);
			result = FParameter;
			return result;
		}

		internal TParameterDirection GetParameterDirection()
		{
			// Reverses the table lookup used in SetParameterDirection by turning the ADO direction
			// back into an enum ordinal.
			return (TParameterDirection)ADODB.OleEnumToOrd(ADODB.ParameterDirectionValues, ParameterObject.Direction);
		}

		internal byte GetPrecision()
		{
			return (byte)ParameterObject.Precision;
		}

		internal Properties GetProperties()
		{
			return ParameterObject.Properties;
		}

		internal int GetSize()
		{
			return (int)ParameterObject.Size;
		}

		[return: Variant]
		internal Object GetValue()
		{
			return ADODB.OleVarDataToVariant(ParameterObject.Value);
		}

		internal void SetAttributes([In]TParameterAttributes Value)
		{
			TParameterAttribute tParameterAttribute;
			uint AttributeValue;

			// Adds one table value for each set bit. An empty set writes 0, which GetAttributes
			// then reads back as the empty set.
			AttributeValue = 0;
			if (Value != 0)
				for (tParameterAttribute = TParameterAttribute.paSigned; ;
				tParameterAttribute = (TParameterAttribute)((int)tParameterAttribute+1))
				{
					if ((int)(tParameterAttribute) < 8)
						if ((Value & (TParameterAttributes)(1 << (int)(tParameterAttribute))) != 0)
							AttributeValue += ADODB.ParameterAttributeValues[(byte)tParameterAttribute];
					if (tParameterAttribute == TParameterAttribute.paLong)
						break;
				}
			ParameterObject.Attributes = (int)(AttributeValue);
			Changed(false);
		}

		internal void SetDataType([In]TFieldType Value)
		{
			// DataTypeValues is indexed by the ordinal of the field type.
			ParameterObject.Type_ = ADODB.DataTypeValues[(int)Value];
			Changed(false);
		}

		internal void SetName([In]string Value)
		{
			ParameterObject.Name = Value;
			Changed(false);
		}

		internal void SetNumericScale([In]byte Value)
		{
			ParameterObject.NumericScale = Value;
			Changed(false);
		}

		internal void SetParameterDirection([In]TParameterDirection Value)
		{
			ParameterObject.Direction = ADODB.ParameterDirectionValues[(byte)Value];
			Changed(false);
		}

		internal void SetPrecision([In]byte Value)
		{
			ParameterObject.Precision = Value;
			Changed(false);
		}

		internal void SetSize([In]int Value)
		{
			ParameterObject.Size = (int)Value;
			Changed(false);
		}

		internal void SetValue([In][Variant]Object Value)
		{
			Object TempValue;

			// A clear or null input is stored as an OLE null and never triggers type inference.
			if (Variants.VarIsClear(Value) || Variants.VarIsNull(Value))
				TempValue = (Object)OleVariantHelper.op_Implicit(Variants.Null());
			else
			{
				// While DataType is still 0, the first non-null value fixes it from the value's
				// variant type.
				if (DataType == 0)
					SetDataType(Db.VarTypeToDataType(Variants.VarType(Value)));
				// A blob given a string is turned into a variant array before it is stored.
				if (DataType == TFieldType.ftBlob && Variants.VarType(Value) == 8)//varOleStr
					TempValue = ADODB.StringToVarArray(VariantHelper.op_Implicit(Value));
				else
					TempValue = (Object)OleVariantHelper.op_Implicit(Value);
			}
			int DataTypeSize;

			//these are the types whose size follows the value
			TFieldType tFieldType = DataType;
			if (tFieldType == TFieldType.ftUnknown || tFieldType == TFieldType.ftString ||
				tFieldType == TFieldType.ftBytes || tFieldType == TFieldType.ftVarBytes ||
				tFieldType == TFieldType.ftBlob || tFieldType == TFieldType.ftMemo ||
				tFieldType == TFieldType.ftFixedChar || tFieldType == TFieldType.ftWideString ||
				tFieldType == TFieldType.ftFixedWideChar || tFieldType == TFieldType.ftWideMemo)
			{
				DataTypeSize = (int)ADODB.VarDataSize(TempValue);
				// Size only ever grows here. For example, with Size 10, a value of data size 25
				// raises Size to 25, and a later value of size 5 leaves it at 25.
				if (Size == 0 || DataTypeSize > Size)
					Size = (int)DataTypeSize;
			}
			// Size is set before the value is written, so the value never arrives with a smaller
			// declared size.
			ParameterObject.Value = ADODB.VariantToOleVarData((Object)OleVariantHelper.op_Implicit(TempValue));
		}

		internal TParameters GetParameters()
		{
			TParameters result;

			// Gives null when the owning collection is not a TParameters, and GetParameter depends
			// on this result.
			if (Collection is TParameters)
				result = (TParameters)((TParameters)Collection);
			else
				result = null;
			return result;
		}

		protected internal override void AssignTo(MarshalByRefObject Dest)
		{
			// A field receives only the value, while a TParam receives every setting through
			// AssignToParam.
			if (Dest is TField)
				((TField)Dest).Value = Value;
			else if (Dest is TParam)
				AssignToParam(this, (TParam)Dest);
			else
				base.AssignTo(Dest);
		}

		protected internal override string GetDisplayName()
		{
			return GetName();
		}

		public override void Assign(MarshalByRefObject Source)
		{
			object MyUnknown;

			// Checks run from most to least specific. Any source that matches none of the types
			// but supports IStreamPersist is loaded as ftGraphic through a memory stream.
			if (Source is TParameter)
				AssignTParamAttrs(this, (TParameter)Source);
			else if (Source is TField)
				AssignFromField(this, (TField)Source);
			else if (Source is TParam)
				AssignFromParam(this, (TParam)Source);
			else if (Source is TStrings)
				AssignFromStrings(this, (TStrings)Source);
			else if (SysUtils.Supports((MarshalByRefObject)(Source), typeof(IStreamPersist).TypeHandle, out MyUnknown))
				AssignFromStreamPersist(this, (IStreamPersist)(MyUnknown));
			else
				base.Assign(Source);
		}

		public void AppendChunk([OleVariant]object Val)
		{
			ParameterObject.AppendChunk(Val);
		}

		public void LoadFromFile([In]string FileName, TFieldType DataType)
		{
			TStream Stream;

			// The stream is opened read-only and freed in the finally block even when loading
			// fails.
			Stream = new TFileStream(FileName, (ushort)SysUtils.fmOpenRead);
			try
			{
				LoadFromStream(Stream, DataType);
			}
			finally
			{
				Stream.Free();
			}
		}

		//The entire stream will be read into the parameter.
		public void LoadFromStream(TStream Stream, TFieldType DataType)
		{
			byte[] Buffer;
			int ReadSize;
			object VarArrayPointer;
			IntPtr PVarData;

			Buffer = null;
			// DataType is set before Value so that SetValue does not infer a different type.
			this.DataType = DataType;
			// Rewinds first, so all Stream.Size bytes are read no matter where the caller left the
			// position.
			Stream.Position = 0;
			ReadSize = (int)Stream.Size;
			switch (DataType)
			{
				case TFieldType.ftString:
				case TFieldType.ftMemo:
				case TFieldType.ftFixedChar:
					// A negative size is clamped to an empty buffer.
					Array.Resize(ref Buffer, ReadSize < 0 ? 0 : ReadSize);
					Stream.ReadBuffer(Buffer, ReadSize);
					{
						AnsiString v = new AnsiString();
						v.Data = Borland.Delphi.Units.System.__n413eda134c4adac57401114c(Buffer);
						Value = VariantHelper.op_Implicit(Borland.Delphi.Units.System.BytesOf(v));
					}
					break;
				case TFieldType.ftWideString:
				case TFieldType.ftFixedWideChar:
				case TFieldType.ftWideMemo:
					Array.Resize(ref Buffer, ReadSize < 0 ? 0 : ReadSize);
					Stream.ReadBuffer(Buffer, ReadSize);
					// Decodes the bytes as little-endian UTF-16.
					Value = VariantHelper.op_Implicit(new UnicodeEncoding(false, true).GetString(Buffer));
					break;
				default:
					// Creates a one-dimensional variant array with bounds 0 to ReadSize - 1. For
					// example, a 4-byte stream gives bounds 0 to 3, and all 4 bytes are copied.
					VarArrayPointer = OleVariantHelper.op_Implicit(Variants.VarArrayCreate(new int[2]{0, ReadSize - 1}, 17));
					// Locks the array to get a raw data pointer, and the finally block always
					// unlocks it, even if reading or copying fails.
					WinUtils.SafeArrayCheck(ActiveX.SafeArrayAccessData((IntPtr)VarArrayPointer, out PVarData));
					try
					{
						Array.Resize(ref Buffer, ReadSize < 0 ? 0 : ReadSize);
						Stream.ReadBuffer(Buffer, ReadSize);
						Marshal.Copy(Buffer, 0, PVarData, (Buffer == null ? 0 : Buffer.Length));
						// Value is assigned while the array is still locked, before the unlock in
						// the finally block.
						Value = OleVariantHelper.op_Implicit(VarArrayPointer);
					}
					finally
					{
						WinUtils.SafeArrayCheck(ActiveX.SafeArrayUnaccessData((IntPtr)VarArrayPointer));
					}
					break;
			}
		}

		/// <summary>
		/// Every read of this property can create the underlying ADO object.
		/// </summary>
		[Browsable(false)]
		public _Parameter ParameterObject
		{
			get
			{
				return GetParameter();
			}
		}

		[Browsable(false)]
		public TParameters Parameters
		{
			get
			{
				return GetParameters();
			}
		}

		[Browsable(false)]
		public Properties Properties
		{
			get
			{
				return GetProperties();
			}
		}

		[Browsable(true)]
		public string Name
		{
			get
			{
				return GetName();
			}
			[param: In]
			set
			{
				SetName((string)(value));
			}
		}

		[DefaultValue((short)0)][Browsable(true)]
		public TParameterAttributes Attributes
		{
			get
			{
				return GetAttributes();
			}
			[param: In]
			set
			{
				SetAttributes((TParameterAttributes)(value));
			}
		}

		[DefaultValue((short)0)][Browsable(true)]
		public TFieldType DataType
		{
			get
			{
				return GetDataType();
			}
			[param: In]
			set
			{
				SetDataType((TFieldType)(value));
			}
		}

		/// <summary>
		/// A default value of 1 tells the designer which Direction value need not be streamed.
		/// </summary>
		[Browsable(true)][DefaultValue((short)1)]
		public TParameterDirection Direction
		{
			get
			{
				return GetParameterDirection();
			}
			[param: In]
			set
			{
				SetParameterDirection((TParameterDirection)(value));
			}
		}

		[Browsable(true)][DefaultValue((short)0)]
		public byte NumericScale
		{
			get
			{
				return GetNumericScale();
			}
			[param: In]
			set
			{
				SetNumericScale((byte)(value));
			}
		}

		[Browsable(true)][DefaultValue((short)0)]
		public byte Precision
		{
			get
			{
				return GetPrecision();
			}
			[param: In]
			set
			{
				SetPrecision((byte)(value));
			}
		}

		[Browsable(true)][DefaultValue(0)]
		public int Size
		{
			get
			{
				return GetSize();
			}
			[param: In]
			set
			{
				SetSize((int)(value));
			}
		}

		[Variant][Browsable(true)]
		public object Value
		{
			[return: Variant]
			get
			{
				return GetValue();
			}
			[param: In]
			[param: Variant]
			set
			{
				SetValue((Object)(value));
			}
		}

		static TParameter()
		{
			// Forces the ADODB class constructor to run, so its lookup tables are ready before any
			// member uses them.
			RuntimeHelpers.RunClassConstructor(typeof(ADODB).TypeHandle);
		}

		public TParameter(TCollection Collection) : base(Collection)
		{
		}

		private static void AssignTParamAttrs([In]TParameter Self, TParameter Parameter)
		{
			Self.Attributes = Parameter.Attributes;
			// A source data type of 0 does not overwrite this item's existing type.
			if (Parameter.DataType != 0)
				Self.DataType = Parameter.DataType;
			Self.Direction = Parameter.Direction;
			Self.Name = Parameter.Name;
			Self.NumericScale = Parameter.NumericScale;
			Self.Precision = Parameter.Precision;
			Self.Size = Parameter.Size;
			// Value is copied last, so SetValue sees the data type and size that were just copied,
			// and it may still enlarge that size.
			Self.Value = Parameter.Value;
		}

		private static void AssignFromField([In]TParameter Self, TField Field)
		{
			Self.DataType = Field.DataType;
			Self.Size = Field.Size;
			Self.Value = Field.Value;
		}

		private static void AssignFromParam([In]TParameter Self, TParam Param)
		{
			// A ParamType of 0 becomes input, and any other ParamType is cast by its ordinal.
			if (Param.ParamType == 0)
				Self.Direction = TParameterDirection.pdInput;
			else
				Self.Direction = (TParameterDirection)Param.ParamType;
			Self.Name = Param.Name;
			Self.Attributes = 0;
			Self.NumericScale = (byte)(Param.NumericScale);
			Self.Precision = (byte)(Param.Precision);
			Self.Size = Param.Size;
			Self.Value = Param.Value;
			// When Value is not null, setting it above may already have inferred a data type, and
			// in that case Param.DataType is not applied.
			if (Self.DataType == 0)
				Self.DataType = Param.DataType;
		}

		private static void AssignFromStreamPersist([In]TParameter Self, [In]IStreamPersist StreamPersist)
		{
			TMemoryStream MemoryStream;

			MemoryStream = new TMemoryStream();
			try
			{
				StreamPersist.SaveToStream(MemoryStream);
				Self.LoadFromStream(MemoryStream, TFieldType.ftGraphic);
			}
			finally
			{
				MemoryStream.Free();
			}
		}

		private static void AssignFromStrings([In]TParameter Self, TStrings Source)
		{
			// Value is set first, so with DataType 0 it briefly infers a type before the next line
			// forces ftString.
			Self.Value = VariantHelper.op_Implicit(Source.Text);
			Self.DataType = TFieldType.ftString;
		}

		private static void AssignToParam([In]TParameter Self, TParam Param)
		{
			Param.Name = Self.Name;
			// Direction is cast to TParamType by its ordinal, with no table lookup.
			Param.ParamType = (TParamType)Self.Direction;
			Param.DataType = Self.DataType;
			Param.Size = Self.Size;
			Param.Precision = Self.Precision;
			Param.NumericScale = Self.NumericScale;
			Param.Value = Self.Value;
		}
	}
}
