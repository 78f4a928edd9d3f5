/*
 * Reads and writes a single attribute value addressed by an IDelfAddress by sending numbered
 * messages through TDelfInterface.GetInstance(0).NotifyDelf. Each getter copies the address's
 * BinPath into a fresh TBinMsgArgObj, sends message 301 and reads the first entry of BinDataList.
 * Each setter adds one entry to BinDataList, fills it with the typed value and any metadata, and
 * sends 317. Getters return a fixed default when the send fails or the stored value-type code does
 * not match, rather than throwing. GetKind, GetAllTypesAttribute and SetAllTypesAttribute choose
 * their conversion from the tag returned by GetMetaBinTypeTag instead of from the stored value.
 */
using System;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl.Units;
using DelfAddressUnit;
using DelfEncodedUnit;
using DelfFormattingUnit;
using DelfInterfaceUnit;
using DelfTypesUnit;
using ObteVia;

namespace DelfAttributesUnit
{
	/// <summary>
	/// All members are static, and the only dependency they share is the instance returned by
	/// TDelfInterface.GetInstance(0).
	/// </summary>
	[TUnitName("DelfAttributesUnit")]
	public class TDelfAttributes
	{
		/// <summary>
		/// Reports true when the read fails, when the first entry's value-type code is not one of
		/// the matched cases, or when the value read through the matching accessor is zero, false
		/// or an empty string.
		/// </summary>
		public static bool IsEmpty(IDelfAddress DelfAddress)
		{
			TBinMsgArgObj l = null;
			// Starts true so that a failed read and any unmatched type code both count as empty.
			bool s = true;
			l = new TBinMsgArgObj();
			try
			{
				l.BinPath = DelfAddress.BinPath;
				if (TDelfInterface.GetInstance(0).NotifyDelf(301, l))
				{
					double @as = default(double);
					Currency bp = new Currency();
					TDelfValueRec by = default(TDelfValueRec);
					ushort @do = l.BinDataList[0].ValueType;
					switch (@do)
					{
						case 0:
						case 1:
							s = true;
							break;
						case 2:
							s = l.BinDataList[0].AsSmallInt == 0;
							break;
						case 3:
							s = l.BinDataList[0].AsInteger == 0;
							break;
						case 4:
							by = l.BinDataList[0].Value;
							// The single-precision field is compared exactly with zero, unlike the
							// double and currency cases below, which use a tolerance.
							s = by.VSingle == 0.0;
							break;
						case 5:
							@as = l.BinDataList[0].AsDouble;
							// The tolerance comes from TCyveviaMath.Epsilon for the value itself,
							// so a magnitude below that bound counts as empty even if it is not
							// exactly zero.
							s = System.Math.Abs(@as) < TCyveviaMath.Epsilon(TCyveviaMath.TFloatKind.fkDouble, @as);
							break;
						case 6:
							bp = (Currency)l.BinDataList[0].AsCurrency;
							// The Currency is converted to double so the same epsilon test as the
							// previous case applies.
							s = System.Math.Abs((double)bp) < TCyveviaMath.Epsilon(TCyveviaMath.TFloatKind.fkDouble, (double)bp);
							break;
						case 7:
							s = l.BinDataList[0].AsDate == (TDateTime)0.0;
							break;
						case 10:
							s = l.BinDataList[0].AsError == 0;
							break;
						case 11:
							s = !l.BinDataList[0].AsBoolean;
							break;
						case 13:
							s = true;
							break;
						case 17:
							s = l.BinDataList[0].AsByte == 0;
							break;
						case 256:
							s = string.IsNullOrEmpty(l.BinDataList[0].AsString);
							break;
						case 257:
							s = string.IsNullOrEmpty(l.BinDataList[0].AsEncoded);
							break;
					}
				}
			}
			finally
			{
				// Every reader frees its message object here, whether or not the send succeeded.
				l.Free();
			}
			return s;
		}

