/*
 * Edits one template data row's extra captions, one per exclusion kind and language, in a modal
 * dialog. Execute runs Init, which builds a model tree: a "base" root with one child per language,
 * each child holding a two-column kind/caption grid filled from the row. When the form shows, the
 * language combo picks which child the view displays. Add and Delete change every language grid at
 * once, so all languages keep the same kinds. On OK, GetData clears the row's matching caption set
 * and rewrites it from all grids.
 */
using System.ComponentModel;
using Borland.Delphi;
using Borland.Vcl;
using MvEndlessControlUnit;
using MvModelUnit;
using MvModelViewControlsUnit;
using MvViewUnit;
using RowExclusionAttributeUnit;
using CustomTemplateRows;
namespace OptionalCaptionsFormUnit
{
	[TUnitName("OptionalCaptionsFormUnit")]
	public class TOptionalCaptionsForm : TForm
	{
		/// <summary>
		/// Selects the caption set being edited: plain additional captions, or sum captions with
		/// the total flag set only for rtTotalSum. Init tests rtSum..rtTotalSum as a range, so the
		/// numeric order matters.
		/// </summary>
		public enum TRowType: byte
		{
			rtStandard = 0,
			rtSum = 1,
			rtTotalSum = 2
		}
		
		
		public void LanguageComboBoxChange(object Sender)
			{
				FillGrid();
			}
		
		/// <summary>
		/// Init must run first, since the combo is filled from FRowManager; with no manager the
		/// combo stays empty and the view address is never set.
		/// </summary>
		public void FormShow(object Sender)
			{
				UpdateLanguageCombobox();
			}
		
		public void AddButtonClick(object Sender)
			{
				// Ends any pending cell edit so its value reaches the model before rows are added.
				View.StopEditing();
				TGridMd GridMd = null;
				TRowExclusionAttributeMetaData MetaData = TRowExclusionAttributeMetaData.GetInstance(TRowExclusionAttributeMetaData.at.pf, FRowManager, true);
				// The kind comes back as the name part of the metadata's name=value list, or empty
				// when the picker is cancelled, in which case nothing changes.
				string aKind = SelectExclusionKindFormUnit.TSelectExclusionKindForm.Execute(MetaData.Kinds);
				if (!string.IsNullOrEmpty(aKind))
				{
					// A grid that already holds the kind is skipped; the grids may hold
					// different kinds, so each grid is checked on its own.
					for (int I = 0; I <= ModelManager.Model.ModelCount() - 1; I++)
					{
						TMd Md = ModelManager.Model.GetModel(I);
						GridMd = (TGridMd)Md.GetModel(0);
						bool aFound = false;
						for (int J = 0; J <= GridMd.RowCount() - 1; J++)
						{
							if (((TStrMd)GridMd.GetCell(0, J)).Value == aKind)
								aFound = true;
						}
						if (aFound)
							continue;
						GridMd.AddRow();
						((TStrMd)GridMd.GetCell(0, GridMd.RowCount() - 1)).Value = aKind;
						// The new row's caption starts as the row's own caption in this grid's
						// language (Md.Id is the language Init named the child after), so the user
						// edits from the current text.
						string aCaption;
						switch (FRowType)
						{
							case TOptionalCaptionsForm.TRowType.rtStandard:
								aCaption = FRow[Md.Id];
								break;
							case TOptionalCaptionsForm.TRowType.rtSum:
								aCaption = FRow.get_SumCaption(Md.Id);
								break;
							case TOptionalCaptionsForm.TRowType.rtTotalSum:
								aCaption = FRow.get_TotalSumCaption(Md.Id);
								break;
							default:
								aCaption = "";
								break;
						}
						((TStrMd)GridMd.GetCell(1, GridMd.RowCount() - 1)).Value = aCaption;
					}
				}
			}
		
		public void DeleteButtonClick(object Sender)
			{
				View.StopEditing();
				int RowNum = 0;
				TGridMd GridMd = null;
				TMd Md = null;
				// The grid shown belongs to the combo's language; MvEndless.Row is treated as
				// 1-based, so the kind is read from index Row - 1.
				GridMd = (TGridMd)View.GetModel(MvEndless.Address);
				if (MvEndless.Row <= GridMd.RowCount())
				{
					string aKind = ((TStrMd)GridMd.GetCell(0, MvEndless.Row - 1)).Value;
					for (int I = 0; I <= ModelManager.Model.ModelCount() - 1; I++)
					{
						Md = ModelManager.Model.GetModel(I);
						GridMd = (TGridMd)Md.GetModel(0);
						// Scanning from the last row and stopping at the first match removes only
						// the last row with that kind in each language grid.
						for (RowNum = GridMd.RowCount() - 1; RowNum >= 0; RowNum--)
						{
							if (((TStrMd)GridMd.GetCell(0, RowNum)).Value == aKind)
							{
								GridMd.DeleteRow(RowNum);
								break;
							}
						}
					}
				}
			}
		
		internal void UpdateLanguageCombobox()
		{
		    LanguageComboBox.Items.Clear();
		    if (this.FRowManager != null)
		    {
		        // Selecting index 0 and calling the change handler directly makes the view show
		        // the first language at once, since setting ItemIndex in code does not fire
		        // OnChange.
		        LanguageComboBox.Items.Assign(this.FRowManager.Languages);
		        LanguageComboBox.ItemIndex = 0;
		        LanguageComboBoxChange(null);
		    }
		}
		
		internal void FillGrid()
			{
				// Commits the open edit before the base address moves, so a typed value lands in
				// the grid of the language being left.
				View.StopEditing();
				// Points the view at the child named after the selected language, e.g. "/base/"
				// followed by that language id.
				View.BaseAddress = "/base/" + LanguageComboBox.Text;
			}
		
