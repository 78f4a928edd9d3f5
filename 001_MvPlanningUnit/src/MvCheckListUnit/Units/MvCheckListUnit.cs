/*
 * Builds the model tree for a checklist form page and fills it from an XML template. PageFactory
 * registers the page's string and bool models and a seven-column "checklist" grid, then calls
 * LoadTemplateFile. LoadTemplateFile reads captions from the template's metadata section and adds
 * one grid row per item element, using ReadNodeText for every text value. GetCheckListModel and
 * SetSignAndDate look up models kept in app storage by a lowercased key built from the year and
 * the class's group string.
 */
using Borland.Delphi;
using Borland.Vcl;
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
namespace MvCheckListUnit.Units
{
	[TUnitNameAttribute("MvCheckListUnit")]
	partial class MvCheckListUnit
	{
	}
}

namespace MvCheckListUnit
{
	[TUnitNameAttribute("MvCheckListUnit")]
	public partial class TMvCheckListModel : AuditFormMdUnit.TAuditFormMd
	{
		/// <summary>
		/// Order matters: the "id", "help-text" and caption models and the "checklist" grid must be
		/// registered before LoadTemplateFile runs, because it finds them by name and skips any it
		/// cannot find. The loader writes grid columns by position 0 to 3, so id, menu, caption and
		/// description must stay first and in this order. The note, answer and ref columns are not
		/// filled from the template.
		/// </summary>
		public override void PageFactory(MvNavigationTreeUnit.TMvFormItemMd ItemMd, [In] string FormCaption)
		{
			{
				AddModel(new MvModelUnit.TStrMd("caption-textmemo", FormCaption), true);
				AddModel(new MvModelUnit.TStrMd("id", ""), true);
				TopPanelFrameUnit.TTopPanel_Frame.EstablishBasicMd( TopPanelFrameUnit.TTopPanel_Frame.hb.boh, this, FormCaption, "Här dokumenteras förståelsen av verksamhetens internkontroll på en överordnad nivå. Identifiera och utvärdera eventuella kontroller av betydelse för revisionen och dra slutsatser om hur effektiv den interna kontrollen är.");
				TopPanelFrameUnit.TTopPanel_Frame.EstablishApprovedByMd( TopPanelFrameUnit.TTopPanel_Frame.hb.boh, this, "", "", 0);
				AddModel(new MvModelUnit.TStrMd("help-text", ""), true);
				MvModelUnit.TGridMd ChecklistGridMd = 
					new MvModelUnit.TGridMd("checklist", "");
				ChecklistGridMd.AddModel(new MvModelUnit.TColMd("id", new MvModelUnit.TStrMd("", "")), true);
				ChecklistGridMd.AddModel(new MvModelUnit.TColMd("menu", new MvModelUnit.TBoolMd("", false, true)), true);
				ChecklistGridMd.AddModel(new MvModelUnit.TColMd("caption", new MvModelUnit.TStrMd("", "")), true);
				ChecklistGridMd.AddModel(new MvModelUnit.TColMd("description", new MvModelUnit.TStrMd("", "")), true);
				ChecklistGridMd.AddModel(new MvModelUnit.TColMd("note", new MvModelUnit.TStrMd("", "")), true);
				ChecklistGridMd.AddModel(new MvModelUnit.TColMd("answer", new MvModelUnit.TStrMd("", "")), true);
				ChecklistGridMd.AddModel(new MvModelUnit.TColMd("ref", new MvModelUnit.TStrMd("", "")), true);
				AddModel(ChecklistGridMd, true);
				AddModel(new MvModelUnit.TStrMd("note-caption", ""), true);
				AddModel(new MvModelUnit.TStrMd("note", ""), true);
				AddModel(new MvModelUnit.TStrMd("conclusion-caption", ""), true);
				AddModel(new MvModelUnit.TStrMd("conclusion", ""), true);
				AddModel(new MvModelUnit.TBoolMd("add-to-pm-conclusion", true, true), true);
				AddModel(new MvModelUnit.TStrMd("summary-caption", ""), true);
				AddModel(new MvModelUnit.TStrMd("summary", ""), true);
				AddModel(new MvModelUnit.TBoolMd("add-to-pm-summary", true, true), true);
				// The template name is the item id plus ".xcl", so id "abc" gives "abc.xcl".
				// GetFileName then looks for "customer\abc.xcl" beside the executable before using
				// "abc.xcl" as given. A null grid makes the loader use the "checklist" grid
				// registered above.
				LoadTemplateFile(Borland.Delphi.Units.System.__nef0726f7190bd53527b35cfc(this) as MetaClass, ItemMd.Id + ".xcl", this, null);
			}
		}

		/// <summary>
		/// Reports no data for every storage unit, because the result is a constant false.
		/// </summary>
		public override bool GetHasData(BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit)
		{
			return false;
		}

