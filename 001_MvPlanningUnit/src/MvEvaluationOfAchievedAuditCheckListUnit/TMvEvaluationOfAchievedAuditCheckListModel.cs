/*
 * Builds and fills a checklist form model. CheckListPageFactory first adds top-panel, grid and
 * text models, then has LoadTemplateFile read an XML template into captions, help text and one
 * grid row per item element. Static lookups fetch an existing model from the storage unit by a
 * lowercase key built from year and form id, or find the menu item that owns the form. GetHasData
 * and both report methods read the note and conclusion models back. The report methods act only
 * when Id matches TMvFirstEACheckListModel's hard-coded form id.
 */
using System.Runtime.InteropServices;
using MvEvaluationOfAchievedAuditCheckListUnit.Units;
using Borland.Delphi;
using Borland.Vcl;

namespace MvEvaluationOfAchievedAuditCheckListUnit
{
	[TUnitName("MvEvaluationOfAchievedAuditCheckListUnit")]
	public partial class TMvEvaluationOfAchievedAuditCheckListModel : AuditFormMdUnit.TAuditFormMd
	{
		#region unit MvEvaluationOfAchievedAuditCheckListUnit
		/// <summary>
		/// Does nothing when GetFileName gives an empty name or no stream comes back. Otherwise it
		/// parses the template, copies metadata texts into those named string models that exist on
		/// FormMd, and adds a checklist row per item element under list.
		/// </summary>
		[TMethod(4u)]
		public static void LoadTemplateFile(TMeta Self, [In] string TemplateName, MvModelUnit.TMd FormMd)
		{
			{
				// FormMd is expected to hold the checklist grid built by CheckListPageFactory,
				// because the item loop writes by position into its columns 0 to 3.
				MvModelUnit.TGridMd p = ((MvModelUnit.TGridMd)(FormMd.FindModel("checklist", false)));
				int i = 0;
				Borland.Vcl.TStream TemplateStream = null;
				string DocFileName = "";
				MvModelUnit.TMd d = null;
				Borland.Vcl.IXMLDocument RootDoc = null;
				Borland.Vcl.IXMLNode ChildNode = null;
				Borland.Vcl.IXMLNode ItemNode = null;
				DocFileName = AuditBasicUnit.TCustomerExtensions.GetFileName(AuditBasicUnit.TCustomerExtensions.TMeta.Instance, TemplateName);
				if (0 != Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(DocFileName, ""))
				{
					TemplateStream = TemplatesUnit.TTemplateHandler.GetDataStreamFromFile(TemplatesUnit.TTemplateHandler.TMeta.Instance, DocFileName);
					if (null != TemplateStream)
					{
						try
						{
							RootDoc = new Borland.Vcl.TXMLDocument(null);
							RootDoc.SetOptions(0);
							RootDoc.SetActive(true);
							// Whitespace is preserved both in the wrapper's parse options and on
							// the DOM itself before loading, so node texts keep their spacing
							// until GetNodeText filters them.
							RootDoc.SetParseOptions(RootDoc.GetParseOptions() | (Borland.Vcl.TParseOptions.poPreserveWhiteSpace));
							((Borland.Vcl.IDOMParseOptions)RootDoc.GetDOMDocument()).preserveWhiteSpace = true;
							RootDoc.LoadFromStream(TemplateStream, (Borland.Vcl.TXMLEncodingType.xetUnknown));
							if (null != RootDoc.GetDocumentElement())
							{
								// If the metadata element is missing, ChildNode is null and
								// GetNodeText returns empty strings, so existing caption models
								// are set to empty rather than left alone.
								ChildNode = RootDoc.GetDocumentElement().GetChildNodes().FindNode("metadata", "");
								d = FormMd.FindModel("id", false);
								if (null != d)
								{
									((MvModelUnit.TStrMd)d).Value = GetNodeText(ChildNode, "id");
								}
								TopPanelFrameUnit.TTopPanel_Frame.InsertHelptext_MemoMd(TopPanelFrameUnit.TTopPanel_Frame.TMeta.Instance, FormMd, GetNodeText(ChildNode, "help-text"));
								d = FormMd.FindModel("note-caption", false);
								if (null != d)
								{
									((MvModelUnit.TStrMd)d).Value = GetNodeText(ChildNode, "note-caption");
								}
								d = FormMd.FindModel("conclusion-caption", false);
								if (null != d)
								{
									((MvModelUnit.TStrMd)d).Value = GetNodeText(ChildNode, "conclusion-caption");
								}
								d = FormMd.FindModel("summary-caption", false);
								if (null != d)
								{
									((MvModelUnit.TStrMd)d).Value = GetNodeText(ChildNode, "summary-caption");
								}
								// i counts only item elements, so text, comment or other sibling
								// nodes leave no gaps in the row index used for the column writes.
								i = 0;
								ChildNode = RootDoc.GetDocumentElement().GetChildNodes().FindNode("list", "");
								ItemNode = ChildNode.GetChildNodes().First();
								if (null != ItemNode)
								{
									do
									{
										if (0 == Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(ItemNode.GetLocalName(), "item"))
										{
											p.AddRow();
											string Id = GetNodeText(ItemNode, "id");
											((MvModelUnit.TStrMd)((MvModelUnit.TColMd)p.GetModel(0))[i]).Value = Id;
											((MvModelUnit.TBoolMd)((MvModelUnit.TColMd)p.GetModel(1))[i]).Value = (0 == Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(GetNodeText(ItemNode, "menu"), "t"));
											((MvModelUnit.TStrMd)((MvModelUnit.TColMd)p.GetModel(2))[i]).Value = GetNodeText(ItemNode, "caption");
											((MvModelUnit.TStrMd)((MvModelUnit.TColMd)p.GetModel(3))[i]).Value = GetNodeText(ItemNode, "text");
											// An item without an id still keeps its row. A
											// single-button dialog names its caption, and loading
											// carries on with the next sibling.
											if (0 == Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(Id, ""))
											{
												string Msg = "This question has no unique GUID. Make a mark on this Caption: " + ((MvModelUnit.TStrMd)((MvModelUnit.TColMd)p.GetModel(2))[i]).Value;
												TMsgDlgType Icon = TMsgDlgType.mtConfirmation;
												Borland.Vcl.TMsgDlgBtn[] Buttons = new TMsgDlgBtn[1];
												Buttons[0] = TMsgDlgBtn.mbYes;
												AuditMessageDlg.Units.AuditMessageDlg.AuMessageDlg(Msg, Icon, Buttons, 0);
											}
											++i;
										}
										ItemNode = ItemNode.NextSibling();
									} while (null != ItemNode);
								}
							}
						}
						finally
						{
							// Runs in finally, so the stream is released even when parsing or a
							// dialog throws.
							TemplateStream.Free();
						}
					}
				}
			}
		}

