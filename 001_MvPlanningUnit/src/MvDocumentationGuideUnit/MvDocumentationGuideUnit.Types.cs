namespace MvDocumentationGuideUnit
{
	using System;
	using Borland.Delphi;

	/// <summary>
	/// Interface part of Delphi unit 'MvDocumentationGuideUnit'
	/// </summary>
	[TUnitNameAttribute("MvDocumentationGuideUnit")]
	public enum TDocumentationOption : byte
	{
		/// <summary>
		/// Option ordinals 0 and 1 map to bits 0x1 and 0x2 in TDocumentationOptionSet.
		/// </summary>
		doRisksAreSetOnAccountClaims = 0x0, // 0
		doUseAptaDocumentation = 0x1,
		doUseTellanexDocumentation = doUseAptaDocumentation, // the callers' other name (the Tellanex form)
	}
	/// <summary>
	/// Bit set of TDocumentationOption; both options set gives 0x3.
	/// </summary>
	[Flags]
	[TSetElementTypeAttribute(typeof(MvDocumentationGuideUnit.TDocumentationOption))]
	[TUnitNameAttribute("MvDocumentationGuideUnit")]
	[Serializable]
	public enum TDocumentationOptionSet : byte
	{
		amNone = 0x0,
		doRisksAreSetOnAccountClaims = 0x1,
		doUseAptaDocumentation = 0x2,
		doUseTellanexDocumentation = doUseAptaDocumentation, // the callers' other names (the empty set; the Tellanex form)
	}
}
