/*
 * Shows a modal form where, for each taxonomy of a project, the user picks an export element
 * setting for that taxonomy's value definition. Execute builds the parameters and the form; Init
 * copies the caller's definitions, fills the combo box from the project archives and picks a
 * starting taxonomy. UpdateForm then shows the definition for the selected taxonomy, creating one
 * if none exists. The definitions can also be copied to or pasted from the clipboard as XML. On
 * OK, GetData drops definitions with no setting, returns the list (nil if it is empty) and stores
 * the chosen taxonomy as the next default.
 */
using System;
using System.ComponentModel;
using Borland.Vcl;
using Borland.Delphi;

namespace XbrlDefinitionEditFormUnit
{
	[TUnitNameAttribute("XbrlDefinitionEditFormUnit")]
	public class TXbrlDefinitionEditForm : Borland.Vcl.TForm
	{
		public XbrlComponents.TXbrlDefinitionView XbrlDefinitionView;
		public Borland.Vcl.TComboBox TaxonomyComboBox;
		public Borland.Vcl.TLabel Label1;
		public Borland.Vcl.TButton SelectElementButton;
		public Borland.Vcl.TButton ClearButton;
		public Borland.Vcl.TPanel StandardButtonPanel;
		public Borland.Vcl.TButton CancelButton;
		public Borland.Vcl.TButton OkButton;
		public Borland.Vcl.TPanel AdvancedButtonPanel;
		public Borland.Vcl.TButton CloseButton;
		public Borland.Vcl.TButton PutXmlInClipboardButton;
		public Borland.Vcl.TButton ParseXmlFromclipboardButton;
		public Borland.Vcl.TButton ExtendedButton;

		/// <summary>
		/// Kept so ExtendedButtonClick can reach the caller's callback and its data.
		/// </summary>
		internal XbrlDefinitionEditFormUnit.TXbrlDefinitionEditFormParameter FParameters;
		internal XbrlProjectUnit.TXbrlProject FXbrlProject;
		internal XbrlPackageTypes.TXbrlValueHideOptions FHideOptions;
		/// <summary>
		/// Each item text is "archive/taxonomy" and carries a form-owned TIntegerObject with the
		/// taxonomy unique id. Indexes match TaxonomyComboBox.Items because FillComboBox assigns
		/// the combo items from this list.
		/// </summary>
		internal Borland.Vcl.TStringList FTaxonomies;
		/// <summary>
		/// The working list, kept to one definition per taxonomy by UpdateForm and the paste
		/// handler.
		/// </summary>
		internal XbrlValueDefinitionUnit.TXbrlValueDefinitionList FValueDefs;

		public void TaxonomyComboBoxChange(Object Sender)
		{
			UpdateForm();
        }

		public void ClearButtonClick(Object Sender)
		{
			// Only the model changes here; the view is not redrawn.
			if (XbrlDefinitionView.ValueDefinition != null)
			{
				XbrlDefinitionView.ValueDefinition.ExportElementSetting = null;
			}
		}

		public void SelectElementButtonClick(Object Sender)
		{
			XbrlProjectUnit.TXbrlProject.TProjectTaxonomy ProjectTaxonomy;
			XbrlExportElementSettingUnit.TXbrlExportElementSetting ExportElementSetting;

			// With ItemIndex -1 GetCurrentTaxonomy returns null and there is nothing to select.
			ProjectTaxonomy = GetCurrentTaxonomy();
			if (ProjectTaxonomy == null)
			{
				return;
			}
			ExportElementSetting = XbrlExportElementSettingsFormUnit.TXbrlExportElementSettingsForm.Execute(ProjectTaxonomy.ExportSettings);
			if (ExportElementSetting != null)
			{
				// UpdateForm finds or creates the definition for the current taxonomy and shows
				// it, so the next line has a target.
				if (XbrlDefinitionView.ValueDefinition == null)
				{
					UpdateForm();
				}
				XbrlDefinitionView.ValueDefinition.ExportElementSetting = ExportElementSetting;
				// Redraws the view so it shows the newly chosen setting.
				XbrlDefinitionView.ShowValue(XbrlDefinitionView.ValueDefinition, ProjectTaxonomy.ExportSettings, ProjectTaxonomy.Taxonomy, FHideOptions);
            }
        }