		/// <summary>
		/// The FormMd "checklist" model is only looked up when no grid is passed in, and the cast
		/// assumes that model is a grid. If the path is empty or no stream is returned, nothing is
		/// loaded and the models keep their values.
		/// </summary>
		[TMethodAttribute(4u)]
		public static void LoadTemplateFile(MetaClass Self, [In] string TemplateName, MvModelUnit.TMd FormMd, MvModelUnit.TGridMd GridMdInput)
		{
			MvModelUnit.TGridMd GridMd;
			if (GridMdInput == null)
			{
				GridMd = (MvModelUnit.TGridMd)FormMd.FindModel("checklist", false);
			}

			else
			{
				GridMd = GridMdInput;
			}

			MvModelUnit.TStrMd ValStrMd;
			int ChecklistIndex;
			Borland.Vcl.IXMLNode Section_node;
			Borland.Vcl.TStream Template_stream;
			System.String FilePath =  AuditBasicUnit.TCustomerExtensions.GetFileName( AuditBasicUnit.TCustomerExtensions.ih.bpl, TemplateName);
			if (!string.IsNullOrEmpty(FilePath))
			{
				Template_stream =  TemplatesUnit.TTemplateHandler.GetDataStreamFromFile( TemplatesUnit.TTemplateHandler.hj.bop, FilePath);
				if (Template_stream != null)
				{
					try
					{
						Borland.Vcl.IXMLDocument xml_doc = new Borland.Vcl.TXMLDocument(null);
						xml_doc.SetOptions(0);
						xml_doc.SetActive(true);
						// Whitespace is preserved in both the parse options and the DOM, so
						// spacing inside template text reaches the models unchanged.
						xml_doc.SetParseOptions(xml_doc.GetParseOptions() | Borland.Vcl.TParseOptions.poPreserveWhiteSpace);
						((Borland.Vcl.IDOMParseOptions)xml_doc.GetDOMDocument()).preserveWhiteSpace = true;
						xml_doc.LoadFromStream(Template_stream, Borland.Vcl.TXMLEncodingType.xetUnknown);
						if (xml_doc.GetDocumentElement() != 
							null)
						{
							// If the template has no metadata element, Section_node is null and
							// ReadNodeText returns "" for each key, so the caption models are set
							// to empty strings.
							Section_node = xml_doc.GetDocumentElement().GetChildNodes().FindNode("metadata", "");
							ValStrMd = (MvModelUnit.TStrMd)FormMd.FindModel("id", false);
							if (ValStrMd != 
								null)
							{
								ValStrMd.Value =  ReadNodeText(Section_node, "id");
							}

							ValStrMd = (MvModelUnit.TStrMd)FormMd.FindModel("help-text", false);
							if (ValStrMd != 
								null)
							{
								ValStrMd.Value =  ReadNodeText(Section_node, "help-text");
							}

							ValStrMd = (MvModelUnit.TStrMd)FormMd.FindModel("note-caption", false);
							if (ValStrMd != 
								null)
							{
								ValStrMd.Value =  ReadNodeText(Section_node, "note-caption");
							}

							ValStrMd = (MvModelUnit.TStrMd)FormMd.FindModel("conclusion-caption", false);
							if (ValStrMd != 
								null)
							{
								ValStrMd.Value =  ReadNodeText(Section_node, "conclusion-caption");
							}

							ValStrMd = (MvModelUnit.TStrMd)FormMd.FindModel("summary-caption", false);
							if (ValStrMd != 
								null)
							{
								ValStrMd.Value =  ReadNodeText(Section_node, "summary-caption");
							}

							ChecklistIndex = 0;
							// Rows are addressed by ChecklistIndex, which counts item elements
							// from zero.
							Section_node = xml_doc.GetDocumentElement().GetChildNodes().FindNode("list", "");
							Borland.Vcl.IXMLNode Checklist_node = Section_node.GetChildNodes().First();
							if (Checklist_node != 
								null)
							{
								do
								{
									{
										// Child nodes that are not "item" elements are skipped and
										// do not advance ChecklistIndex. For example, children
										// item, comment, item fill indexes 0 and 1.
										if (Checklist_node.GetLocalName() == "item")
										{
											GridMd.AddRow();
											System.String Key_value =  ReadNodeText(Checklist_node, "id");
											((MvModelUnit.TStrMd)((MvModelUnit.TColMd)GridMd.GetModel(0))[ChecklistIndex]).Value = Key_value;
											((MvModelUnit.TBoolMd)((MvModelUnit.TColMd)GridMd.GetModel(1))[ChecklistIndex]).Value = ReadNodeText(Checklist_node, "menu") == "t";
											((MvModelUnit.TStrMd)((MvModelUnit.TColMd)GridMd.GetModel(2))[ChecklistIndex]).Value =  ReadNodeText(Checklist_node, "caption");
											((MvModelUnit.TStrMd)((MvModelUnit.TColMd)GridMd.GetModel(3))[ChecklistIndex]).Value =  ReadNodeText(Checklist_node, "text");
											// An item without an id is still kept as a row. The
											// user only gets a confirmation dialog, with a single
											// Yes button, that names the row's caption.
											if (string.IsNullOrEmpty(Key_value))
											{
												System.String Spara_text = 
													"This question has no unique GUID. Make a mark on this Caption: " + ((MvModelUnit.TStrMd)((MvModelUnit.TColMd)GridMd.GetModel(2))[ChecklistIndex]).Value;
												Borland.Vcl.TMsgDlgType TypeOfMsg = 
													Borland.Vcl.TMsgDlgType.mtConfirmation;
												Borland.Vcl.TMsgDlgBtn[] Buttons = 
													new Borland.Vcl.TMsgDlgBtn[]{Borland.Vcl.TMsgDlgBtn.mbYes};
												AuditMessageDlg.Units.AuditMessageDlg.AuMessageDlg(Spara_text, TypeOfMsg, Buttons, 0);
											}

											++ChecklistIndex;
										}

										Checklist_node = Checklist_node.NextSibling();
									}
								}
								// The loop stops after the last sibling, because NextSibling
								// returns null.
								while (!(Checklist_node 
									== null));
							}

						}

					}

					finally
					{
						// The template stream is freed in the finally block, so it is released
						// even if parsing throws.
						Template_stream.Free();
					}

				}

			}

		}

