/*
 * Links the report compiler to data providers through integer ids. CompileFile registers the model
 * manager and provider in the shared WpDataList, passes the returned id to ReportCompilerManager,
 * and deletes the entry in a finally block once compilation returns or throws. The *CA methods
 * take that id back, turn the address string into an ICyveviaAddress through
 * TCyveviaAddressManager, and forward the call to the registered provider, so they work only for
 * ids whose CompileFile call is still running. The singleton's constructor installs itself as
 * CaCompilerAddress.DataAPI and Destroy clears it.
 */
using System;
using System.ComponentModel;
using Borland.Delphi;
using Borland.Vcl.Units;
using Cyvevia.Engines.ReportCompiler;
using JavaInterfaceTypesUnit;
using DataProviderInterfaceUnit;
using NjXMLFieldFormatManagerUnit;
using CYVEVIADateUnit;
using IxreVo;
using NorvaTor;
using DocumentGeneratorModelManagerUnit;

namespace ReportCompilerUnit {

	[TUnitName("ReportCompilerUnit")]
	public class TReportCompilerAPI_Net : ICaDataAPI, IDisposable {
		/// <summary>
		/// Created lazily by GetInstance and shared by all callers.
		/// </summary>
		internal static TReportCompilerAPI_Net instance;
		protected internal bool Disposed_;
		internal TReportCompilerAPI_Net() {
			CaCompilerAddress.DataAPI = this;
		}

		/// <summary>
		/// The flag makes repeated Destroy or Dispose calls do nothing after the first.
		/// </summary>
		internal virtual void Destroy() {
			if (!Disposed_) {
				CaCompilerAddress.DataAPI = null;
				Disposed_ = true;
			}
		}

		// IDisposable
		void IDisposable.Dispose() {
			Destroy();
		}

		public static TReportCompilerAPI_Net GetInstance() {
			if (instance == null) {
				instance = new TReportCompilerAPI_Net();
			}

			return instance;
		}

