/*
 * Shows one address in edit controls and builds a new address back from them. Init copies an
 * existing address, or defaults, into the controls and switches the panel into or out of loop
 * mode. get_Address reads the controls into a freshly constructed address object. In between, the
 * idle handler keeps the enabled state of the edits in step with the radio selections, so the
 * panel relies on the application's idle events to stay consistent.
 */
using System;
using Borland.Delphi;
using Borland.Vcl;

namespace DcCyveviaAddressFrameUnit
{
	/// <summary>
	/// Panel for editing a TDcCyveviaAddress. Radio-group item indexes map directly onto the enum
	/// ordinals of the instance, row and loop-type statuses.
	/// </summary>
	[TUnitName("DcCyveviaAddressFrameUnit")]
	public partial class TDcCyveviaAddressFrame : TFrame, AddressFrameInterfaceUnit.IAddressFrame
	{
		static TDcCyveviaAddressFrame()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DcCyveviaAddressFrameUnit.Units.DcCyveviaAddressFrameUnit).TypeHandle);
		}

		public TLabel FormLabel;

		public TLabel InstanceLabel;

		public TLabel FieldLabel;

		public TLabel RowLabel;

		public TLabel PageLabel;

		public TEdit FormEdit;

		public TEdit InstanceEdit;

		public TEdit FieldEdit;

		public TEdit RowEdit;

		public TEdit PageEdit;

		public TApplicationEvents ApplicationEvents;

		public TRadioButton FieldRadioButton;

		public TRadioButton AttributeRadioButton;

		public TEdit AttributeEdit;

		public TRadioGroup InstanceRadioGroup;

		public TRadioGroup RowRadioGroup;

		public TRadioGroup LoopAddressTypeRadioGroup;

		public TLabel Label1;

		public TEdit FieldAttributeEdit;

		internal bool FIsLoopAddress;

		/// <summary>
		/// Runs on every application idle pass and recomputes the enabled state from scratch, so
		/// any Enabled value set elsewhere on these five controls is overwritten at the next idle.
		/// The instance edit is enabled only when its group is on item 1. The row edit also needs
		/// field mode, so field checked with row item 0 gives a disabled row edit.
		/// </summary>
		public void ApplicationEventsIdle(object Sender, ref bool Done)
		{
			bool checked_ = this.FieldRadioButton.Checked;
			this.InstanceEdit.Enabled = (this.InstanceRadioGroup.ItemIndex == 1);
			this.FieldEdit.Enabled = checked_;
			TEdit rowEdit = this.RowEdit;
			int num;
			if (checked_)
			{
				num = ((this.RowRadioGroup.ItemIndex != 1) ? 0 : 1);
			}
			else
			{
				num = 0;
			}
			rowEdit.Enabled = (num != 0);
			this.RowRadioGroup.Enabled = checked_;
			this.AttributeEdit.Enabled = !checked_;
		}

		/// <summary>
		/// In loop mode the loop-type group is shown with item 1 preselected, and both radio
		/// buttons are disabled so the user cannot switch modes. Outside loop mode the group is
		/// hidden with item -1, which get_Address turns back into loop ordinal 0.
		/// </summary>
		internal void Init(IxreVo.ICyveviaAddress Address, bool IsLoopAddress)
		{
			this.FIsLoopAddress = IsLoopAddress;
			if (this.FIsLoopAddress)
			{
				this.LoopAddressTypeRadioGroup.Visible = true;
				this.LoopAddressTypeRadioGroup.ItemIndex = 1;
				this.FieldRadioButton.Enabled = false;
				this.AttributeRadioButton.Enabled = false;
				this.AttributeEdit.Enabled = false;
			}
			else
			{
				this.LoopAddressTypeRadioGroup.Visible = false;
				this.LoopAddressTypeRadioGroup.ItemIndex = -1;
			}
			// Field mode is the fallback; with an address it is replaced below by the address's
			// value status.
			this.FieldRadioButton.Checked = true;
			if (Address != null)
			{
				DcNorteRen.TDcCyveviaAddress tDcCyveviaAddress = (DcNorteRen.TDcCyveviaAddress)Address.GetAsObject();
				if (this.FIsLoopAddress)
				{
					// Inverse of the +1 in get_Address: loop ordinal 1 selects item 0, and ordinal
					// 2 selects item 1.
					this.LoopAddressTypeRadioGroup.ItemIndex = (int)tDcCyveviaAddress.LoopAddressType - 1;
				}
				this.FormEdit.Text = tDcCyveviaAddress.Form;
				this.PageEdit.Text = Borland.Vcl.Units.SysUtils.IntToStr(tDcCyveviaAddress.Page);
				this.InstanceEdit.Text = tDcCyveviaAddress.InstanceStr;
				this.InstanceRadioGroup.ItemIndex = (int)tDcCyveviaAddress.InstanceStatus;
				// Both radio buttons are set in turn from the same value status, so the final
				// checked button follows that status.
				this.FieldRadioButton.Checked = (tDcCyveviaAddress.ValueStatus == DcNorteRen.TDcValueStatus.dcvsField);
				this.FieldEdit.Text = Borland.Vcl.Units.SysUtils.IntToStr(tDcCyveviaAddress.Field);
				this.FieldAttributeEdit.Text = tDcCyveviaAddress.FieldAttribute;
				this.RowEdit.Text = Borland.Vcl.Units.SysUtils.IntToStr(tDcCyveviaAddress.Row);
				this.RowRadioGroup.ItemIndex = (int)tDcCyveviaAddress.RowStatus;
				this.AttributeRadioButton.Checked = (tDcCyveviaAddress.ValueStatus == DcNorteRen.TDcValueStatus.dcvsAttribute);
				this.AttributeEdit.Text = tDcCyveviaAddress.Attribute;
			}
			else
			{
				// Without an address the text edits keep whatever they already held, and both
				// groups start at item 0.
				this.InstanceRadioGroup.ItemIndex = 0;
				this.RowRadioGroup.ItemIndex = 0;
			}
		}

		void AddressFrameInterfaceUnit.IAddressFrame.Init(IxreVo.ICyveviaAddress Address, bool IsLoopAddress)
		{
			this.Init(Address, IsLoopAddress);
		}

		/// <summary>
		/// Builds a new address on each call. Page, field or row text that is not an integer
		/// becomes -1 instead of raising.
		/// </summary>
		internal IxreVo.ICyveviaAddress get_Address()
		{
			DcNorteRen.TDcCyveviaAddress dcAddress = new DcNorteRen.TDcCyveviaAddress();
			dcAddress.Form = Borland.Vcl.Units.SysUtils.Trim(this.FormEdit.Text);
			// Item -1, the non-loop setting from Init, gives ordinal 0; items 0 and 1 give 1 and
			// 2.
			dcAddress.LoopAddressType = (DcNorteRen.TDcLoopType)(this.LoopAddressTypeRadioGroup.ItemIndex + 1);
			try
			{
				dcAddress.Page = Borland.Vcl.Units.SysUtils.StrToInt(this.PageEdit.Text);
			}
			catch (System.Exception E)
			{
				// Follows the Delphi runtime pattern: the caught exception is published in the
				// global E while the handler runs and cleared afterwards, and the parsed value is
				// replaced by -1.
				object exceptionObject = (E is System.Runtime.CompilerServices.RuntimeWrappedException) ? ((System.Runtime.CompilerServices.RuntimeWrappedException)E).WrappedException : E;
				Borland.Delphi.Units.System.E = (Exception)exceptionObject;
				dcAddress.Page = -1;
				Borland.Delphi.Units.System.E = null;
			}
			dcAddress.InstanceStr = Borland.Vcl.Units.SysUtils.Trim(this.InstanceEdit.Text);
			dcAddress.InstanceStatus = (DcNorteRen.TDcInstanceStatus)this.InstanceRadioGroup.ItemIndex;
			// Field, row, row status and field attribute are read only in field mode. In attribute
			// mode they keep the constructor defaults of the new object.
			if (this.FieldRadioButton.Checked)
			{
				dcAddress.ValueStatus = DcNorteRen.TDcValueStatus.dcvsField;
				try
				{
					dcAddress.Field = Borland.Vcl.Units.SysUtils.StrToInt(this.FieldEdit.Text);
				}
				catch (System.Exception E2)
				{
					object exceptionObject = (E2 is System.Runtime.CompilerServices.RuntimeWrappedException) ? ((System.Runtime.CompilerServices.RuntimeWrappedException)E2).WrappedException : E2;
					Borland.Delphi.Units.System.E = (Exception)exceptionObject;
					dcAddress.Field = -1;
					Borland.Delphi.Units.System.E = null;
				}
				try
				{
					dcAddress.Row = Borland.Vcl.Units.SysUtils.StrToInt(this.RowEdit.Text);
				}
				catch (System.Exception E3)
				{
					object exceptionObject = (E3 is System.Runtime.CompilerServices.RuntimeWrappedException) ? ((System.Runtime.CompilerServices.RuntimeWrappedException)E3).WrappedException : E3;
					Borland.Delphi.Units.System.E = (Exception)exceptionObject;
					dcAddress.Row = -1;
					Borland.Delphi.Units.System.E = null;
				}
				dcAddress.FieldAttribute = this.FieldAttributeEdit.Text;
				dcAddress.RowStatus = (DcNorteRen.TDcRowStatus)this.RowRadioGroup.ItemIndex;
			}
			else
			{
				dcAddress.ValueStatus = DcNorteRen.TDcValueStatus.dcvsAttribute;
				dcAddress.Attribute = this.AttributeEdit.Text;
			}
			return dcAddress;
		}

		public TDcCyveviaAddressFrame(System.ComponentModel.Component AOwner) : base(AOwner)
		{
		}
	}
}
