/*
 * Defines the review-of-accounts form models: each page factory first registers its top-panel,
 * checklist grid and conclusion fields, then calls LoadTemplateFile to fill them from an .xcl XML
 * template. The template's metadata element supplies id, help text and captions, and each of its
 * item elements under list becomes one grid row. TMvReviewAccountsHeadModel builds a smaller page
 * with a grid named checklisten, while TMvReviewAccountsMModel uses ReviewAccountsPageFactory with
 * a grid named checklist plus note fields. Static helpers look up the stored model by year and
 * form id, find the group menu in the tree, and update signatures. GetHasData, GenerateReport and
 * AddOwnReportData read back the note and conclusion fields.
 */
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;
using MvModelUnit;
using MvNavigationTreeUnit;
using MvUtilsUnit;
using TopPanelFrameUnit;
using AuditFormMdUnit;
using AuditBasicUnit;
using TemplatesUnit;
using SignatureFrameUnit;
using AuditReportGeneratorUnit;

namespace MvReviewAccountsUnit {
	[TUnitName("MvReviewAccountsUnit")]
	public partial class TMvReviewAccountsHeadModel : TMvReviewAccountsModel
	{
		/// <summary>
		/// Unlike ReviewAccountsPageFactory, this head page uses the form id as its caption and
		/// adds no note, note-caption or conclusion-last-year fields.
		/// </summary>
		public override void PageFactory(TMvFormItemMd ItemMd, [In] string FormCaption)
		{
			TTopPanel_Frame.EstablishBasicMd(TTopPanel_Frame.MetaClass.Instance, this, ItemMd.FormId, "");
			TTopPanel_Frame.EstablishApprovedByMd(TTopPanel_Frame.MetaClass.Instance, this, "", "", (TDateTime)0);
			TTopPanel_Frame.EstablishClientRespSignAndDateMd(TTopPanel_Frame.MetaClass.Instance, this, "", "", (TDateTime)0, false);
			TTopPanel_Frame.EstablishAuditRespSignAndDateMd(TTopPanel_Frame.MetaClass.Instance, this, "", "", (TDateTime)0, false);

			// Column order matters: LoadTemplateFile writes cells by index 0 to 3, so id, menu,
			// caption and description must stay first and in this order.
			TGridMd tmpGridModel = new TGridMd("checklisten", "");
			tmpGridModel.AddModel(new TColMd("id", new TStrMd("", "")), true);
			tmpGridModel.AddModel(new TColMd("menu", new TBoolMd("", false, true)), true);
			tmpGridModel.AddModel(new TColMd("caption", new TStrMd("", "")), true);
			tmpGridModel.AddModel(new TColMd("description", new TStrMd("", "")), true);
			tmpGridModel.AddModel(new TColMd("col-note", new TStrMd("", "")), true);
			tmpGridModel.AddModel(new TColMd("answer", new TStrMd("", "")), true);
			tmpGridModel.AddModel(new TColMd("ref", new TStrMd("", "")), true);
			AddModel(tmpGridModel, true);
			AddModel(new TStrMd("conclusion-caption", ""), true);
			AddModel(new TStrMd("conclusion", ""), true);
			AddModel(new TBoolMd("add-to-pm-conclusion", false, true), true);
			AddModel(new TBoolMd("add-to-letter-conclusion", false, true), true);
			AddModel(new TBoolMd("add-to-modified-conclusion", false, true), true);

			// The template name joins both hard-coded form ids, for example ids a and b give
			// a-b.xcl; LoadTemplateFile compares against this same name to pick the checklisten
			// grid.
			TMvReviewAccountsModel.LoadTemplateFile(TMvReviewAccountsModel.MetaClass.Instance, TMvReviewAccountsMModel.MetaClass.Instance.HardCodedFormId()+
				"-"+((TMvReviewAccountsHeadModel.tg)Borland.Delphi.Units.System.GetMetaFromObject(this)).HardCodedFormId()+".xcl", this);
		}

        public TMvReviewAccountsHeadModel(TMvFormItemMd ItemMd)
			: base(ItemMd)
		{
		}