		/// <summary>
		/// True only when the read succeeds and the value-type code is 258 or 259; IsUndefined
		/// checks 259 alone, so any address IsUndefined accepts is also accepted here.
		/// </summary>
		public static bool IsNothing(IDelfAddress DelfAddress)
		{
			TBinMsgArgObj l = null;
			bool s = false;
			l = new TBinMsgArgObj();
			try
			{
				l.BinPath = DelfAddress.BinPath;
				if (TDelfInterface.GetInstance(0).NotifyDelf(301, l))
				{
					int @as = default(int);
					if (l.BinDataList[0].ValueType != 258 && l.BinDataList[0].ValueType != 259)
						@as = 0;
					else
						@as = 1;
					s = @as != 0;
				}
			}
			finally
			{
				l.Free();
			}
			return s;
		}

		public static bool IsUndefined(IDelfAddress DelfAddress)
		{
			TBinMsgArgObj l = null;
			bool s = false;
			l = new TBinMsgArgObj();
			try
			{
				l.BinPath = DelfAddress.BinPath;
				if (TDelfInterface.GetInstance(0).NotifyDelf(301, l))
					s = l.BinDataList[0].ValueType == 259;
			}
			finally
			{
				l.Free();
			}
			return s;
		}

		/// <summary>
		/// Returns the first entry's ValueLocked flag, or false when message 301 fails.
		/// </summary>
		public static bool IsLocked(IDelfAddress DelfAddress)
		{
			TBinMsgArgObj l = null;
			bool s = false;
			l = new TBinMsgArgObj();
			try
			{
				l.BinPath = DelfAddress.BinPath;
				if (TDelfInterface.GetInstance(0).NotifyDelf(301, l))
					s = l.BinDataList[0].ValueLocked;
			}
			finally
			{
				l.Free();
			}
			return s;
		}

		/// <summary>
		/// Maps the metadata tag, not the stored value, to a kind. Tags whose byte value lies from
		/// 5 through 8 inclusive become dakFloat, and any tag not matched falls to dakUnknown. No
		/// message object is built here.
		/// </summary>
		public static TDelfAttributeKind GetKind(IDelfAddress DelfAddress)
		{
			TBinTypeTag l = TDelfInterface.GetInstance(0).GetMetaBinTypeTag(DelfAddress);
			if (l == TBinTypeTag.TypetagString)
				return TDelfAttributeKind.dakString;
			else if (l == TBinTypeTag.TypetagInt || l == TBinTypeTag.TypetagAmount)
				return TDelfAttributeKind.dakInt;
			else if ((byte)l >= 5u && ((byte)l < 9u))
				return TDelfAttributeKind.dakFloat;
			return TDelfAttributeKind.dakUnknown;
		}

		/// <summary>
		/// True only when the read succeeds, the code is 11 and AsBoolean is true; any other code
		/// yields false rather than being converted.
		/// </summary>
		public static bool GetBoolAttribute(IDelfAddress DelfAddress)
		{
			TBinMsgArgObj l = null;
			bool s = false;
			l = new TBinMsgArgObj();
			try
			{
				l.BinPath = DelfAddress.BinPath;
				if (TDelfInterface.GetInstance(0).NotifyDelf(301, l))
				{
					int @as = default(int);
					if (l.BinDataList[0].ValueType != 11 || !l.BinDataList[0].AsBoolean)
						@as = 0;
					else
						@as = 1;
					s = @as != 0;
				}
			}
			finally
			{
				l.Free();
			}
			return s;
		}

		/// <summary>
		/// Accepts only code 257, strips the syntax with RemoveDateAndSsnSyntax, then parses with
		/// DcDateStrFormatToDate. If the parse fails the result stays at date zero, the same value
		/// returned for a failed read.
		/// </summary>
		public static TDateTime GetDateAttribute(IDelfAddress DelfAddress)
		{
			TBinMsgArgObj l = null;
			TDateTime s = (TDateTime)0.0;
			l = new TBinMsgArgObj();
			try
			{
				l.BinPath = DelfAddress.BinPath;
				if (TDelfInterface.GetInstance(0).NotifyDelf(301, l) && l.BinDataList[0].ValueType == 257)
				{
					string @as = TEncodedParser.RemoveDateAndSsnSyntax(l.BinDataList[0].AsEncoded);
					TDateTime bp = (TDateTime)0.0;
					// bp is copied to the result only when parsing reports success.
					if (TDelfFormatting.DcDateStrFormatToDate(@as, out bp))
						s = bp;
				}
			}
			finally
			{
				l.Free();
			}
			return s;
		}

