/*
 * A read-only label that shows a number held by a model, found by an address relative to a view,
 * and formats it with zero, decimal and thousand-separator settings. ReconnectToView registers the
 * label with a view and subscribes to its free notification. The view then calls ModelChanged,
 * which refreshes the caption when the changed address begins with the label's full address. Each
 * format setter refreshes the caption unless the component is loading, and at design time the
 * caption shows the component name.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Vcl.Units;
using MvModelViewControlsUnit.Units;
using MvViewUnit;

namespace MvModelViewControlsUnit
{
	//
	//  TNumericMvLabel
	//

	[TUnitName("MvModelViewControlsUnit")]
	public partial class TNumericMvLabel : TBaseMvLabel, IMvControl
	{
		internal string FAddress;
		internal bool FShowZero;
		internal int FMinDec;
		internal int FMaxDec;
		internal bool FThousandSep;
		internal bool FShowMaxDecIfAnyDecimals;

		/// <summary>
		/// Disposed_ makes repeated calls harmless. The label leaves its view before base.Destroy,
		/// so the view keeps no reference to a freed control.
		/// </summary>
		public override void Destroy()
		{
			if (!Disposed_) {
				if (FView != null) {
					FView.UnregisterMvControl(this);
					FView.RemoveFreeNotification(this);
					FView = null;
				}
				base.Destroy();
				Disposed_ = true;
			}
		}

		internal void GetValueFromModel()
		{
			// Bit 16 of ComponentState is csDesigning; in the designer no model is read and the
			// caption is the component name.
			if (((int)TComponentHelper.get_ComponentState(this)&16) != 0)
				Caption = Name;
			else
				Caption =
					TFloatMvEdit.GetValueFromAddress(TFloatMvEdit.bo.ft,
						FView,
						FAddress,
						FShowZero,
						FMinDec,
						FMaxDec,
						FThousandSep,
						ShowMaxDecIfAnyDecimals);
		}

		//
		//  TNumericMvLabel
		//

		[System.ComponentModel.Browsable(true)]
		public string Address
		{
			get
			{
				return FAddress;
			}
			set
			{
				SetAddress(value);
			}
		}

		[System.ComponentModel.Browsable(true)]
		public bool ShowZero
		{
			get
			{
				return FShowZero;
			}
			[param: In]
			set
			{
				SetShowZero(value);
			}
		}

		[System.ComponentModel.Browsable(true)]
		public int MinDec
		{
			get
			{
				return FMinDec;
			}
			[param: In]
			set
			{
				SetMinDec(value);
			}
		}

		[System.ComponentModel.Browsable(true)]
		public int MaxDec
		{
			get
			{
				return FMaxDec;
			}
			[param: In]
			set
			{
				SetMaxDec(value);
			}
		}

		[System.ComponentModel.Browsable(true)]
		public bool ThousandSep
		{
			get
			{
				return FThousandSep;
			}
			[param: In]
			set
			{
				SetThousandSep(value);
			}
		}

		internal void SetAddress(string Address)
		{
			// Whitespace is trimmed first, and null and empty count as equal, so setting " A "
			// when FAddress is "A" changes nothing.
			Address = Borland.Vcl.Units.SysUtils.Trim(Address);
			if (string.CompareOrdinal(FAddress ?? "", Address ?? "") != 0) {
				FAddress = Address;
				// Reconnecting is skipped while designing or loading (bit 1, csLoading); Loaded
				// makes the connection once streaming ends.
				if (((int)TComponentHelper.get_ComponentState(this)&16) == 0 && ((int)TComponentHelper.get_ComponentState(this)&1) == 0) {
					ReconnectToView(FView);
					GetValueFromModel();
				}
			}
		}

		internal void SetMaxDec([In] int Value)
		{
			// Negative and unchanged values are ignored. MinDec is lowered so it never exceeds
			// MaxDec: with MinDec 3, setting MaxDec to 1 leaves both at 1.
			if (FMaxDec != Value && Value >= 0) {
				FMaxDec = Value;
				if (FMaxDec < FMinDec) FMinDec = FMaxDec;
				if (((int)TComponentHelper.get_ComponentState(this)&1) == 0)
					GetValueFromModel();
			}
		}

		internal void SetMinDec([In] int Value)
		{
			// Mirrors SetMaxDec: raising MinDec to 4 while MaxDec is 2 raises MaxDec to 4 as well.
			if (FMinDec != Value && Value >= 0) {
				FMinDec = Value;
				if (FMinDec > FMaxDec) FMaxDec = FMinDec;
				if (((int)TComponentHelper.get_ComponentState(this)&1) == 0)
					GetValueFromModel();
			}
		}

		internal void SetShowZero([In] bool Value)
		{
			if (FShowZero != Value) {
				FShowZero = Value;
				if (((int)TComponentHelper.get_ComponentState(this)&1) == 0)
					GetValueFromModel();
			}
		}

		internal void SetThousandSep([In] bool Value)
		{
			if (FThousandSep != Value) {
				FThousandSep = Value;
				if (((int)TComponentHelper.get_ComponentState(this)&1) == 0)
					GetValueFromModel();
			}
		}

		/// <summary>
		/// The label never writes to the model, so this method and StopEditing are empty, and
		/// Focused always reports false.
		/// </summary>
		internal void SetValueToModel()
		{}

		void MvViewUnit.IMvControl.SetValueToModel()
		{
			this.SetValueToModel();
		}

		internal void StopEditing()
		{}

		void MvViewUnit.IMvControl.StopEditing()
		{
			this.StopEditing();
		}

		internal bool Focused()
		{
			return false;
		}

		bool MvViewUnit.IMvControl.Focused()
		{
			return this.Focused();
		}

		static TNumericMvLabel()
		{
			RuntimeHelpers.RunClassConstructor(typeof(MvModelViewControlsUnit.Units.MvModelViewControlsUnit).TypeHandle);
		}

		/// <summary>
		/// After streaming, a running label connects to its view, which also refreshes the caption;
		/// in the designer it only refreshes, which shows the name.
		/// </summary>
		protected internal override void Loaded()
		{
			base.Loaded();
			if (((int)TComponentHelper.get_ComponentState(this)&16) == 0)
				ReconnectToView(FView);
			else
				GetValueFromModel();
		}

		/// <summary>
		/// The FreeNotification registered in ReconnectToView makes the view report its own removal
		/// here, and the field is cleared so it never points at a freed view.
		/// </summary>
		protected internal override void Notification(System.ComponentModel.Component AComponent, TOperation Operation)
		{
			base.Notification(AComponent, Operation);
			if (Operation == TOperation.opRemove && object.Equals(AComponent, FView)) {
				FView = null;
			}
		}

		public TNumericMvLabel(System.ComponentModel.Component Owner)
			: base(Owner)
		{
			FShowZero = false;
			FMinDec = 0;
			FMaxDec = 0;
		}

		public virtual void ModelChanged(MvModelUnit.IObserverMessage Msg)
		{
			// Bit 8 is csDestroying, so no refresh happens while the label is being freed.
			if (FView != null &&
				((int)TComponentHelper.get_ComponentState(this)&8) == 0) {
				TView obj = FView;
				string tStr = FAddress;
				MvModelUnit.IAddress singleton_Address
					= obj.ConcatAddress(tStr);
				string cmpAdr = singleton_Address.GetAsString();
				string eventAdr;
				int num = cmpAdr != null?cmpAdr.Length:0;
				{
					string oldStr = Msg.GetAddress().GetAsString();
					// The event address is cut to the length of the label's full address. A change
					// at "Order.Total.Net" therefore matches a label at "Order.Total", while a
					// change at "Order" yields "Order", which does not match.
					eventAdr = oldStr == null ? "" : oldStr.Substring(0, System.Math.Min(num, oldStr.Length));
				}
				// A label with an empty address never refreshes here, and only oeModelChanged
				// events count.
				if (string.CompareOrdinal(FAddress ?? "", "") != 0 &&
					string.CompareOrdinal(cmpAdr ?? "", eventAdr) == 0 &&
					Msg.GetEvent() == MvModelUnit.TObserverEvent.oeModelChanged) {
					GetValueFromModel();
				}
			}
		}

		//
		//  TNumericMvLabel
		//

		public void ReconnectToView([DefaultParameterValue(null)] TView aView)
		{
			// A view that is itself being destroyed is treated as none, so another view is
			// searched for instead.
			if (aView != null &&
				((int)TComponentHelper.get_ComponentState(aView)&8) != 0)
				aView = null;
			if (FView != null) {
				FView.UnregisterMvControl(this);
				FView.RemoveFreeNotification(this);
			}
			// With no view given, TView.FindView picks one; if it finds none, FView stays null and
			// the caption keeps its old text.
			if (aView == null)
				FView = TView.FindView(TView.am.es, this);
			else
				FView = aView;
			if (FView != null) {
				FView.RegisterMvControl(this, FAddress, false);
				FView.FreeNotification(this);
				GetValueFromModel();
			}
		}

		/// <summary>
		/// Formats the value of the model at Address under View. Integer and float models give
		/// their Value, any other model type gives 0, and a missing view or model gives an empty
		/// string.
		/// </summary>
		[TMethod(4u)]
		public static string GetValueFromAddress(cb Self,
			TView View,
			string Address,
			bool ShowZero,
			int MinDec,
			int MaxDec,
			bool ThousandSep,
			bool ShowMaxDecIfAnyDecimals)
		{
			string Result_ = "";
			if (View != null) {
				TView obj = View;
				string tStr = Address;
				MvModelUnit.IAddress singleton_Address =
					obj.ConcatAddress(tStr);
				MvModelUnit.TMd Md = View.GetModel(singleton_Address);
				if (Md != null) {
					double Value;
					if (Md is MvModelUnit.TIntMd)
						Value = ((MvModelUnit.TIntMd)Md).Value;
					else if (Md is MvModelUnit.TFloatMd)
						Value = ((MvModelUnit.TFloatMd)Md).Value;
					else
						Value = 0;
					Result_ =
						TFormatHandler.FormatNumber(Value,
							ShowZero,
							MinDec,
							MaxDec,
							ThousandSep,
							ShowMaxDecIfAnyDecimals);
				}
			}
			return Result_;
		}

		/// <summary>
		/// These Font accessors only pass through to the inherited Font property and its stored
		/// check.
		/// </summary>
		[System.Runtime.CompilerServices.SpecialName]
		public Borland.Vcl.TFont get_Font()
		{
			return base.Font;
		}

		[System.Runtime.CompilerServices.SpecialName]
		public void set_Font(Borland.Vcl.TFont Value)
		{
			base.Font = Value;
		}

		public bool stored_Font()
		{
			return base.stored_Font();
		}

		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.DefaultValue((short)0)]
		public bool ShowMaxDecIfAnyDecimals
		{
			get
			{
				return FShowMaxDecIfAnyDecimals;
			}
			// Unlike the other format setters, this one only stores the flag and does not refresh
			// the caption, so the change shows at the next refresh.
			set
			{
				FShowMaxDecIfAnyDecimals = value;
			}
		}
	}
}