		public TMvEvaluationOfAchievedAuditCheckListModel GetEvaluationOfAchievedAuditCheckListModel()
		{
			return this;
		}

		/// <summary>
		/// Key example: aYear A, GroupString() B and FormId C1 give the key ab/c1. A model of
		/// another type makes the cast throw InvalidCastException, while a null model returns null.
		/// </summary>
		[TMethod(4u)]
		public static TMvEvaluationOfAchievedAuditCheckListModel GetEvaluationOfAchievedAuditCheckListModel(TMeta Self, BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, [In] string aYear, [In] string FormId)
		{
			return ((TMvEvaluationOfAchievedAuditCheckListModel)(MvUtilsUnit.TMvUtil.GetModel(AppStorageUnit, Borland.Vcl.Units.SysUtils.AnsiLowerCase(aYear + TMeta.Instance.GroupString() + "/" + FormId))));
		}

		/// <summary>
		/// Takes storage unit, year string and form id from the navigation item and defers to the
		/// lookup above.
		/// </summary>
		[TMethod(4u)]
		public static TMvEvaluationOfAchievedAuditCheckListModel GetEvaluationOfAchievedAuditCheckListModel(TMeta Self, MvNavigationTreeUnit.TMvFormItemMd ItemMd)
		{
			return GetEvaluationOfAchievedAuditCheckListModel(Self, MvUtilsUnit.TMvUtil.GetAppStorageUnitFromModel(ItemMd), ItemMd.GetYearStr(), ItemMd.FormId);
		}

