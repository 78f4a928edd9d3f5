/*
 * Shows a checklist of questions in an editable grid and keeps three grid models in step: the
 * persisted normal grid under the form's model, a template grid loaded from an .xcl XML file, and
 * a virtual grid that the grid control shows. Init builds the temporary template and virtual
 * models, loads the template and connects the controls. ListTypeChanged then fills the virtual
 * grid either from the normal grid alone or from a merge of normal and template rows. Each virtual
 * cell holds a reference to a normal or template cell and forwards reads and writes through the
 * Get*Col and Set*Col handlers, so edits land in the normal grid. Button handlers insert, delete,
 * toggle or refresh rows in the normal grid and rebind the matching virtual row, while the static
 * methods build the persisted models, load templates and feed reports.
 */
namespace GenericCheckListFrameUnit
{
	[Borland.Delphi.TUnitNameAttribute("GenericCheckListFrameUnit")]
	public partial class TGenericCheckListFrame : Borland.Vcl.TFrame
	{
		public Borland.Vcl.TPopupMenu Checklist_PopupMenu;
		
		public Borland.Vcl.TMenuItem Restoreallquestions1;
		
		public Borland.Vcl.TPanel ChecklistMvEndless_Panel;
		
		public Borland.Vcl.TPanel ButtonPanel;
		
		public Borland.Vcl.TButton UpdateFromTemplateButton;
		
		public Borland.Vcl.TButton DeleteLineButton;
		
		public Borland.Vcl.TButton NewLineLastButton;
		
		public Borland.Vcl.TButton NewLineBeforeButton;
		
		public Borland.Vcl.TButton ToggleMenuButton;
		
		public Borland.Vcl.TPanel ListPanel;
		
		public Borland.Vcl.TSpeedButton UpdateHelpSpeedButton;
		
		/// <summary>
		/// Grid control connected to FTmpView; grid row N shows virtual row N - 1.
		/// </summary>
		public MvEndlessControlUnit.TMvEndless ChecklistMvEndless;
		
		public MvModelViewControlsUnit.TMvCheckBox YesMvCheckBox;
		
		public MvModelViewControlsUnit.TMvCheckBox NoMvCheckBox;
		
		public MvModelViewControlsUnit.TMvMemo Note_MvMemo;
		
		public MvModelViewControlsUnit.TMvMemo Caption_MvMemo;
		
		public MvModelViewControlsUnit.TMvCheckBox ToPmColMvCheckBox;
		
		public MvModelViewControlsUnit.TMvCheckBox NotApplicableMvCheckBox;
		
		public MvModelViewControlsUnit.TMvMemo TemplateCaption_MvMemo;
		
		public Borland.Vcl.TPanel Note_Panel;
		
		public Borland.Vcl.TShape Shape1;
		
		public MvModelViewControlsUnit.TMvLabel NoteCaptionMvLabel;
		
		public MvModelViewControlsUnit.TMvMemo NoteMvMemo;
		
		public Borland.Vcl.TPanel Conclusion_Panel;
		
		public Borland.Vcl.TShape Shape2;
		
		public MvModelViewControlsUnit.TMvLabel ConclusionCaptionMvLabel;
		
		public MvModelViewControlsUnit.TMvLinkLabel GetLastYearMvLinkLabel;
		
		/// <summary>
		/// Appends the text stored at conclusion-last-year in the matching checklist model under
		/// /root/years[1]/ to the conclusion memo; see GetLastYearMemoText.
		/// </summary>
		public void GetLastYearMvLinkLabelClick(object Sender) => GetLastYearMemoText(ConclusionMvMemo, "conclusion-last-year");
		
		public MvModelViewControlsUnit.TMvMemo ConclusionMvMemo;
		
		public MvModelViewControlsUnit.TMvCheckBox Print_Description_to_PM_MvCheckBox;
		
		public MvModelViewControlsUnit.TMvCheckBox AddToLetterMvCheckBox;
		
		public Borland.Vcl.TRadioButton ShowSelectedQuestionsRadioButton;
		
		public Borland.Vcl.TRadioButton ShowAllQuestionsRadioButton;
		
		public Borland.Vcl.TShape Shape14;
		
		public Borland.Vcl.TBitBtn UpdateQuestionsBitBtn;
		
		public Borland.Vcl.TPanel JumpLink_Panel;
		
		public Borland.Vcl.TGridPanel Jump_GridPanel;
		
		public Borland.Vcl.TShape Shape3;
		
		public Borland.Vcl.TLabel JumpLabel_Label;
		
		public Borland.Vcl.TPanel JumpHTTPLink_Panel;
		
		public Borland.Vcl.TGridPanel JumpHTTP_GridPanel;
		
		public MvModelViewControlsUnit.TStrMvComboBox ChooseNewOldMvComboBox;
		
		public MvModelViewControlsUnit.TMvCheckBox AddToModifiedMvCheckBox;
		
		public MvModelViewControlsUnit.TMvCheckBox AddToLetterNoteMvCheckBox;
		
		public MvModelViewControlsUnit.TMvCheckBox AddToModifiedNoteMvCheckBox;
		
		public MvModelViewControlsUnit.TMvCheckBox Print_DescriptionNote_to_PM_MvCheckBox;
		
		/// <summary>
		/// Storage unit passed to Init; used to reach the model manager and the checklist model
		/// under /root/years[1]/.
		/// </summary>
		internal BaseAppStorageUnit.TBaseAppStorageUnit FAppStorageUnit;
		
		/// <summary>
		/// View over the form's own model; the note, conclusion and checkbox controls reconnect to
		/// it, while the grid uses FTmpView instead.
		/// </summary>
		internal MvViewUnit.TView FView;
		
		/// <summary>
		/// Scale factor M/D from the last ChangeScale, 1.0 until then; it multiplies the design
		/// widths when the selected-questions layout sets column widths.
		/// </summary>
		internal double FScaleRatio;
		
		/// <summary>
		/// Temporary model manager created in Init and freed in Destroy; its root model tmp holds
		/// the template and virtual sub-models, which are kept apart from the persisted form model.
		/// </summary>
		internal MvModelUnit.TModelManager FTmpManager;
		
		/// <summary>
		/// View with base address /tmp/virtual over FTmpManager; the checklist grid control is
		/// connected to it.
		/// </summary>
		internal MvViewUnit.TView FTmpView;
		
		/// <summary>
		/// Child of the temporary root that holds the template checklist grid, built without the
		/// template-caption and is-only-template columns.
		/// </summary>
		internal MvModelUnit.TMd FTmpTemplateMd;
		
		/// <summary>
		/// Child of the temporary root that holds the virtual checklist grid, which has the extra
		/// template-caption and is-only-template columns.
		/// </summary>
		internal MvModelUnit.TMd FTmpVirtualMd;
		
		/// <summary>
		/// Template name without its extension; every LoadTemplateFile call in this class passes
		/// FFileName + ".xcl".
		/// </summary>
		internal string FFileName;
		
		/// <summary>
		/// Combo box item index saved when its list drops down, so a declined change can be undone
		/// in ChooseNewOldMvComboBoxChange.
		/// </summary>
		internal int FCurrentIndex;
		
		/// <summary>
		/// Name of the sub-model inside FBaseModel that holds this checklist, or empty when the
		/// checklist sits directly in FBaseModel; the names evaluation-checklist and
		/// observation-checklist get fixed template files and a fixed model address.
		/// </summary>
		internal string FFormSubModelName;
		
		/// <summary>
		/// Column positions in the virtual, normal and template grids, cached by InitGridIndexes;
		/// UpdateRowVirtualData and the merge loop read cells through these positions instead of
		/// looking columns up by name.
		/// </summary>
		internal int FVirtualIdIndex;
		
		internal int FVirtualVerIndex;
		
		internal int FVirtualIsMenuIndex;
		
		internal int FVirtualCaptionIndex;
		
		internal int FVirtualTemplateCaptionIndex;
		
		internal int FVirtualAnswerIndex;
		
		internal int FVirtualCommentIndex;
		
		internal int FVirtualAddToPmIndex;
		
		internal int FVirtualIsOnlyTemplateIndex;
		
		internal int FNormalIdIndex;
		
		internal int FNormalVerIndex;
		
		internal int FNormalIsMenuIndex;
		
		internal int FNormalCaptionIndex;
		
		internal int FNormalAnswerIndex;
		
		internal int FNormalCommentIndex;
		
		internal int FNormalAddToPmIndex;
		
		internal int FTemplateIdIndex;
		
		internal int FTemplateVerIndex;
		
		internal int FTemplateIsMenuIndex;
		
		internal int FTemplateCaptionIndex;
		
		internal int FTemplateAnswerIndex;
		
		internal int FTemplateCommentIndex;
		
		internal int FTemplateAddToPmIndex;
		
		/// <summary>
		/// Design widths of grid columns 0 to 6, captured in Init before either layout changes
		/// them; the selected-questions layout rescales the yes, no, n/a, note and to-PM widths by
		/// FScaleRatio.
		/// </summary>
		internal int FNormalCaptionWidth;
		
		internal int FTemplateCaptionWidth;
		
		internal int FYesWidth;
		
		internal int FNoWidth;
		
		internal int FNaWidth;
		
		internal int FNoteWidth;
		
		internal int FToPmWidth;
		
		/// <summary>
		/// Turns grid editing off for heading rows while only selected questions are shown, and for
		/// every row while the frame is locked; otherwise editing is turned on. Selection itself is
		/// always allowed, so such rows can still be focused.
		/// </summary>
		public void ChecklistMvEndlessSelectCell(object Sender, int ACol, int ARow, ref bool CanSelect)
		{
			if ((IsMenu(ARow) && ShowSelectedQuestionsRadioButton.Checked) || (Locked()))
			{
				// Removing goEditing keeps the in-place editor from opening on the cell about to
				// be selected.
				ChecklistMvEndless.Options = ChecklistMvEndless.Options & ~(Borland.Vcl.TGridOptions.goEditing);
			}
			else
			{
				ChecklistMvEndless.Options = ChecklistMvEndless.Options | Borland.Vcl.TGridOptions.goEditing;
			}
			CanSelect = true;
		}
		
		/// <summary>
		/// Custom paint hook for the grid. Heading rows are painted here: the fixed-row color, the
		/// caption in bold and word-wrapped in column 0, and the row height adjusted to the text;
		/// the method returns false for them and true for every other row. Separately, column 1 of
		/// a row whose own caption differs from its template caption gets a background color that
		/// depends on whether the normal version is at least the template version.
		/// </summary>
		public bool ChecklistMvEndlessSpecialDrawCellEvent(object Sender, int ACol, int ARow, Borland.Vcl.TRect ARect, Borland.Vcl.TGridDrawState AState)
		{
			Borland.Vcl.TCanvas GridCanvas;
			
			bool Result;
			int TextH;
			string S;
			string VirtualGuid;
			int Index;
			
			Result = true;
			if (IsMenu(ARow))
			{
				GridCanvas = (Sender as MvEndlessControlUnit.TMvEndless).Canvas;
				GridCanvas.Brush.Color = ColorStyleUnit.TColorStyle.GetEndlessFixedColor(ColorStyleUnit.TColorStyle.hg.bom);
				if (ACol == 0)
				{
					S = MvUtilsUnit.TMvUtil.GetGridCellStrValue(GetVirtualGrid(), "caption", ARow);
					GridCanvas.Font.Style = Borland.Vcl.TFontStyles.fsBold;
					GridCanvas.FillRect(ARect);
					// Vertical offset that centers one line of text in a default-height row, for
					// example (24 - 14) / 2 = 5 pixels.
					TextH = (ChecklistMvEndless.DefaultRowHeight - GridCanvas.TextHeight(S)) / 2;
					ARect.Left = 3;
					ARect.Top = ARect.Top + TextH;
					// This first pass with DT_CALCRECT only measures: ARect is resized to the
					// wrapped text without drawing, so the row height can be set before the real
					// draw below.
					Borland.Vcl.Units.Windows.DrawText(GridCanvas.Handle, S, S?.Length ?? 0, ref ARect, (Borland.Vcl.Units.Windows.DT_CALCRECT | Borland.Vcl.Units.Windows.DT_WORDBREAK | Borland.Vcl.Units.Windows.DT_TOP));
					// Height of the measured text plus 3 pixels; because it is set on every paint,
					// the heading row follows its caption length and the current column width.
					ChecklistMvEndless.set_RowHeights(ARow, ARect.Bottom - ARect.Top + 3);
					Borland.Vcl.Units.Windows.DrawText(GridCanvas.Handle, S, S?.Length ?? 0, ref ARect, (Borland.Vcl.Units.Windows.DT_WORDBREAK | Borland.Vcl.Units.Windows.DT_TOP));
					GridCanvas.Font.Style = Borland.Vcl.TFontStyles.None;
				}
				else
				{
					GridCanvas.FillRect(ARect);
				}
				Result = false;
			}
			// Version coloring applies only when both captions are filled in and differ; see
			// NoTextOrSameText.
			if ((ACol == 1) && !NoTextOrSameText(ARow))
			{
				VirtualGuid = VirtualGuidOnRow(ARow);
				Index = GuidRowIndexInGrid(VirtualGuid, GetNormalGrid());
				string NormalVer = MvUtilsUnit.TMvUtil.GetGridCellStrValue(GetNormalGrid(), "ver", Index + 1);
				Index = GuidRowIndexInGrid(VirtualGuid, GetTemplateGrid());
				string TemplateVer = MvUtilsUnit.TMvUtil.GetGridCellStrValue(GetTemplateGrid(), "ver", Index + 1);
				// VerStrToInt maps an empty version to 0. Example: normal "3" against template "2"
				// takes the first color, normal "1" against template "2" takes the second.
				if (VerStrToInt(NormalVer) >= VerStrToInt(TemplateVer))
				{
					(Sender as MvEndlessControlUnit.TMvEndless).Canvas.Brush.Color = (Borland.Vcl.TColor)(0xD3FEDC);
				}
				else
				{
					(Sender as MvEndlessControlUnit.TMvEndless).Canvas.Brush.Color = (Borland.Vcl.TColor)(0xE0DFFF);
				}
			}
			return Result;
		}
		
