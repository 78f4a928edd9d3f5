/*
 * Declares a sealed class with no methods or fields, only one public byte constant named as a
 * maximum grid row count and set to fifteen.
 */
namespace MvRoutineDescriptionViewUnit.Units {
	using Classes = Borland.Vcl.Classes;
	using SysUtils = Borland.Delphi.SysUtils;
	using MvModelUnit.Units;
	using MvViewUnit.Units;
	using Types = Borland.Vcl.Types;
	using Variants = Borland.Delphi.Variants;
	using Borland.Delphi.Variants;
	using Borland.Vcl.Messages;
	using AuditStorageUnit.Units;
	using BaseAppStorageUnit.Units;
	using AuditFormMdUnit.Units;
	using MvAuditStepModelsUnit.Units;
	using MvEndlessControlUnit.Units;
	using Borland.Vcl;
	using Borland.Vcl.Units;
	using Borland.Delphi.Units;
	using MvModelViewControlsUnit.Units;
	using FormCheckListFrameUnit.Units;
	using TopPanelFrameUnit.Units;
	using AuditMvViewUnit.Units;
	using BasicFunctionsUnit.Units;
	using AuditConstUnit.Units;
	using AuditBasicUnit.Units;
	using ScaleUtilsUnit.Units;
	using CountrySpecificBaseUnit.Units;
	using ColorStyleUnit.Units;
	using AuditModelManagerUnit.Units;
	using MvMemoEditFormUnit.Units;
	using AuditStrings.Units;
	using MvRichEditFormUnit.Units;
	using ControlUtilsUnit.Units;
	
	
	public sealed class MvRoutineDescriptionViewUnit {
		/// <summary>
		/// Typed as byte, so any new value must stay within 0 to 255; it widens to int implicitly
		/// in arithmetic, and as a const it is compiled into referencing assemblies.
		/// </summary>
		public const byte MaxGridRows = 15;
	}
}