		/// <summary>
		/// Column order matters: LoadTemplateFile fills columns 0 to 3 by position as id, menu,
		/// caption and description, so inserting a column before them shifts the data. The template
		/// is loaded last because it finds the grid and caption models by name.
		/// </summary>
		public void CheckListPageFactory(BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, MvNavigationTreeUnit.TMvFormItemMd ItemMd, string XclFileName)
		{
			MvModelUnit.TGridMd p = null;

			TopPanelFrameUnit.TTopPanel_Frame.EstablishBasicMd(TopPanelFrameUnit.TTopPanel_Frame.TMeta.Instance, this, ItemMd.Caption, "");
			TopPanelFrameUnit.TTopPanel_Frame.EstablishApprovedByMd(TopPanelFrameUnit.TTopPanel_Frame.TMeta.Instance, this, "", "", (TDateTime)(0.0));
			TopPanelFrameUnit.TTopPanel_Frame.EstablishClientRespSignAndDateMd(TopPanelFrameUnit.TTopPanel_Frame.TMeta.Instance, this, "", "", (TDateTime)(0.0), false);
			TopPanelFrameUnit.TTopPanel_Frame.EstablishAuditRespSignAndDateMd(TopPanelFrameUnit.TTopPanel_Frame.TMeta.Instance, this, "", "", (TDateTime)(0.0), false);
			p = new MvModelUnit.TGridMd("checklist", "");
			p.AddModel(new MvModelUnit.TColMd("id", new MvModelUnit.TStrMd("", "")), true);
			p.AddModel(new MvModelUnit.TColMd("menu", new MvModelUnit.TBoolMd("", false, true)), true);
			p.AddModel(new MvModelUnit.TColMd("caption", new MvModelUnit.TStrMd("", "")), true);
			p.AddModel(new MvModelUnit.TColMd("description", new MvModelUnit.TStrMd("", "")), true);
			p.AddModel(new MvModelUnit.TColMd("col-note", new MvModelUnit.TStrMd("", "")), true);
			p.AddModel(new MvModelUnit.TColMd("answer", new MvModelUnit.TStrMd("", "")), true);
			p.AddModel(new MvModelUnit.TColMd("ref", new MvModelUnit.TStrMd("", "")), true);
			AddModel(p, true);
			AddModel(new MvModelUnit.TStrMd("note-caption", ""), true);
			AddModel(new MvModelUnit.TStrMd("note", ""), true);
			AddModel(new MvModelUnit.TStrMd("conclusion-caption", ""), true);
			AddModel(new MvModelUnit.TStrMd("conclusion", ""), true);
			AddModel(new MvModelUnit.TStrMd("conclusion-last-year", ""), true);
			AddModel(new MvModelUnit.TBoolMd("add-to-pm-conclusion", false, true), true);
			AddModel(new MvModelUnit.TBoolMd("add-to-letter-conclusion", false, true), true);
			LoadTemplateFile(TMvEvaluationOfAchievedAuditCheckListModel.TMeta.Instance, XclFileName + ".xcl", this);
		}

		/// <summary>
		/// Looks up the model under the lowercase key aYear followed by
		/// evaluation-of-achieved-audit. It updates the client-responsible signature only when that
		/// model exists and ExistsApprovedBy holds; otherwise the call does nothing.
		/// </summary>
		[TMethod(4u)]
		public static void SetSignAndDate(TMeta Self, BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, string aYear, string aSign, string aPosition, TDateTime aDate)
		{
			MvModelUnit.TMd mMd = null;

			mMd = MvUtilsUnit.TMvUtil.GetModel(AppStorageUnit, Borland.Vcl.Units.SysUtils.AnsiLowerCase(aYear + "evaluation-of-achieved-audit"));
			if ((mMd != null) && SignatureFrameUnit.TSignatureFrame.ExistsApprovedBy(mMd))
			{
				SignatureFrameUnit.TSignatureFrame.UpdateClientRespSignAndDate(mMd, aSign, aPosition, aDate, false);
			}
		}

		/// <summary>
		/// Finds this model class's form item in the audit tree and returns its owner only when
		/// that owner is a TItemMd; otherwise it returns null. The cast to TAuditStorageUnit throws
		/// for other storage types.
		/// </summary>
		[TMethod(4u)]
		public static MvNavigationTreeUnit.TItemMd FindGroupMenu(TMeta Self, BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit)
		{
			MvNavigationTreeUnit.TMvFormItemMd mc = null;
			MvNavigationTreeUnit.TItemMd _result = null;

			mc = MvNavigationTreeUnit.TMvFormItemMd.FindMvForm_FromModelClass(((AuditStorageUnit.TAuditStorageUnit)(AppStorageUnit)).GetTreeModel(true), MvModelUnit.TMd.ClassName(TMeta.Instance));
			if ((mc != null) && (mc.Owner != null) && (mc.Owner is MvNavigationTreeUnit.TItemMd))
			{
				_result = (mc.Owner as MvNavigationTreeUnit.TItemMd);
			}
			return _result;
		}

		public TMvEvaluationOfAchievedAuditCheckListModel(MvNavigationTreeUnit.TMvFormItemMd ItemMd)
			: base(ItemMd)
		{
		}