		/// <summary>
		/// Copies the template caption of the current row into the normal data. If the row already
		/// has a normal counterpart, writing the virtual caption cell forwards the text through
		/// SetCaptionCol. If the row is template-only, a normal row is inserted after the nearest
		/// earlier row that has one, or at the top, filled with the template's id, version and
		/// caption, and the virtual row is rebound to it.
		/// </summary>
		public void UpdateFromTemplateButtonClick(object Sender)
		{
			int Index;
			int NormalIndex;
			int TemplateIndex;
			MvModelUnit.TGridMd NormalMd;
			MvModelUnit.TGridMd TemplateMd;
			MvModelUnit.TGridMd VirtualMd;
			string VirtualId;
			string PrevId;
			string NewCaption;
			string NewVer;
			
			// Index is the grid row here, so the current virtual index is Index - 1 and the rows
			// above it are virtual indexes Index - 2 and lower.
			Index = ChecklistMvEndless.Row;
			if (Index >= 0)
			{
				VirtualId = VirtualGuidOnRow(Index);
				NormalMd = GetNormalGrid();
				TemplateMd = GetTemplateGrid();
				VirtualMd = GetVirtualGrid();
				NormalIndex = GuidRowIndexInGrid(VirtualId, NormalMd);
				TemplateIndex = GuidRowIndexInGrid(VirtualId, TemplateMd);
				NewCaption = MvUtilsUnit.TMvUtil.GetGridCellStrValue(TemplateMd, "caption", TemplateIndex + 1);
				NewVer = MvUtilsUnit.TMvUtil.GetGridCellStrValue(TemplateMd, "ver", TemplateIndex + 1);
				// The caption cell below is addressed by zero-based virtual index Index - 1, and
				// the write goes through the cell's VirtualData to the normal caption.
				if (NormalIndex >= 0)
				{
					((MvModelUnit.TStrMd)(GetVirtualGrid().GetCell("caption", Index - 1))).Value = NewCaption;
				}
				else
				{
					// Example: on grid row 5 the search starts at virtual index 3 and walks up to
					// 0, returning the first id that the normal grid already holds, or empty if
					// none does.
					PrevId = GetFirstGuidInVirtualGridThatExistInNormalGrid(Index - 2);
					if (!string.Equals(PrevId, ""))
					{
						// Inserting right after the found row keeps the normal grid in the same
						// order as the virtual rows above the current one.
						NormalIndex = GuidRowIndexInGrid(PrevId, NormalMd) + 1;
						NormalMd.InsertRow(NormalIndex);
					}
					else
					{
						NormalMd.InsertRow(0);
						NormalIndex = 0;
					}
					MvUtilsUnit.TMvUtil.SetGridCell(NormalMd, "id", NormalIndex + 1, VirtualId);
					MvUtilsUnit.TMvUtil.SetGridCell(NormalMd, "ver", NormalIndex + 1, NewVer);
					MvUtilsUnit.TMvUtil.SetGridCell(NormalMd, "caption", NormalIndex + 1, NewCaption);
					// Rebinding points the virtual row at the new normal cells, so
					// is-only-template becomes false and caption, answer and note become stored
					// data.
					UpdateRowVirtualData(Index - 1, NormalIndex, TemplateIndex);
				}
			}
		}
		
		/// <summary>
		/// Removes the current row's question from the normal grid. In the all-questions view a row
		/// that also exists in the template stays visible: it is rebound to the template cells
		/// alone before its normal row is deleted. In every other case the virtual row is removed
		/// together with any normal row. Rows with an empty id are ignored.
		/// </summary>
		public void DeleteLineButtonClick(object Sender)
		{
			int Index;
			int ThirdIndex;
			int TemplateIndex;
			string id;
			MvModelUnit.TGridMd NormalMd;
			
			// Index is the zero-based virtual index, while IsMenu below takes the grid row again,
			// hence Index + 1.
			Index = ChecklistMvEndless.Row - 1;
			id = VirtualGuidOnRow(ChecklistMvEndless.Row);
			if (!string.Equals(id, ""))
			{
				NormalMd = GetNormalGrid();
				ThirdIndex = GuidRowIndexInGrid(id, NormalMd);
				TemplateIndex = GuidRowIndexInGrid(id, GetTemplateGrid());
				// Heading rows need the user's OK in the dialog; other rows are deleted without
				// asking.
				if (!IsMenu(Index + 1) || (CYVEVIAMessagesUnit.TMEPMessages.AskMsg(1482, "Är du säker på att du vill ta bort rubrikraden?", CYVEVIAMessagesUnit.TAskMsgBtn.abOkCancel) == CYVEVIAMessagesUnit.TAskMsgResult.arOk))
				{
					if (ShowAllQuestionsRadioButton.Checked && GuidExistsInGrid(id, GetTemplateGrid()))
					{
						// Rebinding first points every virtual cell of the row at template data
						// (NormalIndex -1), so none of them still refers to the normal row deleted
						// next.
						UpdateRowVirtualData(Index, -1, TemplateIndex);
						if (ThirdIndex >= 0)
						{
							NormalMd.DeleteRow(ThirdIndex);
						}
					}
					else
					{
						// Either the view shows only selected questions or the row is not in the
						// template, so the virtual row goes away together with its normal row.
						GetVirtualGrid().DeleteRow(Index);
						if (ThirdIndex >= 0)
						{
							NormalMd.DeleteRow(ThirdIndex);
						}
					}
				}
			}
		}
		
		/// <summary>
		/// Appends an empty question at the end of both the virtual and the normal grid, gives the
		/// normal row a fresh GUID and version 1, and binds the last virtual row to it with no
		/// template counterpart.
		/// </summary>
		public void NewLineLastButtonClick(object Sender)
		{
			int Index;
			MvModelUnit.TGridMd NormalMd;
			MvModelUnit.TGridMd VirtualMd;
			
			NormalMd = GetNormalGrid();
			VirtualMd = GetVirtualGrid();
			VirtualMd.AddRow();
			NormalMd.AddRow();
			// Zero-based index of the new normal row; the cell helpers below take it plus one.
			Index = NormalMd.RowCount() - 1;
			MvUtilsUnit.TMvUtil.SetGridCell(NormalMd, "id", Index + 1, AuditBasicUnit.TAuditBasic.CreateGUID(false));
			MvUtilsUnit.TMvUtil.SetGridCell(NormalMd, "ver", Index + 1, "1");
			UpdateRowVirtualData(VirtualMd.RowCount() - 1, Index, -1);
		}
		
		public void Button4Click(object Sender)
		{
		}
		
		public void UpdateHelpSpeedButtonClick(object Sender)
		{
		}
		
		/// <summary>
		/// Gives the grid focus again and rebuilds it for the list type now chosen.
		/// </summary>
		public void ShowNotChoosenLinesSpeedButtonClick(object Sender)
		{
			ChecklistMvEndless.SetFocus();
			ListTypeChanged();
		}
		
		/// <summary>
		/// Each click in the grid re-evaluates which buttons apply to the selected row.
		/// </summary>
		public void ChecklistMvEndlessClick(object Sender) => UpdateButtons();
		
		/// <summary>
		/// Inserts an empty question above the current grid row. In the normal grid it goes after
		/// the nearest earlier row that exists there, or at the top, so the stored order follows
		/// the visible order; in the virtual grid it is inserted at the current virtual index,
		/// pushing the current row down. The new normal row gets a fresh GUID and version 1.
		/// </summary>
		public void NewLineBeforeButtonClick(object Sender)
		{
			int NormalIndex;
			int Index;
			MvModelUnit.TGridMd NormalMd;
			MvModelUnit.TGridMd VirtualMd;
			string VirtualId;
			
			Index = ChecklistMvEndless.Row - 1;
			NormalMd = GetNormalGrid();
			VirtualMd = GetVirtualGrid();
			// Index - 1 is the virtual row just above the current one; on the first data row this
			// is -1, the search returns empty, and the question goes to the top of the normal
			// grid.
			VirtualId = GetFirstGuidInVirtualGridThatExistInNormalGrid(Index - 1);
			if (!string.Equals(VirtualId, ""))
			{
				NormalIndex = GuidRowIndexInGrid(VirtualId, NormalMd) + 1;
				NormalMd.InsertRow(NormalIndex);
			}
			else
			{
				NormalMd.InsertRow(0);
				NormalIndex = 0;
			}
			VirtualMd.InsertRow(Index);
			MvUtilsUnit.TMvUtil.SetGridCell(NormalMd, "id", NormalIndex + 1, AuditBasicUnit.TAuditBasic.CreateGUID(false));
			MvUtilsUnit.TMvUtil.SetGridCell(NormalMd, "ver", NormalIndex + 1, "1");
			UpdateRowVirtualData(Index, NormalIndex, -1);
		}
		
		/// <summary>
		/// Flips the heading flag of the current row, but only for rows that are not in the
		/// template; template rows are left alone. The flag is changed in the normal grid and the
		/// virtual row is rebound so it reads the new value.
		/// </summary>
		public void ToggleMenuButtonClick(object Sender)
		{
			MvModelUnit.TGridMd NormalMd;
			int Index;
			MvModelUnit.TGridMd TemplateMd;
			int NormalIndex;
			MvModelUnit.TGridMd VirtualMd;
			string VirtualId;
			bool IsMenu;
			
			// Row 0 is the header row and has no question.
			if (ChecklistMvEndless.Row > 0)
			{
				Index = ChecklistMvEndless.Row - 1;
				NormalMd = GetNormalGrid();
				TemplateMd = GetTemplateGrid();
				VirtualMd = GetVirtualGrid();
				VirtualId = VirtualGuidOnRow(ChecklistMvEndless.Row);
				if (!GuidExistsInGrid(VirtualId, TemplateMd))
				{
					NormalIndex = GuidRowIndexInGrid(VirtualId, NormalMd);
					IsMenu = MvUtilsUnit.TMvUtil.GetGridCellBoolValue(NormalMd, "menu", NormalIndex + 1);
					MvUtilsUnit.TMvUtil.SetGridCell(NormalMd, "menu", NormalIndex + 1, !IsMenu);
					UpdateRowVirtualData(Index, NormalIndex, -1);
				}
			}
		}
		
		public void ShowAllQuestionsRadioButtonClick(object Sender)
		{
			ChecklistMvEndless.SetFocus();
			ListTypeChanged();
		}
		
		public void ShowSelectedQuestionsRadioButtonClick(object Sender)
		{
			ChecklistMvEndless.SetFocus();
			ListTypeChanged();
		}
		
		/// <summary>
		/// Refuses to mark a row for the PM when its note is blank: if add-to-pm is set and the
		/// note trims to empty, the flag is cleared again through the virtual cell, which also
		/// clears it in the normal grid when the row has one, and an error message is shown.
		/// </summary>
		public void ToPmColMvCheckBoxClick(object Sender)
		{
			int Index;
			
			Index = ChecklistMvEndless.Row - 1;
			if ((Index >= 0) && ((MvModelUnit.TBoolMd)(GetVirtualGrid().GetCell(FVirtualAddToPmIndex, Index))).Value && string.Equals(Borland.Vcl.Units.SysUtils.Trim(((MvModelUnit.TStrMd)(GetVirtualGrid().GetCell(FVirtualCommentIndex, Index))).Value), ""))
			{
				((MvModelUnit.TBoolMd)(GetVirtualGrid().GetCell(FVirtualAddToPmIndex, Index))).Value = false;
				CYVEVIAMessagesUnit.TMEPMessages.ErrMsg(CYVEVIAMessagesUnit.TErrMsgKind.emEmptyMarked, 3001, AuditBasicUnit.TAuditBasic.GetMsgText(61), "", "");
			}
		}
		
		/// <summary>
		/// Asks which kind of reset to do. The default choice empties the virtual and normal grids
		/// and reloads the template's default items; uaAllCb clears every answer; uaAllNotes clears
		/// every note together with its add-to-pm flag. The changes are made in the normal grid and
		/// the view is rebuilt afterwards, also for any other answer.
		/// </summary>
		public void UpdateQuestionsBitBtnClick(object Sender)
		{
			UpdateAllegationsUnit.TAskResultUpdateAllegation Clear;
			MvModelUnit.TGridMd VirtualMd;
			MvModelUnit.TGridMd NormalMd;
			MvModelUnit.TColMd Column;
			MvModelUnit.TColMd acceptCol;
			int I;
			string HelpKeyWord = default;
			
			Clear = UpdateAllegationsUnit.TUpdateAllegations.AskUpdateAllegations(UpdateAllegationsUnit.TUpdateAllegations.kl.brn);
			if (Clear == UpdateAllegationsUnit.TAskResultUpdateAllegation.uaDefault)
			{
				// Update som görs first innan vi ser vilken typ av checklista det gäller.
				VirtualMd = GetVirtualGrid();
				VirtualMd.DeleteAllRows();
				NormalMd = GetNormalGrid();
				NormalMd.DeleteAllRows();
				// With neither a sub-model nor a file name there is nothing to reload, and the
				// checklist is left empty.
				if ((!string.Equals(FFormSubModelName, "")) || (!string.Equals(FFileName, "")))
				{
					if (string.Equals(FFormSubModelName, "evaluation-checklist"))
					{
						// These two sub-models reload into a grid at a fixed address under
						// /root/years[1]/ from their fixed template file; no form model is passed,
						// so their metadata is not rewritten.
						NormalMd = (MvModelUnit.TGridMd)(MvUtilsUnit.TMvUtil.GetModelManager(FAppStorageUnit).GetModelWithAddress("/root/years[1]/company-description/it-environment/evaluation-checklist/checklist"));
						NormalMd.DeleteAllRows();
						FFileName = "it-environment-evaluation";
						LoadTemplateFile(MetaClass.Instance, FFileName + ".xcl", ref HelpKeyWord, null, NormalMd, true, false);
					}
					else if (string.Equals(FFormSubModelName, "observation-checklist"))
					{
						NormalMd = (MvModelUnit.TGridMd)(MvUtilsUnit.TMvUtil.GetModelManager(FAppStorageUnit).GetModelWithAddress("/root/years[1]/company-description/it-environment/observation-checklist/checklist"));
						NormalMd.DeleteAllRows();
						FFileName = "it-environment-observation";
						LoadTemplateFile(MetaClass.Instance, FFileName + ".xcl", ref HelpKeyWord, null, NormalMd, true, false);
					}
					else
					{
						// Passing the form model and no grid makes LoadTemplateFile use the form
						// model's own checklist grid and also rewrite the id, help text, captions
						// and column set; OnlyDefault true skips items whose default child reads
						// f.
						LoadTemplateFile(MetaClass.Instance, FFileName + ".xcl", ref HelpKeyWord, GetNormalBaseMd(), null, true, false);
					}
				}
			}
			else if (Clear == UpdateAllegationsUnit.TAskResultUpdateAllegation.uaAllCb)
			{
				NormalMd = GetNormalGrid();
				Column = (MvModelUnit.TColMd)(NormalMd.FindModel("answer"));
				// Column[I] is the cell of row I; answers are stored as strings, so clearing sets
				// them to empty.
				for (I = 0; I <= NormalMd.RowCount() - 1; I++)
				{
					((MvModelUnit.TStrMd)(Column[I])).Value = "";
				}
			}
			else if (Clear == UpdateAllegationsUnit.TAskResultUpdateAllegation.uaAllNotes)
			{
				NormalMd = GetNormalGrid();
				Column = (MvModelUnit.TColMd)(NormalMd.FindModel("col-note"));
				acceptCol = (MvModelUnit.TColMd)(NormalMd.FindModel("add-to-pm"));
				for (I = 0; I <= NormalMd.RowCount() - 1; I++)
				{
					((MvModelUnit.TStrMd)(Column[I])).Value = "";
					((MvModelUnit.TBoolMd)(acceptCol[I])).Value = false;
				}
			}
			// Rebuilding the virtual rows makes the grid show the changed normal data.
			ChecklistMvEndless.SetFocus();
			ListTypeChanged();
		}
		
		/// <summary>
		/// Model obtained from the view in Init; the checklist data lives here directly or under
		/// FFormSubModelName.
		/// </summary>
		protected internal MvModelUnit.TMd FBaseModel;
		
		/// <summary>
		/// FIsHeader and FSmallDocumentation are set in Init and are read only by InitVisual, where
		/// they decide whether the note panel is shown.
		/// </summary>
		protected internal bool FIsHeader;
		
		protected internal bool FSmallDocumentation;
		
		public void ChecklistMvEndlessExit(object Sender)
		{
		}
		
