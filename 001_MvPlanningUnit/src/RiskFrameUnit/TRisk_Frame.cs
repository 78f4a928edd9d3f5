/*
 * Edits and reports the risks kept on an audit form: a grid of inherent risks (text, special-risk
 * flag, connected posts, connected account claims) and one control-risk text. The frame's instance
 * methods work on the grid row selected in InherentRisk_MvEndless, and Init must run first because
 * every instance method reads the model, storage unit and callback it stores. The static methods
 * work on form models directly: they create, test, clear, convert and collect these risks for
 * other forms and reports. Post and account-claim links are kept as comma lists in string cells,
 * so most methods parse them with TStringList.CommaText and often use only the first entry.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Vcl.Controls;
using Borland.Vcl.Forms;
using Borland.Vcl.Graphics;
using Borland.Vcl.Menus;
using Borland.Vcl.Samples.Spin;
using Borland.Vcl.Units;
using Borland.VclRtl;
using CYVEVIAMessagesUnit;
using Cyvevia.Utils;
using MvEndlessControlUnit;
using MvModelViewControlsUnit;
using MvModelUnit;
using MvViewUnit;
using MvUtilsUnit;
using BaseAppStorageUnit;
using ControlUtilsUnit;
using PostConnectionUnit;

using ReTypes;

using ScaleUtilsUnit;

namespace RiskFrameUnit
{
	[TUnitName("RiskFrameUnit")]
	public partial class TRisk_Frame : TFrame
	{
		// IDE-managed Components
		public TPanel BasePanel;

		public TPanel Control_TextPanel;

		public TShape Shape13;

		public TLabel Label15;

		public global::MvModelViewControlsUnit.TMvMemo ControlRiskTextMvMemo;

		public TPanel InherentRiskTextPanel;

		public TShape Shape14;

		public TLabel Label3;

		public global::MvEndlessControlUnit.TMvEndless InherentRisk_MvEndless;

		public global::MvModelViewControlsUnit.TMvCheckBox InherentSpecialRisk_MvCheckBox;

		public TBitBtn OpenPostList_BitBtn;

		public global::MvModelViewControlsUnit.TStrMvEdit ConnectedPostList_StrMvEdit;

		public global::MvModelViewControlsUnit.TMvMemo RiskNotation_MvMemo;

		public TPanel AllRisks_Panel;

		public TShape Shape1;

		public TLabel AllRisks_Label;

		public TRichEdit AllRisks_RichEdit;

		public TBitBtn AccountClaimBitBtn;

		public global::MvModelViewControlsUnit.TStrMvEdit ConnectedAccountClaim_StrMvEdit;

		public TButton ConnectToActionButton;

		// Declarations
		internal global::MvModelUnit.TMd FBaseModel;
		/// <summary>
		/// Decides which panel Expand_Shrink_Frame shows and which risk kinds Fill_AllRisk lists.
		/// </summary>
		internal TRiskType FRiskType;
		internal global::BaseAppStorageUnit.TBaseAppStorageUnit FAppStorageUnit;
		/// <summary>
		/// Optional callback that receives a single post id; ConnectToActionButtonClick and
		/// PostConnectionDlg call it only when it is assigned.
		/// </summary>
		internal TGotoAuditSteps FCallback_GotoAuditSteps;
		/// <summary>
		/// Font size passed to FillControl when listing all risks; Init sets it to 8.
		/// </summary>
		internal Int32 FFontSizeAllRisks;
		/// <summary>
		/// Last scale ratio M/D seen by ChangeScale; Init resets it to 1.
		/// </summary>
		internal Double FScaleRatio;

		public void InherentRisk_MvEndlessDblClick(object Sender)
		{
			PostConnectionDlg();
		}

		public void OpenPostList_BitBtnClick(object Sender)
		{
			PostConnectionDlg();
		}

		public void InherentSpecialRisk_MvCheckBoxClick(object Sender)
		{
			UpdateMaterialityOnPost();
		}

		public void AccountClaimBitBtnClick(object Sender)
		{
			AccountClaimConnectionDlg();
		}

		public void ConnectedAccountClaim_StrMvEditDblClick(object Sender)
		{
			AccountClaimConnectionDlg();
		}

		/// <summary>
		/// Turns the stored account-claim text of a cell into the short comma list shown in the
		/// edit box.
		/// </summary>
		public string ConnectedAccountClaim_StrMvEditConvertMdTextToUiText(string ModelText)
		{
			AccountClaimConnectionUnit.IAccountClaimConnections Connections = new AccountClaimConnectionUnit.TAccountClaimConnections(FAppStorageUnit, ModelText);
			return Connections.MakeShortValueCommaList();
		}

		/// <summary>
		/// Passes the first post linked to the selected risk row to the callback; the callback gets
		/// an empty id when no row is selected or the grid is missing.
		/// </summary>
		public void ConnectToActionButtonClick(object Sender)
		{
			TGridMd RiskGridMd;
			Int32 RowIdx;
			TColMd ColMd;
			TStrMd PostStrMd;

			if (FCallback_GotoAuditSteps != null)
			{
				string PostId = "";
				RiskGridMd = (TGridMd)FBaseModel.GetModelWithAddress("inherentrisk-grid");

				if (RiskGridMd != null)
				{
					// The control's Row is 1-based, while the column indexer used below is
					// 0-based, so Row 2 reads ColMd[1].
					RowIdx = InherentRisk_MvEndless.Row - 1;

					if ((RowIdx >= 0) && (RiskGridMd.RowCount() > RowIdx))
					{
						ColMd = (TColMd)RiskGridMd.FindModel("postconnectionlist-str", false);
						PostStrMd = (TStrMd)ColMd[RowIdx];
						PostId = PostStrMd.Value;

						// Pos is 1-based, so Substring(0, Pos - 1) keeps the text before the first
						// comma; "P10,P20" becomes "P10".
						if (Borland.Delphi.Units.System.Pos(",", PostId) > 0)
							PostId = PostId.Substring(0, Borland.Delphi.Units.System.Pos(",", PostId) - 1);
					}
				}

				FCallback_GotoAuditSteps(PostId);
			}
		}

		/// <summary>
		/// Shows the panel for the risk kind and sets the frame height to a fixed base plus the
		/// all-risks panel. With AllRisks_Panel.Height 200, an inherent risk frame becomes 466 high
		/// and a control risk frame 353.
		/// </summary>
		internal void Expand_Shrink_Frame(TRiskType aType)
		{
			switch (aType)
			{
				case TRiskType.rtInherentRisk:
				case TRiskType.rtInherentSpecRisk:
					{
						Control_TextPanel.Visible = false;
						InherentRiskTextPanel.Visible = true;
						Height = 266 + AllRisks_Panel.Height;
						break;
					}

				case TRiskType.rtControlRisk:
					{
						InherentRiskTextPanel.Visible = false;
						Control_TextPanel.Visible = true;
						Height = 153 + AllRisks_Panel.Height;
						break;
					}
			}
		}

		/// <summary>
		/// Opens the post-connection dialog for the selected row and writes the result back. If the
		/// user clicked an account assertion in the dialog, it also jumps to the audit steps of the
		/// first chosen post.
		/// </summary>
		internal void PostConnectionDlg()
		{
			TGridMd GridModel = (TGridMd)FBaseModel.GetModelWithAddress("inherentrisk-grid");
			Int32 RowIdx = InherentRisk_MvEndless.Row;
			string PostConnections;
			bool ClickInAccountAssert = false;

			// Row 0 means no data row is selected, so the dialog is skipped, but focus still
			// returns to the grid below.
			if ((RowIdx > 0) && (GridModel != null))
			{
				PostConnections = TMvUtil.GetGridCellStrValue(GridModel, "postconnectionlist-str", RowIdx);

				if (PostConnectionsFormUnit.TPostConnectionsForm.ShowPostConnections(PostConnectionsFormUnit.TPostConnectionsForm.ij.bpn, FAppStorageUnit, ref PostConnections, ref ClickInAccountAssert))
				{
					// Stores the list with ", " between entries for display; the callback below
					// still cuts the first id from the dialog's own string.
					TMvUtil.SetGridCell(GridModel, "postconnectionlist-str", RowIdx, Borland.Vcl.Units.StrUtils.ReplaceStr(PostConnections, ",", ", "));

					if (ClickInAccountAssert && (FCallback_GotoAuditSteps != null))
					{
						if (Borland.Delphi.Units.System.Pos(",", PostConnections) > 0)
							PostConnections = PostConnections.Substring(0, Borland.Delphi.Units.System.Pos(",", PostConnections) - 1);

						FCallback_GotoAuditSteps(PostConnections);
					}
				}
			}

			InherentRisk_MvEndless.SetFocus();
		}

		/// <summary>
		/// Opens the account-claim dialog for the selected row and passes the row's first post as
		/// context; the cell is overwritten only when the dialog returns true.
		/// </summary>
		internal void AccountClaimConnectionDlg()
		{
			TGridMd GridModel = (TGridMd)FBaseModel.GetModelWithAddress("inherentrisk-grid");
			Int32 RowIdx = InherentRisk_MvEndless.Row;

			if ((RowIdx > 0) && (GridModel != null))
			{
				string AccountClaimConnections = TMvUtil.GetGridCellStrValue(GridModel, "accountclaimconnection-str", RowIdx);

				if (AccountClaimConnectionFormUnit.TAccountClaimConnectionsForm.ShowAccountClaimConnections(AccountClaimConnectionFormUnit.TAccountClaimConnectionsForm.ki.brk, FAppStorageUnit, ref AccountClaimConnections, CurrentRow_FirstPost()))
					TMvUtil.SetGridCell(GridModel, "accountclaimconnection-str", RowIdx, AccountClaimConnections);
			}

			InherentRisk_MvEndless.SetFocus();
		}

		/// <summary>
		/// Refills the read-only rich edit with risks from every form in the group-sorted form
		/// list, skipping the form whose caption equals ExcludedForm. Inherent and special inherent
		/// frames list both inherent kinds; control frames list control risks only.
		/// </summary>
		internal void Fill_AllRisk(string ExcludedForm)
		{

			AllRisks_RichEdit.Clear();

			switch (FRiskType)
			{
				case TRiskType.rtInherentRisk:
				case TRiskType.rtInherentSpecRisk:
					{
						GetRisksByRiskTypeStrList(FAppStorageUnit, TRiskTypes.rtInherentRisk | TRiskTypes.rtInherentSpecRisk,
							MvCompanyDescriptionUnit.TMvCompanyDescriptionModel.GetGroupSortedFormList(MvCompanyDescriptionUnit.TMvCompanyDescriptionModel.ie.bpj, FAppStorageUnit),
						"", true, ExcludedForm).FillControl(FAppStorageUnit, AllRisks_RichEdit, FFontSizeAllRisks, false, false, true, false, false);
						break;
					}

				case TRiskType.rtControlRisk:
					{
						GetRisksByRiskTypeStrList(FAppStorageUnit, TRiskTypes.rtControlRisk, MvCompanyDescriptionUnit.TMvCompanyDescriptionModel.GetGroupSortedFormList(MvCompanyDescriptionUnit.TMvCompanyDescriptionModel.ie.bpj, FAppStorageUnit), "", true, ExcludedForm).FillControl(FAppStorageUnit, AllRisks_RichEdit, FFontSizeAllRisks, false, false, true, false, false);
						break;
					}
			}
		}

		/// <summary>
		/// Returns the width column 1 needs so that every line of its multi-line caption fits. The
		/// result is the larger of the current width and the widest caption line plus 8 pixels,
		/// measured on a canvas bound to the grid.
		/// </summary>
		internal Int32 GetSrCaptionWidth()
		{
			Int32 CaptionWidth;
			Int32 I;

			CaptionWidth = InherentRisk_MvEndless.Columns[1].Width;

			TStringList StringList = new TStringList();
			// Assigning Text splits the caption at line breaks, one list entry per line.
			StringList.Text = InherentRisk_MvEndless.Columns[1].Caption;

			TControlCanvas TheCanvas = new TControlCanvas();
			TheCanvas.Control = InherentRisk_MvEndless;

			try
			{
				for (I = 0; I <= StringList.Count - 1; I += 1)
					CaptionWidth = Borland.Vcl.Units.Math.Max(CaptionWidth, TheCanvas.TextWidth(StringList.get_Strings(I)) + 8);
			}
			finally
			{
				TheCanvas.Free();
			}

			return CaptionWidth;
		}

		/// <summary>
		/// Runs when the special-risk checkbox is clicked. It raises every post linked to the
		/// selected row to high materiality and high inherent risk. A row with no linked posts
		/// cannot stay special: the flag is cleared, with a message if it was set.
		/// </summary>
		internal void UpdateMaterialityOnPost()
		{
			string PostList;
			TStringList SortedPosts = new TStringList();
			Int32 I;
			TGridMd GridModel = (TGridMd)FBaseModel.GetModelWithAddress("inherentrisk-grid");

			Int32 RowIdx = InherentRisk_MvEndless.Row;
			if ((RowIdx > 0) && (GridModel != null))
			{
				PostList = TMvUtil.GetGridCellStrValue(GridModel, "postconnectionlist-str", RowIdx);
				SortedPosts.CommaText = PostList;

				// Each id is handled on its own; an id that matches no post in the audit post list
				// changes nothing.
				for (I = 0; I <= SortedPosts.Count - 1; I += 1) UpdatePostToHighRisk(this, SortedPosts.get_Strings(I));

				if (SortedPosts.Count == 0)
				{
					// The message appears only when the flag is on, that is, when the user tried
					// to mark as special a row with no posts.
					if (TMvUtil.GetGridCellBoolValue(GridModel, "inherentspecialrisk-toggel", RowIdx))
						TMEPMessages.ErrMsg(TErrMsgKind.eMkExclamation, 6539, "Du behöver först knyta risken till en eller flera poster.", "", "");

					TMvUtil.SetGridCell(GridModel, "inherentspecialrisk-toggel", RowIdx, false);
				}
			}

		}

		/// <summary>
		/// Looks up the account type of the first post linked to the selected row; with no row, no
		/// grid or no posts it returns the enum's default value.
		/// </summary>
		internal TPostAccountType CurrentRow_TypeOfPostAccounts()
		{
			var ArtificialVariableNeededForCompile = default(TPostAccountType);
			TGridMd GridModel;
			string PostList;
			TStringList Posts = new TStringList();
			Int32 RowIdx;

			GridModel = (TGridMd)FBaseModel.GetModelWithAddress("inherentrisk-grid");
			RowIdx = InherentRisk_MvEndless.Row;
			if ((RowIdx > 0) && (GridModel != null))
			{
				PostList = TMvUtil.GetGridCellStrValue(GridModel, "postconnectionlist-str", RowIdx);
				Posts.CommaText = PostList;
				if (Posts.Count > 0)
					ArtificialVariableNeededForCompile = AccountUnit.TAccountManager.GetPostAccountType(AccountUnit.TAccountManager.hp.bov, FAppStorageUnit, Posts.get_Strings(0));
			}
			return ArtificialVariableNeededForCompile;
		}

		/// <summary>
		/// Returns the first post id in the selected row's post list, or "" when there is no row,
		/// no grid or no post.
		/// </summary>
		internal string CurrentRow_FirstPost()
		{
			string theResult = "";
			TGridMd GridModel;
			string PostList;
			TStringList Posts = new TStringList();
			Int32 RowIdx;

			GridModel = (TGridMd)FBaseModel.GetModelWithAddress("inherentrisk-grid");
			RowIdx = InherentRisk_MvEndless.Row;
			if ((RowIdx > 0) && (GridModel != null))
			{
				PostList = TMvUtil.GetGridCellStrValue(GridModel, "postconnectionlist-str", RowIdx);
				Posts.CommaText = PostList;

				if (Posts.Count > 0)
					theResult = Posts.get_Strings(0);
			}
			return theResult;
		}

		/// <summary>
		/// Records the scale ratio and rescales the frame while keeping the rich edit's formatted
		/// content: the RTF is saved to a stream before base.ChangeScale and loaded back
		/// afterwards.
		/// </summary>
		protected internal override void ChangeScale(Int32 M, Int32 D)
		{
			Double LocalRatio = default;

			LocalRatio = (Double)M / D;

			// A zero divisor gives Infinity (M > 0) or NaN (M = 0); both raise OverflowException
			// before any control is rescaled.
			if (!Double.IsInfinity(LocalRatio) && !Double.IsNaN(LocalRatio))
				FScaleRatio = LocalRatio;
			else
				throw new OverflowException();

			TStream LocalStream = TScaleUtils.SaveTempRtf(TScaleUtils.he.bok, AllRisks_RichEdit);
			base.ChangeScale(M, D);
			TScaleUtils.LoadTempRtfAndFreeStream(TScaleUtils.he.bok, AllRisks_RichEdit, LocalStream);
		}

		// -------------------------------------------------------------------------------------------------

		public override void Destroy()
		{
			// Guards against a second Destroy call running base.Destroy again.
			if (!Disposed_)
			{
				base.Destroy();
				Disposed_ = true;
			}
		}

		/// <summary>
		/// Binds the frame to its model, storage, view and callback, applies colors, sets the
		/// layout and fills the all-risks list. Returns the frame height measured after layout and
		/// before the grid column is widened.
		/// </summary>
		public Int32 Init(TBaseAppStorageUnit AppStorageUnit, global::MvModelUnit.TMd aBaseModel, TRiskType aRiskType, TView aView, TGotoAuditSteps Callback_GotoAuditSteps)
		{
			Int32 theResult;
			FScaleRatio = 1;
			FBaseModel = aBaseModel;
			FFontSizeAllRisks = 8;
			FRiskType = aRiskType;

			FAppStorageUnit = AppStorageUnit;
			FCallback_GotoAuditSteps = Callback_GotoAuditSteps;

			AllRisks_Panel.Visible = true;

			InherentRisk_MvEndless.ReconnectToView(aView);
			ControlRiskTextMvMemo.ReconnectToView(aView);


			BasePanel.Color = ColorStyleUnit.TColorStyle.GetTopPanelColor(ColorStyleUnit.TColorStyle.hg.bom);

			ControlRiskTextMvMemo.Color = ColorStyleUnit.TColorStyle.GetMemoColor(ColorStyleUnit.TColorStyle.hg.bom);
			AllRisks_RichEdit.Color = ColorStyleUnit.TColorStyle.GetDisabledColor(ColorStyleUnit.TColorStyle.hg.bom);
			ColorStyleUnit.TColorStyle.InitEndless(ColorStyleUnit.TColorStyle.hg.bom, InherentRisk_MvEndless);

			Expand_Shrink_Frame(aRiskType);

			if (FBaseModel != null)
				Fill_AllRisk(((TStrMd)FBaseModel.GetModelWithAddress("caption-label")).Value);

			theResult = Height;

			// Column 1 is widened to fit its caption, and then the total grid width is
			// recalculated.
			InherentRisk_MvEndless.Columns[1].Width = GetSrCaptionWidth();
			TCtrlUtils.UpdateEndlessControlWidth(TCtrlUtils.jc.bqe, InherentRisk_MvEndless, InherentRisk_MvEndless.Width, 0);

			return theResult;
		}

		/// <summary>
		/// Makes sure a form has both risk submodels; the inherent part adds a grid row on every
		/// call.
		/// </summary>
		public static void EstablishAllRiskMd(TBaseAppStorageUnit AppStorageUnit, global::MvModelUnit.TMd aModel)
		{
			EstablishInherentRiskMd(AppStorageUnit, aModel);
			EstablishControlRiskMd(AppStorageUnit, aModel);
		}

		/// <summary>
		/// Creates the four-column inherent-risk grid when the form has none, then appends one
		/// empty row. The row is added even when the grid already existed, so calling this twice
		/// adds two rows.
		/// </summary>
		public static void EstablishInherentRiskMd(TBaseAppStorageUnit AppStorageUnit, global::MvModelUnit.TMd aModel)
		{
			TGridMd GridModel = (TGridMd)aModel.GetModelWithAddress("inherentrisk-grid");
			if (GridModel == null)
			{
				GridModel = new TGridMd("inherentrisk-grid");
				GridModel.AddModel(new TColMd("inherentrisknot-str", new TStrMd("", "")), true);
				GridModel.AddModel(new TColMd("inherentspecialrisk-toggel", new TBoolMd("", false, true)), true);
				GridModel.AddModel(new TColMd("postconnectionlist-str", new TStrMd("", "")), true);
				GridModel.AddModel(new TColMd("accountclaimconnection-str", new TStrMd("", "")), true);

				TMvUtil.AddModel(AppStorageUnit, aModel, GridModel);
			}

			GridModel.AddRow();

		}

		/// <summary>
		/// Adds an empty "control-risk" string model only when none exists, so repeated calls
		/// change nothing.
		/// </summary>
		public static void EstablishControlRiskMd(TBaseAppStorageUnit AppStorageUnit, global::MvModelUnit.TMd aModel)
		{
			TMd Model = aModel.GetModelWithAddress("control-risk");
			if (Model == null)
				TMvUtil.GetModelManager(AppStorageUnit).AddModel(aModel, new TStrMd("control-risk", ""));
		}

		/// <summary>
		/// True when some grid row has non-blank risk text and its special flag is off; rows are
		/// read by 1-based index.
		/// </summary>
		public static bool ExistsInherentRisk(TMd aModel)
		{
			TGridMd GridModel;
			Int32 Row;
			bool theResult = false;

			GridModel = (TGridMd)aModel.GetModelWithAddress("inherentrisk-grid");
			if (GridModel != null)
			{
				for (Row = 1; Row <= GridModel.RowCount(); Row += 1)
				{
					if ((Borland.Vcl.Units.SysUtils.Trim(TMvUtil.GetGridCellStrValue(GridModel, "inherentrisknot-str", Row)) != "") && (!TMvUtil.GetGridCellBoolValue(GridModel, "inherentspecialrisk-toggel", Row)))
					{
						theResult = true;
						break;
					}
				}
			}

			return theResult;
		}

		/// <summary>
		/// Same scan as ExistsInherentRisk, but counts only rows whose special flag is on.
		/// </summary>
		public static bool ExistsInherentSpecRisk(TMd aModel)
		{
			TGridMd GridModel;
			Int32 Row;
			bool theResult = false;

			GridModel = (TGridMd)aModel.GetModelWithAddress("inherentrisk-grid");
			if (GridModel != null)
			{
				for (Row = 1; Row <= GridModel.RowCount(); Row += 1)
				{
					if ((Borland.Vcl.Units.SysUtils.Trim(TMvUtil.GetGridCellStrValue(GridModel, "inherentrisknot-str", Row)) != "") && TMvUtil.GetGridCellBoolValue(GridModel, "inherentspecialrisk-toggel", Row))
					{
						theResult = true;
						break;
					}
				}
			}

			return theResult;
		}

		/// <summary>
		/// Tests only that the model exists; HasData_ControlRisk also checks for text.
		/// </summary>
		public static bool ExistsControlRisk(TMd aModel)
		{
			return aModel.GetModelWithAddress("control-risk") != null ? true : false;
		}

		/// <summary>
		/// Deletes grid rows whose special flag equals SR, or every row when ClearAll is set. The
		/// grid is left with at least one row.
		/// </summary>
		public static void RemoveInherentRiskWhen(TMd aModel, bool SR, bool ClearAll)
		{
			Int32 I;
			TGridMd GridModel = (TGridMd)aModel.GetModelWithAddress("inherentrisk-grid");

			if (GridModel != null)
			{
				for (I = GridModel.RowCount(); I >= 1; I += -1)
				{
					if ((ClearAll) || (SR == TMvUtil.GetGridCellBoolValue(GridModel, "inherentspecialrisk-toggel", I)))
						GridModel.DeleteRow(I - 1);
				}

				// An empty grid gets a new empty row, so the editor always has a row to show.
				if (GridModel.RowCount() == 0)
					GridModel.AddRow();
			}
		}

		/// <summary>
		/// Blanks the control-risk text and keeps the model, so ExistsControlRisk stays true
		/// afterwards.
		/// </summary>
		public static void RemoveControlRisk(TMd aModel)
		{
			TMd Model = aModel.GetModelWithAddress("control-risk");
			if (Model != null)
				((TStrMd)Model).Value = "";
		}

		/// <summary>
		/// Changes the value stored in the special-flag column's DefaultValue model; rows already
		/// in the grid keep their own values.
		/// </summary>
		public static void SetInherentSpecRiskDefault(TMd aModel, bool DefaultValue)
		{
			TGridMd GridModel = (TGridMd)aModel.GetModelWithAddress("inherentrisk-grid");
			if (GridModel != null)
			{
				TColMd ColModel = (TColMd)GridModel.FindModel("inherentspecialrisk-toggel", false);
				if (ColModel != null)
					((TBoolMd)ColModel.DefaultValue).Value = DefaultValue;
			}
		}

		/// <summary>
		/// Sets the special flag on every existing row, reading cells by 0-based index through the
		/// column model.
		/// </summary>
		public static void SetInherentSpecRiskOnAllRows(TMd aModel, bool Value)
		{
			Int32 I;
			TGridMd GridModel = (TGridMd)aModel.GetModelWithAddress("inherentrisk-grid");
			if (GridModel != null)
			{
				for (I = 0; I <= GridModel.RowCount() - 1; I += 1)
					((TBoolMd)GridModel.FindModel("inherentspecialrisk-toggel", false).GetModel(I)).Value = Value;
			}
		}

		public static bool HasData_InherentRisk(TMd aModel)
		{
			bool theResult = false;

			// if there is an inherent risk =^= some texts in "inherentrisknot-str" and in the grid on some row
			if (ExistsInherentSpecRisk(aModel) || ExistsInherentRisk(aModel))
				theResult = true;

			return theResult;
		}

		/// <summary>
		/// True only when the control-risk model exists and its text is non-blank after trimming.
		/// </summary>
		public static bool HasData_ControlRisk(TMd aModel)
		{
			bool theResult = false;

			// The control risk is a model with a text-value
			if (ExistsControlRisk(aModel))
				theResult = Borland.Vcl.Units.SysUtils.Trim(((TStrMd)aModel.GetModelWithAddress("control-risk")).Value) != "";

			return theResult;
		}

		/// <summary>
		/// Searches all forms in the list for a non-special inherent risk with text whose linked
		/// posts include aFormId. It returns at the first match; the finally block still frees the
		/// temporary list.
		/// </summary>
		public static bool HasWorkpaperInherentRisk(ISortedFormMdGroupList aFormList, string aFormId)
		{
			TGridMd GridModel;
			Int32 I;
			Int32 Row;
			bool theResult = false;

			for (I = 0; I <= aFormList.FormCount - 1; I += 1)
			{
				TMd aForm = aFormList[I];
				if (aForm != null)
				{
					GridModel = (TGridMd)aForm.GetModelWithAddress("inherentrisk-grid");
					if (GridModel != null)
					{
						for (Row = 1; Row <= GridModel.RowCount(); Row += 1)
						{
							if ((Borland.Vcl.Units.SysUtils.Trim(TMvUtil.GetGridCellStrValue(GridModel, "inherentrisknot-str", Row)) != "") && (!TMvUtil.GetGridCellBoolValue(GridModel, "inherentspecialrisk-toggel", Row)))
							{
								string PostList = TMvUtil.GetGridCellStrValue(GridModel, "postconnectionlist-str", Row);
								TStringList SortedList = new TStringList();

								try
								{
									SortedList.CommaText = PostList;

									// IndexOf compares whole entries, so "P1" does not match an
									// entry "P10".
									if (SortedList.IndexOf(aFormId) >= 0)
									{
										theResult = true;
										return theResult;
									}
								}
								finally
								{
									object argobj = SortedList;
									Borland.Vcl.Units.SysUtils.FreeAndNil(ref argobj);
									SortedList = argobj as TStringList;
								}
							}
						}
					}
				}
			}

			return theResult;
		}

		/// <summary>
		/// Same search as HasWorkpaperInherentRisk, but only rows whose special flag is set count.
		/// </summary>
		public static bool HasWorkpaperInherentSpecRisk(ISortedFormMdGroupList aFormList, string aFormId)
		{
			TGridMd GridModel;
			Int32 I;
			Int32 Row;
			bool theResult = false;

			for (I = 0; I <= aFormList.FormCount - 1; I += 1)
			{
				TMd aForm = aFormList[I];
				if (aForm != null)
				{
					GridModel = (TGridMd)aForm.GetModelWithAddress("inherentrisk-grid");
					if (GridModel != null)
					{
						for (Row = 1; Row <= GridModel.RowCount(); Row += 1)
						{
							if ((Borland.Vcl.Units.SysUtils.Trim(TMvUtil.GetGridCellStrValue(GridModel, "inherentrisknot-str", Row)) != "") && TMvUtil.GetGridCellBoolValue(GridModel, "inherentspecialrisk-toggel", Row))
							{
								string PostList = TMvUtil.GetGridCellStrValue(GridModel, "postconnectionlist-str", Row);
								TStringList SortedList = new TStringList();

								try
								{
									SortedList.CommaText = PostList;

									if (SortedList.IndexOf(aFormId) >= 0)
									{
										theResult = true;
										return theResult;
									}
								}
								finally
								{
									object argobj = SortedList;
									Borland.Vcl.Units.SysUtils.FreeAndNil(ref argobj);
									SortedList = argobj as TStringList;
								}
							}
						}
					}
				}
			}

			return theResult;
		}

		/// <summary>
		/// Builds a list of risks grouped by form caption from every form in aFormList, except a
		/// form whose caption equals ExcludedForm. Inherent rows are filtered by the requested
		/// risk-type flags and, unless AllWorkPapers is set, by whether any linked post or
		/// account-claim id appears in aWorkPaperIdList. A form gets an entry only if at least one
		/// of its risks is added.
		/// </summary>
		public static IFormRiskList GetRisksByRiskTypeStrList(TBaseAppStorageUnit AppStorageUnit, TRiskTypes aRiskTypes, ISortedFormMdGroupList aFormList, [In] string aWorkPaperIdList, bool AllWorkPapers, [Optional, DefaultParameterValue("")] string ExcludedForm)
		{
			IFormRiskList theResult = null;
			TStringList SelectedWorkpapers;
			Int32 I;
			Int32 Row;
			Int32 idx;
			TMd AuditFormMd;
			string IdxWorkpaper;
			TGridMd RiskGridMd;
			TStringList ConnectedWorkpapers = default;
			string InherentRisk;
			string AccountClaimList;
			TStringList ConnectedAccounts;
			bool InherentSpecRisk;
			string ControlRisk;
			string FormCaption;
			Boolean Included;
			TFormRiskList FormRiskList = new TFormRiskList();
			SelectedWorkpapers = new TStringList();
			SelectedWorkpapers.CommaText = aWorkPaperIdList;
			SelectedWorkpapers.Sort();

			try
			{
				if ((aFormList != null) && (aFormList.FormCount > 0))
				{
					TFormRisks loopFormRisks;
					for (I = 0; I <= aFormList.FormCount - 1; I += 1)
					{
						loopFormRisks = null;
						AuditFormMd = aFormList[I];

						FormCaption = ((TStrMd)AuditFormMd.GetModelWithAddress("caption-label")).Value;

						if (FormCaption == ExcludedForm)
							continue;

						// The grid is read when either inherent flag is requested; each row is
						// then checked against the flag for its own kind further down.
						if ((aRiskTypes & TRiskTypes.rtInherentRisk) != 0 || (aRiskTypes & TRiskTypes.rtInherentSpecRisk) != 0)
						{
							RiskGridMd = (TGridMd)AuditFormMd.GetModelWithAddress("inherentrisk-grid");

							for (idx = 1; idx <= RiskGridMd.RowCount(); idx += 1)
							{
								// With AllWorkPapers true every row starts as included. With it
								// false and an empty selection list, both checks below are skipped
								// and the row stays excluded.
								Included = AllWorkPapers;
								IdxWorkpaper = "";
								IdxWorkpaper = TMvUtil.GetGridCellStrValue(RiskGridMd, "postconnectionlist-str", idx);

								// Example: selection "P1,P2" and row posts "P2,P5" include the
								// row, because P2 is found.
								if ((!AllWorkPapers) && (SelectedWorkpapers.Count > 0))
								{
									ConnectedWorkpapers = new TStringList();
									try
									{
										ConnectedWorkpapers.CommaText = IdxWorkpaper;

										for (Row = 0; Row <= ConnectedWorkpapers.Count - 1; Row += 1)
										{
											if (SelectedWorkpapers.IndexOf(ConnectedWorkpapers.get_Strings(Row)) >= 0)
											{
												Included = true;
												break;
											}
										}
									}
									finally
									{
										object argobj2 = ConnectedWorkpapers;
										Borland.Vcl.Units.SysUtils.FreeAndNil(ref argobj2);
										ConnectedWorkpapers = argobj2 as TStringList;
									}
								}

								AccountClaimList = "";
								AccountClaimList = TMvUtil.GetGridCellStrValue(RiskGridMd, "accountclaimconnection-str", idx);

								// Account-claim ids are matched against the same selection list as
								// post ids, so a row can be included through either list.
								if ((!AllWorkPapers) && (SelectedWorkpapers.Count > 0))
								{
									ConnectedAccounts = new TStringList();
									try
									{
										ConnectedAccounts.CommaText = AccountClaimList;

										for (Row = 0; Row <= ConnectedAccounts.Count - 1; Row += 1)
										{
											if (SelectedWorkpapers.IndexOf(ConnectedAccounts.get_Strings(Row)) >= 0)
											{
												Included = true;
												break;
											}
										}
									}
									finally
									{
										object argobj3 = ConnectedAccounts;
										Borland.Vcl.Units.SysUtils.FreeAndNil(ref argobj3);
										ConnectedAccounts = argobj3 as TStringList;
									}
								}

								InherentSpecRisk = TMvUtil.GetGridCellBoolValue(RiskGridMd, "inherentspecialrisk-toggel", idx);
								// A special row passes only if the special flag was requested; a
								// normal row passes only if the plain inherent flag was requested.
								// Example: aRiskTypes = rtInherentRisk drops every special row.
								if (InherentSpecRisk)
								{
									if (!Included || ((aRiskTypes & TRiskTypes.rtInherentSpecRisk) == 0))
										Included = false;
									else
										Included = true;
								}
								else
								{
									if (!Included || ((aRiskTypes & TRiskTypes.rtInherentRisk) == 0))
										Included = false;
									else
										Included = true;
								}
								if (Included)
								{
									InherentRisk = Borland.Vcl.Units.SysUtils.Trim(TMvUtil.GetGridCellStrValue(RiskGridMd, "inherentrisknot-str", idx));
									// Rows with blank text are skipped even when included, so
									// empty grid rows never create a form entry.
									if (InherentRisk != "")
									{
										// The form entry is created at the first risk found and
										// reused for the form's later inherent and control risks.
										if (loopFormRisks == null)
										{
											loopFormRisks = FormRiskList.Add(FormCaption);
										}

										loopFormRisks.AddInherentRisk(InherentRisk, InherentSpecRisk, IdxWorkpaper, AccountClaimList);
									}
								}
							}
						}

						// The control risk is added after the form's inherent risks and only when
						// its trimmed text is non-blank.
						if ((aRiskTypes & TRiskTypes.rtControlRisk) != 0)
						{
							if (AuditFormMd != null)
							{
								ControlRisk = Borland.Vcl.Units.SysUtils.Trim(((TStrMd)AuditFormMd.GetModelWithAddress("control-risk")).Value);
								if (ControlRisk != "")
								{
									if (loopFormRisks == null)
									{
										loopFormRisks = FormRiskList.Add(FormCaption);
									}

									loopFormRisks.AddControlRisk(ControlRisk);
								}
							}
						}
					}
				}
			}
			finally
			{
				SelectedWorkpapers.Free();
				ConnectedWorkpapers.Free();
			}

			theResult = FormRiskList;

			return theResult;
		}

		/// <summary>
		/// For every form grid, replaces each row that has linked posts with up to two new rows:
		/// one with the income posts and one with the other posts. Each new row gets the old text
		/// plus " Ny", the old special flag and an account-claim reference converted from the first
		/// post of its group.
		/// </summary>
		public static bool ConvertRisks(TBaseAppStorageUnit AppStorageUnit, ISortedFormMdGroupList aFormList)
		{
			bool theResult = default;
			TGridMd GridModel;
			Int32 RowIndex;
			Int32 RowCount;
			Int32 X;

			TStringList IncomePosts = new TStringList();
			TStringList BalancePosts = new TStringList();
			TStringList Accounts = new TStringList();
			string IncPostList;
			string BalPostList;

			bool InherentSpecRisk;
			bool NewWorkPageExist = false;
			string NotText;

			try
			{

				if ((aFormList != null) && (aFormList.FormCount > 0))
				{
					TMd AuditFormMd;
					for (RowIndex = 0; RowIndex <= aFormList.FormCount - 1; RowIndex += 1)
					{
						AuditFormMd = aFormList[RowIndex];
						GridModel = (TGridMd)AuditFormMd.GetModelWithAddress("inherentrisk-grid");
						if (GridModel != null)
						{
							// The row count is captured before rows are appended, so the new rows
							// are not visited by this loop.
							RowCount = GridModel.RowCount();
							string PostList = "";

							for (X = 1; X <= RowCount; X += 1)
							{
								PostList = "";
								NotText = TMvUtil.GetGridCellStrValue(GridModel, "inherentrisknot-str", X);
								PostList = TMvUtil.GetGridCellStrValue(GridModel, "postconnectionlist-str", X);

								if (PostList != "")
								{
									NewWorkPageExist = true;

									// Example: posts "A,B,C" with only B an income post give
									// IncPostList "B" and BalPostList "A,C", and therefore two new
									// rows.
									SplitPostList(AppStorageUnit, PostList, out IncPostList, out BalPostList);
									IncomePosts.CommaText = IncPostList;
									BalancePosts.CommaText = BalPostList;

									string AccountList = TMvUtil.GetGridCellStrValue(GridModel, "accountclaimconnection-str", X);
									Accounts.CommaText = AccountList;

									string IncomeRef = "";
									string BalanceRef = "";

									if (IncomePosts.Count > 0)
									{
										IncomeRef = UpdateAuditFormUnit.TUpdateAuditForm.PostTypeRefConvertVer100ToVer101(UpdateAuditFormUnit.TUpdateAuditForm.ne.buf, AppStorageUnit,
										Accounts.CommaText, IncomePosts.get_Strings(0), UpdateAuditFormUnit.TForceRRBR.foasPost);
									}

									if (BalancePosts.Count > 0)
									{
										BalanceRef = UpdateAuditFormUnit.TUpdateAuditForm.PostTypeRefConvertVer100ToVer101(UpdateAuditFormUnit.TUpdateAuditForm.ne.buf, AppStorageUnit,
										Accounts.CommaText, BalancePosts.get_Strings(0), UpdateAuditFormUnit.TForceRRBR.foasPost);
									}

									InherentSpecRisk = TMvUtil.GetGridCellBoolValue(GridModel, "inherentspecialrisk-toggel", X);

									if (IncomePosts.Count > 0)
										AddInGrid(GridModel, NotText + " Ny", IncomePosts.CommaText, IncomeRef, InherentSpecRisk);

									if (BalancePosts.Count > 0)
										AddInGrid(GridModel, NotText + " Ny", BalancePosts.CommaText, BalanceRef, InherentSpecRisk);
								}
							}

							// When at least one row had posts, the first RowCount rows are
							// deleted, which removes all the original rows, including those
							// without posts; the flag is reset for the next form.
							if (NewWorkPageExist)
							{
								RemoveRowsFromGrid(GridModel, RowCount);
								NewWorkPageExist = false;
							}
						}
					}
				}

			}
			finally
			{
				IncomePosts.Free();
				BalancePosts.Free();
				Accounts.Free();
			}

			return theResult;
		}

		/// <summary>
		/// Adds each inherent-risk row to the report data, with its text, post list, account-claim
		/// list and a special or normal kind, then adds the control risk if the model exists. An
		/// address such as "inherentrisk-grid/inherentrisknot-str" returns a whole column, and the
		/// columns are read in parallel by the same 0-based index.
		/// </summary>
		public static void GetAllRisksToReport(TMd aBaseModel, global::AuditReportGeneratorUnit.TReportGeneratorData Data)
		{
			Int32 Index;

			TMd TextMd = aBaseModel.GetModelWithAddress("inherentrisk-grid/inherentrisknot-str");

			if (TextMd != null)
			{
				global::AuditReportGeneratorUnit.TReportGeneratorRiskKind RiskKind;

				TMd SpecialRiskMd = aBaseModel.GetModelWithAddress("inherentrisk-grid/inherentspecialrisk-toggel");
				TMd PostListMd = aBaseModel.GetModelWithAddress("inherentrisk-grid/postconnectionlist-str");
				TMd AccountClaimMd = aBaseModel.GetModelWithAddress("inherentrisk-grid/accountclaimconnection-str");

				// The text column's model count drives the loop; the other three columns are
				// expected to hold at least as many entries.
				for (Index = 0; Index <= TextMd.ModelCount() - 1; Index += 1)
				{
					if (((TBoolMd)SpecialRiskMd.GetModel(Index)).Value)
						RiskKind = global::AuditReportGeneratorUnit.TReportGeneratorRiskKind.rgrkSpecial;
					else
						RiskKind = global::AuditReportGeneratorUnit.TReportGeneratorRiskKind.rgrkNormal;

					Data.AddRisk(((TStrMd)TextMd.GetModel(Index)).Value, ((TStrMd)PostListMd.GetModel(Index)).Value,
						((TStrMd)AccountClaimMd.GetModel(Index)).Value, RiskKind);
				}
			}

			TMd ControlRiskMd = aBaseModel.GetModelWithAddress("control-risk");
			if (ControlRiskMd != null)
				Data.AddRisk(((TStrMd)ControlRiskMd).Value, "", "", global::AuditReportGeneratorUnit.TReportGeneratorRiskKind.rgrkControl);
		}

		/// <summary>
		/// Starts at the navigation item with this fixed GUID and clears the risks of every audit
		/// form under it.
		/// </summary>
		public static void EmptyRiscs(TBaseAppStorageUnit AppStorageUnit)
		{
			MvNavigationTreeUnit.TItemMd LocalItem = MvNavigationTreeUnit.TItemMd.FindItemMdFromGuid("{97C5E447-87DA-43FD-9163-A714DE5FC905}", AppStorageUnit);
			RecursiveEmptyRisks(AppStorageUnit, LocalItem);
		}

		/// <summary>
		/// Returns true when some non-empty risk row is marked special but has no connected account
		/// claims. When the first row's text is empty, it returns false without reading the other
		/// rows.
		/// </summary>
		public static bool GetAllRisksCheckError(TMd aBaseModel)
		{
			Int32 Index;
			TMd RiskMd;
			bool theResult = false;

			if (aBaseModel != null)
			{
				RiskMd = aBaseModel.GetModelWithAddress("inherentrisk-grid/inherentrisknot-str");

				if ((RiskMd != null) && (RiskMd.GetModel(0).ValueAsString() != ""))
				{
					TMd TextMd = RiskMd;
					TMd SpecialRiskMd = aBaseModel.GetModelWithAddress("inherentrisk-grid/inherentspecialrisk-toggel");
					TMd PostListMd = aBaseModel.GetModelWithAddress("inherentrisk-grid/postconnectionlist-str");
					TMd AccountClaimMd = aBaseModel.GetModelWithAddress("inherentrisk-grid/accountclaimconnection-str");

					for (Index = 0; Index <= TextMd.ModelCount() - 1; Index += 1)
					{
						if (RiskMd.GetModel(Index).ValueAsString() != "")
						{
							global::AuditReportGeneratorUnit.TReportGeneratorRiskKind RiskKind;
							if (((TBoolMd)SpecialRiskMd.GetModel(Index)).Value)
								RiskKind = global::AuditReportGeneratorUnit.TReportGeneratorRiskKind.rgrkSpecial;
							else
								RiskKind = global::AuditReportGeneratorUnit.TReportGeneratorRiskKind.rgrkNormal;

							// Normal risks never set the result; only a special risk with a null
							// or empty account-claim string does.
							if ((RiskKind == global::AuditReportGeneratorUnit.TReportGeneratorRiskKind.rgrkSpecial) && string.IsNullOrEmpty(((TStrMd)AccountClaimMd.GetModel(Index)).Value))
							{
								theResult = true;
							}
						}
					}
				}
			}

			return theResult;
		}

		public TRisk_Frame(System.ComponentModel.Component AOwner) : base(AOwner)
		{
		}

		/// <summary>
		/// Clears all risks of one form and keeps one empty grid row: in each column, entry 0 is
		/// blanked or set to false and every later entry is deleted. The control-risk text is
		/// blanked too.
		/// </summary>
		private static void EmptyFormRisks(TMd AuditFormMd)
		{
			if (AuditFormMd != null)
			{
				Int32 I;
				TMd ColumnMd;
				TMd GridModel = AuditFormMd.GetModelWithAddress("inherentrisk-grid");
				if (GridModel != null)
				{
					ColumnMd = GridModel.GetModelWithAddress("inherentrisknot-str");
					if (ColumnMd != null)
					{
						// The loop runs downward, so each deletion leaves the lower indices it has
						// not yet visited unchanged.
						for (I = ColumnMd.ModelCount() - 1; I >= 0; I += -1)
						{
							if (I == 0)
								(ColumnMd.GetModel(I) as TStrMd).Value = "";
							else
								ColumnMd.DeleteModel(I, true);
						}
					}

					ColumnMd = GridModel.GetModelWithAddress("inherentspecialrisk-toggel");
					if (ColumnMd != null)
					{
						for (I = ColumnMd.ModelCount() - 1; I >= 0; I += -1)
						{
							if (I == 0)
								(ColumnMd.GetModel(I) as TBoolMd).Value = false;
							else
								ColumnMd.DeleteModel(I, true);
						}
					}

					ColumnMd = GridModel.GetModelWithAddress("postconnectionlist-str");
					if (ColumnMd != null)
					{
						for (I = ColumnMd.ModelCount() - 1; I >= 0; I += -1)
						{
							if (I == 0)
								(ColumnMd.GetModel(I) as TStrMd).Value = "";
							else
								ColumnMd.DeleteModel(I, true);
						}
					}

					ColumnMd = GridModel.GetModelWithAddress("accountclaimconnection-str");
					if (ColumnMd != null)
					{
						for (I = ColumnMd.ModelCount() - 1; I >= 0; I += -1)
						{
							if (I == 0)
								(ColumnMd.GetModel(I) as TStrMd).Value = "";
							else
								ColumnMd.DeleteModel(I, true);
						}
					}
				}

				TMd ControlRiskMd = AuditFormMd.GetModelWithAddress("control-risk");
				if (ControlRiskMd != null)
					(ControlRiskMd as TStrMd).Value = "";
			}
		}

		/// <summary>
		/// Walks the navigation tree depth-first. For each item, the model at its address is looked
		/// up in the storage unit's model manager, and only models that are audit forms are
		/// cleared.
		/// </summary>
		private static void RecursiveEmptyRisks(TBaseAppStorageUnit AppStorageUnit, MvNavigationTreeUnit.TItemMd Child)
		{
			if (Child != null)
			{
				Int32 I;
				// The cast assumes the storage unit is an audit storage unit.
				TMd FormMd = ((AuditStorageUnit.TAuditStorageUnit)AppStorageUnit).ModelManager.GetModelWithAddress(Child.GetMvAddress());
				if ((FormMd != null) && (FormMd is AuditFormMdUnit.TAuditFormMd))
					EmptyFormRisks(FormMd);

				for (I = 0; I <= Child.ModelCount() - 1; I += 1)
					RecursiveEmptyRisks(AppStorageUnit, (MvNavigationTreeUnit.TItemMd)Child.GetModel(I));
			}
		}

		/// <summary>
		/// Marks every post in the audit post list whose Id equals PostId as high materiality,
		/// obligatory substantive testing and high inherent risk, and sets each of its account
		/// claims to high inherent risk.
		/// </summary>
		private static void UpdatePostToHighRisk(TRisk_Frame Frame, string PostId)
		{
			MvAuditStepModelsUnit.TPostMd PostMd;
			Int32 I;
			Int32 J;
			TMd PostListMd = MvAuditStepModelsUnit.TAuditStepHandler.FindAuditPostList(Frame.FAppStorageUnit, 1);

			for (I = 0; I <= PostListMd.ModelCount() - 1; I += 1)
			{
				PostMd = (MvAuditStepModelsUnit.TPostMd)PostListMd.GetModel(I);
				if (PostMd.Id == PostId)
				{
					PostMd.Materiality = MvAuditStepModelsUnit.TMateriality.mtHigh;
					PostMd.SubstantiveTesting = MvAuditStepModelsUnit.TSubstantiveTesting.stObligatory;
					PostMd.InherentRisk = MvAuditStepModelsUnit.TInherentRisk.irHigh;

					for (J = 0; J <= PostMd.AccountClaimList.Count - 1; J += 1)
						PostMd.AccountClaimList[J].InherentRisk = MvAuditStepModelsUnit.TInherentRisk.irHigh;
				}
			}
		}

		/// <summary>
		/// A post counts as income only when its account type is pacIncome; ConvertRisks treats
		/// every other type as balance.
		/// </summary>
		private static bool IsIncomePost(TBaseAppStorageUnit AppStorageUnit, string aPost)
		{
			return AccountUnit.TAccountManager.GetPostAccountType(AccountUnit.TAccountManager.hp.bov, AppStorageUnit, aPost) == TPostAccountType.pacIncome;
		}

		/// <summary>
		/// Appends a row and fills its four cells. The columns are found by name, and the new row
		/// sits at 0-based index RowCount() - 1.
		/// </summary>
		private static void AddInGrid(TGridMd GridModel, string NotStr, string PostList, string Accs, bool Risk)
		{
			Int32 RowIdx;
			Int32 NotIdx = GridModel.FindIndex("inherentrisknot-str");
			Int32 PostIdx = GridModel.FindIndex("postconnectionlist-str");
			Int32 AccountIdx = GridModel.FindIndex("accountclaimconnection-str");
			Int32 RiskIdx = GridModel.FindIndex("inherentspecialrisk-toggel");

			GridModel.AddRow();
			RowIdx = GridModel.RowCount() - 1;

			((GridModel.GetModel(NotIdx) as TColMd)[RowIdx] as TStrMd).Value = NotStr;
			((GridModel.GetModel(PostIdx) as TColMd)[RowIdx] as TStrMd).Value = PostList;
			((GridModel.GetModel(AccountIdx) as TColMd)[RowIdx] as TStrMd).Value = Accs;
			((GridModel.GetModel(RiskIdx) as TColMd)[RowIdx] as TBoolMd).Value = Risk;
		}

		/// <summary>
		/// Deletes index 0 RowNo times, which removes the first RowNo rows; ConvertRisks uses it to
		/// drop the original rows ahead of the appended ones.
		/// </summary>
		private static bool RemoveRowsFromGrid(TGridMd GridModel, Int32 RowNo)
		{
			Int32 I;
			bool theResult = default;

			for (I = 0; I <= RowNo - 1; I += 1)
				GridModel.DeleteRow(0);

			return theResult;
		}

		/// <summary>
		/// Splits a comma list of post ids into income posts and all other posts, keeping their
		/// order. Example: "A,B,C" with B income gives "B" and "A,C". Both outputs are comma text
		/// and are empty when no post falls into that group.
		/// </summary>
		private static void SplitPostList(TBaseAppStorageUnit AppStorageUnit, string PostList, out string IncPostList, out string BalPostList)
		{
			Int32 I;
			TStringList AllPosts = new TStringList();
			TStringList IncomePosts = new TStringList();
			TStringList BalancePosts = new TStringList();

			try
			{
				AllPosts.CommaText = PostList;

				for (I = 0; I <= AllPosts.Count - 1; I += 1)
				{
					if (IsIncomePost(AppStorageUnit, AllPosts.get_Strings(I)))
						IncomePosts.Add(AllPosts.get_Strings(I));
					else
						BalancePosts.Add(AllPosts.get_Strings(I));
				}

				IncPostList = IncomePosts.CommaText;
				BalPostList = BalancePosts.CommaText;
			}
			finally
			{
				object argobj1 = AllPosts;
				Borland.Vcl.Units.SysUtils.FreeAndNil(ref argobj1);
				AllPosts = argobj1 as TStringList;

				object argobj2 = IncomePosts;
				Borland.Vcl.Units.SysUtils.FreeAndNil(ref argobj2);
				IncomePosts = argobj2 as TStringList;

				object argobj3 = BalancePosts;
				Borland.Vcl.Units.SysUtils.FreeAndNil(ref argobj3);
				BalancePosts = argobj3 as TStringList;
			}
		}
	}
}
