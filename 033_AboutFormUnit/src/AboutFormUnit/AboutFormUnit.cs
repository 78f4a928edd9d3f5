/*
 * Declares a three-value byte enum whose second set of names aliases the first, and a delegate
 * that takes one string.
 */
namespace AboutFormUnit {
	using Borland.Delphi;
	[TUnitName("AboutFormUnit")]
	public enum TAboutCheckBoxState : byte {
		acbHidden,
		acbChecked,
		acbUnchecked
		, acbsHidden = acbHidden, acbsChecked = acbChecked, acbsUnchecked = acbUnchecked} // 001's names
	;
	[TUnitName("AboutFormUnit")]
	public delegate void TSysInfoProcedure(string aHelpTag);
}