        [TIdentifier("CreateXml")]
		public TMvReviewAccountsHeadModel(IXMLNode ModelElement, string FileVersion, [In][DefaultParameterValue(TMd.__n61fe8b8c67aa6043a72eb7fa.mhNormal)] TMd.__n61fe8b8c67aa6043a72eb7fa a)
			: base(ModelElement, FileVersion, a)
		{
		}
	}

	[TUnitName("MvReviewAccountsUnit")]
	public partial class TMvReviewAccountsModel : TAuditFormMd
	{
		/// <summary>
		/// Finds the grid and reads the named template through TCustomerExtensions and
		/// TTemplateHandler; if no file name or no stream results, the form is left unchanged.
		/// </summary>
		[TMethod(4u)]
		public static void LoadTemplateFile(MetaClass Self, [In] string TemplateName, TMd FormMd)
		{
			TGridMd gridModel;
			// Any name other than the head template's name uses the checklist grid built by
			// ReviewAccountsPageFactory.
			if (TemplateName != TMvReviewAccountsMModel.MetaClass.Instance.HardCodedFormId()+
				"-"+TMvReviewAccountsHeadModel.MetaClass.Instance.HardCodedFormId()+".xcl")
			{
				gridModel = (TGridMd)FormMd.FindModel("checklist", false);
			}
			else
			{
				gridModel = (TGridMd)FormMd.FindModel("checklisten", false);
			}
			string fileName = TCustomerExtensions.GetFileName(TCustomerExtensions.TMeta.Instance, TemplateName);
			if (!string.IsNullOrEmpty(fileName))
			{
				TStream stream = TTemplateHandler.GetDataStreamFromFile(TTemplateHandler.MetaClass.Instance, fileName);
				if (stream != null)
				{
					try
					{
						// Whitespace is preserved both in the wrapper's parse options and on the
						// underlying DOM, so text inside template nodes keeps its spacing.
						IXMLDocument xmlDoc = new TXMLDocument(null);
						xmlDoc.SetOptions(default(TXMLDocOptions));
						xmlDoc.SetActive(true);
						xmlDoc.SetParseOptions(xmlDoc.GetParseOptions() | TParseOptions.poPreserveWhiteSpace);
						((IDOMParseOptions)xmlDoc.GetDOMDocument()).preserveWhiteSpace = true;
						xmlDoc.LoadFromStream(stream, TXMLEncodingType.xetUnknown);
						if (xmlDoc.GetDocumentElement() != null)
						{
							// If metadata is missing, NodeValue returns empty strings, so the id
							// and captions are set to empty rather than failing.
							IXMLNode metaNode = xmlDoc.GetDocumentElement().GetChildNodes().FindNode("metadata", "");
							TMd model = FormMd.FindModel("id", false);
							if (model != null)
							{
								((TStrMd)model).Value = NodeValue(metaNode, "id");
							}
							TTopPanel_Frame.InsertHelptext_MemoMd(TTopPanel_Frame.MetaClass.Instance, FormMd, NodeValue(metaNode, "help-text"));
							// For this one template file name the note-caption field is left as it
							// is; every other template sets it when the field exists.
							if (fileName != "Gjennomgang av ligningspapirene.xcl")
							{
								model = FormMd.FindModel("note-caption", false);
								if (model != null)
								{
									((TStrMd)model).Value = NodeValue(metaNode, "note-caption");
								}
							}
							model = FormMd.FindModel("conclusion-caption", false);
							if (model != null)
							{
								((TStrMd)model).Value = NodeValue(metaNode, "conclusion-caption");
							}
							// The row counter advances only for item elements, so other sibling
							// nodes in list create no rows and leave no gaps.
							int row = 0;
							metaNode = xmlDoc.GetDocumentElement().GetChildNodes().FindNode("list", "");
							IXMLNode itemNode = metaNode.GetChildNodes().First();
							if (itemNode != null)
							{
								while (true)
								{
									if (itemNode.GetLocalName() == "item")
									{
										gridModel.AddRow();
										// AddRow appends a row, and because rows are only added
										// here, row is the index of the new row in each column.
										string value = NodeValue(itemNode, "id");
										((TStrMd)((TColMd)gridModel.GetModel(0))[row]).Value = value;
										((TBoolMd)((TColMd)gridModel.GetModel(1))[row]).Value = NodeValue(itemNode, "menu") == "t";
										((TStrMd)((TColMd)gridModel.GetModel(2))[row]).Value = NodeValue(itemNode, "caption");
										((TStrMd)((TColMd)gridModel.GetModel(3))[row]).Value = NodeValue(itemNode, "text");
										// A row with an empty id is still kept; the dialog only
										// shows its caption so it can be found in the template.
										if (string.IsNullOrEmpty(value))
										{
											string text = "This question has no unique GUID. Make a mark on this Caption: " +
												((TStrMd)((TColMd)gridModel.GetModel(2))[row]).Value;
											AuditMessageDlg.Units.AuditMessageDlg.AuMessageDlg(text, TMsgDlgType.mtConfirmation, new TMsgDlgBtn[1] { TMsgDlgBtn.mbYes }, 0);
										}
										row++;
									}
									itemNode = itemNode.NextSibling();
									if (itemNode == null)
									{
										break;
									}
								}
							}
						}
					}
					finally
					{
						// The stream is freed in finally, so it is released even when parsing or
						// filling the grid throws.
						stream.Free();
					}
				}
			}
		}

