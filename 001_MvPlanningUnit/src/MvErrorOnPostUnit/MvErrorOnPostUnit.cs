namespace MvErrorOnPostUnit
{
	using Borland.Delphi;
	using MvModelUnit;

	/// <summary>
	/// Interface part of Delphi unit 'MvErrorOnPostUnit'
	/// </summary>
	[TUnitNameAttribute("MvErrorOnPostUnit")]
	public delegate void TErrorChanged(IObserverMessage Msg);
	/// <summary>
	/// Raised with no argument, unlike TErrorChanged, which passes the observer message.
	/// </summary>
	[TUnitNameAttribute("MvErrorOnPostUnit")]
	public delegate void TPostErrorChanged();
}
