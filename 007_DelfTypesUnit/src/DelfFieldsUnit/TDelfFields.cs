/*
 * Turns a field number into a full address and reads or writes that field by sending numbered
 * commands through TDelfInterface.GetInstance(0).NotifyDelf. An instance keeps the package, root,
 * form, instance and page parts of the address; BuildAddress adds the field segment, and the
 * instance overloads forward that address to static methods of the same name. Each static accessor
 * creates a TBinMsgArgObj, copies in the address's BinPath, sends 301 to read or 317 to write, and
 * works on entry 0 of BinDataList; the endless-list methods send 306 to 309 the same way. The
 * message is always freed in a finally block, and bool fields go through TDelfAttributes instead.
 * GetFieldNoFromPath parses the field number back out of a textual path.
 */
using Borland.Delphi;
using Borland.Delphi.System;
using Borland.Vcl;
using Borland.Vcl.SysUtils;
using System.Runtime.InteropServices;

namespace DelfFieldsUnit
{
	using DelfAddressUnit;
	using DelfAttributesUnit;
	using DelfEncodedUnit;
	using DelfExceptionsUnit;
	using DelfInterfaceUnit;
	using DelfResourceStringsUnit;
	using DelfTypesUnit;

	[TUnitName("DelfFieldsUnit")]
	public partial class TDelfFields
	{
		/// <summary>
		/// These five parts are fixed by the constructor and copied into every address BuildAddress
		/// makes; FPage already holds the "sid" prefix.
		/// </summary>
		internal System.String FPackage;
		internal int FRoot;
		internal System.String FForm;
		internal int FInstance;
		internal System.String FPage;

		/// <summary>
		/// Passes the stored parts to the factory, then two empty strings, -1, the field segment,
		/// "value" and true; for FieldNo 12 the segment is "F12". A new address is built on every
		/// call.
		/// </summary>
		internal DelfAddressUnit.IDelfAddress BuildAddress(int FieldNo)
		{
			DelfAddressUnit.IDelfAddress ResultField = default;

			ResultField = TDelfAddressFactory.New(FPackage, FRoot, FForm, FInstance, FPage, "", "", -1, "F" + Borland.Vcl.Units.SysUtils.IntToStr(FieldNo), "value", true);
			return ResultField;
		}

		/// <summary>
		/// Bool fields are read through the attribute helper, not through a direct 301 message.
		/// </summary>
		public static bool GetBoolField(DelfAddressUnit.IDelfAddress DelfAddress)
		{
			return TDelfAttributes.GetBoolAttribute(DelfAddress);
		}

		/// <summary>
		/// Returns 0.0 when NotifyDelf fails or when the first returned entry has a ValueType other
		/// than 5, so a failed read and a stored zero give the same result; no exception is raised
		/// for a type mismatch.
		/// </summary>
		public static double GetField(DelfAddressUnit.IDelfAddress DelfAddress)
		{
			double ResultField = 0.0;
			TBinMsgArgObj BinMsgArgObj;

			ResultField = 0.0;
			BinMsgArgObj = new TBinMsgArgObj();
			try
			{
				// Only the path is filled in; the value is read from BinDataList[0] after the call
				// returns.
				BinMsgArgObj.BinPath = DelfAddress.BinPath;
				if (TDelfInterface.GetInstance(0).NotifyDelf(
					301, BinMsgArgObj) && (BinMsgArgObj.BinDataList[0].ValueType == 5))
				{
					ResultField = BinMsgArgObj.BinDataList[0].AsDouble;
				}

				return ResultField;
			}
			finally
			{
				// Freed in finally, so the message is released even when NotifyDelf or the read
				// throws.
				BinMsgArgObj.Free();
			}
		}

		/// <summary>
		/// Works like GetField but accepts only ValueType 3 and returns 0 in every other case.
		/// </summary>
		public static int GetIntField(DelfAddressUnit.IDelfAddress DelfAddress)
		{
			int ResultField = 0;
			TBinMsgArgObj BinMsgArgObj;

			ResultField = 0;
			BinMsgArgObj = new TBinMsgArgObj();
			try
			{
				BinMsgArgObj.BinPath = DelfAddress.BinPath;
				if (TDelfInterface.GetInstance(0).NotifyDelf(
					301, BinMsgArgObj) && (BinMsgArgObj.BinDataList[0].ValueType == 3))
				{
					ResultField = BinMsgArgObj.BinDataList[0].AsInteger;
				}

				return ResultField;
			}
			finally
			{
				BinMsgArgObj.Free();
			}
		}