		/// <summary>
		/// Returns the raw encoded string with its syntax intact, or an empty string when the read
		/// fails or the code is not 257.
		/// </summary>
		public static string GetEncodedAttribute(IDelfAddress DelfAddress)
		{
			TBinMsgArgObj l = null;
			string s = "";
			l = new TBinMsgArgObj();
			try
			{
				l.BinPath = DelfAddress.BinPath;
				if (TDelfInterface.GetInstance(0).NotifyDelf(301, l) && l.BinDataList[0].ValueType == 257)
					s = l.BinDataList[0].AsEncoded;
			}
			finally
			{
				l.Free();
			}
			return s;
		}

		/// <summary>
		/// Reads only code 5 through AsDouble; values stored under the codes IsEmpty reads with
		/// AsInteger or AsCurrency return 0.0 here.
		/// </summary>
		[return: Extended]
		public static double GetFloatAttribute(IDelfAddress DelfAddress)
		{
			TBinMsgArgObj l = null;
			double s = 0.0;
			l = new TBinMsgArgObj();
			try
			{
				l.BinPath = DelfAddress.BinPath;
				if (TDelfInterface.GetInstance(0).NotifyDelf(301, l) && l.BinDataList[0].ValueType == 5)
					s = l.BinDataList[0].AsDouble;
			}
			finally
			{
				l.Free();
			}
			return s;
		}

		/// <summary>
		/// Reads only code 3; a value stored under any other code, including the one IsEmpty reads
		/// with AsSmallInt, yields 0.
		/// </summary>
		public static int GetIntAttribute(IDelfAddress DelfAddress)
		{
			TBinMsgArgObj l = null;
			int s = 0;
			l = new TBinMsgArgObj();
			try
			{
				l.BinPath = DelfAddress.BinPath;
				if (TDelfInterface.GetInstance(0).NotifyDelf(301, l) && l.BinDataList[0].ValueType == 3)
					s = l.BinDataList[0].AsInteger;
			}
			finally
			{
				l.Free();
			}
			return s;
		}

		/// <summary>
		/// Same check as GetEncodedAttribute, but the returned text has the syntax removed by
		/// RemoveDateAndSsnSyntax.
		/// </summary>
		public static string GetSSNAttribute(IDelfAddress DelfAddress)
		{
			TBinMsgArgObj l = null;
			string s = "";
			l = new TBinMsgArgObj();
			try
			{
				l.BinPath = DelfAddress.BinPath;
				if (TDelfInterface.GetInstance(0).NotifyDelf(301, l) && l.BinDataList[0].ValueType == 257)
					s = TEncodedParser.RemoveDateAndSsnSyntax(l.BinDataList[0].AsEncoded);
			}
			finally
			{
				l.Free();
			}
			return s;
		}

		/// <summary>
		/// Reads only code 256; an entry with code 257 returns an empty string here even when it
		/// holds text.
		/// </summary>
		public static string GetStringAttribute(IDelfAddress DelfAddress)
		{
			TBinMsgArgObj l = null;
			string s = "";
			l = new TBinMsgArgObj();
			try
			{
				l.BinPath = DelfAddress.BinPath;
				if (TDelfInterface.GetInstance(0).NotifyDelf(301, l) && l.BinDataList[0].ValueType == 256)
					s = l.BinDataList[0].AsString;
			}
			finally
			{
				l.Free();
			}
			return s;
		}

		/// <summary>
		/// Sends only the path with message 315 and no data entry, and returns whatever NotifyDelf
		/// reports.
		/// </summary>
		public static bool Reset(IDelfAddress DelfAddress)
		{
			TBinMsgArgObj @in = new TBinMsgArgObj();
			try
			{
				@in.BinPath = DelfAddress.BinPath;
				return TDelfInterface.GetInstance(0).NotifyDelf(315, @in);
			}
			finally
			{
				@in.Free();
			}
		}

