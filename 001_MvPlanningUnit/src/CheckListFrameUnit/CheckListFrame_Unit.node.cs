/*
 * Shows an audit checklist as an editable grid of questions with answer checkboxes, note and
 * conclusion memos, and fills its models from an XML template file. The static EstablishModels
 * builds the "checklist" grid and its sibling fields and then calls LoadTemplateFile.
 * LoadTemplateFile reads the template's metadata values and appends one grid row per "item"
 * element. On the instance side, the constructor docks the frame in its owner, and Init then
 * stores the storage unit, view, base model and optional sub-model name. Init must run before any
 * event handler, because GetGrid, IsMenu and the drawing code all depend on FView and on the
 * endless control's address.
 */
using Borland.Delphi;
using Borland.Delphi.Classes;
using Borland.Delphi.SysUtils;
using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.VclRtl;
using Borland.Vcl.Design;
using Borland.Delphi.Exceptions;
using TemplatesUnit;
using ColorStyleUnit;
using MvModelUnit;
using MvViewUnit;
using MvModelViewControlsUnit;
using AuditMessageDlg;
using MvUtilsUnit;
using Borland.Delphi.Forms;
using BaseAppStorageUnit;
using AuditUtilsUnit;
using AuditBasicUnit;
using AuditStorageUnit;

namespace CheckListFrameUnit
{
	[Borland.Delphi.TUnitName(@"CheckListFrameUnit")]
	public partial class TCheckListFrame : Borland.Vcl.TFrame
	{
		public Borland.Vcl.TPanel BottomPanel;
		public Borland.Vcl.TScrollBox BottomScrollBox;
		public Borland.Vcl.TPanel CheckListPanel;
		public Borland.Vcl.TPanel ChecklistMvEndless_Panel;
		public MvEndlessControlUnit.TMvEndless ChecklistMvEndless;
		public MvModelViewControlsUnit.TMvCheckBox YesMvCheckBox;
		public MvModelViewControlsUnit.TMvCheckBox NoMvCheckBox;
		public MvModelViewControlsUnit.TMvMemo Note_MvMemo;
		public MvModelViewControlsUnit.TMvMemo Caption_MvMemo;
		public Borland.Vcl.TPanel Note_Panel;
		public Borland.Vcl.TShape Shape1;
		public MvModelViewControlsUnit.TMvLabel MvLabel4;
		public MvModelViewControlsUnit.TMvMemo MvMemo2;
		public Borland.Vcl.TPanel Conclusion_Panel;
		public Borland.Vcl.TShape Shape2;
		public MvModelViewControlsUnit.TMvLabel MvLabel2;
		public MvModelViewControlsUnit.TMvMemo MvMemo1;
		public MvModelViewControlsUnit.TMvCheckBox Print_Description_to_PM_MvCheckBox;
		public Borland.Vcl.TPopupMenu Checklist_PopupMenu;
		public Borland.Vcl.TMenuItem Restoreallquestions1;
		public MvModelViewControlsUnit.TMvCheckBox AddToLetterMvCheckBox;
		public MvModelViewControlsUnit.TMvLinkLabel GetLastYearMvLinkLabel;
		public Borland.Vcl.TSpeedButton UpdateQuestionsSpeedButton;
		public MvModelViewControlsUnit.TMvCheckBox NotApplicableMvCheckBox;
		public MvModelViewControlsUnit.TMvCheckBox AddToModifiedMvCheckBox;
		
		/// <summary>
		/// Storage unit kept from Init; GetLastYearMemoText passes it on to look up the closing
		/// audit checklist model.
		/// </summary>
		internal BaseAppStorageUnit.TBaseAppStorageUnit FAppStorageUnit;
		internal MvViewUnit.TView FView;
		/// <summary>
		/// Optional sub-model name from Init. When set, it prefixes the control addresses and picks
		/// which template UpdateQuestionsSpeedButtonClick loads.
		/// </summary>
		internal string FFormSubModelName;
		internal System.ComponentModel.Component FOwner;
		/// <summary>
		/// Root model of the view, taken in Init through GetModel(""). Its Id names the template
		/// file when there is no sub-model, and it keys the last-year lookup.
		/// </summary>
		protected internal MvModelUnit.TMd FBaseModel;
		