		public TModelManager ModelManager;
		public TView View;
		public TMvEndless MvEndless;
		public TStrMvEdit KindStrMvEdit;
		public TStrMvEdit CaptionStrMvEdit;
		public TButton AddButton;
		public TButton DeleteButton;
		public TButton OkButton;
		public TButton CancelButton;
		public TBevel Bevel1;
		public TComboBox LanguageComboBox;
		public TLabel Label1;
		internal TCustomTemplateDataRow FRow;
		internal TOptionalCaptionsForm.TRowType FRowType;
		internal TCustomTemplateDataRowManager FRowManager;
		/// <summary>
		/// Each language gets its own TMd whose Id is the language, so GetData and AddButtonClick
		/// can pass Md.Id back as the language. A kind gets a row only when the row reports a
		/// caption for it in that language.
		/// </summary>
		internal void Init(TCustomTemplateDataRow aRow, TOptionalCaptionsForm.TRowType aRowType)
			{
				FRow = aRow;
				FRowType = aRowType;
				FRowManager = (TCustomTemplateDataRowManager)aRow.RowManager;
				TMd Md = new TMd("base");
				TMd CurrLanguageMd = null;
				TGridMd GridMd = null;
				TRowExclusionAttributeMetaData MetaData = TRowExclusionAttributeMetaData.GetInstance(TRowExclusionAttributeMetaData.at.pf, FRowManager, true);
				for (int I = 0; I <= FRowManager.Languages.Count - 1; I++)
				{
					string aLanguage = FRowManager.Languages[I];
					CurrLanguageMd = new TMd(aLanguage);
					GridMd = new TGridMd("grid");
					GridMd.AddModel(new TColMd("kind", new TStrMd("", "")), true);
					GridMd.AddModel(new TColMd("caption", new TStrMd("", "")), true);
					for (int J = 0; J <= MetaData.Kinds.Count - 1; J++)
					{
						string aKind = MetaData.Kinds.get_Names(J);
						string aCaption = "";
						// For rtStandard only GetAdditionalCaption is asked; for both sum types
						// GetAdditionalSumCaption is asked, with the total flag true only for
						// rtTotalSum. Short-circuiting keeps the other getter from being called.
						if (((FRowType == TOptionalCaptionsForm.TRowType.rtStandard) && aRow.GetAdditionalCaption(aKind, aLanguage, out aCaption)) || ((FRowType >= TOptionalCaptionsForm.TRowType.rtSum) && (FRowType <= TOptionalCaptionsForm.TRowType.rtTotalSum) && aRow.GetAdditionalSumCaption(aKind, aLanguage, out aCaption, FRowType == TOptionalCaptionsForm.TRowType.rtTotalSum)))
						{
							GridMd.AddRow();
							((TStrMd)GridMd.GetCell(0, GridMd.RowCount() - 1)).Value = aKind;
							((TStrMd)GridMd.GetCell(1, GridMd.RowCount() - 1)).Value = aCaption;
						}
					}
					CurrLanguageMd.AddModel(GridMd, true);
					Md.AddModel(CurrLanguageMd, true);
				}
				ModelManager.Model = Md;
			}
		
		/// <summary>
		/// Works from FRowType set by Init. The set is cleared first so kinds deleted in the dialog
		/// are dropped; every remaining grid row is then added back with its grid's Md.Id as the
		/// language.
		/// </summary>
		internal void GetData(TCustomTemplateDataRow aRow, TOptionalCaptionsForm.TRowType aRowType)
			{
				if (FRowType == TOptionalCaptionsForm.TRowType.rtStandard)
					aRow.ClearAdditionalCaptions();
				else
					aRow.ClearAdditionalSumCaptions(FRowType == TOptionalCaptionsForm.TRowType.rtTotalSum);
				for (int I = 0; I <= ModelManager.Model.ModelCount() - 1; I++)
				{
					TMd Md = ModelManager.Model.GetModel(I);
					TGridMd GridMd = (TGridMd)Md.GetModel(0);
					for (int J = 0; J <= GridMd.RowCount() - 1; J++)
					{
						string aKind = ((TStrMd)GridMd.GetCell(0, J)).Value;
						string aCaption = ((TStrMd)GridMd.GetCell(1, J)).Value;
						if (FRowType == TOptionalCaptionsForm.TRowType.rtStandard)
							aRow.AddAdditionalCaption(aKind, Md.Id, aCaption);
						else
							aRow.AddAdditionalSumCaption(aKind, Md.Id, aCaption, FRowType == TOptionalCaptionsForm.TRowType.rtTotalSum);
					}
				}
			}
		
		/// <summary>
		/// Owns the form for one modal session: Init before ShowModal, GetData only on OK so Cancel
		/// leaves the row untouched, and Free in finally even when Init or the dialog raises.
		/// </summary>
		public static void Execute(TCustomTemplateDataRow aRow, TOptionalCaptionsForm.TRowType aRowType)
			{
				TOptionalCaptionsForm OptionalCaptionsForm = new TOptionalCaptionsForm(null);
				try
				{
					OptionalCaptionsForm.Init(aRow, aRowType);
					if (OptionalCaptionsForm.ShowModal() == (int)TModalResult.mrOk)
						OptionalCaptionsForm.GetData(aRow, aRowType);
				}
				finally
				{
					OptionalCaptionsForm.Free();
				}
			}
		
		public TOptionalCaptionsForm(Component AOwner) : base(AOwner) {}
	}
}