		public void PutXmlInClipboardButtonClick(Object Sender)
		{
			Borland.Vcl.IXMLDocument XMLDocument;
			String XmlText = null;

			if (XbrlDefinitionView.ValueDefinition != null)
			{
				XMLDocument = new Borland.Vcl.TXMLDocument(null);
				XMLDocument.SetActive(true);
				XMLDocument.SetEncoding("ISO-8859-1");
				XMLDocument.AddChild("root");
				// SaveData must run before Save, so that edits still pending in the view reach the
				// definition before it is serialized under "root".
				XbrlDefinitionView.SaveData();
				XbrlDefinitionView.ValueDefinition.Save(XMLDocument.GetDocumentElement());

				// The clipboard is opened around the write and closed in finally, even if saving
				// fails.
				Borland.Vcl.Units.Clipbrd.Clipboard().Open();
				try
				{
					XMLDocument.SaveToXML(ref XmlText);
					// Line breaks are stripped, so the clipboard gets the XML on one line.
					XmlText = Borland.Vcl.Units.StrUtils.ReplaceStr(XmlText, "\r\n", "");
					Borland.Vcl.Units.Clipbrd.Clipboard().AsText = XmlText;
				}
				finally
				{
					Borland.Vcl.Units.Clipbrd.Clipboard().Close();
				}
			}
        }

		public void ParseXmlFromclipboardButtonClick(Object Sender)
		{
			XbrlValueDefinitionUnit.TXbrlValueDefinition ValueDef;
			XbrlValueDefinitionUnit.TXbrlValueDefinition OldValueDef;
			Borland.Vcl.IXMLDocument XMLDocument;
			string XmlText;

			Borland.Vcl.Units.Clipbrd.Clipboard().Open();
			try
			{
				XmlText = Borland.Vcl.Units.Clipbrd.Clipboard().AsText;
			}
			finally
			{
				Borland.Vcl.Units.Clipbrd.Clipboard().Close();
			}
			XMLDocument = new Borland.Vcl.TXMLDocument(null);
			XMLDocument.LoadFromXML(XmlText);
			ValueDef = new XbrlValueDefinitionUnit.TXbrlValueDefinition(XMLDocument.GetDocumentElement(), default(XbrlValueBaseUnit.TXbrlValueBase.df));
			// Detaches the view before the list changes, because the definition it shows may be
			// removed next.
			XbrlDefinitionView.ShowValue(null, null, null, default(XbrlPackageTypes.TXbrlValueHideOptions));
			// A pasted definition replaces any existing definition for the same taxonomy.
			OldValueDef = FValueDefs.FindByTaxonomy(ValueDef.TaxonomyUniqueId);
			if (OldValueDef != null)
			{
				FValueDefs.Remove(OldValueDef);
            }
			FValueDefs.Add(ValueDef);
			// If the taxonomy is not in the combo box, the definition stays in the list but is not
			// shown.
			if (SelectTaxonomy(ValueDef.TaxonomyUniqueId))
			{
				UpdateForm();
            }
        }

		public void ExtendedButtonClick(Object Sender)
		{
			// Passes the caller's own data to the caller's handler.
			FParameters.get_OnExtendedButtonClick()(FParameters.ExtendedButtonData);
		}