		// procedure TCheckListFrame.GetLastYearMvLinkLabelClick(Sender: System.TObject);
		public void/* procedure */ GetLastYearMvLinkLabelClick(object Sender)
		{
			// Appends the stored "conclusion-last-year" text to the conclusion memo MvMemo1.
			GetLastYearMemoText(MvMemo1, "conclusion-last-year");
		}
		
		// procedure TCheckListFrame.UpdateQuestionsSpeedButtonClick(Sender: System.TObject);
		public void/* procedure */ UpdateQuestionsSpeedButtonClick(object Sender)
		{
			// Result value that AuMessageDlg is compared with to detect the Yes button.
			const int mrYes = 6;
			if (AuditMessageDlg.Units.AuditMessageDlg.AuMessageDlg("Är du säker på att du vill uppdatera till senaste version av checklistan samt ta bort alla bockar och noteringar?", Borland.Vcl.TMsgDlgType.mtInformation, new Borland.Vcl.TMsgDlgBtn[]{Borland.Vcl.TMsgDlgBtn.mbYes, Borland.Vcl.TMsgDlgBtn.mbNo}, 0) == mrYes)
			{
				MvModelUnit.TGridMd GridMd = default(MvModelUnit.TGridMd);
				string Id = default(string);
				GridMd = GetGrid();
				// With no grid at the view address, the row clear is skipped and the null grid is
				// passed on to LoadTemplateFile, which then looks up "checklist" itself.
				if (GridMd != null)
				GridMd.DeleteAllRows();
				Id = FBaseModel.Id;
				if (!string.IsNullOrEmpty(FFormSubModelName))
				{
					// Each known sub-model name maps to a fixed template file. Any other non-empty
					// name reloads nothing, so the grid stays empty after the clear.
					if (FFormSubModelName == "evaluation-checklist")
					LoadTemplateFile("it-environment-evaluation.xcl", FBaseModel, GridMd);
					else if (FFormSubModelName == "observation-checklist")
					LoadTemplateFile("it-environment-observation.xcl", FBaseModel, GridMd);
					else if (FFormSubModelName == "significant-checklist")
					LoadTemplateFile("PreparationMeeting.xcl", FBaseModel, GridMd);
				}
				else
				LoadTemplateFile(FBaseModel.Id + ".xcl", FBaseModel, null);
				/* with */MvMemo2.SetFocus();
			}
		}
		
		// procedure TCheckListFrame.ChecklistMvEndlessSelectCell(Sender: System.TObject; ACol: int; ARow: int; ref CanSelect: bool);
		public void/* procedure */ ChecklistMvEndlessSelectCell(object Sender, int ACol, int ARow, ref bool CanSelect)
		{
			// Section heading rows ("menu" set) cannot be selected; every other row can.
			CanSelect = !(IsMenu(ARow));
		}
		
		// function TCheckListFrame.ChecklistMvEndlessSpecialDrawCellEvent(Sender: System.TObject; ACol: int; ARow: int; ARect: TRect; AState: TGridDrawState): bool;
		public bool/* function */ ChecklistMvEndlessSpecialDrawCellEvent(object Sender, int ACol, int ARow, Borland.Vcl.TRect ARect, Borland.Vcl.TGridDrawState AState)
		{
			// For a heading row the cells are painted here and false is returned; every other row
			// returns true.
			bool Result = default(bool);
			Borland.Vcl.TCanvas Canvas = default(Borland.Vcl.TCanvas);
			Result = true;
			if (IsMenu(ARow))
			{
				// The canvas comes from the control that raised the event, so Sender must be a
				// TMvEndless.
				Canvas = (Sender as MvEndlessControlUnit.TMvEndless).Canvas;
				Borland.Vcl.TColor orgBrushColor = default(Borland.Vcl.TColor);
				orgBrushColor = Canvas.Brush.Color;
				Canvas.Brush.Color = Borland.Vcl.TColor.clBtnFace;
				if (ACol == 0)
				{
					string SectionCaption = default(string);
					SectionCaption = TMvUtil.GetGridCellStrValue(GetGrid(), "caption", ARow);
					Canvas.Font.Style = TFontStyles.fsBold;
					int dy = default(int);
					// Centres the caption vertically: with a row height of 40 and a text height of
					// 16, dy is 12.
					dy = (ChecklistMvEndless.DefaultRowHeight - Canvas.TextHeight(SectionCaption)) / 2;
					/* with */Canvas.TextRect(ARect, ARect.Left + 3, ARect.Top + dy, SectionCaption);
					Canvas.Font.Style = default(Borland.Vcl.TFontStyles);
				}
				else
				Canvas.FillRect(ARect);
				// Restores the brush colour so that later cells are not painted in the heading
				// colour.
				Canvas.Brush.Color = orgBrushColor;
				/* with */Result = false;
			}
			// Sets the brush for column 0 on every row, including heading rows after their colour
			// was restored.
			if (ACol == 0)
			(Sender as MvEndlessControlUnit.TMvEndless).Canvas.Brush.Color = TColorStyle.GetDisabledColor(TColorStyle.hg.bom);
			return Result;
		}
		