		/// <summary>
		/// Instance overload that returns the object itself, while the static overloads below fetch
		/// a stored model.
		/// </summary>
		public TMvReviewAccountsModel GetReviewAccountsModel()
		{
			return this;
		}

		[TMethod(4u)]
		public static TMvReviewAccountsModel GetReviewAccountsModel(MetaClass Self, BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, [In] string aYear, [In] string FormId)
		{
			// The address is the year, the group string of TMvReviewAccounts_Model, a slash and
			// the form id, all lowercased; the result is cast without a check, so the stored model
			// must be a TMvReviewAccountsModel.
			return (TMvReviewAccountsModel)TMvUtil.GetModel(AppStorageUnit, SysUtils.AnsiLowerCase(aYear+TMvReviewAccounts_Model.MetaClass.Instance.GroupString()+"/"+FormId));
		}

		[TMethod(4u)]
		public static TMvReviewAccountsModel GetReviewAccountsModel(MetaClass Self, TMvFormItemMd ItemMd)
		{
			// Convenience overload that takes the storage unit, year string and form id from the
			// form item.
			return GetReviewAccountsModel(Self, TMvUtil.GetAppStorageUnitFromModel(ItemMd), ItemMd.GetYearStr(), ItemMd.FormId);
		}

		/// <summary>
		/// Updates the client-responsible signature on the year's reviewaccounts-action model, only
		/// when that model exists and already has an approved-by entry; otherwise nothing happens.
		/// </summary>
		[TMethod(4u)]
		public static void SetSignAndDate(MetaClass Self, BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, string aYear, string aSign, string aPosition, TDateTime aDate)
		{
			TMd actionModel = TMvUtil.GetModel(AppStorageUnit, SysUtils.AnsiLowerCase(aYear+"reviewaccounts-action"));
			if (actionModel != null && TSignatureFrame.ExistsApprovedBy(actionModel))
			{
				TSignatureFrame.UpdateClientRespSignAndDate(actionModel, aSign, aPosition, aDate, false);
			}
		}