		/// <summary>
		/// Adds one entry, marks it as nothing and sets its metadata tag to MetaNone before sending
		/// 317.
		/// </summary>
		public static bool SetNothing(IDelfAddress DelfAddress)
		{
			TBinMsgArgObj @in = new TBinMsgArgObj();
			try
			{
				@in.BinPath = DelfAddress.BinPath;
				// AddNew must run before BinDataList[0] is indexed; every setter relies on it to
				// create the only entry.
				@in.BinDataList.AddNew();
				@in.BinDataList[0].SetAsNothing();
				@in.BinDataList[0].Meta.MetaTag = TMetaTag.MetaNone;
				return TDelfInterface.GetInstance(0).NotifyDelf(317, @in);
			}
			finally
			{
				@in.Free();
			}
		}

		public static bool SetBoolAttribute(IDelfAddress DelfAddress, bool BoolValue)
		{
			TBinMsgArgObj @in = new TBinMsgArgObj();
			try
			{
				@in.BinPath = DelfAddress.BinPath;
				@in.BinDataList.AddNew();
				@in.BinDataList[0].AsBoolean = BoolValue;
				return TDelfInterface.GetInstance(0).NotifyDelf(317, @in);
			}
			finally
			{
				@in.Free();
			}
		}

		/// <summary>
		/// DecodeDate splits Value into year, month and day, FormatDateToDc formats them, and
		/// TEncodedStringBuilder.Date wraps the text. The entry is then tagged MetaType with
		/// TypetagEncoded and an empty TypeAsStr. Any time-of-day part of Value is dropped because
		/// only the date parts are passed on.
		/// </summary>
		public static bool SetDateAttribute(IDelfAddress DelfAddress, TDateTime Value)
		{
			TBinMsgArgObj @in = new TBinMsgArgObj();
			try
			{
				ushort @as = default(ushort), bp = default(ushort), by = default(ushort);
				@in.BinPath = DelfAddress.BinPath;
				@in.BinDataList.AddNew();
				SysUtils.DecodeDate(Value, ref @as, ref bp, ref by);
				string @do = TDelfFormatting.FormatDateToDc(@as, bp, by);
				@do = TEncodedStringBuilder.Date(@do, default(TValueAttributes));
				@in.BinDataList[0].AsEncoded = @do;
				@in.BinDataList[0].Meta.MetaTag = TMetaTag.MetaType;
				@in.BinDataList[0].Meta.BinType.BinTypeTag = TBinTypeTag.TypetagEncoded;
				@in.BinDataList[0].Meta.BinType.TypeAsStr = "";
				return TDelfInterface.GetInstance(0).NotifyDelf(317, @in);
			}
			finally
			{
				@in.Free();
			}
		}

		/// <summary>
		/// Stores the string as given, adding no date or SSN syntax, and tags it TypetagEncoded.
		/// </summary>
		public static bool SetEncodedAttribute(IDelfAddress DelfAddress, string Encoded)
		{
			TBinMsgArgObj @in = new TBinMsgArgObj();
			try
			{
				@in.BinPath = DelfAddress.BinPath;
				@in.BinDataList.AddNew();
				@in.BinDataList[0].AsEncoded = Encoded;
				@in.BinDataList[0].Meta.MetaTag = TMetaTag.MetaType;
				@in.BinDataList[0].Meta.BinType.BinTypeTag = TBinTypeTag.TypetagEncoded;
				@in.BinDataList[0].Meta.BinType.TypeAsStr = "";
				return TDelfInterface.GetInstance(0).NotifyDelf(317, @in);
			}
			finally
			{
				@in.Free();
			}
		}

		public static bool SetFloatAttribute(IDelfAddress DelfAddress, [Extended] double Value)
		{
			TBinMsgArgObj @in = new TBinMsgArgObj();
			try
			{
				@in.BinPath = DelfAddress.BinPath;
				@in.BinDataList.AddNew();
				@in.BinDataList[0].AsDouble = Value;
				return TDelfInterface.GetInstance(0).NotifyDelf(317, @in);
			}
			finally
			{
				@in.Free();
			}
		}

