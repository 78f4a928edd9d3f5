/*
 * Builds and serves the data model behind a follow-up checklist form. PageFactory registers the
 * top-panel sections, three grids, a summary text, three report flags and three splitter
 * positions. LoadTemplateFile fills the "followup-endless" grid and some form fields from an XML
 * template. GetHasData, GenerateReport and AddOwnReportData feed reports from the summary text and
 * the "add-to-…" flags. AuditErrorsControles reads the "followup-endless-modified" grid at a fixed
 * storage address and sets three warnings through the private checks.
 */
#region Using directives

using MvFollowUpCheckListUnit.Units;

#endregion

namespace MvFollowUpCheckListUnit
{
	[Borland.Delphi.TUnitNameAttribute("MvFollowUpCheckListUnit")]
	public partial class TMvFollowUpCheckListModel : AuditFormMdUnit.TAuditFormMd
	{
		/// <summary>
		/// Sets up the four top-panel sections with empty texts and zero values before adding the
		/// grids and flags. Column order inside each grid matters, because LoadTemplateFile writes
		/// columns 0, 1 and 2 of "followup-endless" by index, not by name.
		/// </summary>
		public override void PageFactory(MvNavigationTreeUnit.TMvFormItemMd ItemMd, [System.Runtime.InteropServices.In] string FormCaption)
		{
			MvModelUnit.TGridMd gm;
			AuditStorageUnit.TAuditStorageUnit AuditStorage = (AuditStorageUnit.TAuditStorageUnit) MvUtilsUnit.TMvUtil.GetAppStorageUnitFromModel(ItemMd);
			TopPanelFrameUnit.TTopPanel_Frame.EstablishBasicMd(TopPanelFrameUnit.TTopPanel_Frame.hb.boh, this, FormCaption, "");
			TopPanelFrameUnit.TTopPanel_Frame.EstablishApprovedByMd(TopPanelFrameUnit.TTopPanel_Frame.hb.boh, this, "", "", 0);
			TopPanelFrameUnit.TTopPanel_Frame.EstablishClientRespSignAndDateMd(TopPanelFrameUnit.TTopPanel_Frame.hb.boh, this, "", "", 0, false);
			TopPanelFrameUnit.TTopPanel_Frame.EstablishAuditRespSignAndDateMd(TopPanelFrameUnit.TTopPanel_Frame.hb.boh, this, "", "", 0, false);
			// Columns 0, 1 and 2 of this grid ("caption", "col-note", "col-ref") are the positions
			// LoadTemplateFile fills from each template item.
			gm = new MvModelUnit.TGridMd("followup-endless", "");
			gm.AddModel(new MvModelUnit.TColMd("caption", new MvModelUnit.TStrMd("caption", "")), true);
			gm.AddModel(new MvModelUnit.TColMd("col-note", new MvModelUnit.TStrMd("col-note", "")), true);
			gm.AddModel(new MvModelUnit.TColMd("col-ref", new MvModelUnit.TStrMd("", "")), true);
			gm.AddModel(new MvModelUnit.TColMd("col-status", new MvModelUnit.TStrMd("", "")), true);
			gm.AddModel(new MvModelUnit.TColMd("col-clear", new MvModelUnit.TStrMd("", "")), true);
			AddModel(gm, true);
			gm = new MvModelUnit.TGridMd("followup-endless-managment", "");
			gm.AddModel(new MvModelUnit.TColMd("caption", new MvModelUnit.TStrMd("caption", "")), true);
			gm.AddModel(new MvModelUnit.TColMd("col-note", new MvModelUnit.TStrMd("col-note", "")), true);
			gm.AddModel(new MvModelUnit.TColMd("col-letter", new MvModelUnit.TStrMd("", "")), true);
			gm.AddModel(new MvModelUnit.TColMd("col-edit", new MvModelUnit.TStrMd("", "")), true);
			gm.AddModel(new MvModelUnit.TColMd("col-ref", new MvModelUnit.TStrMd("", "")), true);
			gm.AddModel(new MvModelUnit.TColMd("col-status", new MvModelUnit.TStrMd("", "")), true);
			gm.AddModel(new MvModelUnit.TColMd("col-clear", new MvModelUnit.TStrMd("", "")), true);
			AddModel(gm, true);
			gm = new MvModelUnit.TGridMd("followup-endless-modified", "");
			gm.AddModel(new MvModelUnit.TColMd("caption", new MvModelUnit.TStrMd("caption", "")), true);
			gm.AddModel(new MvModelUnit.TColMd("col-note", new MvModelUnit.TStrMd("col-note", "")), true);
			gm.AddModel(new MvModelUnit.TColMd("col-ref", new MvModelUnit.TStrMd("", "")), true);
			// Boolean column that GetModifications and CheckModifyedStatusChoice read per row,
			// together with "col-status2".
			gm.AddModel(new MvModelUnit.TColMd("col-hasmod", new MvModelUnit.TBoolMd("", false, true)), true);
			gm.AddModel(new MvModelUnit.TColMd("col-status", new MvModelUnit.TStrMd("", "")), true);
			// The default text "[Make a choice]" is what CheckModifyedStatusChoice treats as
			// unanswered, along with an empty value. Changing this text here without changing that
			// check would stop the warning from firing for untouched rows.
			gm.AddModel(new MvModelUnit.TColMd("col-status2", new MvModelUnit.TStrMd("col-status2", "[Make a choice]")), true);
			gm.AddModel(new MvModelUnit.TColMd("col-clear", new MvModelUnit.TStrMd("", "")), true);
			AddModel(gm, true);
			// "followup-summation" is the text that GetHasData tests and AddOwnReportData prints.
			// The three "add-to-…" flags select which report sections GenerateReport and
			// AddOwnReportData include it in.
			AddModel(new MvModelUnit.TBoolMd("numbered-letter", ""), true);
			AddModel(new MvModelUnit.TStrMd("followup-summation", ""), true);
			AddModel(new MvModelUnit.TBoolMd("add-to-pm-conclusion", false, true), true);
			AddModel(new MvModelUnit.TBoolMd("add-to-letter-conclusion", false, true), true);
			AddModel(new MvModelUnit.TBoolMd("add-to-modified-conclusion", false, true), true);
			// All three splitter positions start at 250.
			AddModel(new MvModelUnit.TIntMd("splitter1-pos", 250), true);
			AddModel(new MvModelUnit.TIntMd("splitter2-pos", 250), true);
			AddModel(new MvModelUnit.TIntMd("splitter3-pos", 250), true);
		}
		