		/// <summary>
		/// Builds the full page: top panel with the item's caption, the checklist grid and the note
		/// and conclusion fields, then loads the template for the given name.
		/// </summary>
		public void ReviewAccountsPageFactory(BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, TMvFormItemMd ItemMd, string XclFileName)
		{
			AuditStorageUnit.TAuditStorageUnit auStorageUnit = (AuditStorageUnit.TAuditStorageUnit)(object)TMvUtil.GetAppStorageUnitFromModel(ItemMd);
			TTopPanel_Frame.EstablishBasicMd(TTopPanel_Frame.MetaClass.Instance, this, ItemMd.Caption, "");
			TTopPanel_Frame.EstablishApprovedByMd(TTopPanel_Frame.MetaClass.Instance, this, "", "", (TDateTime)0);
			TTopPanel_Frame.EstablishClientRespSignAndDateMd(TTopPanel_Frame.MetaClass.Instance, this, "", "", (TDateTime)0, false);
			TTopPanel_Frame.EstablishAuditRespSignAndDateMd(TTopPanel_Frame.MetaClass.Instance, this, "", "", (TDateTime)0, false);
			TGridMd tmpGridModel = new TGridMd("checklist", "");
			tmpGridModel.AddModel(new TColMd("id", new TStrMd("", "")), true);
			tmpGridModel.AddModel(new TColMd("menu", new TBoolMd("", false, true)), true);
			tmpGridModel.AddModel(new TColMd("caption", new TStrMd("", "")), true);
			tmpGridModel.AddModel(new TColMd("description", new TStrMd("", "")), true);
			tmpGridModel.AddModel(new TColMd("col-note", new TStrMd("", "")), true);
			tmpGridModel.AddModel(new TColMd("answer", new TStrMd("", "")), true);
			tmpGridModel.AddModel(new TColMd("ref", new TStrMd("", "")), true);
			AddModel(tmpGridModel, true);
			AddModel(new TStrMd("note-caption", ""), true);
			AddModel(new TStrMd("note", ""), true);
			AddModel(new TStrMd("conclusion-caption", ""), true);
			AddModel(new TStrMd("conclusion", ""), true);
			AddModel(new TStrMd("conclusion-last-year", ""), true);
			AddModel(new TBoolMd("add-to-pm-conclusion", false, true), true);
			AddModel(new TBoolMd("add-to-letter-conclusion", false, true), true);
			AddModel(new TBoolMd("add-to-modified-conclusion", false, true), true);
			// A name of abc loads abc-detail.xcl, which never equals the head template name, so
			// the checklist grid is filled.
			LoadTemplateFile(MetaClass.Instance, XclFileName+"-detail"+".xcl", this);
		}

		/// <summary>
		/// Looks up the tree item for the TMvReviewAccounts_Model class and returns its owner when
		/// that owner is a TItemMd, else null.
		/// </summary>
		[TMethod(4u)]
		public static TItemMd FindGroupMenu(MetaClass Self, BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit)
		{
			TItemMd groupMenu = null;
			TMvFormItemMd formItem = TMvFormItemMd.FindMvForm_FromModelClass(((AuditStorageUnit.TAuditStorageUnit)(object)AppStorageUnit).GetTreeModel(true), TMd.ClassName(TMvReviewAccounts_Model.MetaClass.Instance));
			if (formItem != null && formItem.Owner != null && formItem.Owner is TItemMd)
			{
				groupMenu = (TItemMd)(object)formItem.Owner;
			}
			return groupMenu;
		}

		/// <summary>
		/// Returns true when either note or conclusion holds non-blank text after trimming; missing
		/// fields count as empty.
		/// </summary>
		public override bool GetHasData(BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit)
		{
			bool hasData = false;
			TMd model = base.GetModelWithAddress("note");
			int result;
			if (!hasData && (model == null || string.IsNullOrEmpty(SysUtils.Trim(((TStrMd)model).Value))))
			{
				result = 0;
			}
			else
			{
				result = 1;
			}
			// Once hasData is true, the second check always yields 1, so the result is an OR of
			// both fields.
			hasData = result != 0;
			model = base.GetModelWithAddress("conclusion");
			int result2;
			if (!hasData && (model == null || string.IsNullOrEmpty(SysUtils.Trim(((TStrMd)model).Value))))
			{
				result2 = 0;
			}
			else
			{
				result2 = 1;
			}
			hasData = result2 != 0;
			return hasData;
		}

		/// <summary>
		/// Adds the conclusion at most once: it tries the PM flag, then the letter flag, then the
		/// modified flag, stopping at the first AddComment call that returns true.
		/// </summary>
		public override TReportGeneratorData GenerateReport(TReportGeneratorSettings Settings)
		{
			TReportGeneratorData reportData = new TReportGeneratorData();
			TStrMd captionMd = (TStrMd)base.GetModelWithAddress("conclusion-caption");
			if (captionMd != null && !reportData.AddComment(captionMd.Value, this, "conclusion", "add-to-pm-conclusion", (Settings.Statuses & TReportGeneratorStatuses.rgsToPM) != 0) && !reportData.AddComment(captionMd.Value, this, "conclusion", "add-to-letter-conclusion", (Settings.Statuses & TReportGeneratorStatuses.rgsLetterToBoard) != 0))
			{
				reportData.AddComment(captionMd.Value, this, "conclusion", "add-to-modified-conclusion", (Settings.Statuses & TReportGeneratorStatuses.rgsToModified) != 0);
			}
			return reportData;
		}

