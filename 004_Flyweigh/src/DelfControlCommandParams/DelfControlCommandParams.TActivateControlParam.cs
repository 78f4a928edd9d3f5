#pragma warning disable 1587
/// <summary>
/// DelfControlCommandParams - Command classes for IControl-, IRedraw- und IActivateControl-Interface<br/>
/// </summary>
#pragma warning restore 1587
using System.ComponentModel;
using Borland.Delphi;
using Borland.Vcl;
using DelfTypesUnit;
using ControlOwnerUnit;

namespace DelfControlCommandParams
{
	/// <summary>
	/// Names the field number to select. The receiver can set ControlToFocus to report which
	/// control should get focus.
	/// </summary>
	[TUnitName("DelfControlCommandParams")]
	public class TActivateControlParam
	{
		internal uint FSelectFieldNo;
		/// <summary>
		/// Stays null unless a receiver assigns it.
		/// </summary>
		internal TControl FControlToFocus;

		public TActivateControlParam(uint aSelectFieldNo)
		{
			FSelectFieldNo = aSelectFieldNo;
		}

		[Browsable(false)]
		public uint SelectFieldNo
		{
			get { return FSelectFieldNo; }
		}

		[Browsable(false)]
		public TControl ControlToFocus
		{
			get { return FControlToFocus; }
			set { FControlToFocus = value; }
		}
	} /* class TActivateControlParam */
}

#if UNIT_REPEAT // empty shell, repeat of Units/DelfControlCommandParams.cs (BelvaLin/Units/BelvaLin.cs for DelfControlCommandParams)
namespace DelfControlCommandParams.Units
{
	static partial class DelfControlCommandParams
	{
	} /* class DelfControlCommandParams; */
}
#endif