		// Load a template spec
		[Borland.Delphi.TMethodAttribute(4u)]
		public static void LoadTemplateFile(TMvFollowUpCheckListModel.lk Self, [System.Runtime.InteropServices.In] string TemplateName, MvModelUnit.TMd FormMd)
		{
			// Template items are written into the "followup-endless" grid of FormMd, one row per
			// "item" element, starting at row 0. A missing path or stream leaves FormMd unchanged.
			MvModelUnit.TGridMd gm = (MvModelUnit.TGridMd) FormMd.FindModel("followup-endless", false);
			Borland.Vcl.TStream DataStream;
			int RowCounter;
			MvModelUnit.TMd md;
			string TemplatePath = AuditBasicUnit.TCustomerExtensions.GetFileName(AuditBasicUnit.TCustomerExtensions.ih.bpl, TemplateName);
			// Only continues when the resolved path compares as different from the empty string.
			if (Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(TemplatePath, "") != 0)
			{
				DataStream = TemplatesUnit.TTemplateHandler.GetDataStreamFromFile(TemplatesUnit.TTemplateHandler.hj.bop, TemplatePath);
				// A null stream means nothing is loaded and nothing needs freeing.
				if (DataStream != null)
				{
					// The finally block frees the stream even when parsing or filling the grid
					// throws.
					try
					{
						Borland.Vcl.IXMLNode Metadata;
						Borland.Vcl.IXMLDocument XmlDoc = new Borland.Vcl.TXMLDocument(null);
						XmlDoc.SetOptions(0);
						// Whitespace is preserved, so text node values keep their spacing, apart
						// from what GetNodeValue's filter changes.
						XmlDoc.SetParseOptions(Borland.Vcl.TParseOptions.poPreserveWhiteSpace);
						XmlDoc.LoadFromStream(DataStream, Borland.Vcl.TXMLEncodingType.xetUnknown);
						// A document with no root element is ignored.
						if (XmlDoc.GetDocumentElement() != null)
						{
							Borland.Vcl.IXMLNode RootNode;
							// Metadata settings
							Metadata = XmlDoc.GetDocumentElement().GetChildNodes().FindNode("metadata", "");
							md = FormMd.FindModel("id", false);
							// Each target field is written only if FormMd holds a model at that
							// address, so forms lacking a field still load.
							if (md != null) ((MvModelUnit.TStrMd) md).Value = GetNodeValue(Metadata, "id");
							
							TopPanelFrameUnit.TTopPanel_Frame.InsertHelptext_MemoMd(TopPanelFrameUnit.TTopPanel_Frame.hb.boh, FormMd, GetNodeValue(Metadata, "help-text"));
							
							md = FormMd.FindModel("caption", false);
							if (md != null) ((MvModelUnit.TStrMd) md).Value = GetNodeValue(Metadata, "col-note");
							
							md = FormMd.FindModel("conclusion-caption", false);
							if (md != null) ((MvModelUnit.TStrMd) md).Value = GetNodeValue(Metadata, "conclusion-caption");							
							
							// RowCounter counts only "item" elements. Any other sibling is skipped
							// without adding a row. For example, children item, x, item fill rows
							// 0 and 1.
							RowCounter = 0;
							RootNode = XmlDoc.GetDocumentElement().GetChildNodes().FindNode("list", "");
							// Create Questions
							Borland.Vcl.IXMLNode QuestionNode = RootNode.GetChildNodes().First();
							if (QuestionNode != null)
							{
								do
								{
									if (Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(QuestionNode.GetLocalName(), "item") == 0)
									{
										// The row must exist before its cells at index RowCounter
										// are written below.
										gm.AddRow();
										string QuestionId = GetNodeValue(QuestionNode, "id");
										(((MvModelUnit.TColMd) gm.GetModel(0))[RowCounter] as MvModelUnit.TStrMd).Value = QuestionId;
										(((MvModelUnit.TColMd) gm.GetModel(1))[RowCounter] as MvModelUnit.TBoolMd).Value = Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(GetNodeValue(QuestionNode, "menu"), "t") == 0;
										(((MvModelUnit.TColMd) gm.GetModel(2))[RowCounter] as MvModelUnit.TStrMd).Value = GetNodeValue(QuestionNode, "caption");
										
										// An item whose "id" is empty shows a dialog naming its
										// caption. Loading still continues with the next item.
										if (Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(QuestionId, "") == 0)
										{
											AuditMessageDlg.Units.AuditMessageDlg.AuMessageDlg(
												"This question has no unique GUID. Make a mark on this Caption: " + (((MvModelUnit.TColMd) gm.GetModel(2))[RowCounter] as MvModelUnit.TStrMd).Value, 
												Borland.Vcl.TMsgDlgType.mtConfirmation, 
												new Borland.Vcl.TMsgDlgBtn[1]{Borland.Vcl.TMsgDlgBtn.mbYes}, 
												0);
										}
										
										RowCounter += 1;
									}
									
									// Moves to the next sibling. The loop ends when there is none.
									QuestionNode = QuestionNode.NextSibling();
								}
								while (QuestionNode != null);
							}
							
						}
					}
					finally
					{
						DataStream.Free();
					}
				}
			}
		}
		