		// procedure TCheckListFrame.InitVisual;
		internal void/* procedure */ InitVisual()
		{
			/* with */BottomScrollBox.Color = TColorStyle.GetMainPanelColor(TColorStyle.hg.bom);
			/* with */MvMemo1.Color = TColorStyle.GetMemoColor(TColorStyle.hg.bom);
			/* with */MvMemo2.Color = TColorStyle.GetMemoColor(TColorStyle.hg.bom);
			TColorStyle.InitEndless(TColorStyle.hg.bom, ChecklistMvEndless);
		}
		
		// function TCheckListFrame.InitGridHeight(aGridMd: TGridMd; DefaultH: int; Max: int; Min: int): int;
		internal int/* function */ InitGridHeight(MvModelUnit.TGridMd aGridMd, int DefaultH, int Max, int Min)
		{
			int Result = default(int);
			// Row count times the row height, clamped to [Min, Max]. With Init's values of 40, 300
			// and 130: 5 rows give 200, 10 rows give 400 and are clamped to 300, and 2 rows give
			// 80 and are raised to 130.
			Result = /* with */aGridMd.RowCount() * DefaultH;
			/* with */if (Result > Max)
			Result = Max;
			else if (Result < Min)
			Result = Min;
			return Result;
		}
		
		// function TCheckListFrame.IsMenu(EndlessRow: int): bool;
		internal bool/* function */ IsMenu(int EndlessRow)
		{
			bool Result = default(bool);
			// Row 0 and negative rows are never headings. Otherwise the row's "menu" boolean cell
			// in the checklist grid decides.
			if ((EndlessRow <= 0) || !TMvUtil.GetGridCellBoolValue(GetGrid(), "menu", EndlessRow))
			Result = false;
			else
			Result = true;
			return Result;
		}
		
		// function TCheckListFrame.GetGrid: MvModelUnit.TGridMd;
		public MvModelUnit.TGridMd/* function */ GetGrid()
		{
			// Looks up the grid model at the endless control's address in FView. This needs Init
			// to have run, and the cast assumes the model there is a TGridMd.
			return ((MvModelUnit.TGridMd)(FView.GetModel(ChecklistMvEndless.Address)));
		}
		
