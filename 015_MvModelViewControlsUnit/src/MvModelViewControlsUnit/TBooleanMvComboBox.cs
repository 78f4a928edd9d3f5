/*
 * Binds a two-item combo box to a boolean model node found through the view at the control's
 * address: item 0 shows FalseText and item 1 shows TrueText. Entering the control loads the model
 * value into the selection. Leaving it, or losing focus, writes the value back to the model. On
 * write, the value is true only when the text equals item 1, so any other text stores false.
 */
#pragma warning disable 1591

namespace MvModelViewControlsUnit
{
	using System.ComponentModel;
	using System.Runtime.CompilerServices;
	using Borland.Delphi;
	using Borland.Delphi.Runtime;
	using Borland.Delphi.System;
	using Borland.Vcl;
	
	[Borland.Delphi.TUnitNameAttribute("MvModelViewControlsUnit")]
	public partial class TBooleanMvComboBox : MvModelViewControlsUnit.TBaseMvComboBox
	{
		
		internal string FFalseText;
		
		internal string FTrueText;
		
		/// <summary>
		/// If the control is focused, the typed text is first pushed to the model. The result is
		/// then read from the text, not from the model.
		/// </summary>
		internal bool GetValue()
		{
			bool result = false;
			if (this.Focused())
			{
				this.SetValueToModel();
			}
			result = (0 == Borland.Delphi.Units.System.Compare(this.Text, base.Items.get_Strings(1)));
			return result;
		}
		
		internal void SetValue(
					[System.Runtime.InteropServices.InAttribute()] 
			bool Value
		) {
			MvModelUnit.TMd md = null;
			MvModelUnit.IAddress addr = null;
			// Model writes are skipped at design time. If there is no view or no model at the
			// address, nothing is written.
			if ((((int)(Borland.Vcl.TComponentHelper.get_ComponentState(this)) & (int)(Borland.Vcl.ComponentState.csDesigning))) == 0)
			{
				if (this.FView != null)
				{
					addr = this.FView.ConcatAddress(this.FAddress);
					md = this.FView.GetModel(addr);
					if (md != null)
					{
						if (md is MvModelUnit.TBoolMd)
						{
							(md as MvModelUnit.TBoolMd).Value = Value;
						}
						else
						{
							Borland.Vcl.Units.Dialogs.ShowMessage("Wrong model type at this address " + this.FView.ConcatAddress(this.FAddress).GetAsString());
						}
					}
				}
			}
		}
		
		internal void SetFalseText(
					[System.Runtime.InteropServices.InAttribute()] 
			string Value
		) {
			this.FFalseText = Value;
			this.UpdateItems();
		}
		
		internal void SetTrueText(
					[System.Runtime.InteropServices.InAttribute()] 
			string Value
		) {
			this.FTrueText = Value;
			this.UpdateItems();
		}
		
		internal void UpdateItems()
		{
			// When exactly two items exist they are overwritten in place, which keeps index 0 as
			// false and index 1 as true.
			if ((base.Items.Count != 2))
			{
				base.Items.Add(this.FFalseText);
				base.Items.Add(this.FTrueText);
			}
			else
			{
				base.Items.set_Strings(0, this.FFalseText);
				base.Items.set_Strings(1, this.FTrueText);
			}
		}
		
		[Borland.Delphi.MessageMethodAttribute(8)]
		public virtual void WMKillFocus(ref Borland.Vcl.TWMKillFocus Message)
		{
			base.WMKillFocus(ref Message);
			// Pushing and then re-reading normalizes free text. For example, typed "yes" is stored
			// as false and then shown as FalseText.
			this.SetValueToModel();
			this.GetValueFromModel();
		}
		
		/// <summary>
		/// Returns the display text for the boolean at Address, using Ctrl's texts. It returns an
		/// empty string when View is null or the model is missing or not boolean.
		/// </summary>
		[Borland.Delphi.TMethodAttribute(4U)]
		public static string GetValueFromAddress(
					TBooleanMvComboBox.bt Self, 
			MvViewUnit.TView View, 
			string Address, 
			MvModelViewControlsUnit.TBooleanMvComboBox Ctrl
		) {
			string result = "";
			MvModelUnit.TMd md = null;
			if (View != null)
			{
				md = View.GetModel(View.ConcatAddress(Address));
				if ((md != null))
				{
					if (md is MvModelUnit.TBoolMd)
					{
						if ((md as MvModelUnit.TBoolMd).Value)
						{
							result = Ctrl.TrueText;
						}
						else
						{
							result = Ctrl.FalseText;
						}
					}
				}
			}
			return result;
		}
		
		protected internal override void GetValueFromModel()
		{
			MvModelUnit.TMd md = null;
			if (this.FView != null)
			{
				md = this.FView.GetModel(this.FView.ConcatAddress(this.FAddress));
			}
			else
			{
				md = null;
			}
			if ((md != null) && (md is MvModelUnit.TBoolMd))
			{
				// Maps true to index 1 and false to index 0, matching the order used by
				// UpdateItems.
				this.ItemIndex = System.Convert.ToSByte((((md as MvModelUnit.TBoolMd).Value) ? 1 : 0));
			}
			else
			{
				// A missing or non-boolean model clears both the selection and the text.
				this.ItemIndex = -1;
				this.Text = "";
			}
		}
		
		protected internal override void SetValueToModel()
		{
			this.SetValue((0 == Borland.Delphi.Units.System.Compare(this.Text, base.Items.get_Strings(1))));
		}
		
		protected internal override void DoEnter()
		{
			this.GetValueFromModel();
			base.DoEnter();
		}
		
		protected internal override void DoExit()
		{
			base.DoExit();
			if ((((int)(Borland.Vcl.TComponentHelper.get_ComponentState(this)) & (int)(Borland.Vcl.ComponentState.csDesigning))) == 0)
			{
				this.SetValueToModel();
			}
		}
		
		public TBooleanMvComboBox(System.ComponentModel.Component AOwner) : 
				base(AOwner)
		{
			this.FFalseText = "false";
			this.FTrueText = "true";
			this.UpdateItems();
		}
		
		static TBooleanMvComboBox()
		{
			// Forces the unit's class initializer to run before this type is used.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(MvModelViewControlsUnit.Units.MvModelViewControlsUnit).TypeHandle);
		}
		
		[System.ComponentModel.Browsable(false)]
		public bool Value
		{
			get
			{
				return this.GetValue();
			}
			[param: System.Runtime.InteropServices.InAttribute()]
			set
			{
				this.SetValue(value);
			}
		}
		
		[System.ComponentModel.Browsable(true)]
		public string FalseText
		{
			get
			{
				return this.FFalseText;
			}
			[param: System.Runtime.InteropServices.InAttribute()]
			set
			{
				this.SetFalseText(value);
			}
		}
		
		[System.ComponentModel.Browsable(true)]
		public string TrueText
		{
			get
			{
				return this.FTrueText;
			}
			[param: System.Runtime.InteropServices.InAttribute()]
			set
			{
				this.SetTrueText(value);
			}
		}
	}
}