		public TMvFollowUpCheckListModel GetFollowUpCheckListModel()
		{
			return this;
		}
		
		[Borland.Delphi.TMethodAttribute(4u)]
		public static TMvFollowUpCheckListModel GetFollowUpCheckListModel(TMvFollowUpCheckListModel.lk Self, BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, [System.Runtime.InteropServices.In] string aYear, [System.Runtime.InteropServices.In] string FormId)
		{
			// The storage address is aYear, then the group string, then "/", then FormId, all
			// lowercased. For example, "A", "G" and "F" give "ag/f". The result is cast, so the
			// model at that address must be of this class.
			return (TMvFollowUpCheckListModel) MvUtilsUnit.TMvUtil.GetModel(AppStorageUnit, Borland.Vcl.Units.SysUtils.AnsiLowerCase(aYear + TMvFollowUpCheckListModel.lk.bsm.GroupString() + "/" + FormId));
		}
		
		[Borland.Delphi.TMethodAttribute(4u)]
		public static TMvFollowUpCheckListModel GetFollowUpCheckListModel(TMvFollowUpCheckListModel.lk Self, MvNavigationTreeUnit.TMvFormItemMd ItemMd)
		{
			// Takes the storage, year string and form id from the navigation item and delegates to
			// the address-based overload.
			return GetFollowUpCheckListModel(Self, MvUtilsUnit.TMvUtil.GetAppStorageUnitFromModel(ItemMd), ItemMd.GetYearStr(), ItemMd.FormId);
		}
		