		/// <summary>
		/// Unlike the numeric getters, this does not test the returned ValueType; it asks the
		/// interface for the address's metadata type tag and picks the conversion from that.
		/// Returns "" when NotifyDelf fails and throws EDelfGetDataException for any tag other than
		/// string, date or SSN.
		/// </summary>
		public static System.String GetStringField(DelfAddressUnit.IDelfAddress DelfAddress)
		{
			System.String ResultField = default;
			TBinMsgArgObj BinMsgArgObj;
			TBinTypeTag BinTypeTag;

			ResultField = "";
			BinMsgArgObj = new TBinMsgArgObj();
			try
			{
				BinMsgArgObj.BinPath = DelfAddress.BinPath;
				if (TDelfInterface.GetInstance(0).NotifyDelf(
					301, BinMsgArgObj))
				{
					// The tag is only looked up after a successful 301 call, so a failed call
					// never throws here.
					BinTypeTag = TDelfInterface.GetInstance(0).GetMetaBinTypeTag(DelfAddress);
					switch (BinTypeTag)
					{
						case TBinTypeTag.TypetagString:
							{
								ResultField = BinMsgArgObj.BinDataList[0].AsString;

								break;
							}
						case TBinTypeTag.TypetagDate:
						case TBinTypeTag.TypetagSsn:
							{
								// Date and SSN values are read from the encoded form rather than
								// from AsString and are passed through TEncodedParser before being
								// returned.
								ResultField = TEncodedParser.RemoveDateAndSsnSyntax(BinMsgArgObj.BinDataList[0].AsEncoded);

								break;
							}
						default:
							{
								// The message names the unsupported tag by indexing TBinTypeTagStr
								// with the tag's byte value.
								throw new EDelfGetDataException(DelfResourceStringsUnit.Units.DelfResourceStringsUnit.DelfGetXField_DataException, DelfTypesUnit.Units.DelfTypesUnit.TBinTypeTagStr[(byte)BinTypeTag]);
							}
					}
				}

				return ResultField;
			}
			finally
			{
				BinMsgArgObj.Free();
			}
		}

		/// <summary>
		/// Adds one entry holding the double and returns the result of the 317 call; unlike
		/// SetStringField, it does not check the address's metadata type first.
		/// </summary>
		public static bool SetField(DelfAddressUnit.IDelfAddress DelfAddress, double FloatValue)
		{
			TBinMsgArgObj BinMsgArgObj;

			BinMsgArgObj = new TBinMsgArgObj();
			try
			{
				BinMsgArgObj.BinPath = DelfAddress.BinPath;
				// Entry 0 has to exist before it can be written, so one entry is added first.
				BinMsgArgObj.BinDataList.AddNew();
				BinMsgArgObj.BinDataList[0].AsDouble = FloatValue;

				return TDelfInterface.GetInstance(0).NotifyDelf(317, BinMsgArgObj);
			}
			finally
			{
				BinMsgArgObj.Free();
			}
		}