		public override void AddOwnReportData(BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, TItemMd TreeMd, ReTypes.TOwnReportOptions ReportOptions, PrintOwnReportUnit.TOwnReportPage ReportPage)
		{
			// Without a conclusion caption field, nothing is added to the report page.
			TStrMd captionMd = (TStrMd)base.GetModelWithAddress("conclusion-caption");
			if (captionMd != null)
			{
				// Passes all three add-to flags together so the report page can decide which
				// targets include the conclusion.
				ReportPage.AddNoteCb3(captionMd.Value, this, "conclusion", new string[3] { "add-to-pm-conclusion", "add-to-letter-conclusion", "add-to-modified-conclusion" }, ReTypes.TReportIncludeNCOption.ncNotes, ReportOptions.Options);
			}
		}

        public TMvReviewAccountsModel(TMvFormItemMd ItemMd)
			: base(ItemMd)
		{
		}

        /// <summary>
        /// Rebuilds the model from a stored XML element; the file version and mode are passed
        /// unchanged to the base.
        /// </summary>
        [TIdentifier("CreateXml")]
		public TMvReviewAccountsModel(IXMLNode ModelElement, string FileVersion, [In][DefaultParameterValue(TMd.__n61fe8b8c67aa6043a72eb7fa.mhNormal)] TMd.__n61fe8b8c67aa6043a72eb7fa a)
			: base(ModelElement, FileVersion, a)
		{
		}

        /// <summary>
        /// Returns the text of the named child, with line breaks handled by FilterCrLf in
        /// fmReplaceWithSpace mode, or an empty string when the parent or child is missing.
        /// </summary>
        private static string NodeValue(IXMLNode ParentNode, [In] string NodeName)
		{
			string text = "";
			if (ParentNode != null)
			{
				IXMLNode childNode = ParentNode.GetChildNodes().FindNode(NodeName, "");
				if (childNode != null)
				{
					text = TXml.FilterCrLf(TXml.TFilterCrLfMode.fmReplaceWithSpace, childNode.GetText());
				}
			}
			return text;
		}
	}

	[TUnitName("MvReviewAccountsUnit")]
	public partial class TMvReviewAccountsMModel : TMvReviewAccounts_Model
	{
		/// <summary>
		/// Uses this class's hard-coded form id as the template base name, so its detail template
		/// is that id followed by -detail.xcl.
		/// </summary>
		public override void PageFactory(TMvFormItemMd ItemMd, [In] string FormCaption)
		{
			ReviewAccountsPageFactory(TMvUtil.GetAppStorageUnitFromModel(ItemMd), ItemMd, ((TMvReviewAccountsMModel.ti)Borland.Delphi.Units.System.GetMetaFromObject(this)).HardCodedFormId());
		}

        public TMvReviewAccountsMModel(TMvFormItemMd ItemMd)
			: base(ItemMd)
		{
		}

        [TIdentifier("CreateXml")]
		public TMvReviewAccountsMModel(IXMLNode ModelElement, string FileVersion, [In][DefaultParameterValue(TMd.__n61fe8b8c67aa6043a72eb7fa.mhNormal)] TMd.__n61fe8b8c67aa6043a72eb7fa a)
			: base(ModelElement, FileVersion, a)
		{
		}
	}

	[TUnitName("MvReviewAccountsUnit")]
	public partial class TMvReviewAccounts_Model : TMvReviewAccountsModel
	{
        /// <summary>
        /// Adds no members of its own; its class name and group string are what FindGroupMenu and
        /// GetReviewAccountsModel use for lookups.
        /// </summary>
        public TMvReviewAccounts_Model(TMvFormItemMd ItemMd)
			: base(ItemMd)
		{
		}

        [TIdentifier("CreateXml")]
		public TMvReviewAccounts_Model(IXMLNode ModelElement, string FileVersion, [In][DefaultParameterValue(TMd.__n61fe8b8c67aa6043a72eb7fa.mhNormal)] TMd.__n61fe8b8c67aa6043a72eb7fa a)
			: base(ModelElement, FileVersion, a)
		{
		}
	}
}