		[Borland.Delphi.TMethodAttribute(4u)]
		public static void SetSignAndDate(TMvFollowUpCheckListModel.lk Self, BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, string aYear, string aSign, string aPosition, Borland.Delphi.TDateTime aDate)
		{
			// The client-responsible signature is updated only when the model at the lowercased
			// address aYear + "followup" exists and already has an approved-by section. Otherwise
			// the call does nothing.
			MvModelUnit.TMd MeMd = MvUtilsUnit.TMvUtil.GetModel(AppStorageUnit, Borland.Vcl.Units.SysUtils.AnsiLowerCase(aYear + "followup"));
			if (MeMd != null && SignatureFrameUnit.TSignatureFrame.ExistsApprovedBy(MeMd))
				SignatureFrameUnit.TSignatureFrame.UpdateClientRespSignAndDate(MeMd, aSign, aPosition, aDate, false);
		}
		
		// Find the sub form menu node
		[Borland.Delphi.TMethodAttribute(4u)]
		public static MvNavigationTreeUnit.TItemMd FindGroupMenu(TMvFollowUpCheckListModel.lk Self, BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit)
		{
			MvNavigationTreeUnit.TMvFormItemMd TreeMd;
			MvNavigationTreeUnit.TItemMd Result = null;
			// Finds this class's form item in the tree by class name. It returns that item's owner
			// only if the owner is a TItemMd, and null in every other case.
			TreeMd = MvNavigationTreeUnit.TMvFormItemMd.FindMvForm_FromModelClass(((AuditStorageUnit.TAuditStorageUnit) AppStorageUnit).GetTreeModel(true), MvModelUnit.TMd.ClassName(TMvFollowUpCheckListModel.lk.bsm));
			if (TreeMd != null && TreeMd.Owner != null && TreeMd.Owner is MvNavigationTreeUnit.TItemMd) Result = (MvNavigationTreeUnit.TItemMd) TreeMd.Owner;
			return Result;
		}
		
		public override bool GetHasData(BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit)
		{
			bool Result = false;
			// Reports data only when "followup-summation" exists and its trimmed value is
			// non-empty. A value of only spaces counts as no data.
			MvModelUnit.TMd md = this.GetModelWithAddress("followup-summation");
			if (!Result && (md == null || Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(Borland.Vcl.Units.SysUtils.Trim(((MvModelUnit.TStrMd) md).Value), "") == 0))
				Result = false;
			else
				Result = true;
			return Result;
		}
		