		/// <summary>
		/// Switches to another checklist template picked in the combo box. If the index changed
		/// since the list was opened, the user must confirm. On yes the item's xcl name is loaded,
		/// unless it is empty or already stored in multiplechecklistfilename, and the chosen index
		/// is written to the settings; on no the old index is restored.
		/// </summary>
		public void ChooseNewOldMvComboBoxChange(object Sender)
		{
			string XclName = default;
			// Compared with the index saved on drop-down, so picking the same item again asks
			// nothing.
			if (FCurrentIndex != (Sender as MvModelViewControlsUnit.TStrMvComboBox).ItemIndex)
			{
				string YESAnswerTxt;
				YESAnswerTxt = AuditBasicUnit.TAuditBasic.GetMsgText(1364);
				if (AuditMessageDlg.Units.AuditMessageDlg.AuMessageDlg(YESAnswerTxt, Borland.Vcl.TMsgDlgType.mtConfirmation, new Borland.Vcl.TMsgDlgBtn[]{Borland.Vcl.TMsgDlgBtn.mbYes, Borland.Vcl.TMsgDlgBtn.mbNo}, 0) == Borland.Vcl.Units.Controls.mrYes)
				{
					// Each combo item carries a TMultCheckItem whose FXclName is the template file
					// name without extension.
					XclName = ((TMultCheckItem)(ChooseNewOldMvComboBox.Items.get_Objects(ChooseNewOldMvComboBox.ItemIndex))).FXclName;
					if ((!string.Equals(XclName, "")) && (!string.Equals(((MvModelUnit.TStrMd)(GetNormalBaseMd().FindModel("multiplechecklistfilename"))).Value, XclName)))
					{
						UpdateCheckListView(XclName, true);
						// The chosen position is kept under CheckListSetting/typedropBox in the
						// settings store.
						CYVEVIASettingsUnit.TMEPSettings.GetInstance().WriteInteger("CheckListSetting", "typedropBox", ChooseNewOldMvComboBox.ItemIndex, false);
					}
				}
				else
				{
					(Sender as MvModelViewControlsUnit.TStrMvComboBox).ItemIndex = FCurrentIndex;
				}
			}
		}
		
		/// <summary>
		/// Remembers the index before the user picks, for the revert in
		/// ChooseNewOldMvComboBoxChange.
		/// </summary>
		public void ChooseNewOldMvComboBoxDropDown(object Sender) => FCurrentIndex = (Sender as MvModelViewControlsUnit.TStrMvComboBox).ItemIndex;
		
		/// <summary>
		/// Applies the color style to the grid, memos and panels and decides which panels show: the
		/// note panel only for a full-size, non-header checklist kept directly in FBaseModel, and
		/// the conclusion panel only when there is no sub-model. The checkbox captions and the
		/// visibility of the third add-to-modified checkbox come from TCompData.
		/// </summary>
		internal void InitVisual()
		{
			var Grid = ChecklistMvEndless;
			Grid.Color = ColorStyleUnit.TColorStyle.GetMainEndlessColor(ColorStyleUnit.TColorStyle.hg.bom);
			Grid.ColorActiveCell = ColorStyleUnit.TColorStyle.GetEndlessActiveCellColor(ColorStyleUnit.TColorStyle.hg.bom);
			Grid.ColorActiveRow = ColorStyleUnit.TColorStyle.GetEndlessActiveRowColor(ColorStyleUnit.TColorStyle.hg.bom);
			Grid.ColorEvenRow = ColorStyleUnit.TColorStyle.GetEndlessEvenRowColor(ColorStyleUnit.TColorStyle.hg.bom);
			Grid.ColorOddRow = ColorStyleUnit.TColorStyle.GetEndlessOddRowColor(ColorStyleUnit.TColorStyle.hg.bom);
			Grid.FixedColor = ColorStyleUnit.TColorStyle.GetEndlessFixedColor(ColorStyleUnit.TColorStyle.hg.bom);
			ChooseNewOldMvComboBox.Color = ColorStyleUnit.TColorStyle.GetMainPanelColor(ColorStyleUnit.TColorStyle.hg.bom);
			NoteMvMemo.Color = ColorStyleUnit.TColorStyle.GetMemoColor(ColorStyleUnit.TColorStyle.hg.bom);
			ConclusionMvMemo.Color = ColorStyleUnit.TColorStyle.GetMemoColor(ColorStyleUnit.TColorStyle.hg.bom);
			ListPanel.Color = ColorStyleUnit.TColorStyle.GetMainPanelColor(ColorStyleUnit.TColorStyle.hg.bom);
			ButtonPanel.Color = ColorStyleUnit.TColorStyle.GetMainPanelColor(ColorStyleUnit.TColorStyle.hg.bom);
			ColorStyleUnit.TColorStyle.InitEndless(ColorStyleUnit.TColorStyle.hg.bom, ChecklistMvEndless);
			Note_Panel.Visible = !(FIsHeader || (!string.Equals(FFormSubModelName, "")) || FSmallDocumentation);
			Conclusion_Panel.Visible = string.Equals(FFormSubModelName, "");
			CompDataUnit.TCompData.SetCbCaption(Print_DescriptionNote_to_PM_MvCheckBox, AddToLetterNoteMvCheckBox, AddToModifiedNoteMvCheckBox);
			AddToModifiedNoteMvCheckBox.Visible = CompDataUnit.TCompData.GetShowThirdCBAddToModified();
			CompDataUnit.TCompData.SetCbCaption(Print_Description_to_PM_MvCheckBox, AddToLetterMvCheckBox, AddToModifiedMvCheckBox);
			AddToModifiedMvCheckBox.Visible = CompDataUnit.TCompData.GetShowThirdCBAddToModified();
		}
		
		/// <summary>
		/// Sums the heights of grid rows 0 through Rows inclusive, adds 38 pixels, and clamps the
		/// total to Min..Max. Example: 11 rows of 20 pixels give 220 + 38 = 258, which lies in
		/// 250..350 and is returned as is; a single row gives 20 + 38 = 58 and is raised to Min.
		/// </summary>
		internal int InitGridHeight(MvModelUnit.TGridMd aGridMd, int DefaultH, int Max, int Min)
		{
			int Result = default;
			int I;
			
			Result = 0;
			for (I = 0; I <= ChecklistMvEndless.Rows; I++)
			{
				Result += ChecklistMvEndless.get_RowHeights(I);
			}
			Result = Result + (2 * 19);
			if (Result > Max)
			{
				Result = Max;
			}
			else if (Result < Min)
			{
				Result = Min;
			}
			return Result;
		}
		
		/// <summary>
		/// Returns the model that holds this checklist's own data: FBaseModel itself, or its child
		/// named FFormSubModelName when Init was given one.
		/// </summary>
		internal MvModelUnit.TMd GetNormalBaseMd()
		{
			MvModelUnit.TMd Result;
			
			if (string.Equals(FFormSubModelName, ""))
			{
				Result = FBaseModel;
			}
			else
			{
				Result = FBaseModel.FindModel(FFormSubModelName);
			}
			return Result;
		}
		
		/// <summary>
		/// Template grid in the temporary model; Init and UpdateCheckListView fill it with every
		/// item of the template file.
		/// </summary>
		internal MvModelUnit.TGridMd GetTemplateGrid() => (MvModelUnit.TGridMd)(FTmpTemplateMd.FindModel("checklist"));
		
		/// <summary>
		/// Persisted checklist grid under GetNormalBaseMd; edits made in the frame end up here.
		/// </summary>
		internal MvModelUnit.TGridMd GetNormalGrid() => (MvModelUnit.TGridMd)(GetNormalBaseMd().FindModel("checklist"));
		
		/// <summary>
		/// Virtual grid in the temporary model that the grid control displays; its rows are rebuilt
		/// on each list-type change.
		/// </summary>
		internal MvModelUnit.TGridMd GetVirtualGrid() => (MvModelUnit.TGridMd)(FTmpVirtualMd.FindModel("checklist"));
		
		/// <summary>
		/// Builds a new checklist grid with the columns id, ver, menu, caption, answer, col-note
		/// and add-to-pm in that order; the virtual kind also gets template-caption after caption
		/// and is-only-template at the end. The grid is added to ParentModel when one is given and
		/// is returned in either case.
		/// </summary>
		internal static MvModelUnit.TGridMd EstablishGridModels(MetaClass Self, MvModelUnit.TMd ParentModel, TCheckListType CheckListType)
		{
			MvModelUnit.TGridMd Result = default;
			
			Result = new MvModelUnit.TGridMd("checklist");
			Result.AddModel(new MvModelUnit.TColMd("id", new MvModelUnit.TStrMd()));
			Result.AddModel(new MvModelUnit.TColMd("ver", new MvModelUnit.TStrMd()));
			Result.AddModel(new MvModelUnit.TColMd("menu", new MvModelUnit.TBoolMd("", false, true)));
			Result.AddModel(new MvModelUnit.TColMd("caption", new MvModelUnit.TStrMd()));
			if (CheckListType == TCheckListType.cltVirtualMixedModel)
			{
				Result.AddModel(new MvModelUnit.TColMd("template-caption", new MvModelUnit.TStrMd()));
			}
			Result.AddModel(new MvModelUnit.TColMd("answer", new MvModelUnit.TStrMd()));
			Result.AddModel(new MvModelUnit.TColMd("col-note", new MvModelUnit.TStrMd()));
			Result.AddModel(new MvModelUnit.TColMd("add-to-pm", new MvModelUnit.TBoolMd("", false, true)));
			if (CheckListType == TCheckListType.cltVirtualMixedModel)
			{
				Result.AddModel(new MvModelUnit.TColMd("is-only-template", new MvModelUnit.TBoolMd("", false, true)));
			}
			if (!(ParentModel == null))
			{
				ParentModel.AddModel(Result);
			}
			return Result;
		}
		
		/// <summary>
		/// Fills the virtual grid with the union of normal and template rows, walking both grids in
		/// step. Equal ids share one row; when the ids differ, the template row goes first if the
		/// normal id appears somewhere in the template, otherwise the normal row goes first.
		/// Example: normal A, C against template A, B, C gives A (both), B (template only), C
		/// (both); normal X against template A gives X, then A. It then switches to the two-caption
		/// layout and disables the answer controls.
		/// </summary>
		internal void GenerateVirtualRowsFromTemplateAndNormalModel()
		{
			int I;
			int J;
			MvModelUnit.TGridMd NormalMd;
			MvModelUnit.TGridMd TemplateMd;
			int VirtualIndex;
			string NormalId;
			string TemplateId;
			MvModelUnit.TGridMd VirtualMd;
			
			NormalMd = GetNormalGrid();
			TemplateMd = GetTemplateGrid();
			VirtualMd = GetVirtualGrid();
			I = 0;
			J = 0;
			VirtualMd.DeleteAllRows();
			VirtualIndex = -1;
			// Each pass adds exactly one virtual row and advances I, J or both, so the loop stops
			// after at most normal + template rows.
			while (((I < NormalMd.RowCount()) || (J < TemplateMd.RowCount())))
			{
				VirtualIndex += 1;
				VirtualMd.AddRow();
				if (I >= NormalMd.RowCount())
				{
					UpdateRowVirtualData(VirtualIndex, -1, J);
					J += 1;
				}
				else if (J >= TemplateMd.RowCount())
				{
					UpdateRowVirtualData(VirtualIndex, I, -1);
					I += 1;
				}
				else
				{
					NormalId = ((MvModelUnit.TStrMd)(((MvModelUnit.TColMd)(NormalMd.GetModel(FNormalIdIndex)))[I])).Value;
					TemplateId = ((MvModelUnit.TStrMd)(((MvModelUnit.TColMd)(TemplateMd.GetModel(FTemplateIdIndex)))[J])).Value;
					if (string.Equals(NormalId, TemplateId))
					{
						UpdateRowVirtualData(VirtualIndex, I, J);
						I += 1;
						J += 1;
					}
					else if (GuidExistsInGrid(NormalId, TemplateMd))
					{
						UpdateRowVirtualData(VirtualIndex, -1, J);
						J += 1;
					}
					else if (GuidExistsInGrid(TemplateId, NormalMd))
					{
						UpdateRowVirtualData(VirtualIndex, I, -1);
						I += 1;
					}
					else
					{
						UpdateRowVirtualData(VirtualIndex, I, -1);
						I += 1;
					}
				}
			}
			// Columns 0 and 1 split the width left after the vertical scroll bar; e.g. 600 pixels
			// with a 17 pixel scroll bar give (600 - 17) / 2 - 2 = 289 each. The answer columns 2
			// to 6 are hidden with width 0.
			int ColumnWidth = (ChecklistMvEndless.Width - Borland.Vcl.Units.Windows.GetSystemMetrics(Borland.Vcl.Units.Windows.SM_CYVSCROLL)) / 2 - 2;
			ChecklistMvEndless.Columns[0].Width = ColumnWidth;
			ChecklistMvEndless.Columns[1].Width = ColumnWidth;
			ChecklistMvEndless.Columns[2].Width = 0;
			ChecklistMvEndless.Columns[3].Width = 0;
			ChecklistMvEndless.Columns[4].Width = 0;
			ChecklistMvEndless.Columns[5].Width = 0;
			ChecklistMvEndless.Columns[6].Width = 0;
			TemplateCaption_MvMemo.Enabled = true;
			YesMvCheckBox.Enabled = false;
			NoMvCheckBox.Enabled = false;
			NotApplicableMvCheckBox.Enabled = false;
			Note_MvMemo.Enabled = false;
			ToPmColMvCheckBox.Enabled = false;
		}
		
		/// <summary>
		/// Shows only the normal grid: one virtual row per normal row, bound with no template
		/// counterpart, then the answer layout with the caption column at 300 pixels times
		/// FScaleRatio, the template-caption column hidden, and the other widths rescaled from
		/// their design values.
		/// </summary>
		internal void GenerateVirtualRowsFromNormalModel()
		{
			int I;
			MvModelUnit.TGridMd NormalMd;
			MvModelUnit.TGridMd VirtualMd;
			
			NormalMd = GetNormalGrid();
			VirtualMd = GetVirtualGrid();
			VirtualMd.DeleteAllRows();
			for (I = 0; I <= NormalMd.RowCount() - 1; I++)
			{
				VirtualMd.AddRow();
				UpdateRowVirtualData(I, I, -1);
			}
			// At FScaleRatio 1.5 the caption column becomes Round(450.0) = 450 pixels.
			ChecklistMvEndless.Columns[0].Width = (int)(System.Math.Round(FScaleRatio * 300.0d));
			ChecklistMvEndless.Columns[1].Width = 0;
			ChecklistMvEndless.Columns[2].Width = (int)(System.Math.Round(FScaleRatio * FYesWidth));
			ChecklistMvEndless.Columns[3].Width = (int)(System.Math.Round(FScaleRatio * FNoWidth));
			ChecklistMvEndless.Columns[4].Width = (int)(System.Math.Round(FScaleRatio * FNaWidth));
			ChecklistMvEndless.Columns[5].Width = (int)(System.Math.Round(FScaleRatio * FNoteWidth));
			ChecklistMvEndless.Columns[6].Width = (int)(System.Math.Round(FScaleRatio * FToPmWidth));
			TemplateCaption_MvMemo.Enabled = false;
			YesMvCheckBox.Enabled = true;
			NoMvCheckBox.Enabled = true;
			NotApplicableMvCheckBox.Enabled = true;
			Note_MvMemo.Enabled = true;
			ToPmColMvCheckBox.Enabled = true;
			ControlUtilsUnit.TCtrlUtils.UpdateEndlessControlWidth(ControlUtilsUnit.TCtrlUtils.jc.bqe, ChecklistMvEndless, NoteMvMemo.Width, 0);
		}
		