		/// <summary>
		/// Rebuilds the model from a saved XML element; the constructor body adds nothing to what
		/// the base constructor loads.
		/// </summary>
		[TIdentifier("CreateXml")]
		public TMvEvaluationOfAchievedAuditCheckListModel(Borland.Vcl.IXMLNode ModelElement, string FileVersion, [In] MvModelUnit.TMd.__n61fe8b8c67aa6043a72eb7fa LoadOptions = default(MvModelUnit.TMd.__n61fe8b8c67aa6043a72eb7fa))
			: base(ModelElement, FileVersion, LoadOptions)
		{
		}

		/// <summary>
		/// A null parent or a missing child element gives an empty string. Otherwise the element
		/// text is passed through TXml.FilterCrLf before it is returned.
		/// </summary>
		private static string GetNodeText(Borland.Vcl.IXMLNode ParentNode, [In] string NodeName)
		{
			Borland.Vcl.IXMLNode InNode = null;
			string _result = "";

			if (null != ParentNode)
			{
				InNode = ParentNode.GetChildNodes().FindNode(NodeName, "");
				if (null != InNode)
				{
					_result = MvModelUnit.TXml.FilterCrLf(MvModelUnit.TXml.__n98d5c0b1cda6f83f5e964a9f.__nb235c1e93c71e7796b98d39c, InNode.GetText());
				}
			}
			return _result;
		}

		/// <summary>
		/// True when note or conclusion holds text after Trim, so whitespace-only entries count as
		/// no data. A missing model counts as empty.
		/// </summary>
		public override bool GetHasData(BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit)
		{
			MvModelUnit.TMd mMd = null;
			bool _result = false;

			mMd = GetModelWithAddress("note");
			_result = _result || ((mMd != null) && (0 != Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(Borland.Vcl.Units.SysUtils.Trim(((MvModelUnit.TStrMd)(mMd)).Value), "")));
			mMd = GetModelWithAddress("conclusion");
			_result = _result || ((mMd != null) && (0 != Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(Borland.Vcl.Units.SysUtils.Trim(((MvModelUnit.TStrMd)(mMd)).Value), "")));
			return _result;
		}

		/// <summary>
		/// The conclusion-caption text goes out as a comment tied to the conclusion model. The
		/// letter-to-board comment is tried only when the first AddComment call returns false, and
		/// each call's flag comes from its own bit in Settings.Statuses.
		/// </summary>
		public override AuditReportGeneratorUnit.TReportGeneratorData GenerateReport(AuditReportGeneratorUnit.TReportGeneratorSettings Settings)
		{
			MvModelUnit.TMd mMd = null;
			AuditReportGeneratorUnit.TReportGeneratorData _result = new AuditReportGeneratorUnit.TReportGeneratorData();

			if (0 == Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(Id, TMvFirstEACheckListModel.TMeta.Instance.HardCodedFormId()))
			{
				mMd = GetModelWithAddress("conclusion-caption");
				if ((mMd != null))
				{
					string Text = (((MvModelUnit.TStrMd)(mMd)).Value);
					if (!_result.AddComment(Text, this, "conclusion", "add-to-pm-conclusion", ((Settings.Statuses & AuditReportGeneratorUnit.TReportGeneratorStatuses.rgsToPM) != 0)))
						_result.AddComment(Text, this, "conclusion", "add-to-letter-conclusion", ((Settings.Statuses & AuditReportGeneratorUnit.TReportGeneratorStatuses.rgsLetterToBoard) != 0));
				}
			}
			return _result;
		}

		/// <summary>
		/// Mirrors GenerateReport for the own report page, with ReportPage.AddNote and
		/// ReportOptions bits used in place of AddComment and Settings statuses.
		/// </summary>
		public override void AddOwnReportData(BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, MvNavigationTreeUnit.TItemMd TreeMd, ReTypes.TOwnReportOptions ReportOptions, PrintOwnReportUnit.TOwnReportPage ReportPage)
		{
			MvModelUnit.TMd mMd = null;

			if (0 == Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(Id, TMvFirstEACheckListModel.TMeta.Instance.HardCodedFormId()))
			{
				mMd = GetModelWithAddress("conclusion-caption");
				if ((mMd != null))
				{
					string Text = (((MvModelUnit.TStrMd)(mMd)).Value);
					if (!ReportPage.AddNote(Text, this, "conclusion", "add-to-pm-conclusion", ((ReportOptions.Options & ReTypes.TReportIncludeOptionSet.roNotesMarkedWithAddToPM) != 0)))
						ReportPage.AddNote(Text, this, "conclusion", "add-to-letter-conclusion", ((ReportOptions.Options & ReTypes.TReportIncludeOptionSet.roNotesMarkedWithAddToLetterForBoardOfDirectors) != 0));
				}
			}
		}
		#endregion unit MvEvaluationOfAchievedAuditCheckListUnit
	}
}