		public override AuditReportGeneratorUnit.TReportGeneratorData GenerateReport(AuditReportGeneratorUnit.TReportGeneratorSettings Settings)
		{
			AuditReportGeneratorUnit.TReportGeneratorData Result = new AuditReportGeneratorUnit.TReportGeneratorData();
			// Only the form whose Id matches the hard-coded form id adds comments. Any other form
			// returns an empty result.
			if (Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(this.Id, TMvFollowUpCheckListModel.lk.bsm.HardCodedFormId()) == 0)
			{
				MvModelUnit.TMd md = this.GetModelWithAddress("conclusion-caption");
				if (md != null)
				{
					string cHeading = ((MvModelUnit.TStrMd) md).Value;
					// The calls short-circuit. The letter comment is tried only if the PM comment
					// call returns false, and the modified comment only if both return false. Each
					// is gated by its own status bit in Settings.Statuses.
					if (!Result.AddComment(cHeading, this, "conclusion", "add-to-pm-conclusion", (Settings.Statuses & AuditReportGeneratorUnit.TReportGeneratorStatuses.rgsToPM) != 0) && !Result.AddComment(cHeading, this, "conclusion", "add-to-letter-conclusion", (Settings.Statuses & AuditReportGeneratorUnit.TReportGeneratorStatuses.rgsLetterToBoard) != 0))
						Result.AddComment(cHeading, this, "conclusion", "add-to-modified-conclusion", (Settings.Statuses & AuditReportGeneratorUnit.TReportGeneratorStatuses.rgsToModified) != 0);
				}
			}
			return Result;
		}
		
		/// <summary>
		/// Reports for this form are laid out in landscape.
		/// </summary>
		public override AuditPrint.TPageLayout OwnReportDirection()
		{
			return AuditPrint.TPageLayout.plLandscape;
		}
		
		public override void AddOwnReportData(BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, MvNavigationTreeUnit.TItemMd TreeMd, ReTypes.TOwnReportOptions ReportOptions, PrintOwnReportUnit.TOwnReportPage ReportPage)
		{
			// As in GenerateReport, only the hard-coded form adds report data. The summary text is
			// added as a note keyed by the three "add-to-…" flags.
			if (Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(this.Id, TMvFollowUpCheckListModel.lk.bsm.HardCodedFormId()) == 0)
			{
				MvModelUnit.TMd md = this.GetModelWithAddress("followup-summation");
				if (md != null)
				{
					string comment = ((MvModelUnit.TStrMd) md).Value;
					ReportPage.AddNoteCb3(comment, this, "followup-summation", new string[3]{"add-to-pm-conclusion", "add-to-letter-conclusion", "add-to-modified-conclusion"}, ReTypes.TReportIncludeNCOption.ncNotes, ReportOptions.Options);
				}
			}
		}
		
		/// <summary>
		/// All three warnings are refreshed only when both base models from the modified-report
		/// handler exist. Otherwise the existing warning states are left untouched. The second
		/// warning navigates to the audit report form rather than to this one.
		/// </summary>
		public static void AuditErrorsControles(BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit)
		{
			TBaseDataStructure baseData;
			baseData.AppStorageUnit = AppStorageUnit;
			baseData.AuditStorageUnit = (AuditStorageUnit.TAuditStorageUnit) baseData.AppStorageUnit;
			
			if (ModifyedAuditReportHandlerUnit.TModifyedAuditReportHandler.GetBaseModel(baseData.AppStorageUnit) != null && ModifyedAuditReportHandlerUnit.TModifyedAuditReportHandler.GetListBaseModel(baseData.AppStorageUnit) != null)
			{
				// The first warning is active when at least one row yields a caption in
				// GetModifications.
				bool Check1 = Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(GetModifications(ref baseData), "") != 0;
				ErrorRegistrationUnit.TRegisterError.GetInstance().UpdateErrorStatus(baseData.AuditStorageUnit, "{8D4C5853-35B8-423A-8C64-88C9DD56FF77}", TMvFollowUpCheckListModel.lk.bsm.HardCodedFormId(), Check1, ErrorRegistrationUnit.TValidationControlType.vcWarning, "Modifikation/fremhævelse er ikke valgt", "", new NavigationViewTypesUnit.TExecuteMvForm(TMvFollowUpCheckListModel.lk.bsm.HardCodedFormId()));
				ErrorRegistrationUnit.TRegisterError.GetInstance().UpdateErrorStatus(baseData.AuditStorageUnit, "{06148520-BF7E-4D38-BCC1-8B82DCAB47A0}", TMvFollowUpCheckListModel.lk.bsm.HardCodedFormId(), CheckModifyedConclusionValue(ref baseData), ErrorRegistrationUnit.TValidationControlType.vcWarning, "Valg af modificeret konklusion mangler", "", new NavigationViewTypesUnit.TExecuteMvForm(AuditReportDanDocumentUnit.TMvAuditReportDanModel.mu.btv.HardCodedFormId()));
				ErrorRegistrationUnit.TRegisterError.GetInstance().UpdateErrorStatus(baseData.AuditStorageUnit, "{F17DD493-1842-4C4A-AE8A-529D8CE11A22}", TMvFollowUpCheckListModel.lk.bsm.HardCodedFormId(), CheckModifyedStatusChoice(ref baseData), ErrorRegistrationUnit.TValidationControlType.vcWarning, "Modifikation/ikke modifikation er ikke valgt i dropdown", "", new NavigationViewTypesUnit.TExecuteMvForm(TMvFollowUpCheckListModel.lk.bsm.HardCodedFormId()));
			}
		}
		