		/// <summary>
		/// The address's type tag decides how the text is stored. A string tag stores it as is.
		/// Date and SSN wrap non-empty text, so "123" is sent as "&lt;&lt;123&gt;&gt;" with a type
		/// meta; "" sends nothing with MetaNone. An encoded tag sends the text unchanged with a
		/// type meta. Any other tag throws before a message is sent.
		/// </summary>
		public static bool SetStringField(DelfAddressUnit.IDelfAddress DelfAddress, string StrValue)
		{
			bool ResultField = false;
			TBinMsgArgObj BinMsgArgObj;
			TBinTypeTag BinTypeTag;

			ResultField = false;
			BinMsgArgObj = new TBinMsgArgObj();
			try
			{
				BinMsgArgObj.BinPath = DelfAddress.BinPath;
				BinMsgArgObj.BinDataList.AddNew();
				// The tag is fetched before the send, so an unsupported tag throws without any 317
				// call being made.
				BinTypeTag = TDelfInterface.GetInstance(0).GetMetaBinTypeTag(DelfAddress);
				switch (BinTypeTag)
				{
					case TBinTypeTag.TypetagString:
						{
							BinMsgArgObj.BinDataList[0].AsString = StrValue;

							break;
						}
					case TBinTypeTag.TypetagDate:
					case TBinTypeTag.TypetagSsn:
						{
							if (StrValue != "")
							{
								BinMsgArgObj.BinDataList[0].AsEncoded = "<<" + StrValue + ">>";
								BinMsgArgObj.BinDataList[0].Meta.MetaTag = TMetaTag.MetaType;
								BinMsgArgObj.BinDataList[0].Meta.BinType.BinTypeTag = BinTypeTag;
								// The meta carries the tag itself with an empty TypeAsStr, the
								// same shape the encoded branch uses below.
								BinMsgArgObj.BinDataList[0].Meta.BinType.TypeAsStr = "";
							}
							else
							{
								// Only the exact empty string reaches this branch; it sends no
								// value and drops the type meta.
								BinMsgArgObj.BinDataList[0].SetAsNothing();
								BinMsgArgObj.BinDataList[0].Meta.MetaTag = TMetaTag.MetaNone;
							}

							break;
						}
					case TBinTypeTag.TypetagEncoded:
						{
							BinMsgArgObj.BinDataList[0].AsEncoded = StrValue;
							BinMsgArgObj.BinDataList[0].Meta.MetaTag = TMetaTag.MetaType;
							BinMsgArgObj.BinDataList[0].Meta.BinType.BinTypeTag = BinTypeTag;
							BinMsgArgObj.BinDataList[0].Meta.BinType.TypeAsStr = "";

							break;
						}
					default:
						{
							throw new EDelfSetDataException(DelfResourceStringsUnit.Units.DelfResourceStringsUnit.DelfSetXField_DataException, DelfTypesUnit.Units.DelfTypesUnit.TBinTypeTagStr[(byte)BinTypeTag]);
						}
				}

				ResultField = TDelfInterface.GetInstance(0).NotifyDelf(317, BinMsgArgObj);

				return ResultField;
			}
			finally
			{
				BinMsgArgObj.Free();
			}
		}

		/// <summary>
		/// Bool fields are written through the attribute helper, matching GetBoolField.
		/// </summary>
		public static bool SetBoolField(DelfAddressUnit.IDelfAddress DelfAddress, bool BoolValue)
		{
			return TDelfAttributes.SetBoolAttribute(DelfAddress, BoolValue);
		}

		/// <summary>
		/// Sends 306. On success it copies the row returned in the message's BinPath into the
		/// caller's address, so the caller's DelfAddress changes as a side effect.
		/// </summary>
		public static bool EndlessAdd(DelfAddressUnit.IDelfAddress DelfAddress)
		{
			bool ResultField = false;
			TBinMsgArgObj BinMsgArgObj;

			BinMsgArgObj = new TBinMsgArgObj();
			try
			{
				BinMsgArgObj.BinPath = DelfAddress.BinPath;
				ResultField = TDelfInterface.GetInstance(0).NotifyDelf(306, BinMsgArgObj);
				if (ResultField)
					DelfAddress.BinPath.Row = BinMsgArgObj.BinPath.Row;

				return ResultField;
			}
			finally
			{
				BinMsgArgObj.Free();
			}
		}

		/// <summary>
		/// Sends 307 for the address's path and returns the result; the caller's address is left
		/// untouched.
		/// </summary>
		public static bool EndlessClrList(DelfAddressUnit.IDelfAddress DelfAddress)
		{
			bool ResultField = false;
			TBinMsgArgObj BinMsgArgObj;

			BinMsgArgObj = new TBinMsgArgObj();
			try
			{
				BinMsgArgObj.BinPath = DelfAddress.BinPath;
				ResultField = TDelfInterface.GetInstance(0).NotifyDelf(307, BinMsgArgObj);

				return ResultField;
			}
			finally
			{
				BinMsgArgObj.Free();
			}
		}