		public static bool SetIntAttribute(IDelfAddress DelfAddress, int IntValue)
		{
			TBinMsgArgObj @in = new TBinMsgArgObj();
			try
			{
				@in.BinPath = DelfAddress.BinPath;
				@in.BinDataList.AddNew();
				@in.BinDataList[0].AsInteger = IntValue;
				return TDelfInterface.GetInstance(0).NotifyDelf(317, @in);
			}
			finally
			{
				@in.Free();
			}
		}

		/// <summary>
		/// Tags the entry TypetagSsn with an empty TypeAsStr, then stores Value wrapped by
		/// TEncodedStringBuilder.Ssn with vaNone.
		/// </summary>
		public static bool SetSSNAttribute(IDelfAddress DelfAddress, string Value)
		{
			TBinMsgArgObj @in = new TBinMsgArgObj();
			try
			{
				@in.BinPath = DelfAddress.BinPath;
				@in.BinDataList.AddNew();
				@in.BinDataList[0].Meta.MetaTag = TMetaTag.MetaType;
				@in.BinDataList[0].Meta.BinType.BinTypeTag = TBinTypeTag.TypetagSsn;
				@in.BinDataList[0].Meta.BinType.TypeAsStr = "";
				@in.BinDataList[0].AsEncoded = TEncodedStringBuilder.Ssn(Value, TValueAttributes.vaNone);
				return TDelfInterface.GetInstance(0).NotifyDelf(317, @in);
			}
			finally
			{
				@in.Free();
			}
		}

		public static bool SetStringAttribute(IDelfAddress DelfAddress, string StrValue)
		{
			TBinMsgArgObj @in = new TBinMsgArgObj();
			try
			{
				@in.BinPath = DelfAddress.BinPath;
				@in.BinDataList.AddNew();
				@in.BinDataList[0].AsString = StrValue;
				return TDelfInterface.GetInstance(0).NotifyDelf(317, @in);
			}
			finally
			{
				@in.Free();
			}
		}