		public bool CompileFile(object aModelManager, string InFile, string OutFile, TInterfacesUsed InterfacesUsed, int defRoot, string defFormID, int defInstance, string defFieldFormat, IDataProvider DataProvider, int NumericDivider, bool UseSumFieldAddress) {
			TFieldFormat defaultFieldFormat;
			// Registered before the try so the finally always deletes an id that exists; the cast
			// throws if aModelManager is not a TDocumentGeneratorModelManager.
			int WpDataId = Units.ReportCompilerUnit.WpDataList.Add((TDocumentGeneratorModelManager)aModelManager, DataProvider);
			try {
				// With no format given, builds a default: zeros shown, no sign change, exactly two
				// decimals, system separators, localized true and false texts and the main date
				// rule, then serializes it to XML with the default date and time formats and frees
				// the temporary object.
				if (string.IsNullOrEmpty(defFieldFormat)) {
					defaultFieldFormat = new TFieldFormat();
					defaultFieldFormat.ShowZero = true;
					defaultFieldFormat.ChangeSign = false;
					defaultFieldFormat.DecSeparator = SysUtils.DecimalSeparator;
					defaultFieldFormat.ThousandsSeparator = SysUtils.ThousandSeparator;
					defaultFieldFormat.MaxDec = 2;
					defaultFieldFormat.MinDec = 2;
					defaultFieldFormat.TrueText = Borland.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof(WordProcessorStrings.Units.WordProcessorStrings), "WordProcessorStrings:BoolFieldTrueText");
					defaultFieldFormat.FalseText = Borland.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof(WordProcessorStrings.Units.WordProcessorStrings), "WordProcessorStrings:BoolFieldFalseText");
					defaultFieldFormat.FormatText = TDateRules.GetInstance().get_Rules(TDateRules.GetInstance().MainRule);
					defFieldFormat = defaultFieldFormat.BuildDefaultFormatXmlStr(Borland.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof(WordProcessorStrings.Units.WordProcessorStrings), "WordProcessorStrings:DateFieldDefaultFormat"), Borland.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof(WordProcessorStrings.Units.WordProcessorStrings), "WordProcessorStrings:TimeFieldDefaultFormat"));
					defaultFieldFormat.Free();
				}

				// Only the iuCA flag is checked here: 16 is passed when it is set in
				// InterfacesUsed, otherwise 0.
				int InterfaceUsedSend = InterfaceValue(InterfacesUsed, TInterfaceUsed.iuCA, 16);
				return ReportCompilerManager.INSTANCE.CompileFile(InFile, OutFile, InterfaceUsedSend, defRoot, defFormID, defInstance, defFieldFormat, WpDataId, NumericDivider, UseSumFieldAddress);
			} finally {
				Units.ReportCompilerUnit.WpDataList.Delete(WpDataId);
			}
		}

		// CaDataAPI
		public void beginSectionCA(long WpDataId, string LoopAddress) {
			// The long id is narrowed to int to match the keys WpDataList.Add returns.
			string AddressSend = LoopAddress;
			ICyveviaAddress Address = TCyveviaAddressManager.GetInstance().GetAddress(AddressSend);
			Units.ReportCompilerUnit.WpDataList.Find((int)WpDataId).DataProvider.BeginSection(Address);
		}

		public void initSectionDataCA(long WpDataId, string ProviderId, string Data) {
			string ProviderIdSend = ProviderId, DataSend = Data;
			Units.ReportCompilerUnit.WpDataList.Find((int)WpDataId).DataProvider.InitSectionData(ProviderIdSend, DataSend);
		}

		public void endSectionCA(long WpDataId) {
			Units.ReportCompilerUnit.WpDataList.Find((int)WpDataId).DataProvider.EndSection();
		}

		public void nextCA(long WpDataId) {
			Units.ReportCompilerUnit.WpDataList.Find((int)WpDataId).DataProvider.Next();
		}

		public bool eolCA(long WpDataId) {
			return Units.ReportCompilerUnit.WpDataList.Find((int)WpDataId).DataProvider.Eol();
		}

		public int valueTypeCA(long WpDataId, string Address) {
			TWpData wpData;
			int Result;
			string AddressSend = Address;
			ICyveviaAddress CyveviaAddress = TCyveviaAddressManager.GetInstance().GetAddress(AddressSend);
			wpData = Units.ReportCompilerUnit.WpDataList.Find((int)WpDataId);
			// An unknown id or missing provider yields 0 here instead of calling ValueType.
			if (wpData != null && wpData.DataProvider != null) {
				Result = (int)wpData.DataProvider.ValueType(CyveviaAddress);
			} else {
				Result = 0;
			}

			return Result;
		}

		public bool anythingInCA(long WpDataId, string Address, bool EmptyIsAnything) {
			TWpData wpData;
			bool result;
			string AddressSend = Address;
			ICyveviaAddress CyveviaAddress = TCyveviaAddressManager.GetInstance().GetAddress(AddressSend);
			wpData = Units.ReportCompilerUnit.WpDataList.Find((int)WpDataId);
			// Short-circuit evaluation returns false for an unknown id or missing provider before
			// AnythingIn runs.
			result = wpData != null && wpData.DataProvider != null && wpData.DataProvider.AnythingIn(CyveviaAddress, EmptyIsAnything);
			return result;
		}

		public bool valueAsBooleanCA(long WpDataId, string Address) {
			bool Result;
			string AddressSend = Address;
			ICyveviaAddress CyveviaAddress = TCyveviaAddressManager.GetInstance().GetAddress(AddressSend);
			Result = Units.ReportCompilerUnit.WpDataList.Find((int)WpDataId).DataProvider.ValueAsBoolean(CyveviaAddress);
			return Result;
		}

		public long valueAsIntegerCA(long WpDataId, string Address) {
			long Result;
			string AddressSend = Address;
			ICyveviaAddress CyveviaAddress = TCyveviaAddressManager.GetInstance().GetAddress(AddressSend);
			Result = Units.ReportCompilerUnit.WpDataList.Find((int)WpDataId).DataProvider.ValueAsInteger(CyveviaAddress);
			return Result;
		}

		public double valueAsFloatCA(long WpDataId, string Address) {
			double Result;
			string AddressSend = Address;
			ICyveviaAddress CyveviaAddress = TCyveviaAddressManager.GetInstance().GetAddress(AddressSend);
			Result = Units.ReportCompilerUnit.WpDataList.Find((int)WpDataId).DataProvider.ValueAsFloat(CyveviaAddress);
			return Result;
		}

		public string valueAsStringCA(long WpDataId, string Address) {
			string Result, Value;
			string AddressSend = Address;
			ICyveviaAddress CyveviaAddress = TCyveviaAddressManager.GetInstance().GetAddress(AddressSend);
			Value = Units.ReportCompilerUnit.WpDataList.Find((int)WpDataId).DataProvider.ValueAsString(CyveviaAddress);
			Result = Value;
			return Result;
		}

		public string valueAsDateTimeCA(long WpDataId, string Address) {
			TCyveviaDate CyveviaDate;
			string Result, NewDate;
			string AddressSend = Address;
			ICyveviaAddress CyveviaAddress = TCyveviaAddressManager.GetInstance().GetAddress(AddressSend);
			NewDate = "";
			CyveviaDate = new TCyveviaDate();
			try {
				CyveviaDate.DelphiDateFactor = Units.ReportCompilerUnit.WpDataList.Find((int)WpDataId).DataProvider.ValueAsDateTime(CyveviaAddress);
				// A zero date factor or an invalid date gives an empty string. Parts are not
				// zero-padded, so year 5, month 3, day 7 gives "5-3-7".
				if (CyveviaDate.DelphiDateFactor != 0 && CyveviaDate.IsValidDate()) {
					NewDate = SysUtils.IntToStr(CyveviaDate.Year) + "-" + SysUtils.IntToStr(CyveviaDate.Month) + "-" + SysUtils.IntToStr(CyveviaDate.Day);
				}

				Result = NewDate;
			} finally {
				// Freed in finally so the date object is released even if the provider throws.
				CyveviaDate.Free();
			}

			return Result;
		}

		private static int InterfaceValue(TInterfacesUsed InterfacesUsed, TInterfaceUsed InterfaceUsed, int IntValue) {
			int Result;
			// Treats InterfacesUsed as a bit set indexed by the enum's ordinal; ordinals of 8 and
			// up are rejected because a byte has no such bit. For example, with an ordinal of 2
			// and InterfacesUsed equal to 5 (binary 101), bit 2 is set, so IntValue is returned.
			if ((byte)InterfaceUsed < 8 && ((byte)InterfacesUsed & (1 << (byte)InterfaceUsed)) != 0) {
				Result = IntValue;
			} else {
				Result = 0;
			}

			return Result;
		}
	}

	/// <summary>
	/// One registered compilation: the id handed to the compiler, plus the model manager and
	/// provider that the callbacks read. Fields are set only by the constructor and exposed
	/// read-only.
	/// </summary>
	internal class TWpData {
		internal int FId;
		internal TDocumentGeneratorModelManager FModelManager;
		internal IDataProvider FDataProvider;
		public TWpData(int Id, TDocumentGeneratorModelManager ModelManager, IDataProvider DataProvider) {
			FId = Id;
			FModelManager = ModelManager;
			FDataProvider = DataProvider;
		}

		[Browsable(false)]
		public int Id {
			get {
				return FId;
			}
		}

		[Browsable(false)]
		public TDocumentGeneratorModelManager ModelManager {
			get {
				return FModelManager;
			}
		}

		[Browsable(false)]
		public IDataProvider DataProvider {
			get {
				return FDataProvider;
			}
		}
	}
}