		static TMvFollowUpCheckListModel()
		{
			// Forces the unit type's static initialisation to run before this class is first used.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor( typeof( MvFollowUpCheckListUnit.Units.MvFollowUpCheckListUnit ).TypeHandle );
		}
		
		public TMvFollowUpCheckListModel(MvNavigationTreeUnit.TMvFormItemMd ItemMd): base(ItemMd) {}
		
		/// <summary>
		/// Builds the model from a stored XML element. When createstyle is not given it defaults to
		/// 0.
		/// </summary>
		[Borland.Delphi.TIdentifierAttribute("CreateXml")]
		public TMvFollowUpCheckListModel(Borland.Vcl.IXMLNode ModelElement, string FileVersion, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.DefaultParameterValue((MvModelUnit.TMd.__n61fe8b8c67aa6043a72eb7fa) 0)] MvModelUnit.TMd.__n61fe8b8c67aa6043a72eb7fa createstyle): base(ModelElement, FileVersion, createstyle) {}
		
		#region Private methods
		
		/// <summary>
		/// Holds the same storage object twice, once as the base type and once cast to the audit
		/// storage type, so the checks can pass whichever type each handler call expects.
		/// </summary>
		private struct TBaseDataStructure
		{
			public BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit;
			public AuditStorageUnit.TAuditStorageUnit AuditStorageUnit;
		}
		
		private static string GetModifications([System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out] ref TBaseDataStructure baseData)
		{
			MvModelUnit.TGridMd gm;
			// Always reads the follow-up model at the fixed address of the first year, whatever
			// year is open.
			MvModelUnit.TMd md = MvUtilsUnit.TMvUtil.GetModel(baseData.AppStorageUnit, Borland.Vcl.Units.SysUtils.AnsiLowerCase("root/years[1]/summary-review/followup"));
			string Mods = "";
			gm = (MvModelUnit.TGridMd) md.FindModel("followup-endless-modified", false);
			if (gm != null)
			{
				// The cell helper is passed RowCounter + 1, so a grid with 3 rows is read at
				// positions 1, 2 and 3.
				for (int RowCounter = 0; RowCounter <= gm.RowCount() - 1; RowCounter++)
				{
					string cStatus2 = MvUtilsUnit.TMvUtil.GetGridCellStrValue(gm, "col-status2", RowCounter + 1);
					string cQuestion = MvUtilsUnit.TMvUtil.GetGridCellStrValue(gm, "caption", RowCounter + 1);
					bool HasMod = MvUtilsUnit.TMvUtil.GetGridCellBoolValue(gm, "col-hasmod", RowCounter + 1);
					// A row counts when "col-status2" compares equal to "Modifications" and
					// "col-hasmod" is false. Matching captions are appended with no separator, and
					// the caller only tests whether the result is empty.
					if (Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(cStatus2, "Modifications") == 0 && !HasMod)
						Mods = Mods + cQuestion;
				}
			}
			return Mods;
		}
		