		/// <summary>
		/// Renders the stored value as text chosen by the tag from GetMetaBinTypeTag. A failed
		/// read, or a tag that matches no case, gives an empty string. UseFormatRules selects
		/// display formatting (FloatToStr, the date main rule) over the plain forms from
		/// DoubleToDoubleString and the stripped encoded text.
		/// </summary>
		public static string GetAllTypesAttribute(IDelfAddress DelfAddress, [DefaultParameterValue(true)] bool UseFormatRules)
		{
			TBinMsgArgObj l = null;
			TBinParamObj l2 = null;
			CYVEVIADateUnit.TCyveviaDate @as = null;
			string bp = "";
			// GetData returns an object this method then owns, so the finally block below frees
			// it.
			l = GetData(DelfAddress);
			try
			{
				if (l != null)
				{
					l2 = l.BinDataList[0];
					TDateTime by = (TDateTime)0.0;
					TBinTypeTag @do = TDelfInterface.GetInstance(0).GetMetaBinTypeTag(DelfAddress);
					switch (@do)
					{
						case TBinTypeTag.TypetagInt:
						case TBinTypeTag.TypetagEnclNo:
						case TBinTypeTag.TypetagInstanceNo:
						case TBinTypeTag.TypetagAmount:
							bp = SysUtils.IntToStr(l2.AsInteger);
							break;
						case TBinTypeTag.TypetagBool:
							// Writes exactly "True" or "False", the strings SetAllTypesAttribute
							// tests for.
							bp = StrUtils.IfThen(l2.AsBoolean, "True", "False");
							break;
						case TBinTypeTag.TypetagDouble:
						case TBinTypeTag.TypetagShare:
						case TBinTypeTag.TypetagCurrency:
							if (UseFormatRules)
							{
								bp = SysUtils.FloatToStr(l2.AsDouble);
							}
							else
							{
								bp = TDelfFormatting.DoubleToDoubleString(l2.AsDouble);
							}
							break;
						case TBinTypeTag.TypetagPercent:
							if (UseFormatRules)
							{
								// With format rules a percent is scaled by 100, so a stored 0.25
								// gives "25". Without them the stored fraction is returned
								// unscaled, which is the form SetAllTypesAttribute parses back.
								bp = SysUtils.FloatToStr(l2.AsDouble * 100.0);
							}
							else
							{
								bp = TDelfFormatting.DoubleToDoubleString(l2.AsDouble);
							}
							break;
						case TBinTypeTag.TypetagString:
							bp = l2.AsEncoded;
							break;
						case TBinTypeTag.TypetagDate:
							if (UseFormatRules)
							{
								// If the stripped text fails to parse, bp stays empty instead of
								// falling back to the raw text.
								if (TDelfFormatting.DcDateStrFormatToDate(TEncodedParser.RemoveDateAndSsnSyntax(l2.AsEncoded),
									out by))
								{
									@as = new CYVEVIADateUnit.TCyveviaDate();
									try
									{
										@as.DelphiDateFactor = by;
										// The parsed date goes into a temporary TCyveviaDate so
										// TDateRules can format it by its main rule; the temporary
										// is freed straight after.
										bp = CYVEVIADateUnit.TDateRules.GetInstance().ConvertDateToMainRule(@as);
									}
									finally
									{
										@as.Free();
									}
								}
							}
							else
							{
								bp = TEncodedParser.RemoveDateAndSsnSyntax(l2.AsEncoded);
							}
							break;
						case TBinTypeTag.TypetagSsn:
							bp = TEncodedParser.RemoveDateAndSsnSyntax(l2.AsEncoded);
							break;
						case TBinTypeTag.TypetagEncoded:
							bp = l2.AsEncoded;
							break;
					}
					// Replaces each non-breaking space (U+00A0) with an ordinary space. A space is
					// inserted before the first one found, which shifts it one place right, and
					// the next search finds and deletes it. For example, "1", U+00A0, "000"
					// becomes "1", space, U+00A0, "000", then "1 000".
					while (Borland.Delphi.Units.System.Pos("\u00A0", bp) != 0)
					{
						Borland.Delphi.Units.System.Insert(" ", ref bp, Borland.Delphi.Units.System.Pos("\u00A0", bp));
						Borland.Delphi.Units.System.Delete(ref bp, Borland.Delphi.Units.System.Pos("\u00A0", bp), 1);
					}
				}
			}
			finally
			{
				l.Free();
			}
			return bp;
		}

