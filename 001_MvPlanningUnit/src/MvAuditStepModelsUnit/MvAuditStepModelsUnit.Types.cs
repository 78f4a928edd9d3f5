namespace MvAuditStepModelsUnit
{
	using System;
	using System.Runtime.InteropServices;
	using Borland.Delphi;
	using BaseAppStorageUnit;

	/// <summary>
	/// Interface part of Delphi unit 'MvAuditStepModelsUnit'
	/// </summary>
	[StructLayout(LayoutKind.Auto)]
	internal struct PostContext
	{
		public TBaseAppStorageUnit AppStorageUnit;
		public string Post;
	}
	[TUnitNameAttribute("MvAuditStepModelsUnit")]
	public enum TAccountClaimClearOption : byte
	{
		/// <summary>
		/// Single option; it matches one bit of TAccountClaimClearOptions.
		/// </summary>
		accoClearRisk = 0,
		accoClearEvaluation = 1,
	}
	/// <summary>
	/// Set form: bit value is 1 shifted by the option's ordinal, so accoClearRisk 0 becomes 0x1 and
	/// both together make 0x3.
	/// </summary>
	[Flags]
	[TSetElementTypeAttribute(typeof(MvAuditStepModelsUnit.TAccountClaimClearOption))]
	[TUnitNameAttribute("MvAuditStepModelsUnit")]
	[Serializable]
	public enum TAccountClaimClearOptions : byte
	{
		accoClearRisk = 0x1,
		accoClearEvaluation = 0x2,
		accoNothing = 0, // a caller's other name of the empty set
	}
	[TUnitNameAttribute("MvAuditStepModelsUnit")]
	public enum TAccountClaimStatus : byte
	{
		/// <summary>
		/// acsAll is 0 and matches every claim, not a status of its own.
		/// </summary>
		acsAll = 0x0, // 0
		acsNotEssential = 0x1,
		acsEssential = 0x2,
	}
	[TUnitNameAttribute("MvAuditStepModelsUnit")]
	public enum TActiveStages : byte
	{
		/// <summary>
		/// Stored as a byte in declaration order; adding values in the middle changes saved
		/// meanings.
		/// </summary>
		asOff = 0x0, // 0
		asTemplate = 0x1,
		asForcedToWorkpaper = 0x2,
		// The names of the callers' other versions: each step unit names two values, the one of its "m" steps (as _0:
		// asOff) and the one of its "e"/"o" steps (as _1: asTemplate).
		_0 = asOff, None = asOff, asNone = asOff, Inactive = asOff, Disabled = asOff, Complete = asOff, Final = asOff, P1 = asOff,
		alwAll = asOff, stpGeneral = asOff,
		_1 = asTemplate, All = asTemplate, asFinal = asTemplate, Active = asTemplate, Enabled = asTemplate, Planning = asTemplate,
		Interim = asTemplate, P2 = asTemplate, DirectSource = asTemplate, alwSelectedPost = asTemplate, astAudit = asTemplate,
		st1only = asTemplate, kaAlways = asTemplate,
	}
	[TUnitNameAttribute("MvAuditStepModelsUnit")]
	public enum TCombinedRisk : byte
	{
		/// <summary>
		/// Blank is 0, so an unset risk reads as blank; the others rise from lowest to highest.
		/// </summary>
		cmrBlank = 0x0, // 0
		cmrLowest = 0x1,
		cmrLower = 0x2,
		cmrMedium = 0x3,
		cmrHigher = 0x4,
		cmrHighest = 0x5,
		crMediumHigh = cmrHigher, // a caller's other name: the lowest of the combined risks that count as high
	}
	[TUnitNameAttribute("MvAuditStepModelsUnit")]
	public enum TControlRisk : byte
	{
		/// <summary>
		/// Low to high follows the numeric order, so values can be compared directly.
		/// </summary>
		crBlank = 0x0, // 0
		crLow = 0x1,
		crMedium = 0x2,
		crHigh = 0x3,
		ctUnknown = crBlank, crlFR = crBlank, crAboveHigh = crHigh, // the callers' other names (unset claims; the top of the scale)
	}
	[TUnitNameAttribute("MvAuditStepModelsUnit")]
	public enum TInherentRisk : byte
	{
		/// <summary>
		/// Same scale as the control risk, blank at 0 and high at 3.
		/// </summary>
		irBlank = 0x0, // 0
		irLow = 0x1,
		irMedium = 0x2,
		irHigh = 0x3,
		ihUnknown = irBlank, irlFR = irBlank, // the callers' other names of an unset claim's risk
	}
	[TUnitNameAttribute("MvAuditStepModelsUnit")]
	public enum TInternalControl : byte
	{
		icNoSystemReview = 0x0, // 0
		icManualControls = 0x1,
		icItDependentControls = 0x2,
		icManualAndItControls = 0x3,
	}
	[TUnitNameAttribute("MvAuditStepModelsUnit")]
	public enum TMateriality : byte
	{
		/// <summary>
		/// Blank at 0, then low to high in rising order.
		/// </summary>
		mtBlank = 0x0, // 0
		mtLow = 0x1,
		mtMedium = 0x2,
		mtHigh = 0x3,
	}
	[TUnitNameAttribute("MvAuditStepModelsUnit")]
	public enum TReviewType : byte
	{
		rtObligatory = 0x0, // 0
		rtExtended = 0x1,
		rtManually = 0x2,
		rtAnalytic = 0x3,
		rtTest = 0x4,
	}
	[TUnitNameAttribute("MvAuditStepModelsUnit")]
	public enum TSelectionClient : byte
	{
		sAllClient = 0x0, // 0
		sChosen = 0x1,
		sPost = 0x2,
		sPostChosen = 0x3,
	}
	[TUnitNameAttribute("MvAuditStepModelsUnit")]
	public enum TSelectionMain : byte
	{
		/// <summary>
		/// sAll at 0 means no filter; the other values each pick one kind of change.
		/// </summary>
		sAll = 0x0, // 0
		sNew = 0x1,
		sChanged = 0x2,
		sRemoved = 0x3,
		sNCR = 0x4,
	}
	[TUnitNameAttribute("MvAuditStepModelsUnit")]
	public enum TSubstantiveTesting : byte
	{
		stCheckAgainstAnnualReport = 0x0, // 0
		stObligatory = 0x1,
		stExtended = 0x2,
		stOwnProgram = 0x3,
		stTest = 0x4,
	}
	[TUnitNameAttribute("MvAuditStepModelsUnit")]
	public enum TTypeOfControl : byte
	{
		tocBlank = 0x0, // 0
		tocManualControls = 0x1,
		tocManualControlsItDependent = 0x2,
		tocApplicationControls = 0x3,
		tocGeneralItControls = 0x4,
		// The names of the callers' other versions (the same controls, by GUID, across the Nor/Enu/Swe units)
		tocNormalControl = tocBlank, tcManual = tocManualControls, ManualControl = tocManualControls, ANALYTICAL = tocManualControls,
		tcItDependentManual = tocManualControlsItDependent, ManualAutomaticControl = tocManualControlsItDependent, MIX = tocManualControlsItDependent,
		tcAutomatic = tocApplicationControls, AutomaticControl = tocApplicationControls, PROCEDURAL = tocApplicationControls,
	}
	[TUnitNameAttribute("MvAuditStepModelsUnit")]
	public enum TUpdateStages : byte
	{
		/// <summary>
		/// Not the same type as TActiveStages, although both use the as prefix.
		/// </summary>
		asOn = 0x0, // 0
		asOf = 0x1,
		asNone = 0x2,
	}
}