		/// <summary>
		/// Key example: aYear "X", a GroupString() result of "G" and FormID "F1" give the key
		/// "xg/f1". The result is cast to TMvCheckListModel.
		/// </summary>
		[TMethodAttribute(4u)]
		public static TMvCheckListModel GetCheckListModel(MetaClass Self, BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, string aYear, NjFormActionUnit.TNjFormAction aAction)
		{
			TMvCheckListModel result;

			result = (TMvCheckListModel)MvUtilsUnit.TMvUtil.GetModel(AppStorageUnit, Borland.Vcl.Units.SysUtils.AnsiLowerCase(aYear + ((AuditFormMdUnit.TAuditFormMd.gb)Self).GroupString() + "/" + aAction.FormID));
			return result;
		}

		/// <summary>
		/// The key here has no "/FormID" part, so it addresses the year and group level model
		/// rather than a single form. The signature is updated only when that model exists and
		/// contains an approved-by section.
		/// </summary>
		[TMethodAttribute(4u)]
		public static void SetSignAndDate(MetaClass Self, BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, string Year, string Sign, string Position, TDateTime Date)
		{
			MvModelUnit.TMd FormMd = MvUtilsUnit.TMvUtil.GetModel(AppStorageUnit, Borland.Vcl.Units.SysUtils.AnsiLowerCase(Year + ((AuditFormMdUnit.TAuditFormMd.gb)Self).GroupString()));
			if (FormMd != 
				null)
			{
				if ( SignatureFrameUnit.TSignatureFrame.ExistsApprovedBy(FormMd))
				{
					 SignatureFrameUnit.TSignatureFrame.UpdateClientRespSignAndDate(FormMd, Sign, Position, Date, false);
				}

			}

		}

		public TMvCheckListModel(MvNavigationTreeUnit.TMvFormItemMd ItemMd)
			: 
			base(ItemMd)
		{
		}

		/// <summary>
		/// Tagged CreateXml: rebuilds the model from a stored XML element, its file version and
		/// options, which default to zero.
		/// </summary>
		[TIdentifierAttribute("CreateXml")]
		public TMvCheckListModel(Borland.Vcl.IXMLNode ModelElement, System.String FileVersion, [In] [DefaultParameterValue((MvModelUnit.TMd.__n61fe8b8c67aa6043a72eb7fa)0)] MvModelUnit.TMd.__n61fe8b8c67aa6043a72eb7fa Options)
			: 
			base(ModelElement, FileVersion, Options)
		{
		}

		/// <summary>
		/// Returns "" when the parent node is null or has no child with that name. Otherwise it
		/// returns the child's text after TXml.FilterCrLf has processed its line breaks.
		/// </summary>
		private static string ReadNodeText(Borland.Vcl.IXMLNode ParentNode, [In] string NodeName)
		{
			string result;
			string Value = "";
			if (ParentNode != 
				null)
			{
				Borland.Vcl.IXMLNode NodeToRead;
				NodeToRead =  ParentNode.GetChildNodes().FindNode(NodeName, "");
				if (NodeToRead != 
					null)
				{
					Value =  MvModelUnit.TXml.FilterCrLf(MvModelUnit.TXml.__n98d5c0b1cda6f83f5e964a9f.__nb235c1e93c71e7796b98d39c, NodeToRead.GetText());
				}

			}

			result = Value;
			return result;
		}

	}
}
