/*
 * A modal dialog that edits a text filter expression. ShowTextForm creates the form and Init hands
 * its controls to a TTextUiHandler, which fills them from the expression. The result is copied
 * back through GetData only when the dialog closes with OK, and the form is freed in every case.
 */
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Vcl.Units;

namespace TextFormUnit {
	#region Classes

	[TUnitNameAttribute(@"TextFormUnit")]
	public class TTextForm : TForm
	{
		#region Fields
		public TLabel TextLabel;
		public TComboBox OperatorComboBox;
		public TEdit TextEdit;
		public TCheckBox InterpretWildCardCharactersCheckBox;
		public TButton OKButton;
		public TButton CancelButton;
		public TButton HelpButton;
		/// <summary>Access to the variable is not recommended.</summary>
		internal TaQueryManagerUnit.TTaQueryManager FTaQueryManager;
		/// <summary>Access to the variable is not recommended.</summary>
		internal TTextUiHandler FUiHandler;
		/// <summary>Access to the variable is not recommended.</summary>
		internal string FHelpTopicId;
		#endregion

		#region Events

		#endregion

		#region Virtual methods (as published in RTTI)
		public void FormKeyDown(object Sender, ref ushort Key, TShiftState Shift)
		{
			// Only F1 with no Shift, Ctrl or Alt held opens help.
			if (Key == Borland.Vcl.Units.Windows.VK_F1 && Shift == new TShiftState())
			{
				this.HelpButtonClick(Sender);
			}
		}

		public void HelpButtonClick(object Sender)
		{
			HelpSystemUnit.THelpSystem.ShowHelp(this.FHelpTopicId);
		}

		public void OKButtonClick(object Sender)
		{
			// Focus moves to the OK button before validation runs. A failed validation resets
			// ModalResult to mrNone, so the modal dialog stays open.
			this.OKButton.SetFocus();
			if (!this.FUiHandler.OkPressedValidate())
			{
				this.ModalResult = Borland.Vcl.Units.Controls.mrNone;
			}
		}
		#endregion

		#region Instance methods
		internal void Init(TaQueryManagerUnit.TTaQueryManager TaQueryManager, TextExpressionUnit.TTextExpression AExpression)
		{
			this.FTaQueryManager = TaQueryManager;
			this.FUiHandler = new TTextUiHandler(true, this.TextLabel, this.OperatorComboBox, this.TextEdit, this.InterpretWildCardCharactersCheckBox);
			this.FHelpTopicId = AExpression.EditExpressionFormHelpTopicId;
			this.Caption = AExpression.EditExpressionFormCaption;
			// Caption and help topic are taken from the expression before the handler fills the
			// controls.
			this.FUiHandler.Init(AExpression);
		}

		internal void GetData(TextExpressionUnit.TTextExpression AExpression)
		{
			this.FUiHandler.GetData(AExpression);
		}

		public static int ShowTextForm(TaQueryManagerUnit.TTaQueryManager TaQueryManager, TextExpressionUnit.TTextExpression AExpression)
		{
			int Result;
			#region Variables

			TTextForm TextForm;
			#endregion
			// The form is created with no owner, so the finally block is the only place it is
			// freed.
			TextForm = new TTextForm(null);
			try
			{
				TextForm.Init(TaQueryManager, AExpression);
				Result = TextForm.ShowModal();
				if (Result == TModalResult.mrOK)
				{
					TextForm.GetData(AExpression);
				}
			}
			finally
			{
				TextForm.Free();
			} // try
			return Result;
		}
		#endregion

		#region Constructors

		public TTextForm(System.ComponentModel.Component AOwner)
				: base(AOwner)
		{}
		#endregion
	}
	#endregion
}