		/// <summary>
		/// Sends 308 and returns the result; no row is copied back as EndlessAdd does.
		/// </summary>
		public static bool EndlessDelete(DelfAddressUnit.IDelfAddress DelfAddress)
		{
			bool ResultField = false;
			TBinMsgArgObj BinMsgArgObj;

			BinMsgArgObj = new TBinMsgArgObj();
			try
			{
				BinMsgArgObj.BinPath = DelfAddress.BinPath;
				ResultField = TDelfInterface.GetInstance(0).NotifyDelf(308, BinMsgArgObj);

				return ResultField;
			}
			finally
			{
				BinMsgArgObj.Free();
			}
		}

		/// <summary>
		/// Sends 309 and returns the result; the row in the caller's address is not updated.
		/// </summary>
		public static bool EndlessInsert(DelfAddressUnit.IDelfAddress DelfAddress)
		{
			bool ResultField = false;
			TBinMsgArgObj BinMsgArgObj;

			BinMsgArgObj = new TBinMsgArgObj();
			try
			{
				BinMsgArgObj.BinPath = DelfAddress.BinPath;
				ResultField = TDelfInterface.GetInstance(0).NotifyDelf(309, BinMsgArgObj);

				return ResultField;
			}
			finally
			{
				BinMsgArgObj.Free();
			}
		}

		/// <summary>
		/// Finds the last " F" in the path and parses the number after it up to the next space. For
		/// "x F12 value", Pos gives 2, StartPos becomes 3 (the F), the remainder "12 value" is cut
		/// at its space and gives 12. With no " F" the result is 0, and text that is not a number
		/// also gives 0.
		/// </summary>
		public static int GetFieldNoFromPath([In] string StringPath)
		{
			int Index = 0;
			int StartPos = 0;
			System.String Str = default;
			int ResultField = 0;

			Index = Borland.Delphi.Units.System.Pos(" F", StringPath);
			ResultField = 0;
			if (Index > 0)
			{
				if (Index > 0)
				{
					// Each pass searches again from one past the previous match, so the loop ends
					// with StartPos on the F of the last " F".
					do
					{
						StartPos = Index + 1;
						Index = Borland.Vcl.Units.StrUtils.PosEx(" F", StringPath, StartPos);
					}
					while (Index > 0);
				}
				Str = Borland.Delphi.Units.System.Copy(StringPath, StartPos + 1, StringPath?.Length ?? 0);
				// Anything after the number, such as a following path segment, is cut off at the
				// first space; with no space, the whole remainder is parsed.
				if (Borland.Delphi.Units.System.Pos(" ", Str) > 0)
					ResultField = Borland.Vcl.Units.SysUtils.StrToIntDef(Borland.Delphi.Units.System.Copy(Str, 1, Borland.Delphi.Units.System.Pos(" ", Str) - 1), 0);
				else
					ResultField = Borland.Vcl.Units.SysUtils.StrToIntDef(Str, 0);
			}
			return ResultField;
		}

