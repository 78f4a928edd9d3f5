/*
 * Edits one section's settings in a modal dialog: an optional description, a condition, a loop
 * address and a checkbox. Execute creates the form and fills it through InitForm. It copies the
 * values back through GetData only when the dialog closes with OK, and frees the form in every
 * case. The condition has two modes. When it becomes an expression object, FExpression holds it
 * and the edit shows its text and blocks most typing. Otherwise the edit holds plain text that the
 * field picker inserts into.
 */
namespace SectionSettingFormUnit
{
	using System.Configuration.Assemblies;
	using System.ComponentModel;
	using System.Runtime.InteropServices;
	using Borland.Delphi;
	using Borland.Vcl;
	using Microsoft;
	using Microsoft.Win32;
	using MideRex;
	using DataProviderInterfaceUnit;
	using Borland.Vcl.Units;
	using ExpressionFormUnit;
	using SectionFieldFormUnit.Units;
	using HelpSystemUnit;
	using NjXMLAddressManagerUnit;
	
	[TUnitName("SectionSettingFormUnit")]
	public class TSectionSettingForm : TForm
	{
		public TEdit ConditionEdit;
		
		public TLabel ConditionLabel;
		
		public TEdit LoopEdit;
		
		public TLabel LoopLabel;
		
		public TButton OkButton;
		
		public TButton CancelButton;
		
		public TEdit DescriptionEdit;
		
		public TLabel DescriptionLabel;
		
		public TButton Button1;
		
		public TButton Button2;
		
		public TButton HelpButton;
		
		public TButton Button3;
		
		public TCheckBox AnythingInFieldsCheckBox;
		
		/// <summary>
		/// Non-null means the condition is edited only through the expression dialog; null means
		/// plain text in ConditionEdit.
		/// </summary>
		internal TCyveviaReportExprEval FExpression;
		
		/// <summary>
		/// Resets every field to empty or unchecked. The expression object is also released, so
		/// the condition edit accepts typing again and Button1 starts from a blank expression.
		/// </summary>
		public void Button3Click(object Sender)
		{
			LoopEdit.Text = SysUtils.EmptyStr;
			ConditionEdit.Text = SysUtils.EmptyStr;
			SysUtils.FreeAndNil(ref FExpression);
			DescriptionEdit.Text = SysUtils.EmptyStr;
			AnythingInFieldsCheckBox.Checked = false;
		}
		
		public void Button1Click(object Sender)
		{
			// An empty edit with no expression starts a new blank expression, so the expression
			// dialog opens instead of the field picker.
			if ((ConditionEdit.Text == "") && FExpression == null)
			{
				FExpression = new TCyveviaReportExprEval("", null);
			}
			if (FExpression != null)
			{
				if (TExpressionForm.ShowDialog(FExpression, true, false))
				{
					ConditionEdit.Text = FExpression.Expr;
				}
				return;
			}
			
			string temp;
			// The selected text seeds the picker, and the choice replaces the selection. With
			// nothing selected, the picker starts empty.
			if (ConditionEdit.SelLength > 0)
			{
				temp = ConditionEdit.SelText;
			}
			else
			{
				temp = "";
			}
			if (SectionFieldFormUnit.ShowSectionField(ref temp))
			{
				ConditionEdit.SelText = temp;
			}
		}
		
		public void Button2Click(object Sender)
		{
			string temp = LoopEdit.Text;
			if (SectionFieldFormUnit.ShowSectionField(ref temp))
			{
				LoopEdit.Text = temp;
			}
		}
		
		public void HelpButtonClick(object Sender)
		{
			THelpSystem.ShowHelp("SectionSetting");
		}
		
		public void ConditionEditKeyPress(object Sender, ref char Key)
		{
			// While an expression is held, every key except codes 3, 22 and 24 is cleared to 0 so
			// it is not typed.
			if ((Key != 3) && (Key != 22) && (Key != 24) && FExpression != null)
			{
				Key = (char) 0;
			}
		}
		