		/* public constructor Create(aOwner: System.ComponentModel.Component); */
		public TCheckListFrame(System.ComponentModel.Component aOwner) : base(aOwner)
		{
			// When the owner is a windowed control, the frame takes its bounds, becomes its child
			// and is shown. Any other owner leaves the frame unparented.
			FOwner = aOwner;
			/* with */if ((aOwner != null) && (aOwner is Borland.Vcl.TWinControl))
			{
				BoundsRect = (/* as TWinControl */ ((Borland.Vcl.TWinControl)aOwner)).BoundsRect;
				Parent = /* as TWinControl */ ((Borland.Vcl.TWinControl)aOwner);
				Visible = true;
			}
		}
		
		
		// procedure TCheckListFrame.Init(AppStorageUnit: BaseAppStorageUnit.TBaseAppStorageUnit; aView: TView; ColumnSet: TCeckListColumnSet; [System.Runtime.InteropServices.DefaultParameterValue(@"")] FormSubModelName: string);
		public void Init(BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, MvViewUnit.TView aView, TCeckListColumnSet ColumnSet, [System.Runtime.InteropServices.DefaultParameterValue("")] string FormSubModelName)
		{
			// Must run before the address changes below, because FBaseModel comes from the view's
			// root address "".
			FBaseModel = aView.GetModel("");
			FAppStorageUnit = AppStorageUnit;
			FView = aView;
			FFormSubModelName = FormSubModelName;
			// A sub-model name is put in front of each control's address, so
			// "evaluation-checklist" turns "checklist" into "evaluation-checklist/checklist".
			// Calling Init twice would add the prefix twice.
			if (!string.IsNullOrEmpty(FormSubModelName))
			{
				Caption_MvMemo.Address = FormSubModelName + "/" + Caption_MvMemo.Address;
				Note_MvMemo.Address = FormSubModelName + "/" + Note_MvMemo.Address;
				YesMvCheckBox.Address = FormSubModelName + "/" + YesMvCheckBox.Address;
				NoMvCheckBox.Address = FormSubModelName + "/" + NoMvCheckBox.Address;
				NotApplicableMvCheckBox.Address = FormSubModelName + "/" + NotApplicableMvCheckBox.Address;
				ChecklistMvEndless.Address = FormSubModelName + "/" + ChecklistMvEndless.Address;
				MvLabel4.Address = FormSubModelName + "/" + MvLabel4.Address;
				MvMemo2.Address = FormSubModelName + "/" + MvMemo2.Address;
				MvLabel2.Address = FormSubModelName + "/" + MvLabel2.Address;
				MvMemo1.Address = FormSubModelName + "/" + MvMemo1.Address;
				Print_Description_to_PM_MvCheckBox.Address = FormSubModelName + "/" + Print_Description_to_PM_MvCheckBox.Address;
				AddToLetterMvCheckBox.Address = FormSubModelName + "/" + AddToLetterMvCheckBox.Address;
				AddToModifiedMvCheckBox.Address = FormSubModelName + "/" + AddToModifiedMvCheckBox.Address;
			}
			InitVisual();
			// Reconnecting after the address rewrite makes these controls bind to the prefixed
			// model paths.
			ChecklistMvEndless.ReconnectToView(aView);
			MvMemo1.ReconnectToView(aView);
			MvMemo2.ReconnectToView(aView);
			MvLabel2.ReconnectToView(aView);
			MvLabel4.ReconnectToView(aView);
			Print_Description_to_PM_MvCheckBox.ReconnectToView(aView);
			AddToLetterMvCheckBox.ReconnectToView(aView);
			AddToModifiedMvCheckBox.ReconnectToView(aView);
			// The grid panel is sized from the row count only when there is no sub-model name: 23
			// plus a value clamped to 130..300.
			if (string.IsNullOrEmpty(FormSubModelName))
			ChecklistMvEndless_Panel.Height = 23 + InitGridHeight(GetGrid(), 40, 300, 130);
		}
		