		/// <summary>
		/// Rebuilds the virtual rows for whichever radio button is checked, reconnects the grid to
		/// them and refreshes the buttons; with neither button checked the rows are left as they
		/// were.
		/// </summary>
		internal void ListTypeChanged()
		{
			if (ShowAllQuestionsRadioButton.Checked)
			{
				GenerateVirtualRowsFromTemplateAndNormalModel();
			}
			else if (ShowSelectedQuestionsRadioButton.Checked)
			{
				GenerateVirtualRowsFromNormalModel();
			}
			RefreshGrid();
			UpdateButtons();
		}
		
		/// <summary>
		/// Reconnects the grid control to the temporary view so it picks up the rebuilt virtual
		/// rows, then moves the current column to 1 and back so that column 0 ends up selected.
		/// </summary>
		internal void RefreshGrid()
		{
			ChecklistMvEndless.ReconnectToView(FTmpView);
			ChecklistMvEndless.Col = 1;
			ChecklistMvEndless.Col = 0;
		}
		
		/// <summary>
		/// True only for grid rows below the header whose virtual menu cell is set; row 0 and lower
		/// are never headings.
		/// </summary>
		internal bool IsMenu(int EndlessRow)
		{
			bool Result;
			
			if ((EndlessRow > 0) && MvUtilsUnit.TMvUtil.GetGridCellBoolValue(GetVirtualGrid(), "menu", EndlessRow))
			{
				Result = true;
			}
			else
			{
				Result = false;
			}
			return Result;
		}
		
		/// <summary>
		/// Linear scan of the id column for an exact, case-sensitive match; an empty Guid matches
		/// any row whose id is empty.
		/// </summary>
		internal bool GuidExistsInGrid(string Guid, MvModelUnit.TGridMd GridMd)
		{
			bool Result;
			int I;
			int Index;
			
			Result = false;
			Index = GridMd.FindIndex("id");
			for (I = 0; I <= GridMd.RowCount() - 1; I++)
			{
				if (string.Equals(((MvModelUnit.TStrMd)(((MvModelUnit.TColMd)(GridMd.GetModel(Index)))[I])).Value, Guid))
				{
					Result = true;
					break;
				}
			}
			return Result;
		}
		
		/// <summary>
		/// Same scan as GuidExistsInGrid, but returns the zero-based index of the first match, or
		/// -1 when there is none.
		/// </summary>
		internal int GuidRowIndexInGrid(string Guid, MvModelUnit.TGridMd GridMd)
		{
			int Result;
			int I;
			int Index;
			
			Result = -1;
			Index = GridMd.FindIndex("id");
			for (I = 0; I <= GridMd.RowCount() - 1; I++)
			{
				if (string.Equals(((MvModelUnit.TStrMd)(((MvModelUnit.TColMd)(GridMd.GetModel(Index)))[I])).Value, Guid))
				{
					Result = I;
					break;
				}
			}
			return Result;
		}
		
		/// <summary>
		/// Id shown on a grid row, read through the virtual id cell; empty for the header row and
		/// anything below 1.
		/// </summary>
		internal string VirtualGuidOnRow(int EndlessRow)
		{
			string Result;
			
			Result = "";
			if (EndlessRow > 0)
			{
				Result = MvUtilsUnit.TMvUtil.GetGridCellStrValue(GetVirtualGrid(), "id", EndlessRow);
			}
			return Result;
		}
		
		/// <summary>
		/// False only when both the own caption and the template caption are non-empty and differ;
		/// a template-only row with an empty own caption, or an own row with no template caption,
		/// counts as the same text.
		/// </summary>
		internal bool NoTextOrSameText(int Row)
		{
			bool Result;
			string VirtualCaption;
			string TemplCaption;
			
			VirtualCaption = MvUtilsUnit.TMvUtil.GetGridCellStrValue(GetVirtualGrid(), "caption", Row);
			TemplCaption = MvUtilsUnit.TMvUtil.GetGridCellStrValue(GetVirtualGrid(), "template-caption", Row);
			if (!(string.Equals(VirtualCaption, "") || string.Equals(TemplCaption, "")) && !string.Equals(VirtualCaption, TemplCaption))
			{
				Result = false;
			}
			else
			{
				Result = true;
			}
			return Result;
		}
		
		/// <summary>
		/// Walks virtual indexes from LastRowIndex down to 0 and returns the first id that also
		/// exists in the normal grid, or empty when none does or LastRowIndex is negative. The
		/// insert handlers use it to place a new normal row so the stored order follows the visible
		/// one.
		/// </summary>
		internal string GetFirstGuidInVirtualGridThatExistInNormalGrid(int LastRowIndex)
		{
			string Result;
			int I;
			string VirtualGuid;
			
			Result = "";
			for (I = LastRowIndex; I >= 0; I += -1)
			{
				VirtualGuid = VirtualGuidOnRow(I + 1);
				if (GuidExistsInGrid(VirtualGuid, GetNormalGrid()))
				{
					Result = VirtualGuid;
					break;
				}
			}
			return Result;
		}
		
		/// <summary>
		/// Caches the column positions of all three grids; it has to run after the temporary grids
		/// exist and before any rows are bound, since UpdateRowVirtualData and the merge read cells
		/// by these positions. A missing column gives -1, except that with local language NOR a
		/// missing ver or add-to-pm column falls back to position 1.
		/// </summary>
		internal void InitGridIndexes()
		{
			MvModelUnit.TGridMd NormalMd;
			MvModelUnit.TGridMd TemplateMd;
			MvModelUnit.TGridMd VirtualMd;
			
			NormalMd = GetNormalGrid();
			TemplateMd = GetTemplateGrid();
			VirtualMd = GetVirtualGrid();
			FNormalIdIndex = NormalMd.FindIndex("id");
			if (Borland.Vcl.Units.SysUtils.AnsiSameText(AuditAppUnit.Units.AuditAppUnit.AuditApp.ActiveStorageUnit.LocalLanguage, "NOR"))
			{
				if (NormalMd.FindIndex("ver") == -1)
				{
					FNormalVerIndex = 1;
				}
				else
				{
					FNormalVerIndex = NormalMd.FindIndex("ver");
				}
			}
			else
			{
				FNormalVerIndex = NormalMd.FindIndex("ver");
			}
			FNormalIsMenuIndex = NormalMd.FindIndex("menu");
			FNormalCaptionIndex = NormalMd.FindIndex("caption");
			FNormalAnswerIndex = NormalMd.FindIndex("answer");
			FNormalCommentIndex = NormalMd.FindIndex("col-note");
			if (Borland.Vcl.Units.SysUtils.AnsiSameText(AuditAppUnit.Units.AuditAppUnit.AuditApp.ActiveStorageUnit.LocalLanguage, "NOR"))
			{
				if (NormalMd.FindIndex("add-to-pm") == -1)
				{
					FNormalAddToPmIndex = 1;
				}
				else
				{
					FNormalAddToPmIndex = NormalMd.FindIndex("add-to-pm");
				}
			}
			else
			{
				FNormalAddToPmIndex = NormalMd.FindIndex("add-to-pm");
			}
			FTemplateIdIndex = TemplateMd.FindIndex("id");
			FTemplateVerIndex = TemplateMd.FindIndex("ver");
			FTemplateIsMenuIndex = TemplateMd.FindIndex("menu");
			FTemplateCaptionIndex = TemplateMd.FindIndex("caption");
			FTemplateAnswerIndex = TemplateMd.FindIndex("answer");
			FTemplateCommentIndex = TemplateMd.FindIndex("col-note");
			if (Borland.Vcl.Units.SysUtils.AnsiSameText(AuditAppUnit.Units.AuditAppUnit.AuditApp.ActiveStorageUnit.LocalLanguage, "NOR"))
			{
				if (TemplateMd.FindIndex("add-to-pm") == -1)
				{
					FTemplateAddToPmIndex = 1;
				}
				else
				{
					FTemplateAddToPmIndex = TemplateMd.FindIndex("add-to-pm");
				}
			}
			else
			{
				FTemplateAddToPmIndex = TemplateMd.FindIndex("add-to-pm");
			}
			FVirtualIdIndex = VirtualMd.FindIndex("id");
			FVirtualVerIndex = VirtualMd.FindIndex("ver");
			FVirtualIsMenuIndex = VirtualMd.FindIndex("menu");
			FVirtualCaptionIndex = VirtualMd.FindIndex("caption");
			FVirtualTemplateCaptionIndex = VirtualMd.FindIndex("template-caption");
			FVirtualAnswerIndex = VirtualMd.FindIndex("answer");
			FVirtualCommentIndex = VirtualMd.FindIndex("col-note");
			FVirtualAddToPmIndex = VirtualMd.FindIndex("add-to-pm");
			FVirtualIsOnlyTemplateIndex = VirtualMd.FindIndex("is-only-template");
		}
		
		/// <summary>
		/// Binds one virtual row to its sources by setting each virtual cell's VirtualData to the
		/// matching normal or template cell and hooking the forwarding handlers. Id, version and
		/// heading flag come from the normal row when NormalIndex &gt;= 0, else from the template
		/// row; caption, answer, note and add-to-pm come only from the normal row and are left
		/// unbound otherwise; template-caption comes only from the template. At least one of the
		/// two indexes must be non-negative.
		/// </summary>
		internal void UpdateRowVirtualData(int VirtualIndex, int NormalIndex, int TemplateIndex)
		{
			MvModelUnit.TGridMd VirtualMd;
			MvModelUnit.TGridMd NormalMd;
			MvModelUnit.TGridMd TemplateMd;
			MvModelUnit.TStrMd NormalStrMd;
			MvModelUnit.TBoolMd NormalBoolMd;
			
			NormalMd = GetNormalGrid();
			TemplateMd = GetTemplateGrid();
			VirtualMd = GetVirtualGrid();
			// NormalStrMd and NormalBoolMd are reused for each virtual cell of the row in turn,
			// whichever grid it is bound to.
			NormalStrMd = (MvModelUnit.TStrMd)((MvModelUnit.TColMd)VirtualMd.GetModel(FVirtualIdIndex))[VirtualIndex];
			if (NormalIndex >= 0)
			{
				NormalStrMd.VirtualData = ((MvModelUnit.TColMd)NormalMd.GetModel(FNormalIdIndex))[NormalIndex];
			}
			else
			{
				NormalStrMd.VirtualData = ((MvModelUnit.TColMd)TemplateMd.GetModel(FTemplateIdIndex))[TemplateIndex];
			}
			NormalStrMd.OnVirtualGetData += GetIdCol;
			NormalStrMd.OnVirtualSetData += SetIdCol;
			NormalStrMd = (MvModelUnit.TStrMd)((MvModelUnit.TColMd)VirtualMd.GetModel(FVirtualVerIndex))[VirtualIndex];
			if (NormalIndex >= 0)
			{
				NormalStrMd.VirtualData = ((MvModelUnit.TColMd)NormalMd.GetModel(FNormalVerIndex))[NormalIndex];
			}
			else
			{
				NormalStrMd.VirtualData = ((MvModelUnit.TColMd)TemplateMd.GetModel(FTemplateVerIndex))[TemplateIndex];
			}
			NormalStrMd.OnVirtualGetData += GetVersionCol;
			NormalStrMd.OnVirtualSetData += SetVersionCol;
			NormalBoolMd = (MvModelUnit.TBoolMd)((MvModelUnit.TColMd)VirtualMd.GetModel(FVirtualIsMenuIndex))[VirtualIndex];
			if (NormalIndex >= 0)
			{
				NormalBoolMd.VirtualData = ((MvModelUnit.TColMd)NormalMd.GetModel(FNormalIsMenuIndex))[NormalIndex];
			}
			else
			{
				NormalBoolMd.VirtualData = ((MvModelUnit.TColMd)TemplateMd.GetModel(FTemplateIsMenuIndex))[TemplateIndex];
			}
			NormalBoolMd.OnVirtualGetData += GetIsMenuCol;
			NormalBoolMd.OnVirtualSetData += SetIsMenuCol;
			NormalStrMd = (MvModelUnit.TStrMd)((MvModelUnit.TColMd)VirtualMd.GetModel(FVirtualCaptionIndex))[VirtualIndex];
			if (NormalIndex >= 0)
			{
				NormalStrMd.VirtualData = ((MvModelUnit.TColMd)NormalMd.GetModel(FNormalCaptionIndex))[NormalIndex];
			}
			else
			{
				// A template-only row has no own caption, so GetCaptionCol reads it as empty and
				// SetCaptionCol drops writes to it.
				NormalStrMd.VirtualData = null;
			}
			NormalStrMd.OnVirtualGetData += GetCaptionCol;
			NormalStrMd.OnVirtualSetData += SetCaptionCol;
			NormalStrMd = (MvModelUnit.TStrMd)((MvModelUnit.TColMd)VirtualMd.GetModel(FVirtualTemplateCaptionIndex))[VirtualIndex];
			if (TemplateIndex >= 0)
			{
				NormalStrMd.VirtualData = ((MvModelUnit.TColMd)TemplateMd.GetModel(FTemplateCaptionIndex))[TemplateIndex];
			}
			else
			{
				// The template caption is only read: SetTemplateCaptionCol does nothing, so edits
				// in this column never change the template grid.
				NormalStrMd.VirtualData = null;
			}
			NormalStrMd.OnVirtualGetData += GetTemplateCaptionCol;
			NormalStrMd.OnVirtualSetData += SetTemplateCaptionCol;
			NormalStrMd = (MvModelUnit.TStrMd)((MvModelUnit.TColMd)VirtualMd.GetModel(FVirtualAnswerIndex))[VirtualIndex];
			if (NormalIndex >= 0)
			{
				NormalStrMd.VirtualData = ((MvModelUnit.TColMd)NormalMd.GetModel(FNormalAnswerIndex))[NormalIndex];
			}
			else
			{
				NormalStrMd.VirtualData = null;
			}
			NormalStrMd.OnVirtualGetData += GetAnswerCol;
			NormalStrMd.OnVirtualSetData += SetAnswerCol;
			NormalStrMd = (MvModelUnit.TStrMd)((MvModelUnit.TColMd)VirtualMd.GetModel(FVirtualCommentIndex))[VirtualIndex];
			if (NormalIndex >= 0)
			{
				NormalStrMd.VirtualData = ((MvModelUnit.TColMd)NormalMd.GetModel(FNormalCommentIndex))[NormalIndex];
			}
			else
			{
				NormalStrMd.VirtualData = null;
			}
			NormalStrMd.OnVirtualGetData += GetCommentCol;
			NormalStrMd.OnVirtualSetData += SetCommentCol;
			NormalBoolMd = (MvModelUnit.TBoolMd)((MvModelUnit.TColMd)VirtualMd.GetModel(FVirtualAddToPmIndex))[VirtualIndex];
			if (NormalIndex >= 0)
			{
				NormalBoolMd.VirtualData = ((MvModelUnit.TColMd)NormalMd.GetModel(FNormalAddToPmIndex))[NormalIndex];
			}
			else
			{
				NormalBoolMd.VirtualData = null;
			}
			NormalBoolMd.OnVirtualGetData += GetToPmCol;
			NormalBoolMd.OnVirtualSetData += SetToPmCol;
			((MvModelUnit.TBoolMd)(((MvModelUnit.TColMd)VirtualMd.GetModel(FVirtualIsOnlyTemplateIndex))[VirtualIndex])).Value = (NormalIndex == -1);
		}
		