		internal void Init(XbrlDefinitionEditFormUnit.TXbrlDefinitionEditFormParameter Parameters)
		{
			FParameters = Parameters;
			FXbrlProject = Parameters.XbrlProject;
			FHideOptions = Parameters.HideOptions;
			// Only one of the two button panels is visible at a time.
			AdvancedButtonPanel.Visible = Parameters.ShowXmlExportBtn;
			StandardButtonPanel.Visible = !Parameters.ShowXmlExportBtn;
			if (Parameters.ValueDefs != null)
			{
				// A copy of the caller's list is edited, so changes reach it only through GetData,
				// on OK.
				FValueDefs = Parameters.ValueDefs.CreateCopy();
			}
			else
			{
				FValueDefs = new XbrlValueDefinitionUnit.TXbrlValueDefinitionList();
			}
			FillComboBox();
			int I;
			// Starts on the taxonomy of the first definition; if no entry matches, ItemIndex is
			// left as it was.
			if (FValueDefs.Count > 0)
			{
				for (I = 0; I <= FTaxonomies.Count - 1; I++)
				{
					if (FValueDefs[0].TaxonomyUniqueId == ((SimpleObjects.TIntegerObject)(FTaxonomies.get_Objects(I))).Value)
					{
						TaxonomyComboBox.ItemIndex = I;
						break;
					}
				}
			}
			else
			{
				// Otherwise the default written by GetData is used, matched against the combo
				// text; an empty or unknown value leaves nothing selected.
				String Value = CYVEVIASettingsUnit.TMEPSettings.GetInstance().ReadString("Xbrl-taxonomy", "default", "", false);
				I = TaxonomyComboBox.Items.IndexOf(Value);
				if (!String.IsNullOrEmpty(Value))
				{
					if (I != -1)
					{
						TaxonomyComboBox.ItemIndex = I;
					}
                }
			}
			// Called directly so the view shows the starting selection.
			TaxonomyComboBoxChange(this);
			if (Parameters.ShowExtendedButton)
			{
				ExtendedButton.Visible = true;
				ExtendedButton.Caption = Parameters.ExtendedButtonText;
			}
			else
			{
				ExtendedButton.Visible = false;
			}
        }

		internal void GetData(ref XbrlValueDefinitionUnit.TXbrlValueDefinitionList aValueDefs)
		{
			// Detaches the view before it deletes definitions it might be showing.
			XbrlDefinitionView.ShowValue(null, null, null, default(XbrlPackageTypes.TXbrlValueHideOptions));

			// Remove empty settings
			for (int I = FValueDefs.Count - 1; I >= 0; I--)
			{
				if (FValueDefs[I].ExportElementSettingUniqueId == -1)
				{
					FValueDefs.Delete(I);
				}
			}
			// An empty list is freed and nil is handed back, so the caller gets nil rather than an
			// empty list.
			if (FValueDefs.Count == 0)
			{
				Object Tmp = FValueDefs;
				Borland.Vcl.Units.SysUtils.FreeAndNil(ref Tmp);
				FValueDefs = (XbrlValueDefinitionUnit.TXbrlValueDefinitionList)Tmp;
			}
			aValueDefs = FValueDefs;
			if (TaxonomyComboBox.ItemIndex >= 0)
			{
				// Saves the taxonomy text, which Init reads as its default next time.
				CYVEVIASettingsUnit.TMEPSettings.GetInstance().WriteString("Xbrl-taxonomy", "default", TaxonomyComboBox.Text, false);
			}
		}

		internal void ClearTaxonomyList()
		{
			// The TIntegerObject entries belong to the form, so each one is freed before the list
			// is cleared.
			for (int I = 0; I <= FTaxonomies.Count - 1; I++)
			{
				TObjectHelper.Free(FTaxonomies.get_Objects(I));
			}
			FTaxonomies.Clear();
		}

		internal void FillComboBox()
		{
			int AI;
			int I;
			ClearTaxonomyList();
			for (AI = 0; AI <= FXbrlProject.ArchiveCount - 1; AI++)
			{
				XbrlProjectUnit.TXbrlProject.TProjectArchive Archive = FXbrlProject[AI];
				for (I = 0; I <= Archive.Count - 1; I++)
				{
					// For example, archive "A" holding taxonomy "T" with id 7 gives the item "A/T"
					// carrying 7.
					FTaxonomies.AddObject(Archive.Description + "/" + Archive[I].Description, new SimpleObjects.TIntegerObject(Archive[I].UniqueId));
				}
			}
			TaxonomyComboBox.Items.Assign(FTaxonomies);
		}

		/// <summary>
		/// Selects the first entry with the given id and returns true; if none matches, it returns
		/// false and leaves ItemIndex unchanged.
		/// </summary>
		internal bool SelectTaxonomy(int TaxonomyUniqueId)
		{
			bool SelectTaxonomy;
			int I;

			SelectTaxonomy = false;
			for (I = 0; I <= FTaxonomies.Count - 1; I++)
			{
				SelectTaxonomy = (((SimpleObjects.TIntegerObject)(FTaxonomies.get_Objects(I))).Value == TaxonomyUniqueId);
				if (SelectTaxonomy)
				{
					TaxonomyComboBox.ItemIndex = I;
					break;
				}
			}
			return SelectTaxonomy;
		}