		// procedure TCheckListFrame.LoadTemplateFile(TemplateName: string; FormMd: MvModelUnit.TMd; GridMdInput: TGridMd);
		public static void/* procedure */ LoadTemplateFile([System.Runtime.InteropServices.In] string TemplateName, MvModelUnit.TMd FormMd, MvModelUnit.TGridMd GridMdInput)
		{
			// Without an explicit grid, the form model's "checklist" child is used. FindModel is
			// called with false, and the result is cast to TGridMd.
			MvModelUnit.TGridMd GridMd = default(MvModelUnit.TGridMd);
			if (GridMdInput == null)
			GridMd = ((MvModelUnit.TGridMd)(FormMd.FindModel("checklist", false)));
			else
			GridMd = GridMdInput;
			string aFileNameInclPath = default(string);
			aFileNameInclPath = AuditBasicUnit.TCustomerExtensions.GetFileName(AuditBasicUnit.TCustomerExtensions.ih.bpl, TemplateName);
			// If the template file name cannot be resolved, nothing is loaded and the models stay
			// unchanged.
			if (!string.IsNullOrEmpty(aFileNameInclPath))
			{
				int Row = default(int);
				Borland.Vcl.TStream Stream =  TemplatesUnit.TTemplateHandler.GetDataStreamFromFile(TemplatesUnit.TTemplateHandler.hj.bop, aFileNameInclPath);
				if (Stream != null)
				{
				// The stream is freed in finally whether or not the XML parses.
				try {
					Borland.Vcl.IXMLDocument Doc = new Borland.Vcl.TXMLDocument(null);
					/* with */Doc.SetOptions(default(Borland.Vcl.TXMLDocOptions));
					/* with */Doc.SetActive(true);
					/* with */Doc.SetParseOptions(Doc.GetParseOptions() | Borland.Vcl.TParseOptions.poPreserveWhiteSpace);
					/* with */((Borland.Vcl.IDOMParseOptions)Doc.GetDOMDocument()).preserveWhiteSpace = true;
					// The options above preserve whitespace, so the template's item text keeps its
					// spacing. GetChildNodeText then filters CR/LF from it.
					Doc.LoadFromStream(Stream, Borland.Vcl.TXMLEncodingType.xetUnknown);
					// A document without a root element loads nothing. The stream is still freed.
					if (Doc.GetDocumentElement() != null)
					{
						Borland.Vcl.IXMLNode Node1 = default(Borland.Vcl.IXMLNode);
						Borland.Vcl.IXMLNode Node2 = default(Borland.Vcl.IXMLNode);
						MvModelUnit.TMd FM = default(MvModelUnit.TMd);
						// Metadata values are written only into fields the form model actually
						// has. A missing metadata node makes each value "".
						Node1 = Doc.GetDocumentElement().GetChildNodes().FindNode("metadata", "");
						/* with */FM = FormMd.FindModel("id", false);
						/* with */if (FM != null)
						((MvModelUnit.TStrMd)(FM)).Value = GetChildNodeText(Node1, "id");
						TopPanelFrameUnit.TTopPanel_Frame.InsertHelptext_MemoMd(TopPanelFrameUnit.TTopPanel_Frame.hb.boh, FormMd, GetChildNodeText(Node1, "help-text"));
						/* with */FM = FormMd.FindModel("note-caption", false);
						/* with */if (FM != null)
						((MvModelUnit.TStrMd)(FM)).Value = GetChildNodeText(Node1, "note-caption");
						/* with */FM = FormMd.FindModel("conclusion-caption", false);
						/* with */if (FM != null)
						((MvModelUnit.TStrMd)(FM)).Value = GetChildNodeText(Node1, "conclusion-caption");
						/* with */FM = FormMd.FindModel("summary-caption", false);
						/* with */if (FM != null)
						((MvModelUnit.TStrMd)(FM)).Value = GetChildNodeText(Node1, "summary-caption");
						// Row counts from 0, so the values line up with the appended rows only
						// when the grid started empty, as after DeleteAllRows or a fresh
						// EstablishModels.
						Row = 0;
						Node1 = Doc.GetDocumentElement().GetChildNodes().FindNode("list", "");
						Node2 = Node1.GetChildNodes().First();
						if (Node2 != null)
						do
						{
							// Only "item" siblings become rows; other child nodes of "list" are
							// skipped.
							if (Node2.GetLocalName() == "item")
							{
								GridMd.AddRow();
								string Id = default(string);
								Id = GetChildNodeText(Node2, "id");
								/* with */((GridMd.GetModel(0) as MvModelUnit.TColMd)[Row] as MvModelUnit.TStrMd).Value = Id;
								/* with */((GridMd.GetModel(1) as MvModelUnit.TColMd)[Row] as MvModelUnit.TBoolMd).Value = GetChildNodeText(Node2, "menu") == "t";
								/* with */((GridMd.GetModel(2) as MvModelUnit.TColMd)[Row] as MvModelUnit.TStrMd).Value = GetChildNodeText(Node2, "caption");
								/* with */((GridMd.GetModel(3) as MvModelUnit.TColMd)[Row] as MvModelUnit.TStrMd).Value = GetChildNodeText(Node2, "text");
								// A row without an id is still kept; the user is only shown its
								// caption in a dialog.
								if (string.IsNullOrEmpty(Id))
								{
									string Msg = default(string);
									Msg = "This question has no unique GUID. Make a mark on this Caption: " + /* with */((GridMd.GetModel(2) as MvModelUnit.TColMd)[Row] as MvModelUnit.TStrMd).Value;
									AuditMessageDlg.Units.AuditMessageDlg.AuMessageDlg(Msg, Borland.Vcl.TMsgDlgType.mtConfirmation, new Borland.Vcl.TMsgDlgBtn[]{Borland.Vcl.TMsgDlgBtn.mbYes}, 0);
								}
								++Row;
							}
							/* with */Node2 = Node2.NextSibling();
						} while(!(Node2 == null));
					}
				} finally {Stream.Free();}
				}
			}
		}
		