		/// <summary>
		/// Read handler for the virtual id cells. This and the other Get*Col handlers return the
		/// value of the cell stored in VirtualData, or empty or false when nothing is bound; the
		/// Set*Col handlers write through to that cell and do nothing when nothing is bound.
		/// </summary>
		internal string GetIdCol(MvModelUnit.TStrMd Md)
		{
			string Result;
			
			if ((Md != null) && (Md.VirtualData != null))
			{
				Result = ((MvModelUnit.TStrMd)(Md.VirtualData)).Value;
			}
			else
			{
				Result = "";
			}
			return Result;
		}
		
		/// <summary>
		/// For a template-only row VirtualData points into the template grid, so a write here
		/// changes the template id.
		/// </summary>
		internal void SetIdCol(MvModelUnit.TStrMd Md, string Value)
		{
			if ((Md != null) && (Md.VirtualData != null))
			{
				((MvModelUnit.TStrMd)(Md.VirtualData)).Value = Value;
			}
		}
		
		/// <summary>
		/// The version is bound to the normal row when there is one, otherwise to the template row.
		/// </summary>
		internal string GetVersionCol(MvModelUnit.TStrMd Md)
		{
			string Result;
			
			if ((Md != null) && (Md.VirtualData != null))
			{
				Result = ((MvModelUnit.TStrMd)(Md.VirtualData)).Value;
			}
			else
			{
				Result = "";
			}
			return Result;
		}
		
		internal void SetVersionCol(MvModelUnit.TStrMd Md, string Value)
		{
			if ((Md != null) && (Md.VirtualData != null))
			{
				((MvModelUnit.TStrMd)(Md.VirtualData)).Value = Value;
			}
		}
		
		/// <summary>
		/// Heading flag read through the bound cell; false when unbound.
		/// </summary>
		internal bool GetIsMenuCol(MvModelUnit.TBoolMd Md)
		{
			bool Result;
			
			if ((Md != null) && (Md.VirtualData != null))
			{
				Result = ((MvModelUnit.TBoolMd)(Md.VirtualData)).Value;
			}
			else
			{
				Result = false;
			}
			return Result;
		}
		
		/// <summary>
		/// State is not used; only the boolean is written through.
		/// </summary>
		internal void SetIsMenuCol(MvModelUnit.TBoolMd Md, bool Value, Borland.Vcl.TCheckBoxState State)
		{
			if ((Md != null) && (Md.VirtualData != null))
			{
				((MvModelUnit.TBoolMd)(Md.VirtualData)).Value = Value;
			}
		}
		
		/// <summary>
		/// Own caption; empty for template-only rows, which UpdateRowVirtualData leaves unbound.
		/// </summary>
		internal string GetCaptionCol(MvModelUnit.TStrMd Md)
		{
			string Result;
			
			if ((Md != null) && (Md.VirtualData != null))
			{
				Result = ((MvModelUnit.TStrMd)(Md.VirtualData)).Value;
			}
			else
			{
				Result = "";
			}
			return Result;
		}
		
		/// <summary>
		/// Edits in the caption column reach the normal caption; for template-only rows they are
		/// dropped.
		/// </summary>
		internal void SetCaptionCol(MvModelUnit.TStrMd Md, string Value)
		{
			if ((Md != null) && (Md.VirtualData != null))
			{
				((MvModelUnit.TStrMd)(Md.VirtualData)).Value = Value;
			}
		}
		
		internal string GetTemplateCaptionCol(MvModelUnit.TStrMd Md)
		{
			string Result;
			
			if ((Md != null) && (Md.VirtualData != null))
			{
				Result = ((MvModelUnit.TStrMd)(Md.VirtualData)).Value;
			}
			else
			{
				Result = "";
			}
			return Result;
		}
		
		/// <summary>
		/// Does nothing, so the template-caption column cannot be changed through the grid.
		/// </summary>
		internal void SetTemplateCaptionCol(MvModelUnit.TStrMd Md, string Value)
		{
		}
		
		/// <summary>
		/// Answers are stored as one string per normal row; template-only rows read as empty.
		/// </summary>
		internal string GetAnswerCol(MvModelUnit.TStrMd Md)
		{
			string Result;
			
			if ((Md != null) && (Md.VirtualData != null))
			{
				Result = ((MvModelUnit.TStrMd)(Md.VirtualData)).Value;
			}
			else
			{
				Result = "";
			}
			return Result;
		}
		
		/// <summary>
		/// Answers typed on a template-only row are dropped, since no normal cell is bound.
		/// </summary>
		internal void SetAnswerCol(MvModelUnit.TStrMd Md, string Value)
		{
			if ((Md != null) && (Md.VirtualData != null))
			{
				((MvModelUnit.TStrMd)(Md.VirtualData)).Value = Value;
			}
		}
		
		/// <summary>
		/// Note text of the normal row; ToPmColMvCheckBoxClick reads it before allowing add-to-pm.
		/// </summary>
		internal string GetCommentCol(MvModelUnit.TStrMd Md)
		{
			string Result;
			
			if ((Md != null) && (Md.VirtualData != null))
			{
				Result = ((MvModelUnit.TStrMd)(Md.VirtualData)).Value;
			}
			else
			{
				Result = "";
			}
			return Result;
		}
		
		internal void SetCommentCol(MvModelUnit.TStrMd Md, string Value)
		{
			if ((Md != null) && (Md.VirtualData != null))
			{
				((MvModelUnit.TStrMd)(Md.VirtualData)).Value = Value;
			}
		}
		
		/// <summary>
		/// To-PM flag of the normal row; false for template-only rows.
		/// </summary>
		internal bool GetToPmCol(MvModelUnit.TBoolMd Md)
		{
			bool Result;
			
			if ((Md != null) && (Md.VirtualData != null))
			{
				Result = ((MvModelUnit.TBoolMd)(Md.VirtualData)).Value;
			}
			else
			{
				Result = false;
			}
			return Result;
		}
		
		internal void SetToPmCol(MvModelUnit.TBoolMd Md, bool Value, Borland.Vcl.TCheckBoxState State)
		{
			if ((Md != null) && (Md.VirtualData != null))
			{
				((MvModelUnit.TBoolMd)(Md.VirtualData)).Value = Value;
			}
		}
		
		/// <summary>
		/// Does nothing while locked. Otherwise it looks up the current row's id in both grids:
		/// update-from-template shows only in the all-questions view and is enabled when the
		/// template has the row, delete is enabled when the normal grid has it, and
		/// update-questions shows only in the selected-questions view.
		/// </summary>
		internal void UpdateButtons()
		{
			MvModelUnit.TGridMd NormalMd;
			MvModelUnit.TGridMd TemplateMd;
			MvModelUnit.TGridMd VirtualMd;
			string VirtualId;
			int IndexInNorm;
			int IndexInTempl;
			int EndlessRow;
			
			if (!Locked())
			{
				IndexInNorm = -1;
				IndexInTempl = -1;
				EndlessRow = ChecklistMvEndless.Row;
				if (EndlessRow >= 0)
				{
					VirtualId = VirtualGuidOnRow(EndlessRow);
					NormalMd = GetNormalGrid();
					TemplateMd = GetTemplateGrid();
					VirtualMd = GetVirtualGrid();
					IndexInNorm = GuidRowIndexInGrid(VirtualId, NormalMd);
					IndexInTempl = GuidRowIndexInGrid(VirtualId, TemplateMd);
				}
				// UpdateQuestionsBitBtn is kept on the same vertical position as
				// NewLineLastButton.
				UpdateQuestionsBitBtn.Top = NewLineLastButton.Top;
				UpdateQuestionsBitBtn.Visible = ShowSelectedQuestionsRadioButton.Checked;
				UpdateFromTemplateButton.Enabled = ((EndlessRow >= 0) && (IndexInTempl >= 0));
				UpdateFromTemplateButton.Visible = ShowAllQuestionsRadioButton.Checked;
				DeleteLineButton.Enabled = ((EndlessRow >= 0) && (IndexInNorm >= 0));
			}
		}
		
		/// <summary>
		/// Finds the form id stored for the clicked label's caption, looks that form up in the
		/// active storage unit's navigation tree and queues an ExecuteItemMdCommand with its
		/// address; with no active storage unit or no matching form nothing happens.
		/// </summary>
		internal void JumpMvLinkLabelClick_Generated(object Sender)
		{
			AuditStorageUnit.TAuditStorageUnit Temp_AuditStorageUnit;
			string FormId = default;
			MvNavigationTreeUnit.TMvFormItemMd MvFormItemMd;
			
			FormId = GetJumpLabelFormId(this, ((Sender as MvModelViewControlsUnit.TMvLinkLabel)).Caption);
			Temp_AuditStorageUnit = AuditAppUnit.Units.AuditAppUnit.AuditApp.ActiveStorageUnit;
			if (Temp_AuditStorageUnit != null)
			{
				MvFormItemMd = MvNavigationTreeUnit.TMvFormItemMd.FindMvForm(Temp_AuditStorageUnit.GetTreeModel(false), FormId);
				if (!(MvFormItemMd == null))
				{
					AuditAppUnit.Units.AuditAppUnit.AuditApp.EnqueueCommand("ExecuteItemMdCommand", MvFormItemMd.GetAddress().GetAsString());
				}
			}
		}
		
		/// <summary>
		/// Creates one bold blue link label in Jump_GridPanel for each jumplabel entry with a
		/// non-empty caption, and sets JumpLink_Panel to 30 pixels per label plus 20, e.g. 3 labels
		/// give 110. Returns true when at least one label was made, which Init uses for the panel's
		/// visibility; without a jumplabel-list the panel height stays as it was.
		/// </summary>
		internal bool CreateJumpLabels()
		{
			bool Result;
			MvModelViewControlsUnit.TMvLinkLabel MyNewLabel;
			MvModelUnit.TMd JumpLabelListMd;
			MvModelUnit.TMd JumpLabelMd;
			int I;
			int J;
			
			Result = false;
			JumpLabelListMd = FBaseModel.GetModelWithAddress("jumplabel-list");
			if (JumpLabelListMd != null)
			{
				J = 0;
				for (I = 0; I <= JumpLabelListMd.ModelCount() - 1; I++)
				{
					JumpLabelMd = JumpLabelListMd.GetModel(I);
					string LabelStr = MvUtilsUnit.TMvUtil.GetStrModelValue(JumpLabelMd, "jumplabel-caption");
					if (!string.Equals(LabelStr, ""))
					{
						MyNewLabel = new MvModelViewControlsUnit.TMvLinkLabel(Jump_GridPanel);
						MyNewLabel.Parent = Jump_GridPanel;
						MyNewLabel.Caption = LabelStr;
						MyNewLabel.Hint = MvUtilsUnit.TMvUtil.GetStrModelValue(JumpLabelMd, "jumplabel-hint");
						MyNewLabel.OnClick = JumpMvLinkLabelClick_Generated;
						MyNewLabel.ActiveFont.Height = -11;
						MyNewLabel.ActiveFont.Color = Borland.Vcl.TColor.clBlue;
						MyNewLabel.InActiveFont.Height = -11;
						MyNewLabel.InActiveFont.Color = Borland.Vcl.TColor.clBlue;
						MyNewLabel.InActiveFont.Style = Borland.Vcl.TFontStyles.fsBold;
						MyNewLabel.ActiveFont.Style = Borland.Vcl.TFontStyles.fsBold | Borland.Vcl.TFontStyles.fsUnderline;
						MyNewLabel.Top = 10 * J + 10;
						MyNewLabel.Left = 16;
						MyNewLabel.Align = Borland.Vcl.TAlign.alLeft;
						Jump_GridPanel.ControlCollection.AddControl(MyNewLabel, -1, -1);
						J += 1;
						Result = true;
					}
				}
				JumpLink_Panel.Height = J * 10 * 3 + 20;
			}
			return Result;
		}
		
		/// <summary>
		/// The label's hint holds the target passed to the browser launcher; an empty hint does
		/// nothing.
		/// </summary>
		internal void JumpHTTPMvLinkLabelClick_Generated(object Sender)
		{
			if (!string.Equals(((Sender as MvModelViewControlsUnit.TMvLinkLabel)).Hint, ""))
			{
				AuditBasicUnit.TAuditBasic.HTMLBrowserLauncher(((Sender as MvModelViewControlsUnit.TMvLinkLabel)).Hint);
			}
		}
		
		/// <summary>
		/// Same as CreateJumpLabels for the jump-http-label-list entries; each label's hint holds
		/// the link that its click handler opens.
		/// </summary>
		internal bool CreateJumpHTTPLabels()
		{
			bool Result;
			MvModelViewControlsUnit.TMvLinkLabel MyNewLabel;
			MvModelUnit.TMd JumpLabelListMd;
			MvModelUnit.TMd JumpLabelMd;
			int I;
			int J;
			
			Result = false;
			JumpLabelListMd = FBaseModel.GetModelWithAddress("jump-http-label-list");
			if (JumpLabelListMd != null)
			{
				J = 0;
				for (I = 0; I <= JumpLabelListMd.ModelCount() - 1; I++)
				{
					JumpLabelMd = JumpLabelListMd.GetModel(I);
					string LabelStr = MvUtilsUnit.TMvUtil.GetStrModelValue(JumpLabelMd, "jump-http-label-caption");
					if (!string.Equals(LabelStr, ""))
					{
						MyNewLabel = new MvModelViewControlsUnit.TMvLinkLabel(JumpHTTP_GridPanel);
						MyNewLabel.Parent = JumpHTTP_GridPanel;
						MyNewLabel.Caption = LabelStr;
						MyNewLabel.Hint = MvUtilsUnit.TMvUtil.GetStrModelValue(JumpLabelMd, "jump-http-label-hint");
						MyNewLabel.OnClick = JumpHTTPMvLinkLabelClick_Generated;
						MyNewLabel.ActiveFont.Height = -11;
						MyNewLabel.ActiveFont.Color = Borland.Vcl.TColor.clBlue;
						MyNewLabel.InActiveFont.Height = -11;
						MyNewLabel.InActiveFont.Color = Borland.Vcl.TColor.clBlue;
						MyNewLabel.InActiveFont.Style = Borland.Vcl.TFontStyles.fsBold;
						MyNewLabel.ActiveFont.Style = Borland.Vcl.TFontStyles.fsBold | Borland.Vcl.TFontStyles.fsUnderline;
						MyNewLabel.Top = 10 * J + 10;
						MyNewLabel.Left = 16;
						MyNewLabel.Align = Borland.Vcl.TAlign.alLeft;
						JumpHTTP_GridPanel.ControlCollection.AddControl(MyNewLabel, -1, -1);
						J += 1;
						Result = true;
					}
				}
				JumpHTTPLink_Panel.Height = J * 10 * 3 + 20;
			}
			return Result;
		}
		