		/// <summary>
		/// Parses StrValue by the address's metadata tag and writes it with message 317. Bad
		/// numeric input falls back to 0 or 0.0, and a bool is true only for the exact,
		/// case-sensitive text "True". An unmatched tag leaves the entry as AddNew made it, and it
		/// is still sent.
		/// </summary>
		public static bool SetAllTypesAttribute(IDelfAddress DelfAddress, string StrValue)
		{
			TBinMsgArgObj l = new TBinMsgArgObj();
			try
			{
				l.BinPath = DelfAddress.BinPath;
				l.BinDataList.AddNew();
				TBinParamObj s = l.BinDataList[0];
				switch (TDelfInterface.GetInstance(0).GetMetaBinTypeTag(DelfAddress))
				{
					case TBinTypeTag.TypetagInt:
					case TBinTypeTag.TypetagEnclNo:
					case TBinTypeTag.TypetagInstanceNo:
					case TBinTypeTag.TypetagAmount:
						s.AsInteger = SysUtils.StrToIntDef(StrValue, 0);
						break;
					case TBinTypeTag.TypetagBool:
						s.AsBoolean = StrValue == "True";
						break;
					case TBinTypeTag.TypetagDouble:
					case TBinTypeTag.TypetagShare:
					case TBinTypeTag.TypetagCurrency:
						s.AsDouble = TDelfFormatting.DoubleStringToDouble(StrValue, 0.0, false);
						break;
					case TBinTypeTag.TypetagPercent:
						// Percent text is stored as parsed, with no division by 100, so it expects
						// the unscaled form.
						s.AsDouble = TDelfFormatting.DoubleStringToDouble(StrValue, 0.0, false);
						break;
					case TBinTypeTag.TypetagString:
						s.AsString = StrValue;
						break;
					case TBinTypeTag.TypetagEncoded:
						s.Meta.MetaTag = TMetaTag.MetaType;
						s.Meta.BinType.BinTypeTag = TBinTypeTag.TypetagEncoded;
						s.Meta.BinType.TypeAsStr = "";
						s.AsEncoded = StrValue;
						break;
					case TBinTypeTag.TypetagDate:
						// Unlike SetDateAttribute, StrValue is wrapped as given and tagged
						// TypetagDate rather than TypetagEncoded; no date parsing or reformatting
						// happens here.
						s.Meta.MetaTag = TMetaTag.MetaType;
						s.Meta.BinType.BinTypeTag = TBinTypeTag.TypetagDate;
						s.Meta.BinType.TypeAsStr = "";
						s.AsEncoded = TEncodedStringBuilder.Date(StrValue, default(TValueAttributes));
						break;
					case TBinTypeTag.TypetagSsn:
						s.Meta.MetaTag = TMetaTag.MetaType;
						s.Meta.BinType.BinTypeTag = TBinTypeTag.TypetagSsn;
						s.Meta.BinType.TypeAsStr = "";
						s.AsEncoded = TEncodedStringBuilder.Ssn(StrValue, TValueAttributes.vaNone);
						break;
				}
				return TDelfInterface.GetInstance(0).NotifyDelf(317, l);
			}
			finally
			{
				l.Free();
			}
		}

		/// <summary>
		/// Sends the flag as a boolean entry with message 321 and returns NotifyDelf's result.
		/// </summary>
		public static bool SetLock(IDelfAddress DelfAddress, bool Lock)
		{
			TBinMsgArgObj @in = new TBinMsgArgObj();
			try
			{
				@in.BinPath = DelfAddress.BinPath;
				@in.BinDataList.AddNew();
				@in.BinDataList[0].AsBoolean = Lock;
				return TDelfInterface.GetInstance(0).NotifyDelf(321, @in);
			}
			finally
			{
				@in.Free();
			}
		}

		/// <summary>
		/// Uses message 310. On success it copies the first entry's Value into DelfValueRec and
		/// returns true; otherwise it leaves DelfValueRec unchanged and returns false.
		/// </summary>
		public static bool GetDefault(IDelfAddress DelfAddress, ref TDelfValueRec DelfValueRec)
		{
			TBinMsgArgObj l = null;
			bool s = false;
			l = new TBinMsgArgObj();
			try
			{
				l.BinPath = DelfAddress.BinPath;
				if (TDelfInterface.GetInstance(0).NotifyDelf(310, l))
				{
					DelfValueRec = l.BinDataList[0].Value;
					s = true;
				}
			}
			finally
			{
				l.Free();
			}
			return s;
		}

		/// <summary>
		/// Sends the path alone with message 318.
		/// </summary>
		public static bool SetDefault(IDelfAddress DelfAddress)
		{
			TBinMsgArgObj @in = new TBinMsgArgObj();
			try
			{
				@in.BinPath = DelfAddress.BinPath;
				return TDelfInterface.GetInstance(0).NotifyDelf(318, @in);
			}
			finally
			{
				@in.Free();
			}
		}

		/// <summary>
		/// Performs the same 301 read as the getters but returns the filled message object, which
		/// the caller owns and must free. On failure the object is freed here and null is returned,
		/// so callers must test for null before using BinDataList.
		/// </summary>
		public static TBinMsgArgObj GetData(IDelfAddress DelfAddress)
		{
			TBinMsgArgObj l = new TBinMsgArgObj();
			l.BinPath = DelfAddress.BinPath;
			if (!TDelfInterface.GetInstance(0).NotifyDelf(301, l))
			{
				object s = l;
				SysUtils.FreeAndNil(ref s);
				l = s as TBinMsgArgObj;
			}

			return l;
		}
	}
}