		// procedure TCheckListFrame.EstablishModels(aModel: MvModelUnit.TMd; XclFileName: string; [System.Runtime.InteropServices.DefaultParameterValue(false)] UseOnlyGrid: bool);
		public static void/* procedure */ EstablishModels(MvModelUnit.TMd aModel, string XclFileName, [System.Runtime.InteropServices.DefaultParameterValue(false)] bool UseOnlyGrid)
		{
			// Column order matters, because LoadTemplateFile fills columns 0 to 3 by position.
			MvModelUnit.TGridMd GridMd = new MvModelUnit.TGridMd("checklist", "");
			GridMd.AddModel((new MvModelUnit.TColMd("id", new MvModelUnit.TStrMd("", ""))),true);
			GridMd.AddModel((new MvModelUnit.TColMd("menu", new MvModelUnit.TBoolMd("", false, true))),true);
			GridMd.AddModel((new MvModelUnit.TColMd("caption", new MvModelUnit.TStrMd("", ""))),true);
			GridMd.AddModel((new MvModelUnit.TColMd("description", new MvModelUnit.TStrMd("", ""))),true);
			GridMd.AddModel((new MvModelUnit.TColMd("col-note", new MvModelUnit.TStrMd("", ""))),true);
			GridMd.AddModel((new MvModelUnit.TColMd("answer", new MvModelUnit.TStrMd("", ""))),true);
			GridMd.AddModel((new MvModelUnit.TColMd("ref", new MvModelUnit.TStrMd("", ""))),true);
			aModel.AddModel(GridMd,true);
			// With UseOnlyGrid set, only the grid is added; the note, conclusion and flag fields
			// are left out. LoadTemplateFile then skips any metadata whose field is missing.
			if (!UseOnlyGrid)
			{
				aModel.AddModel((new MvModelUnit.TStrMd("note-caption","")),true);
				aModel.AddModel((new MvModelUnit.TStrMd("note","")),true);
				aModel.AddModel((new MvModelUnit.TStrMd("conclusion-caption","")),true);
				aModel.AddModel((new MvModelUnit.TStrMd("conclusion","")),true);
				aModel.AddModel((new MvModelUnit.TStrMd("conclusion-last-year","")),true);
				aModel.AddModel((new MvModelUnit.TBoolMd("add-to-pm-conclusion",false, true)),true);
				aModel.AddModel((new MvModelUnit.TBoolMd("add-to-letter-conclusion",false, true)),true);
				aModel.AddModel((new MvModelUnit.TBoolMd("add-to-modified-conclusion",false, true)),true);
			}
			// The template name is the given file name plus ".xcl", so "abc" loads "abc.xcl" into
			// the grid just added.
			LoadTemplateFile(XclFileName + ".xcl", aModel, null);
		}
		
		// function TCheckListFrame.CreateBoolMd(aCaption: string; aEndless: TMvEndless): TColMd;
		public static MvModelUnit.TColMd/* function */ CreateBoolMd(string aCaption, MvEndlessControlUnit.TMvEndless aEndless)
		{
			MvModelUnit.TColMd Result = default(MvModelUnit.TColMd);
			string Adr = default(string);
			MvModelViewControlsUnit.TMvCheckBox MvCheckBox = default(MvModelViewControlsUnit.TMvCheckBox);
			Borland.Vcl.TCustomListView tmpCanvasControl = default(Borland.Vcl.TCustomListView);
			// The column always binds to the endless control's "answer" sub-address, whatever
			// caption is passed.
			Adr = aEndless.Address + "/" + "answer";
			Result = new MvModelUnit.TColMd(Adr, (new MvModelUnit.TBoolMd("", "")));
			// The checkbox is owned by the endless control's owner and placed inside the endless
			// control, where it serves as the column's editor.
			MvCheckBox = new MvModelViewControlsUnit.TMvCheckBox(Borland.Vcl.TComponentHelper.get_Owner(/* as TComponent */ aEndless));
			tmpCanvasControl = new Borland.Vcl.TCustomListView(/* as TComponent */ MvCheckBox);
			MvCheckBox.Parent = /* as TWinControl */ aEndless;
			MvCheckBox.Address = aEndless.Address + "/" + "answer";
			// The column is as wide as the caption text as measured by tmpCanvasControl. The
			// control then grows by that width plus one grid line.
			aEndless.Columns.Add(new MvEndlessControlUnit.TMvEndlessColumn(aCaption, Borland.Vcl.TAlignment.taLeftJustify, /* as TControl */ MvCheckBox, tmpCanvasControl.StringWidth(aCaption)));
			/* with */aEndless.ClientWidth = aEndless.ClientWidth + tmpCanvasControl.StringWidth(aCaption) + aEndless.GridLineWidth;
			return Result;
		}
		