		/// <summary>
		/// Fills the combo box with one TMultCheckItem per entry of multichecklist-list and selects
		/// the entry whose xcl name matches multiplechecklistfilename, or the default-selected one
		/// when that is empty. Returns true only when the list has entries; Init shows the combo
		/// and sets use-multiple-checklist from this result.
		/// </summary>
		internal bool CreateMultipleChecklist()
		{
			bool Result;
			MvModelUnit.TMd MultipleModel;
			MvModelUnit.TMd ItemModel;
			TMultCheckItem Item;
			bool OnlyThis;
			string Caption;
			string XclName;
			int SelectedItem;
			int I;
			
			Result = false;
			MultipleModel = FBaseModel.GetModelWithAddress("multichecklist-list");
			if (MultipleModel != null)
			{
				ChooseNewOldMvComboBox.Clear();
				for (I = 0; I <= MultipleModel.ModelCount() - 1; I++)
				{
					ItemModel = MultipleModel.GetModel(I);
					OnlyThis = MvUtilsUnit.TMvUtil.GetBoolModelValue(ItemModel, "item-selected");
					if (OnlyThis)
					{
						SelectedItem = I;
					}
					Caption = MvUtilsUnit.TMvUtil.GetStrModelValue(ItemModel, "item-caption");
					XclName = MvUtilsUnit.TMvUtil.GetStrModelValue(ItemModel, "xcl-name");
					Item = new TMultCheckItem(Caption, XclName, OnlyThis);
					ChooseNewOldMvComboBox.Items.AddObject(Item.Caption, Item);
				}
				if (MultipleModel.ModelCount() > 0)
				{
					ChooseNewOldMvComboBox.ItemIndex = FindMultiComboboxIndex(((MvModelUnit.TStrMd)(FBaseModel.FindModel("multiplechecklistfilename"))).Value);
					Result = true;
				}
			}
			return Result;
		}
		
		/// <summary>
		/// Matches the item's xcl name case-insensitively; with an empty name the first item
		/// flagged default-selected is chosen instead. Returns -1 when nothing matches, which
		/// leaves the combo without a selection.
		/// </summary>
		internal int FindMultiComboboxIndex(string XclFileName)
		{
			int Result;
			int I;
			
			Result = -1;
			if (ChooseNewOldMvComboBox != null)
			{
				for (I = 0; I <= ChooseNewOldMvComboBox.Items.Count - 1; I++)
				{
					if ((!string.Equals(XclFileName, "")) && string.Equals(Borland.Vcl.Units.SysUtils.AnsiLowerCase(((TMultCheckItem)(ChooseNewOldMvComboBox.Items.get_Objects(I))).FXclName), Borland.Vcl.Units.SysUtils.AnsiLowerCase(XclFileName)))
					{
						Result = I;
						break;
					}
					if ((string.Equals(XclFileName, "")) && ((TMultCheckItem)(ChooseNewOldMvComboBox.Items.get_Objects(I))).FDefaultSelected)
					{
						Result = I;
						break;
					}
				}
			}
			return Result;
		}
		
		/// <summary>
		/// The frame counts as locked whenever NewLineLastButton is disabled; that one button's
		/// enabled state stands for read-only mode.
		/// </summary>
		internal bool Locked() => !NewLineLastButton.Enabled;
		
		internal void ConvertOldCheckLists(string FileName, BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit)
		{
		}
		
		/// <summary>
		/// Switches the checklist to another template file: empties the virtual, normal and
		/// template grids, stores the new name in multiplechecklistfilename, loads the default
		/// items and metadata into the normal data, loads all items into the template grid and
		/// rebuilds the view. Answers and notes in the normal grid are lost in the process.
		/// </summary>
		internal void UpdateCheckListView(string NewFile, bool UpdateHelpText = false)
		{
			string HelpKeyWord = default;
			MvModelUnit.TGridMd NormalMd;
			MvModelUnit.TGridMd VirtualMd;
			MvModelUnit.TGridMd TemplateMd;
			
			VirtualMd = GetVirtualGrid();
			VirtualMd.DeleteAllRows();
			NormalMd = GetNormalGrid();
			NormalMd.DeleteAllRows();
			TemplateMd = GetTemplateGrid();
			TemplateMd.DeleteAllRows();
			TemplateMd = GetNormalGrid();
			TemplateMd.DeleteAllRows();
			FFileName = NewFile;
			((MvModelUnit.TStrMd)(GetNormalBaseMd().FindModel("multiplechecklistfilename"))).Value = FFileName;
			// OnlyDefault true keeps out items whose default child reads f; UpdateHelpText decides
			// whether the help text is replaced or inserted.
			LoadTemplateFile(MetaClass.Instance, FFileName + ".xcl", ref HelpKeyWord, GetNormalBaseMd(), null, true, UpdateHelpText);
			// OnlyDefault false: the template grid gets every item, so the all-questions view can
			// offer the optional ones too.
			LoadTemplateFile(MetaClass.Instance, FFileName + ".xcl", ref HelpKeyWord, null, (MvModelUnit.TGridMd)(FTmpTemplateMd.FindModel("checklist")), false, false);
			ChecklistMvEndless.SetFocus();
			ListTypeChanged();
		}
		
		/// <summary>
		/// Keeps the part of ListPanel not taken by the grid at its scaled size. Example: panel 400
		/// and grid 300 leave 100; at M/D = 144/96 the ratio is 1.5, so if the panel becomes 600
		/// the grid gets 600 - 150 = 450. The virtual rows are rebuilt after base scaling, so the
		/// column widths use the new ratio.
		/// </summary>
		protected internal override void ChangeScale(int M, int D)
		{
			int ListPanelChange;
			
			// Measured before base.ChangeScale, which changes both heights.
			ListPanelChange = ListPanel.Height - ChecklistMvEndless.Height;
			FScaleRatio = M / (double)D;
			base.ChangeScale(M, D);
			ListTypeChanged();
			// The checked cast makes a result outside the int range throw instead of wrapping.
			ChecklistMvEndless.Height = checked((int)(ListPanel.Height - System.Math.Round(ListPanelChange * FScaleRatio)));
			ControlUtilsUnit.TCtrlUtils.UpdateEndlessControlWidth(ControlUtilsUnit.TCtrlUtils.jc.bqe, ChecklistMvEndless, NoteMvMemo.Width, 0);
			ScaleUtilsUnit.TScaleUtils.ScaleImageAutoTransparent(ScaleUtilsUnit.TScaleUtils.he.bok, UpdateQuestionsBitBtn, true);
		}
		
		/// <summary>
		/// With an owner, the frame places itself in it, becomes visible and docks to the top; the
		/// owner must then be a TWinControl or the cast throws.
		/// </summary>
		public TGenericCheckListFrame(System.ComponentModel.Component aOwner) : base(aOwner)
		{
			FScaleRatio = 1.0d;
			FTmpManager = null;
			FTmpView = null;
			if (aOwner != null)
			{
				Parent = (Borland.Vcl.TWinControl)(aOwner);
				Visible = true;
				Align = Borland.Vcl.TAlign.alTop;
			}
		}
		
		/// <summary>
		/// Frees the temporary model manager and view created in Init and the combo box, then the
		/// frame itself.
		/// </summary>
		public override void Destroy()
		{
			object TmpObj = FTmpManager;
			Borland.Vcl.Units.SysUtils.FreeAndNil(ref TmpObj);
			FTmpManager = TmpObj as MvModelUnit.TModelManager;
			TmpObj = FTmpView;
			Borland.Vcl.Units.SysUtils.FreeAndNil(ref TmpObj);
			FTmpView = TmpObj as MvViewUnit.TView;
			ChooseNewOldMvComboBox.Destroy();
			base.Destroy();
		}
		
		/// <summary>
		/// Sets up the frame after construction: records the view, model and flags, creates the
		/// temporary manager and view with the template and virtual grids, caches column positions,
		/// loads the template into the template grid, builds the jump-link panels, prefixes control
		/// addresses with the sub-model name, connects all controls, captures the design column
		/// widths, sizes the frame and fills the multi-checklist combo.
		/// </summary>
		public void Init(BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, MvViewUnit.TView View, bool IsHeader, string FormSubModelName = "", bool IsSmallDocumentation = false, string FormId = "")
		{
			int DpiValue;
			bool Master;
			string HelpKeyWord = default;
			
			if (AppStorageUnit.StorageUnit.FileStorage.FileName != null)
			{
				Master = false;
			}
			else
			{
				Master = true;
			}
			FAppStorageUnit = AppStorageUnit;
			FFormSubModelName = FormSubModelName;
			FBaseModel = View.GetModel("");
			FView = View;
			FIsHeader = IsHeader;
			FSmallDocumentation = IsSmallDocumentation;
			FTmpManager = new MvModelUnit.TModelManager(null);
			FTmpView = new MvViewUnit.TView(null);
			FTmpView.ModelManager = FTmpManager;
			FTmpView.BaseAddress = "/tmp/virtual";
			// Models without use-multiple-checklist get all three multi-checklist fields here, so
			// later code can read them.
			if (FBaseModel.FindModel("use-multiple-checklist") == null)
			{
				FBaseModel.AddModel(new MvModelUnit.TStrMd("typedropBox", ""));
				FBaseModel.AddModel(new MvModelUnit.TBoolMd("use-multiple-checklist", false, true));
				FBaseModel.AddModel(new MvModelUnit.TStrMd("multiplechecklistfilename", ""));
			}
			FTmpManager.Model = new MvModelUnit.TMd("tmp");
			FTmpTemplateMd = FTmpManager.Model.AddModel(new MvModelUnit.TMd("template"));
			FTmpVirtualMd = FTmpManager.Model.AddModel(new MvModelUnit.TMd("virtual"));
			EstablishGridModels(MetaClass.Instance, FTmpTemplateMd, TCheckListType.cltTemplateModel);
			EstablishGridModels(MetaClass.Instance, FTmpVirtualMd, TCheckListType.cltVirtualMixedModel);
			// Needs both temporary grids and the normal grid under GetNormalBaseMd to exist
			// already.
			InitGridIndexes();
			if (!string.Equals(FFormSubModelName, ""))
			{
				if (string.Equals(FFormSubModelName, "evaluation-checklist"))
				{
					FFileName = "it-environment-evaluation";
					// Every template load in Init passes no form model and OnlyDefault false, so
					// only the template grid is filled, with every item, and the stored metadata
					// is left alone.
					LoadTemplateFile(MetaClass.Instance, FFileName + ".xcl", ref HelpKeyWord, null, (MvModelUnit.TGridMd)(FTmpTemplateMd.FindModel("checklist")), false, false);
				}
				else if (string.Equals(FFormSubModelName, "observation-checklist"))
				{
					FFileName = "it-environment-observation";
					LoadTemplateFile(MetaClass.Instance, FFileName + ".xcl", ref HelpKeyWord, null, (MvModelUnit.TGridMd)(FTmpTemplateMd.FindModel("checklist")), false, false);
				}
				else
				{
					// Other sub-models read the template name from their own file-name field.
					FFileName = ((MvModelUnit.TStrMd)(GetNormalBaseMd().FindModel("file-name"))).Value;
					LoadTemplateFile(MetaClass.Instance, FFileName + ".xcl", ref HelpKeyWord, null, (MvModelUnit.TGridMd)(FTmpTemplateMd.FindModel("checklist")), false, false);
				}
			}
			else
			{
				FFileName = ((MvModelUnit.TStrMd)(GetNormalBaseMd().FindModel("file-name"))).Value;
				// When the multi-checklist mode is on, its stored file name replaces file-name.
				if (((MvModelUnit.TBoolMd)(GetNormalBaseMd().FindModel("use-multiple-checklist"))).Value)
				{
					FFileName = ((MvModelUnit.TStrMd)(GetNormalBaseMd().FindModel("multiplechecklistfilename"))).Value;
				}
				if (!string.Equals(FFileName, ""))
				{
					LoadTemplateFile(MetaClass.Instance, FFileName + ".xcl", ref HelpKeyWord, null, (MvModelUnit.TGridMd)(FTmpTemplateMd.FindModel("checklist")), false, false);
				}
			}
			// The frame's help keyword is assigned only when the loader returned a non-empty one.
			if (!string.Equals(HelpKeyWord, ""))
			{
				HelpKeyword = HelpKeyWord;
			}
			JumpHTTPLink_Panel.Visible = CreateJumpHTTPLabels();
			JumpLink_Panel.Visible = CreateJumpLabels();
			if (!string.Equals(FormSubModelName, ""))
			{
				// Controls bound to FView address data relative to the base model, so for a
				// sub-model checklist an address X becomes the sub-model name, a slash, then X.
				NoteCaptionMvLabel.Address = FormSubModelName + "/" + NoteCaptionMvLabel.Address;
				NoteMvMemo.Address = FormSubModelName + "/" + NoteMvMemo.Address;
				ConclusionCaptionMvLabel.Address = FormSubModelName + "/" + ConclusionCaptionMvLabel.Address;
				ConclusionMvMemo.Address = FormSubModelName + "/" + ConclusionMvMemo.Address;
				Print_Description_to_PM_MvCheckBox.Address = FormSubModelName + "/" + Print_Description_to_PM_MvCheckBox.Address;
			}
			InitVisual();
			ChooseNewOldMvComboBox.ReconnectToView(FView);
			ChecklistMvEndless.ReconnectToView(FTmpView);
			ConclusionMvMemo.ReconnectToView(FView);
			NoteMvMemo.ReconnectToView(FView);
			ConclusionCaptionMvLabel.ReconnectToView(FView);
			NoteCaptionMvLabel.ReconnectToView(FView);
			Print_DescriptionNote_to_PM_MvCheckBox.ReconnectToView(FView);
			AddToLetterNoteMvCheckBox.ReconnectToView(FView);
			AddToModifiedNoteMvCheckBox.ReconnectToView(FView);
			Print_Description_to_PM_MvCheckBox.ReconnectToView(FView);
			AddToLetterMvCheckBox.ReconnectToView(FView);
			AddToModifiedMvCheckBox.ReconnectToView(FView);
			// Design widths have to be read before ListTypeChanged, which overwrites column widths
			// in either layout.
			FNormalCaptionWidth = ChecklistMvEndless.Columns[0].Width;
			FTemplateCaptionWidth = ChecklistMvEndless.Columns[1].Width;
			FYesWidth = ChecklistMvEndless.Columns[2].Width;
			FNoWidth = ChecklistMvEndless.Columns[3].Width;
			FNaWidth = ChecklistMvEndless.Columns[4].Width;
			FNoteWidth = ChecklistMvEndless.Columns[5].Width;
			FToPmWidth = ChecklistMvEndless.Columns[6].Width;
			ControlUtilsUnit.TCtrlUtils.UpdateEndlessControlWidth(ControlUtilsUnit.TCtrlUtils.jc.bqe, ChecklistMvEndless, NoteMvMemo.Width, 0);
			// At 96 DPI or less the grid is built here; ChangeScale also calls ListTypeChanged
			// when the frame is scaled.
			DpiValue = Borland.Vcl.Units.Forms.Screen.PixelsPerInch;
			if (DpiValue <= 96)
			{
				ListTypeChanged();
			}
			if (string.Equals(FFormSubModelName, ""))
			{
				// Frame height = the part of ListPanel outside the grid + a grid height clamped to
				// 250..350 + the height of each visible extra panel.
				Height = (ListPanel.Height - ChecklistMvEndless.Height) + InitGridHeight(GetVirtualGrid(), 40, 350, 250) + (Borland.Vcl.Units.Math.IfThen(Note_Panel.Visible, Note_Panel.Height, 0)) + (Borland.Vcl.Units.Math.IfThen(Conclusion_Panel.Visible, Conclusion_Panel.Height, 0)) + (Borland.Vcl.Units.Math.IfThen(JumpLink_Panel.Visible, JumpLink_Panel.Height, 0)) + (Borland.Vcl.Units.Math.IfThen(JumpHTTPLink_Panel.Visible, JumpHTTPLink_Panel.Height, 0));
			}
			else
			{
				// Sub-model checklists get a fixed height of 223 pixels.
				Height = 223;
			}
			// The combo appears only when the model has multi-checklist entries, and that result
			// is written back to use-multiple-checklist.
			ChooseNewOldMvComboBox.Visible = CreateMultipleChecklist();
			((MvModelUnit.TBoolMd)(FBaseModel.FindModel("use-multiple-checklist"))).Value = ChooseNewOldMvComboBox.Visible;
			ConclusionMvMemo.ShowHint = false;
		}
		