		internal void InitForm(bool aAnythingInFields, string aDescription, string aCondition, string aLoopAddr, bool ShowDescription)
		{
			DescriptionEdit.Text = aDescription;
			InitCondition(aCondition);
			LoopEdit.Text = aLoopAddr;
			AnythingInFieldsCheckBox.Checked = aAnythingInFields;
			if (!ShowDescription)
			{
				// Removes the vertical space the description row takes. For example, labels at Top
				// 8 and 40 make the form 32 pixels shorter.
				Height = Height - (ConditionLabel.Top - DescriptionLabel.Top);
				DescriptionLabel.Visible = false;
				DescriptionEdit.Visible = false;
			}
		}
		
		internal void InitCondition(string aCondition)
		{
			TNjXMLAddressManager AddressManager = new TNjXMLAddressManager();
			try
			{
				// A condition that compresses to empty text leaves FExpression null, and so does
				// an expression creation that returns null. In both cases the raw condition is
				// shown as plain text.
				string TempCondition = AddressManager.CompressCondition(aCondition);
				if (TempCondition != "")
				{
					FExpression = AddressManager.CreateReportExpression(TempCondition);
				}
				else
				{
					FExpression = null;
				}
				
				if (FExpression != null)
				{
					ConditionEdit.Text = FExpression.Expr;
				}
				else
				{
					ConditionEdit.Text = aCondition;
				}
			}
			finally
			{
				// The address manager is freed even if compression or expression creation throws.
				AddressManager.Free();
			}
		}

		internal string GetCondition()
		{
			string Result;
			// An expression is converted back to condition text; in plain mode the edit text is
			// returned as typed.
			if (FExpression != null)
				Result = TNjXMLAddressManager.ConvertFromReportExpression(FExpression);
			else
				Result = ConditionEdit.Text;
			return Result;
		}
		
		internal void GetData(ref bool aAnythingInFields, ref string aDescription, ref string aCondition, ref string aLoopAddr)
		{
			aDescription = DescriptionEdit.Text;
			aCondition = GetCondition();
			aLoopAddr = LoopEdit.Text;
			aAnythingInFields = AnythingInFieldsCheckBox.Checked;
		}
		
		internal void ConditionEditWindowProc(ref TMessage Message)
		{
		}

		#region Dispose
		private bool Disposed_;
		
		public override void Destroy()
		{
			// The flag makes a second Destroy call do nothing, so the expression and base are
			// released once.
			if (! Disposed_)
			{
				SysUtils.FreeAndNil(ref FExpression);
				base.Destroy();
				Disposed_ = true;
			}
		}
		#endregion
		static TSectionSettingForm()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor((typeof(global::SectionSettingFormUnit.Units.SectionSettingFormUnit)).TypeHandle);
		}
		
		public TSectionSettingForm(Component AOwner) : base(AOwner)
		{
		}
		
		[TIdentifier("CreateNew")]
		public TSectionSettingForm(Component AOwner, [DefaultParameterValue(0)] int Dummy) : base(AOwner, Dummy, TCustomForm.TCreateMode.cmNormal)
		{
		}
		
		public static bool Execute(ref bool aAnythingInFields, ref string aCondition, ref string aLoopAddr)
		{
			bool Result;
			string _aDescription = default(string);
			// This overload hides the description row and discards the description value.
			Result = Execute(ref aAnythingInFields, ref _aDescription, ref aCondition, ref aLoopAddr, false);
			return Result;
		}
		
		public static bool Execute(ref bool aAnythingInFields, ref string aDescription, ref string aCondition, ref string aLoopAddr, [DefaultParameterValue(true)] bool ShowDescription)
		{
			bool Result;
			TSectionSettingForm Form = new TSectionSettingForm(null);
			try
			{
				Form.InitForm(aAnythingInFields, aDescription, aCondition, aLoopAddr, ShowDescription);
				Result = Form.ShowModal() == Borland.Vcl.Units.Controls.mrOk;
				if (Result)
				{
					// Values are written back only on OK; on cancel the ref arguments keep what
					// the caller passed.
					Form.GetData(ref aAnythingInFields, ref aDescription, ref aCondition, ref aLoopAddr);
				}
			}
			finally
			{
				Form.Free();
			}
			return Result;
		}
	}
}
