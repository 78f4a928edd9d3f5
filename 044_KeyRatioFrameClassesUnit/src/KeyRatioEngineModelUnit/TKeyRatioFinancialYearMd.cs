/*
 * Stores one financial year as a model named financial-year, with two date children addressed
 * start-date and end-date. A year built from dates creates both children and caches them at once.
 * A year built from XML gets its children from the element, and its cached fields stay null until
 * a getter or setter first looks them up by address. The StartDate and EndDate properties go
 * through these lazy accessors.
 */
using MvModelUnit;
using Borland.Delphi;
using Borland.Vcl;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using KeyRatioEngineModelUnit.Units;

namespace KeyRatioEngineModelUnit {
	[TUnitName("KeyRatioEngineModelUnit")]
	public partial class TKeyRatioFinancialYearMd : TMd {
		/// <summary>
		/// Loads the year and its date children from an XML element of the given file version;
		/// FStartDate and FEndDate are not set here.
		/// </summary>
		[TIdentifier("CreateXml")]
		public TKeyRatioFinancialYearMd(IXMLNode ModelElement, string FileVersion, [DefaultParameterValue(default(TMd.__n61fe8b8c67aa6043a72eb7fa)), In] TMd.__n61fe8b8c67aa6043a72eb7fa b) : base(ModelElement, FileVersion, b) {
		}
		
		public TKeyRatioFinancialYearMd(TDateTime aStartDate, TDateTime aEndDate) : base("financial-year") {
			FStartDate = new TDateMd("start-date", aStartDate);
			FEndDate = new TDateMd("end-date", aEndDate);
			// Both fields are assigned directly above, so a year built from dates never needs the
			// address lookups in the accessors.
			AddModel(FStartDate, true);
			AddModel(FEndDate, true);
		}
		
		internal TDateTime GetEndDate() {
			TDateTime Result;
			// The lookup happens only on first use; later calls read the cached child.
			if (FEndDate == null)
				FEndDate = (TDateMd)GetModelWithAddress("end-date");
			Result = FEndDate.Value;
			return Result;
		}
		
		internal TDateTime GetStartDate() {
			TDateTime Result;
			if (FStartDate == null)
				FStartDate = (TDateMd)GetModelWithAddress("start-date");
			Result = FStartDate.Value;
			return Result;
		}
		
		/// <summary>
		/// On a year loaded from XML the child is found by address the first time and then cached,
		/// as in the getter.
		/// </summary>
		internal void SetEndDate([In] TDateTime Value) {
			if (FEndDate == null)
				FEndDate = (TDateMd)GetModelWithAddress("end-date");
			// If the year has no end-date child, the new value is dropped without error.
			if (FEndDate != null)
				FEndDate.Value = Value;
		}
		
		internal void SetStartDate([In] TDateTime Value) {
			if (FStartDate == null)
				FStartDate = (TDateMd)GetModelWithAddress("start-date");
			if (FStartDate != null)
				FStartDate.Value = Value;
		}
		
		static TKeyRatioFinancialYearMd() {
			RuntimeHelpers.RunClassConstructor(typeof(KeyRatioEngineModelUnit.Units.KeyRatioEngineModelUnit).TypeHandle);
		}
		
		/// <summary>
		/// Cached date children; on a year loaded from XML they stay null until first accessed.
		/// </summary>
		internal TDateMd FStartDate;
		internal TDateMd FEndDate;

		[Browsable(false)]
		public TDateTime StartDate {
			get {
				return GetStartDate();
			}

			[param: In]
			set {
				SetStartDate(value);
			}
		}
	
		[Browsable(false)]
		public TDateTime EndDate {
			get {
				return GetEndDate();
			}

			[param: In]
			set {
				SetEndDate(value);
			}
		}
	}
}