		/// <summary>
		/// Reads a template XML file, found through the customer-extension file lookup, into a
		/// checklist grid: GridMdInput if given, otherwise the checklist of FormMd. With a FormMd
		/// it also fills the id, help text, help keyword, note and conclusion captions and column
		/// set from the metadata node, and copies the jump-link lists when FormMd has none yet.
		/// Nothing is loaded when no file name or stream is found.
		/// </summary>
		public static void LoadTemplateFile(MetaClass Self, [System.Runtime.InteropServices.In] string TemplateName, ref string HelpKeyWord, MvModelUnit.TMd FormMd, MvModelUnit.TGridMd GridMdInput, bool OnlyDefault = true, bool UpdateHelpText = false)
		{
			TLoadTemplateFrame Gen = default;
			
			Gen.FormMd = FormMd;
			// HelpKeyWord is reset first and only refilled when a form model is given.
			HelpKeyWord = "";
			MvModelUnit.TGridMd GridMd;
			if (GridMdInput == null)
			{
				// GridMdInput, when given, takes precedence over FormMd's own checklist grid.
				GridMd = (MvModelUnit.TGridMd)(Gen.FormMd.FindModel("checklist"));
			}
			else
			{
				GridMd = GridMdInput;
			}
			Borland.Vcl.TStream Stream = default;
			int I;
			string FileName = AuditBasicUnit.TCustomerExtensions.GetFileName(AuditBasicUnit.TCustomerExtensions.ih.bpl, TemplateName);
			if (!string.Equals(FileName, ""))
			{
				Stream = TemplatesUnit.TTemplateHandler.GetDataStreamFromFile(TemplatesUnit.TTemplateHandler.hj.bop, FileName);
				if (Stream != null)
				{
					try
					{
						// The parsed document lives only for this call; the stream is freed in
						// finally whether parsing succeeds or not.
						Borland.Vcl.IXMLDocument MyXMLDoc = new Borland.Vcl.TXMLDocument(null);
						MyXMLDoc.SetOptions(new Borland.Vcl.TXMLDocOptions());
						MyXMLDoc.SetActive(true);
						// White space inside text nodes is kept, so captions and help text keep
						// their spacing and line layout.
						MyXMLDoc.SetParseOptions(MyXMLDoc.GetParseOptions() | Borland.Vcl.TParseOptions.poPreserveWhiteSpace);
						((Borland.Vcl.IDOMParseOptions)MyXMLDoc.GetDOMDocument()).preserveWhiteSpace = true;
						MyXMLDoc.LoadFromStream(Stream, Borland.Vcl.TXMLEncodingType.xetUnknown);
						if (MyXMLDoc.GetDocumentElement() != null)
						{
							Borland.Vcl.IXMLNode MyXML;
							MvModelUnit.TMd HelpKeyWordMd;
							int id;
							int ver;
							int ismenu;
							int caption;
							int answer;
							int comment;
							int addtopm;
							string TempStr;
							Borland.Vcl.IXMLNode xx;
							if (Gen.FormMd != null)
							{
								MyXML = MyXMLDoc.GetDocumentElement().GetChildNodes().FindNode("metadata", "");
								HelpKeyWordMd = Gen.FormMd.FindModel("id");
								if (HelpKeyWordMd != null)
								{
									((MvModelUnit.TStrMd)(HelpKeyWordMd)).Value = ReadNode(MyXML, "id");
								}
								if (UpdateHelpText)
								{
									TopPanelFrameUnit.TTopPanel_Frame.SetHelpText(TopPanelFrameUnit.TTopPanel_Frame.hb.boh, Gen.FormMd, ReadNode(MyXML, "help-text"));
								}
								else
								{
									TopPanelFrameUnit.TTopPanel_Frame.InsertHelptext_MemoMd(TopPanelFrameUnit.TTopPanel_Frame.hb.boh, Gen.FormMd, ReadNode(MyXML, "help-text"));
								}
								HelpKeyWord = ReadNode(MyXML, "help-keyword");
								HelpKeyWordMd = Gen.FormMd.FindModel("note-caption");
								if (HelpKeyWordMd != null)
								{
									((MvModelUnit.TStrMd)(HelpKeyWordMd)).Value = ReadNode(MyXML, "note-caption");
								}
								HelpKeyWordMd = Gen.FormMd.FindModel("conclusion-caption");
								if (HelpKeyWordMd != null)
								{
									((MvModelUnit.TStrMd)(HelpKeyWordMd)).Value = ReadNode(MyXML, "conclusion-caption");
								}
								HelpKeyWordMd = Gen.FormMd.FindModel("columns");
								if (HelpKeyWordMd != null)
								{
									TempStr = ReadNode(MyXML, "columns");
									// The three known column sets are matched case-insensitively
									// and stored in one fixed spelling; an unknown or missing
									// value falls back to YesNoNa.
									if (Borland.Vcl.Units.SysUtils.SameText(TempStr, "YesNo"))
									{
										((MvModelUnit.TStrMd)(HelpKeyWordMd)).Value = "YesNo";
									}
									else if (Borland.Vcl.Units.SysUtils.SameText(TempStr, "YesNoNa"))
									{
										((MvModelUnit.TStrMd)(HelpKeyWordMd)).Value = "YesNoNa";
									}
									else if (Borland.Vcl.Units.SysUtils.SameText(TempStr, "CheckedNa"))
									{
										((MvModelUnit.TStrMd)(HelpKeyWordMd)).Value = "CheckedNa";
									}
									else
									{
										((MvModelUnit.TStrMd)(HelpKeyWordMd)).Value = "YesNoNa";
									}
								}
							}
							// Jump-link lists are read only once; a form model that already has
							// them keeps its own.
							if ((Gen.FormMd != null) && (Gen.FormMd.GetModelWithAddress("jump-http-label-list") == null))
							{
								MyXML = MyXMLDoc.GetDocumentElement().GetChildNodes().FindNode("jump-http-label-list", "");
								if (MyXML != null)
								{
									ReadJumpHTTPLabels(ref Gen, MyXML);
								}
							}
							if ((Gen.FormMd != null) && (Gen.FormMd.GetModelWithAddress("jumplabel-list") == null))
							{
								MyXML = MyXMLDoc.GetDocumentElement().GetChildNodes().FindNode("jumplabel-list", "");
								if (MyXML != null)
								{
									ReadJumpLabels(ref Gen, MyXML);
								}
							}
							// Columns are found by name, so the same loader fills the normal grid
							// and the template grid; ver may be missing and is then skipped.
							id = GridMd.FindIndex("id");
							ver = GridMd.FindIndex("ver");
							ismenu = GridMd.FindIndex("menu");
							caption = GridMd.FindIndex("caption");
							answer = GridMd.FindIndex("answer");
							comment = GridMd.FindIndex("col-note");
							addtopm = GridMd.FindIndex("add-to-pm");
							I = 0;
							MyXML = MyXMLDoc.GetDocumentElement().GetChildNodes().FindNode("list", "");
							xx = MyXML.GetChildNodes().First();
							if (xx != null)
							{
								do
								{
									// Items whose default child reads f, in any case, are skipped
									// when OnlyDefault is set; child elements of list other than
									// item are ignored.
									if (string.Equals(xx.GetLocalName(), "item") && !(Borland.Vcl.Units.SysUtils.SameText(ReadNode(xx, "default"), "f") && OnlyDefault))
									{
										GridMd.AddRow();
										TempStr = ReadNode(xx, "id");
										((MvModelUnit.TStrMd)((MvModelUnit.TColMd)GridMd.GetModel(id))[I]).Value = TempStr;
										// The version is stored only when the grid has a ver
										// column; the heading flag is true only for an exact
										// lowercase t.
										if (ver != -1)
										{
											((MvModelUnit.TStrMd)((MvModelUnit.TColMd)GridMd.GetModel(ver))[I]).Value = ReadNode(xx, "ver");
										}
										((MvModelUnit.TBoolMd)((MvModelUnit.TColMd)GridMd.GetModel(ismenu))[I]).Value = string.Equals(ReadNode(xx, "menu"), "t");
										((MvModelUnit.TStrMd)((MvModelUnit.TColMd)GridMd.GetModel(caption))[I]).Value = ReadNode(xx, "caption");
										// An item without an id is still added, and a message
										// naming its caption is shown.
										if (string.Equals(TempStr, ""))
										{
											TempStr = "This question has no unique GUID. Make a mark on this Caption: " + ((MvModelUnit.TStrMd)((MvModelUnit.TColMd)GridMd.GetModel(caption))[I]).Value;
											AuditMessageDlg.Units.AuditMessageDlg.AuMessageDlg(TempStr, Borland.Vcl.TMsgDlgType.mtConfirmation, new Borland.Vcl.TMsgDlgBtn[]{Borland.Vcl.TMsgDlgBtn.mbYes}, 0);
										}
										I += 1;
									}
									xx = xx.NextSibling();
								} while (!(xx == null));
							}
						}
					}
					finally
					{
						Stream.Free();
					}
				}
			}
		}
		
		/// <summary>
		/// Looks for FileName in the application's folder and, if found, copies each checklist-item
		/// of its multichecklist-list node into a new multichecklist-list model under FormMd. An
		/// item with item-selected t becomes the active choice: its xcl name is returned and
		/// written to multiplechecklistfilename, and use-multiple-checklist is set, so FormMd must
		/// already have both fields. With several selected items the last one wins; with none, or
		/// no file, the result is empty.
		/// </summary>
		public static string LoadMultChecklistFile(MetaClass Self, [System.Runtime.InteropServices.In] string FileName, MvModelUnit.TMd FormMd)
		{
			string Result;
			string FilePath;
			Borland.Vcl.TStream Stream;
			Borland.Vcl.IXMLDocument MyXMLDoc;
			Borland.Vcl.IXMLNode MyXML;
			MvModelUnit.TMd MyMdNode;
			MvModelUnit.TMd MultipleModel;
			bool OnlyThis;
			Borland.Vcl.IXMLNode xx;
			
			Stream = null;
			Result = "";
			FilePath = AppNameWithPath(FileName);
			if (!string.Equals(FilePath, ""))
			{
				try
				{
					MyXMLDoc = new Borland.Vcl.TXMLDocument(null);
					MyXMLDoc.SetOptions(new Borland.Vcl.TXMLDocOptions());
					MyXMLDoc.SetActive(true);
					MyXMLDoc.SetParseOptions(MyXMLDoc.GetParseOptions() | Borland.Vcl.TParseOptions.poPreserveWhiteSpace);
					((Borland.Vcl.IDOMParseOptions)MyXMLDoc.GetDOMDocument()).preserveWhiteSpace = true;
					MyXMLDoc.LoadFromFile(FilePath);
					if (MyXMLDoc.GetDocumentElement() != null)
					{
						// The list model is added as soon as the document has a root element, even
						// if it holds no items.
						MultipleModel = FormMd.AddModel(new MvModelUnit.TMd("multichecklist-list"));
						MyXML = MyXMLDoc.GetDocumentElement().GetChildNodes().FindNode("multichecklist-list", "");
						xx = MyXML.GetChildNodes().First();
						if (xx != null)
						{
							do
							{
								if (string.Equals(xx.GetLocalName(), "checklist-item"))
								{
									MyMdNode = MultipleModel.AddModel(new MvModelUnit.TMd("checklist-item"));
									OnlyThis = string.Equals(ReadItemNode(xx, "item-selected"), "t");
									MyMdNode.AddModel(new MvModelUnit.TBoolMd("item-selected", string.Equals(ReadItemNode(xx, "item-selected"), "t"), true));
									MyMdNode.AddModel(new MvModelUnit.TStrMd("item-caption", ReadItemNode(xx, "item-caption")));
									MyMdNode.AddModel(new MvModelUnit.TStrMd("xcl-name", ReadItemNode(xx, "xcl-name")));
									if (OnlyThis)
									{
										Result = ReadItemNode(xx, "xcl-name");
										((MvModelUnit.TStrMd)(FormMd.FindModel("multiplechecklistfilename"))).Value = Result;
										((MvModelUnit.TBoolMd)(FormMd.FindModel("use-multiple-checklist"))).Value = true;
									}
								}
								xx = xx.NextSibling();
							} while (!(xx == null));
						}
					}
				}
				finally
				{
					Stream.Free();
				}
			}
			return Result;
		}
		
		/// <summary>
		/// Returns the text of metadata/help-text in the resolved template file, or empty when no
		/// file or stream is found.
		/// </summary>
		public static string ReloadHelpTextFromFile(MetaClass Self, [System.Runtime.InteropServices.In] string TemplateName)
		{
			string Result;
			Borland.Vcl.TStream Stream;
			
			Result = "";
			Stream = null;
			string FileName = AuditBasicUnit.TCustomerExtensions.GetFileName(AuditBasicUnit.TCustomerExtensions.ih.bpl, TemplateName);
			if (!string.Equals(FileName, ""))
			{
				Stream = TemplatesUnit.TTemplateHandler.GetDataStreamFromFile(TemplatesUnit.TTemplateHandler.hj.bop, FileName);
				if (Stream != null)
				{
					try
					{
						Borland.Vcl.IXMLDocument MyXMLDoc = new Borland.Vcl.TXMLDocument(null);
						MyXMLDoc.SetOptions(new Borland.Vcl.TXMLDocOptions());
						MyXMLDoc.SetActive(true);
						MyXMLDoc.SetParseOptions(MyXMLDoc.GetParseOptions() | Borland.Vcl.TParseOptions.poPreserveWhiteSpace);
						((Borland.Vcl.IDOMParseOptions)MyXMLDoc.GetDOMDocument()).preserveWhiteSpace = true;
						MyXMLDoc.LoadFromStream(Stream, Borland.Vcl.TXMLEncodingType.xetUnknown);
						if (MyXMLDoc.GetDocumentElement() != null)
						{
							Borland.Vcl.IXMLNode MyXML = MyXMLDoc.GetDocumentElement().GetChildNodes().FindNode("metadata", "");
							Result = MyXML.GetChildNodes().FindNode("help-text").GetText();
						}
					}
					finally
					{
						Stream.Free();
					}
				}
			}
			return Result;
		}
		