		private static bool CheckModifyedConclusionValue([System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out] ref TBaseDataStructure baseData)
		{
			bool Result = false;
			// Returns true only when category "1. MODIFIKATIONER" has modifications and none of
			// the three conclusion choices is set.
			if (ModifyedAuditReportHandlerUnit.TModifyedAuditReportHandler.IsThereModificationsInCategory(baseData.AuditStorageUnit, "1. MODIFIKATIONER", 0, false) && 
			    !ModifyedAuditReportHandlerUnit.TModifyedAuditReportHandler.GetLackOfConclusion(baseData.AppStorageUnit) && 
			    !ModifyedAuditReportHandlerUnit.TModifyedAuditReportHandler.GetOffensiveConclusion(baseData.AppStorageUnit) && 
			    !ModifyedAuditReportHandlerUnit.TModifyedAuditReportHandler.GetConclusionWithReservation(baseData.AppStorageUnit))
				Result = true;
			return Result;
		}

		private static bool CheckModifyedStatusChoice([System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out] ref TBaseDataStructure baseData)
		{
			MvModelUnit.TGridMd gm;
			MvModelUnit.TMd md = MvUtilsUnit.TMvUtil.GetModel(baseData.AppStorageUnit, Borland.Vcl.Units.SysUtils.AnsiLowerCase("root/years[1]/summary-review/followup"));
			bool Result = false;
			// Returns true as soon as any row with a non-empty caption has "col-status2" equal to
			// "[Make a choice]" or empty. Rows with an empty caption are ignored. For example,
			// rows ("Q1", "[Make a choice]") and ("", "") give true because of the first row
			// alone.
			gm = (MvModelUnit.TGridMd) md.FindModel("followup-endless-modified", false);
			if (gm != null)
			{
				int endVar = gm.RowCount() - 1;
				for (int RowCounter = 0; RowCounter <= endVar; RowCounter++)
				{
					string TmpString;
					string cQuestion = MvUtilsUnit.TMvUtil.GetGridCellStrValue(gm, "caption", RowCounter + 1);
					string cStatus2 = MvUtilsUnit.TMvUtil.GetGridCellStrValue(gm, "col-status2", RowCounter + 1);
					TmpString = MvUtilsUnit.TMvUtil.GetGridCellStrValue(gm, "caption", RowCounter + 1);
					bool HasMod = MvUtilsUnit.TMvUtil.GetGridCellBoolValue(gm, "col-hasmod", RowCounter + 1);
					// Alert if the caption spalled is not blank
					if (Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(cQuestion, "") != 0)
						// Alert if not make a choice was done, i.e., no selected modi, not modi, = 0
						if (Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(cStatus2, "[Make a choice]") == 0 || Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(cStatus2, "") == 0)
							Result = true;
				}
			}
			return Result;
		}

		// Help function to reading a XML mdel value from node name
		private static string GetNodeValue(Borland.Vcl.IXMLNode ParentNode, [System.Runtime.InteropServices.In] string NodeName)
		{
			Borland.Vcl.IXMLNode NodeTmp;
			string Result = "";
			// Returns an empty string when the parent is null, the named child is missing, or its
			// value is null. Otherwise it returns the child's value after FilterCrLf.
			if (ParentNode != null)
			{
				NodeTmp = ParentNode.GetChildNodes().FindNode(NodeName, "");
				if (NodeTmp != null && !Borland.Vcl.Units.Variants.VarIsNull(NodeTmp.GetNodeValue()))
				{
					Result = MvModelUnit.TXml.FilterCrLf(MvModelUnit.TXml.__n98d5c0b1cda6f83f5e964a9f.__nb235c1e93c71e7796b98d39c, Borland.Vcl.OleVariantHelper.op_Implicit(NodeTmp.GetNodeValue()));
				}
			}
			return Result;
		}
		
		#endregion
	}
}