		internal void UpdateForm()
		{
			XbrlProjectUnit.TXbrlProject.TProjectTaxonomy ProjectTaxonomy;
			XbrlValueDefinitionUnit.TXbrlValueDefinition ValueDefinition;

			ProjectTaxonomy = GetCurrentTaxonomy();
			if (ProjectTaxonomy != null)
			{
				ValueDefinition = FValueDefs.FindByTaxonomy(ProjectTaxonomy.UniqueId);
				if (ValueDefinition == null)
				{
					// Each taxonomy that is viewed gets a definition; GetData later drops those
					// whose setting id is -1.
					ValueDefinition = new XbrlValueDefinitionUnit.TXbrlValueDefinition(ProjectTaxonomy.UniqueId, null);
					FValueDefs.Add(ValueDefinition);
				}
				XbrlDefinitionView.ShowValue(ValueDefinition, ProjectTaxonomy.ExportSettings, ProjectTaxonomy.Taxonomy, FHideOptions);
            }
        }

		internal XbrlProjectUnit.TXbrlProject.TProjectTaxonomy GetCurrentTaxonomy()
		{
			XbrlProjectUnit.TXbrlProject.TProjectTaxonomy ProjectTaxonomy;
			int TaxonomyUniqueId;

			// The range check covers -1 (nothing selected) and any index beyond FTaxonomies.
			if ((TaxonomyComboBox.ItemIndex >= 0) && (TaxonomyComboBox.ItemIndex < FTaxonomies.Count))
			{
				TaxonomyUniqueId = ((SimpleObjects.TIntegerObject)(FTaxonomies.get_Objects(TaxonomyComboBox.ItemIndex))).Value;
				ProjectTaxonomy = FXbrlProject.GetTaxonomy(TaxonomyUniqueId);
			}
			else
			{
				ProjectTaxonomy = null;
			}
			return ProjectTaxonomy;
        }

		public TXbrlDefinitionEditForm(Component AOwner)
			: base(AOwner)
		{
			FTaxonomies = new Borland.Vcl.TStringList();
		}

		public override void Destroy()
		{
			// The Disposed_ flag makes a repeated Destroy do nothing.
			if (!Disposed_)
			{
				ClearTaxonomyList();
				FTaxonomies.Free();
				base.Destroy();
				Disposed_ = true;
			}
		}

		/// <summary>
		/// On OK, aValueDefs is replaced by the form's list, which may be nil; on cancel it is left
		/// untouched. The parameters are freed in every case.
		/// </summary>
		public static bool Execute(XbrlProjectUnit.TXbrlProject aXbrlProject, ref XbrlValueDefinitionUnit.TXbrlValueDefinitionList aValueDefs, XbrlPackageTypes.TXbrlValueHideOptions aHideOptions, bool ShowXmlExportBtn = false)
		{
			XbrlDefinitionEditFormUnit.TXbrlDefinitionEditFormParameter Parameters;
			bool Result;

			Parameters = new XbrlDefinitionEditFormUnit.TXbrlDefinitionEditFormParameter(aXbrlProject, aValueDefs, aHideOptions);
			try
			{
				Parameters.ShowXmlExportBtn = ShowXmlExportBtn;
				Result = Execute(Parameters);
				if (Result)
				{
					aValueDefs = Parameters.FValueDefs;
				}
			}
			finally
			{
				Parameters.Free();
			}
			return Result;
		}

		/// <summary>
		/// The form has no owner and is freed in finally; its data is read only when the modal
		/// result is mrOk.
		/// </summary>
		public static bool Execute(XbrlDefinitionEditFormUnit.TXbrlDefinitionEditFormParameter Parameters)
		{
			XbrlDefinitionEditFormUnit.TXbrlDefinitionEditForm XbrlDefinitionEditForm;
			bool Result;

			XbrlDefinitionEditForm = new XbrlDefinitionEditFormUnit.TXbrlDefinitionEditForm(null);
			try
			{
				XbrlDefinitionEditForm.Init(Parameters);
				Result = XbrlDefinitionEditForm.ShowModal() == Borland.Vcl.Units.Controls.mrOk;
				if (Result)
				{
					XbrlDefinitionEditForm.GetData(ref Parameters.FValueDefs);
				}
			}
			finally
			{
				XbrlDefinitionEditForm.Free();
			}
			return Result;
		}

	}
}