		/// <summary>
		/// Builds the persisted model for a new checklist: file name, column set, the checklist
		/// grid, the multi-checklist fields and, unless UseOnlyGrid, the note, conclusion and
		/// report-flag fields. A file named XclFileName + "-multi.xml" in the application folder
		/// can switch to another template, whose default items and metadata are then loaded into
		/// aModel.
		/// </summary>
		public static void EstablishModels(MetaClass Self, MvModelUnit.TMd aModel, string XclFileName, bool UseOnlyGrid = false)
		{
			aModel.AddModel(new MvModelUnit.TStrMd("file-name", XclFileName));
			aModel.AddModel(new MvModelUnit.TStrMd("columns", "YesNoNa"));
			MvModelUnit.TGridMd GridMd = EstablishGridModels(Self, aModel, TCheckListType.cltNormalModel);
			aModel.AddModel(new MvModelUnit.TStrMd("type", "Old"));
			aModel.AddModel(new MvModelUnit.TStrMd("typedropBox", ""));
			aModel.AddModel(new MvModelUnit.TBoolMd("use-multiple-checklist", false, true));
			aModel.AddModel(new MvModelUnit.TStrMd("multiplechecklistfilename", ""));
			if (!UseOnlyGrid)
			{
				aModel.AddModel(new MvModelUnit.TStrMd("type", ""));
				aModel.AddModel(new MvModelUnit.TStrMd("id", ""));
				aModel.AddModel(new MvModelUnit.TStrMd("note-caption", ""));
				aModel.AddModel(new MvModelUnit.TStrMd("note", ""));
				aModel.AddModel(new MvModelUnit.TStrMd("conclusion-caption", ""));
				aModel.AddModel(new MvModelUnit.TStrMd("conclusion", ""));
				aModel.AddModel(new MvModelUnit.TStrMd("conclusion-last-year", ""));
				aModel.AddModel(new MvModelUnit.TBoolMd("add-to-pm-note", false, true));
				aModel.AddModel(new MvModelUnit.TBoolMd("add-to-letter-note", false, true));
				aModel.AddModel(new MvModelUnit.TBoolMd("add-to-modified-note", false, true));
				aModel.AddModel(new MvModelUnit.TBoolMd("add-to-pm-conclusion", false, true));
				aModel.AddModel(new MvModelUnit.TBoolMd("add-to-letter-conclusion", false, true));
				aModel.AddModel(new MvModelUnit.TBoolMd("add-to-modified-conclusion", false, true));
			}
			string HelpKeyWord = default;
			// The multi-checklist fields are added above, because LoadMultChecklistFile writes to
			// them.
			string MultipleListFilename = LoadMultChecklistFile(Self, XclFileName + "-multi.xml", aModel);
			if (!string.Equals(MultipleListFilename, ""))
			{
				XclFileName = MultipleListFilename;
			}
			LoadTemplateFile(Self, XclFileName + ".xcl", ref HelpKeyWord, aModel, null, true, false);
		}
		
		/// <summary>
		/// True when the note or the conclusion holds non-blank text; a missing field counts as
		/// blank. Example: blank note and conclusion "ok" give false after the first test and true
		/// after the second.
		/// </summary>
		public static bool HasData(MetaClass Self, MvModelUnit.TMd GenericCheckListModel)
		{
			MvModelUnit.TMd ReadMd;
			
			bool Result = default;
			Result = false;
			ReadMd = GenericCheckListModel.GetModelWithAddress("note");
			if (!(Result) && ((ReadMd == null) || string.Equals(Borland.Vcl.Units.SysUtils.Trim(((MvModelUnit.TStrMd)(ReadMd)).Value), "")))
			{
				Result = false;
			}
			else
			{
				Result = true;
			}
			ReadMd = GenericCheckListModel.GetModelWithAddress("conclusion");
			if (!(Result) && ((ReadMd == null) || string.Equals(Borland.Vcl.Units.SysUtils.Trim(((MvModelUnit.TStrMd)(ReadMd)).Value), "")))
			{
				Result = false;
			}
			else
			{
				Result = true;
			}
			return Result;
		}
		
		/// <summary>
		/// Adds the checklist rows, with their answer, caption, note and add-to-pm columns, to an
		/// own-report page, followed by the note and conclusion sections when their caption fields
		/// exist.
		/// </summary>
		public static void AddOwnReportData(MetaClass Self, BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, MvNavigationTreeUnit.TItemMd TreeMd, MvModelUnit.TMd BaseModel, ReTypes.TOwnReportOptions ReportOptions, PrintOwnReportUnit.TOwnReportPage ReportPage)
		{
			MvModelUnit.TStrMd NoteCaption;
			
			MvModelUnit.TGridMd ChecklistGridMd = (MvModelUnit.TGridMd)(BaseModel.FindModel("checklist"));
			ReportPage.AddNoteChecklist(ChecklistGridMd, "answer", "caption", "col-note", "add-to-pm", ReportOptions.Status, ReportOptions.IncludePostsWithoutStatus2);
			NoteCaption = (MvModelUnit.TStrMd)(BaseModel.FindModel("note-caption"));
			if (NoteCaption != null)
			{
				ReportPage.AddNoteCb3(NoteCaption.Value, BaseModel, "note", new string[]{"add-to-pm-note", "add-to-letter-note", "add-to-modified-note"}, ReTypes.TReportIncludeNCOption.ncNotes, ReportOptions.Options);
			}
			NoteCaption = (MvModelUnit.TStrMd)(BaseModel.FindModel("conclusion-caption"));
			if (NoteCaption != null)
			{
				ReportPage.AddNoteCb3(NoteCaption.Value, BaseModel, "conclusion", new string[]{"add-to-pm-conclusion", "add-to-letter-conclusion", "add-to-modified-conclusion"}, ReTypes.TReportIncludeNCOption.ncConclusion, ReportOptions.Options);
			}
		}
		
		/// <summary>
		/// Works only when the report asks for to-PM items: each row flagged add-to-pm with a
		/// non-blank note becomes a comment titled by its trimmed caption, and the conclusion is
		/// added under its caption when that field exists.
		/// </summary>
		public static void GenerateReport(MetaClass Self, MvNavigationTreeUnit.TItemMd TreeMd, MvModelUnit.TMd BaseModel, AuditReportGeneratorUnit.TReportGeneratorSettings Settings, AuditReportGeneratorUnit.TReportGeneratorData Result)
		{
			int I;
			MvModelUnit.TGridMd ChecklistGridMd;
			string MyCaption;
			string MyText;
			MvModelUnit.TStrMd ReadMd;
			
			ChecklistGridMd = (MvModelUnit.TGridMd)(BaseModel.FindModel("checklist"));
			// Statuses is a flag set; the whole block is skipped unless rgsToPM is among them.
			if ((Settings.Statuses & AuditReportGeneratorUnit.TReportGeneratorStatuses.rgsToPM) != 0)
			{
				for (I = 0; I <= ChecklistGridMd.RowCount() - 1; I++)
				{
					if (((MvModelUnit.TBoolMd)((MvModelUnit.TColMd)ChecklistGridMd.FindModel("add-to-pm"))[I]).Value)
					{
						MyCaption = Borland.Vcl.Units.SysUtils.Trim(((MvModelUnit.TStrMd)((MvModelUnit.TColMd)ChecklistGridMd.FindModel("caption", false))[I]).Value);
						MyText = Borland.Vcl.Units.SysUtils.Trim(((MvModelUnit.TStrMd)((MvModelUnit.TColMd)ChecklistGridMd.FindModel("col-note", false))[I]).Value);
						if (!string.Equals(MyText, ""))
						{
							Result.AddComment(MyCaption, MyText);
						}
					}
				}
				ReadMd = (MvModelUnit.TStrMd)(BaseModel.FindModel("conclusion-caption", false));
				if (ReadMd != null)
				{
					Result.AddComment(ReadMd.Value, BaseModel, "conclusion", "add-to-pm-conclusion", (Settings.Statuses & AuditReportGeneratorUnit.TReportGeneratorStatuses.rgsToPM) != 0);
				}
			}
		}
		
		/// <summary>
		/// Finds the checklist model with the same Id under /root/years[1]/, reads the text at
		/// aAddress there and, if it is not empty, focuses aMemo and merges the text into it with
		/// AddTextToMemoText; nothing changes when the model or the address is missing.
		/// </summary>
		public void GetLastYearMemoText(MvModelViewControlsUnit.TMvMemo aMemo, string aAddress)
		{
			MvModelUnit.TMd LyBaseMd;
			string AuxStr;
			
			LyBaseMd = GenericCheckListDocumentUnit.TGenericCheckListModel.GetCheckListModel(GenericCheckListDocumentUnit.TGenericCheckListModel.kk.brm, FAppStorageUnit, "/root/years[1]/", FBaseModel.Id);
			if (LyBaseMd != null)
			{
				LyBaseMd = LyBaseMd.GetModelWithAddress(aAddress);
				if (LyBaseMd != null)
				{
					AuxStr = ((MvModelUnit.TStrMd)(LyBaseMd)).Value;
				}
				else
				{
					AuxStr = "";
				}
				if (!string.Equals(AuxStr, ""))
				{
					aMemo.SetFocus();
					aMemo.Text = AuditBasicUnit.TAuditBasic.AddTextToMemoText(aMemo.Text, AuxStr);
				}
			}
		}
		
		/// <summary>
		/// An empty version counts as 0; any other text goes through StrToInt, so a non-numeric
		/// version raises a conversion error.
		/// </summary>
		private static int VerStrToInt(string VerStr)
		{
			int Result;
			
			if (string.Equals(VerStr, "") == true)
			{
				Result = 0;
			}
			else
			{
				Result = Borland.Vcl.Units.SysUtils.StrToInt(VerStr);
			}
			return Result;
		}
		
		/// <summary>
		/// Returns the jumplabel-formid of the first entry whose caption equals the given caption
		/// exactly, or empty when none does.
		/// </summary>
		private static string GetJumpLabelFormId([System.Runtime.InteropServices.In] TGenericCheckListFrame Self, string aJumpLabelCaption)
		{
			string Result;
			MvModelUnit.TMd JumpLabelListMd;
			MvModelUnit.TMd JumpLabelMd;
			int I;
			
			Result = "";
			JumpLabelListMd = Self.FBaseModel.GetModelWithAddress("jumplabel-list");
			for (I = 0; I <= JumpLabelListMd.ModelCount() - 1; I++)
			{
				JumpLabelMd = JumpLabelListMd.GetModel(I);
				if (string.Equals(MvUtilsUnit.TMvUtil.GetStrModelValue(JumpLabelMd, "jumplabel-caption"), aJumpLabelCaption) == true)
				{
					Result = MvUtilsUnit.TMvUtil.GetStrModelValue(JumpLabelMd, "jumplabel-formid");
					break;
				}
			}
			return Result;
		}
		
		/// <summary>
		/// Text of the named child element passed through TXml.FilterCrLf, or empty when the parent
		/// or the child is missing.
		/// </summary>
		private static string ReadItemNode(Borland.Vcl.IXMLNode ParentNode, [System.Runtime.InteropServices.In] string NodeName)
		{
			string Result;
			Borland.Vcl.IXMLNode MyNode = default;
			
			Result = "";
			if (ParentNode != null)
			{
				MyNode = ParentNode.GetChildNodes().FindNode(NodeName, "");
				if (MyNode != null)
				{
					Result = MvModelUnit.TXml.FilterCrLf(MvModelUnit.TXml.__n98d5c0b1cda6f83f5e964a9f.__nb235c1e93c71e7796b98d39c, MyNode.GetText());
				}
			}
			return Result;
		}
		
		/// <summary>
		/// Keeps only the file-name part and looks for it next to the application executable;
		/// returns the full path if that file exists, otherwise empty.
		/// </summary>
		private static string AppNameWithPath([System.Runtime.InteropServices.In] string FilePath)
		{
			string Result;
			string AppPath;
			string AppName;
			
			Result = "";
			AppName = Borland.Vcl.Units.SysUtils.ExtractFileName(FilePath);
			AppPath = Borland.Vcl.Units.SysUtils.ExtractFilePath(Borland.Vcl.Units.Forms.Application.ExeName);
			FilePath = AppPath + AppName;
			if (Borland.Vcl.Units.SysUtils.FileExists(FilePath))
			{
				Result = FilePath;
			}
			return Result;
		}
		
		/// <summary>
		/// Same lookup as ReadItemNode; used for template items and metadata.
		/// </summary>
		private static string ReadNode(Borland.Vcl.IXMLNode ParentNode, [System.Runtime.InteropServices.In] string NodeName)
		{
			string Result;
			Borland.Vcl.IXMLNode MyNode = default;
			
			Result = "";
			if (ParentNode != null)
			{
				MyNode = ParentNode.GetChildNodes().FindNode(NodeName, "");
				if (MyNode != null)
				{
					Result = MvModelUnit.TXml.FilterCrLf(MvModelUnit.TXml.__n98d5c0b1cda6f83f5e964a9f.__nb235c1e93c71e7796b98d39c, MyNode.GetText());
				}
			}
			return Result;
		}
		
		/// <summary>
		/// Adds a jumplabel-list model to the form model and one jumplabel child with caption, form
		/// id and hint for each jumplabel element; returns null only when Node is null.
		/// </summary>
		private static MvModelUnit.TMd ReadJumpLabels([System.Runtime.InteropServices.In] ref TLoadTemplateFrame Frame, Borland.Vcl.IXMLNode Node)
		{
			MvModelUnit.TMd Result;
			Borland.Vcl.IXMLNode MyXML;
			MvModelUnit.TMd DataModel;
			
			Result = null;
			if (Node != null)
			{
				Result = Frame.FormMd.AddModel(new MvModelUnit.TMd("jumplabel-list"));
				MyXML = Node.GetChildNodes().First();
				if (MyXML != null)
				{
					do
					{
						if (string.Equals(MyXML.GetLocalName(), "jumplabel"))
						{
							DataModel = Result.AddModel(new MvModelUnit.TMd("jumplabel"));
							DataModel.AddModel(new MvModelUnit.TStrMd("jumplabel-caption", ReadNode(MyXML, "jumplabel-caption")));
							DataModel.AddModel(new MvModelUnit.TStrMd("jumplabel-formid", ReadNode(MyXML, "jumplabel-formid")));
							DataModel.AddModel(new MvModelUnit.TStrMd("jumplabel-hint", ReadNode(MyXML, "jumplabel-hint")));
						}
						MyXML = MyXML.NextSibling();
					} while (!(MyXML == null));
				}
			}
			return Result;
		}
		
		/// <summary>
		/// Same as ReadJumpLabels for jump-http-label elements, storing caption, link id and hint.
		/// </summary>
		private static MvModelUnit.TMd ReadJumpHTTPLabels([System.Runtime.InteropServices.In] ref TLoadTemplateFrame Frame, Borland.Vcl.IXMLNode Node)
		{
			MvModelUnit.TMd Result;
			Borland.Vcl.IXMLNode MyXML;
			MvModelUnit.TMd DataModel;
			
			Result = null;
			if (Node != null)
			{
				Result = Frame.FormMd.AddModel(new MvModelUnit.TMd("jump-http-label-list"));
				MyXML = Node.GetChildNodes().First();
				if (MyXML != null)
				{
					do
					{
						if (string.Equals(MyXML.GetLocalName(), "jump-http-label"))
						{
							DataModel = Result.AddModel(new MvModelUnit.TMd("jump-http-label"));
							DataModel.AddModel(new MvModelUnit.TStrMd("jump-http-label-caption", ReadNode(MyXML, "jump-http-label-caption")));
							DataModel.AddModel(new MvModelUnit.TStrMd("jump-http-label-linkid", ReadNode(MyXML, "jump-http-label-linkid")));
							DataModel.AddModel(new MvModelUnit.TStrMd("jump-http-label-hint", ReadNode(MyXML, "jump-http-label-hint")));
						}
						MyXML = MyXML.NextSibling();
					} while (!(MyXML == null));
				}
			}
			return Result;
		}
	}
}
