#pragma warning disable 1587
/// <summary>
///  DelfControlCommandParams - Command classes for IControl-, IRedraw- und IActivateControl-Interface<br/>
/// </summary>
#pragma warning restore 1587
using System.ComponentModel;
using Borland.Delphi;
using DelfViewBridgeUnit;
using DelfTypesUnit;
using ControlOwnerUnit;

namespace DelfControlCommandParams
{
	/// <summary>
	/// Carries what a control needs to set itself up: its owner, the view bridge and whether Enter
	/// is used. The references are stored as given; null is not checked here.
	/// </summary>
	[TUnitName("DelfControlCommandParams")]
	public class TInitControlParam
	{
		internal IControlOwner FControlOwner;
		internal IDelfViewBridge FDelfViewBridge;
		internal bool FUseEnter;

		public TInitControlParam(IControlOwner aControlOwner, IDelfViewBridge aDelfViewBridge, bool aUseEnter)
		{
			FControlOwner = aControlOwner;
			FDelfViewBridge = aDelfViewBridge;
			FUseEnter = aUseEnter;
		}

		[Browsable(false)]
		public IControlOwner ControlOwner
		{
			get { return FControlOwner; }
		}

		[Browsable(false)]
		public IDelfViewBridge DelfViewBridge
		{
			get { return FDelfViewBridge; }
		}

		/// <summary>
		/// Unlike the other properties this one is writable, so a receiver can change the Enter
		/// setting after construction.
		/// </summary>
		[Browsable(false)]
		public bool UseEnter
		{
			get { return FUseEnter; }
			set { FUseEnter = value; }
		}
	} /* class TInitControlParam */

	/// <summary>
	/// Wraps a TBinMsgArgObj so a redraw command can pass it through as one parameter object.
	/// </summary>
	[TUnitName("DelfControlCommandParams")]
	public class TRedrawParam
	{
		internal TBinMsgArgObj FBinMsgArgObj;

		public TRedrawParam(TBinMsgArgObj aBinMsgArgObj)
		{
			FBinMsgArgObj = aBinMsgArgObj;
		}

		[Browsable(false)]
		public TBinMsgArgObj BinMsgArgObj
		{
			get { return FBinMsgArgObj; }
		}
	} /* class TRedrawParam */
}

#if UNIT_REPEAT // empty shell, repeat of Units/DelfControlCommandParams.cs (BelvaLin/Units/BelvaLin.cs for DelfControlCommandParams)
namespace DelfControlCommandParams.Units
{
	[TUnitName("DelfControlCommandParams")]
	static partial class DelfControlCommandParams
	{
	} /* class DelfControlCommandParams */
}
#endif