		/// <summary>
		/// The page number is stored as text with a prefix, so page 4 becomes "sid4"; the other
		/// parts are kept as given.
		/// </summary>
		public TDelfFields(System.String aPackage, int aRoot, System.String aForm, int aInstance, int aPage)
		{
			FPackage = aPackage;
			FRoot = aRoot;
			FForm = aForm;
			FInstance = aInstance;
			FPage = "sid" + Borland.Vcl.Units.SysUtils.IntToStr(aPage);
		}
		/// <summary>
		/// Gives callers the same address the instance accessors use, for example to pass to the
		/// static Endless methods.
		/// </summary>
		public DelfAddressUnit.IDelfAddress GetAddress(int FieldNo)
		{
			return BuildAddress(FieldNo);
		}
		/// <summary>
		/// Each instance accessor builds a fresh address for FieldNo and forwards it to the static
		/// overload with the same name.
		/// </summary>
		public bool GetBoolField(int FieldNo)
		{
			bool ResultField = false;
			DelfAddressUnit.IDelfAddress DelfAddress;

			ResultField = false;
			DelfAddress = BuildAddress(FieldNo);
			ResultField = GetBoolField(DelfAddress);

			return ResultField;
		}
		public double GetField(int FieldNo)
		{
			double ResultField = 0.0;
			DelfAddressUnit.IDelfAddress DelfAddress;

			ResultField = 0.0;
			DelfAddress = BuildAddress(FieldNo);
			ResultField = GetField(DelfAddress);

			return ResultField;
		}
		public int GetIntField(int FieldNo)
		{
			return GetIntField(BuildAddress(FieldNo));
		}
		public System.String GetStringField(int FieldNo)
		{
			System.String ResultField = default;
			DelfAddressUnit.IDelfAddress DelfAddress;

			ResultField = "";
			DelfAddress = BuildAddress(FieldNo);
			ResultField = GetStringField(DelfAddress);

			return ResultField;
		}
		public bool SetField(int FieldNo, double Value)
		{
			bool ResultField = false;
			DelfAddressUnit.IDelfAddress DelfAddress;

			ResultField = false;
			DelfAddress = BuildAddress(FieldNo);
			ResultField = SetField(DelfAddress, Value);

			return ResultField;
		}
		public bool SetStringField(int FieldNo, string Value)
		{
			return SetStringField(BuildAddress(FieldNo), Value);
		}
		public bool SetBoolField(int FieldNo, bool Value)
		{
			bool ResultField = false;
			DelfAddressUnit.IDelfAddress DelfAddress;

			ResultField = false;
			DelfAddress = BuildAddress(FieldNo);
			// Calls the attribute helper directly, which is the same call the static SetBoolField
			// makes.
			ResultField = TDelfAttributes.SetBoolAttribute(DelfAddress, Value);

			return ResultField;
		}

		#region TObject Implementation
		/// <summary>
		/// These TObject-style members each delegate to TObjectHelper with this instance or the
		/// given Self.
		/// </summary>
		public void Free()
		{
			TObjectHelper.Free(this);
		}

		[return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
		public __na21253d601aa31a4612b438b ClassType()
		{
			return TObjectHelper.ClassType(this);
		}

		[TMethod(TClassType.clsStatic)]
		public static System.String ClassName(DelfFieldsUnit.TDelfFields.az Self)
		{
			return TObjectHelper.ClassName(Self);
		}

		[TMethod(TClassType.clsStatic)]
		public static bool ClassNameIs(DelfFieldsUnit.TDelfFields.az Self, [In] string Name)
		{
			return TObjectHelper.ClassNameIs(Self, Name);
		}

		[TMethod(TClassType.clsStatic)]
		[return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
		public static __na21253d601aa31a4612b438b ClassParent(DelfFieldsUnit.TDelfFields.az Self)
		{
			return TObjectHelper.ClassParent(Self);
		}

		[TMethod(TClassType.clsStatic)]
		public static System.Type ClassInfo(DelfFieldsUnit.TDelfFields.az Self)
		{
			return TObjectHelper.ClassInfo(Self);
		}

		[TMethod(TClassType.clsStatic)]
		public static bool InheritsFrom(DelfFieldsUnit.TDelfFields.az Self, __na21253d601aa31a4612b438b AClass)
		{
			return TObjectHelper.InheritsFrom(Self, AClass);
		}

		[TMethod(TClassType.clsStatic)]
		public static System.Reflection.MemberInfo MethodAddress(DelfFieldsUnit.TDelfFields.az Self, [In] string AName)
		{
			return TObjectHelper.MethodAddress(Self, AName);
		}

		[TMethod(TClassType.clsStatic)]
		public static System.String MethodName(DelfFieldsUnit.TDelfFields.az Self, System.Reflection.MemberInfo ACode)
		{
			return TObjectHelper.MethodName(Self, ACode);
		}

		public System.Object FieldAddress([In] string AName)
		{
			return TObjectHelper.FieldAddress(this, AName);
		}

		public void Dispatch(ref System.Object Message)
		{
			TObjectHelper.Dispatch(this, ref Message);
		}
		#endregion

		/// <summary>
		/// Runs the unit's class constructor first, so unit-level initialization is done before any
		/// TDelfFields member is used.
		/// </summary>
		static TDelfFields()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DelfFieldsUnit.Units.DelfFieldsUnit).TypeHandle);
		}
	}
}