		// function TCheckListFrame.CreateMemoMd(aAdr: string; aCaption: string; aWidth: int; aEndless: TMvEndless): TColMd;
		public static MvModelUnit.TColMd/* function */ CreateMemoMd(string aAdr, string aCaption, int aWidth, MvEndlessControlUnit.TMvEndless aEndless)
		{
			MvModelUnit.TColMd Result = default(MvModelUnit.TColMd);
			string Adr = default(string);
			MvModelViewControlsUnit.TMvMemo MvMemo = default(MvModelViewControlsUnit.TMvMemo);
			// Column address is the endless address plus aAdr; for example "checklist" and
			// "col-note" give "checklist/col-note".
			Adr = aEndless.Address + "/" + aAdr;
			Result = new MvModelUnit.TColMd(Adr, (new MvModelUnit.TStrMd("", "")));
			MvMemo = new MvModelViewControlsUnit.TMvMemo(Borland.Vcl.TComponentHelper.get_Owner(/* as TComponent */ aEndless));
			/* with */MvMemo.Parent = /* as TWinControl */ aEndless;
			/* with */MvMemo.Address = Adr;
			/* with */aEndless.Columns.Add(new MvEndlessControlUnit.TMvEndlessColumn(aCaption, Borland.Vcl.TAlignment.taLeftJustify, /* as TControl */ MvMemo, aWidth));
			/* with */aEndless.ClientWidth = aEndless.ClientWidth + aWidth + aEndless.GridLineWidth;
			return Result;
		}
		
		// procedure TCheckListFrame.GetLastYearMemoText(aMemo: MvModelViewControlsUnit.TMvMemo; aAddress: string);
		public void/* procedure */ GetLastYearMemoText(MvModelViewControlsUnit.TMvMemo aMemo, string aAddress)
		{
			MvModelUnit.TMd ClosingAuditCheckListMd = default(MvModelUnit.TMd);
			MvModelUnit.TMd LastMoFi = default(MvModelUnit.TMd);
			string LastYear = default(string);
			// Looks up the closing audit checklist model under "/root/years[1]/" for this form's
			// Id. If none is found, nothing happens.
			ClosingAuditCheckListMd = MvClosingAuditCheckListUnit.TMvClosingAuditCheckListModel.GetClosingAuditCheckListModel(MvClosingAuditCheckListUnit.TMvClosingAuditCheckListModel.ru.bys, FAppStorageUnit, "/root/years[1]/", FBaseModel.Id);
			/* with */if (ClosingAuditCheckListMd != null)
			{
				// A missing field is treated as empty text. A present field is assumed to be a
				// TStrMd.
				LastMoFi = ClosingAuditCheckListMd.GetModelWithAddress(aAddress);
				if (LastMoFi != null)
				LastYear = ((MvModelUnit.TStrMd)(LastMoFi)).Value;
				else
				LastYear = "";
				// Empty text from last year leaves the memo unchanged. Otherwise the memo gets
				// focus and the text is added with AddTextToMemoText.
				if (!string.IsNullOrEmpty(LastYear))
				{
					/* with */aMemo.SetFocus();
					/* with */aMemo.Text = AuditBasicUnit.TAuditBasic.AddTextToMemoText(aMemo.Text, LastYear);
				}
			}
		}
		
		// function GetChildNodeText(ParentNode: IXMLNode; NodeName: string): string;
		private static string GetChildNodeText(Borland.Vcl.IXMLNode ParentNode, [System.Runtime.InteropServices.In] string NodeName)
		{
			// Returns "" when the parent or the named child is absent, so callers can pass null
			// nodes from missing XML sections.
			string Result = "";
			if (ParentNode != null)
			{
				Borland.Vcl.IXMLNode Node = ParentNode.GetChildNodes().FindNode(NodeName, "");
				if (Node != null)
				Result = MvModelUnit.TXml.FilterCrLf(Node.GetText());
			}
			return Result;
		}
		
	}
}

namespace CheckListFrameUnit.Units
{
	[Borland.Delphi.TUnitName(@"CheckListFrameUnit")]
	public partial class CheckListFrameUnit
	{
		
		
	}
}
