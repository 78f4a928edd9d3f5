/*
 * Shows an extent list as an endless grid bound to the model named "extent-endless" and fills that
 * model from an XML template. EstablishModels builds the seven-column grid model and an
 * "extent-caption" string model and adds both through the storage unit's model manager under the
 * given model. It then calls LoadTemplateFile, which turns each "item" element of the template's
 * list into one grid row. Init points ExtentView at that manager and the AssignmentEntry base
 * address, so the view's model lookups resolve there. While drawing and selecting, rows whose
 * "menu" cell is true act as section headings that cannot be selected.
 */
using System.Windows.Forms;
using System.ComponentModel;

namespace ExtentEndlessFrameUnit
{
	[global::Borland.Delphi.TUnitNameAttribute("ExtentEndlessFrameUnit")]
	public partial class TExtentEndlessFrame : global::Borland.Vcl.TFrame
	{
		public Borland.Vcl.TPanel ExtentPanel;
		public Borland.Vcl.TShape Shape2;
		public MvEndlessControlUnit.TMvEndless Extent_MvEndless;
		public MvModelViewControlsUnit.TStrMvEdit Extent_Label_StrMvEdit;
		public MvModelViewControlsUnit.TMvCheckBox ExtentChkBox_MvCheckBox;
		public MvModelViewControlsUnit.TMvLabel MvLabel1;
		public MvViewUnit.TView ExtentView;
		internal global::System.ComponentModel.Component FOwner;
		internal global::BaseAppStorageUnit.TBaseAppStorageUnit FAppStorageUnit;
		protected internal global::MvModelUnit.TMd FBaseModel;
		protected internal global::MvViewUnit.TView FView;
		protected internal global::MvAssignmentEntryUnit.TMvAssignmentEntryModel FMvDoc;
		// ExtentEndlessFrame Component Methodes and Events
		public bool Extent_MvEndlessSpecialDrawCellEvent(object Sender, int ACol, int ARow, Borland.Vcl.TRect ARect, Borland.Vcl.TGridDrawState AState)
		{
			Borland.Vcl.TCanvas S;
			bool Result = true;
			// Row 0 is excluded before the model is read, so only the rows below it can be menu
			// headings.
			int AValue;
			// Check if the Menu Flag is true
			if ((ARow > 0) && MvUtilsUnit.TMvUtil.GetGridCellBoolValue(((MvModelUnit.TGridMd)ExtentView.GetModel("extent-endless")), "menu", ARow))
				AValue = 1;
			else AValue = 0;
			if (AValue != 0)
			{
				S = ((Sender as MvEndlessControlUnit.TMvEndless)) .Canvas;
				// The brush colour is saved here and put back after painting, so the rest of this
				// cell's drawing sees the colour it had before.
				Borland.Vcl.TColor BrushColor = S.Brush.Color;
				S.Brush.Color = Borland.Vcl.TColor.clBtnFace;
				if (ACol == 0)
				{
					int TextY;
					string CellText = MvUtilsUnit.TMvUtil.GetGridCellStrValue(((MvModelUnit.TGridMd)ExtentView.GetModel("extent-endless")), "labeltext-edit", ARow);
					S.Font.Style = Borland.Vcl.TFontStyles.fsBold;
					// Centres the heading vertically in a default-height row: with
					// DefaultRowHeight 24 and text height 16, TextY is (24 - 16) / 2 = 4.
					TextY = (Extent_MvEndless.DefaultRowHeight - S.TextHeight(CellText)) / 2;
					S.TextRect(ARect, ARect.Left + 3, ARect.Top + TextY, CellText);
					// Bold is cleared again so the style does not carry over to the next cell
					// drawn with this canvas.
					S.Font.Style = 0;
				}
				else S.FillRect(ARect);
				S.Brush.Color = BrushColor;
				// A false result marks a menu row that this handler painted itself; every other
				// row returns true.
				Result = false;
			}
			// Column 0 always gets the disabled colour on the brush, and column 1 gets it while
			// the checkbox is disabled; this colour is left set for the drawing that follows and
			// is not restored.
			if ((ACol == 0) || ((ACol == 1) && (!ExtentChkBox_MvCheckBox.Enabled)))
				((Sender as MvEndlessControlUnit.TMvEndless)) .Canvas.Brush.Color = ColorStyleUnit.TColorStyle.GetDisabledColor(ColorStyleUnit.TColorStyle.hg.bom);
			return Result;
		}

		public void Extent_MvEndlessSelectCell(object Sender, int ACol, int ARow, ref bool CanSelect)
		{
			int AValue;
			// Check if the Menu Flag is true
			if ((ARow > 0) && MvUtilsUnit.TMvUtil.GetGridCellBoolValue(((MvModelUnit.TGridMd)ExtentView.GetModel("extent-endless")), "menu", ARow))
				AValue = 1;
			else AValue = 0;
			bool MenuRow = AValue != 0;
			// Heading rows refuse selection, so the cursor can only land on ordinary rows.
			CanSelect = !MenuRow;
		}

		// ExtentEndlessFrame Private Methodes
		internal void InitVisual()
		{
			ExtentPanel.Color = ColorStyleUnit.TColorStyle.GetMainPanelColor(ColorStyleUnit.TColorStyle.hg.bom);
			ColorStyleUnit.TColorStyle.InitEndless(ColorStyleUnit.TColorStyle.hg.bom, Extent_MvEndless);
			this.Extent_MvEndless.Height = 178;
			this.Extent_MvEndless.Width = 385;
		}

		// ExtentEndlessFrame Constructor
		public TExtentEndlessFrame(System.ComponentModel.Component AOwner)
			: base(AOwner)
		{
			FOwner = AOwner;
			// Only a window control owner can act as parent: the frame then takes the owner's
			// bounds, sits inside it and is shown, while any other owner just owns it.
			if (AOwner != null && AOwner is global::Borland.Vcl.TWinControl) {
				base.BoundsRect = ((object)AOwner as global::Borland.Vcl.TWinControl).BoundsRect;
				base.Parent = (object)AOwner as global::Borland.Vcl.TWinControl;
				base.Visible = true;
			}
		}

		// ExtentEndlessFrame public Methodes
		public int Init(global::BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, global::MvViewUnit.TView View, bool EndlessEnabled)
		{
			FAppStorageUnit = AppStorageUnit;
			// The storage unit is expected to be an audit storage unit, because its ModelManager
			// becomes the view's source of models.
			AuditStorageUnit.TAuditStorageUnit SUnit = ((object)FAppStorageUnit as AuditStorageUnit.TAuditStorageUnit);
			ExtentView.ModelManager = SUnit.ModelManager;
			// With this base, the view's "extent-endless" model resolves to the same address that
			// GetExtentGrid reads.
			ExtentView.BaseAddress = "/root/years[1]/fundamentaldata/AssignmentEntry";
			InitVisual();
			FView = View;
			ExtentChkBox_MvCheckBox.Enabled = EndlessEnabled;
			MvLabel1.ReconnectToView(FView);
			// The panel height is fixed and returned so the caller can lay out the frame; the
			// result is always 230.
			this.ExtentPanel.Height = 230;
			return ExtentPanel.Height;
		}

		[global::Borland.Delphi.TMethodAttribute(4u)]
		public static void LoadTemplateFile(global::ExtentEndlessFrameUnit.TExtentEndlessFrame.hi Self, global::BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit,
			[global::System.Runtime.InteropServices.In] string TemplateName, global::MvModelUnit.TMd FormMd)
		{
			// The grid is looked up by name in FormMd, so FormMd is expected to already hold the
			// grid model that EstablishModels builds.
			global::MvModelUnit.TGridMd ExtentModel = (global::MvModelUnit.TGridMd)FormMd.FindModel("extent-endless", false);
			global::Borland.Vcl.IXMLDocument Xml;
			global::Borland.Vcl.IXMLNode MetaDataNode;
			global::Borland.Vcl.IXMLNode ListNode;
			global::Borland.Vcl.IXMLNode ItemNode;
			global::Borland.Vcl.TStream Stream;
			global::MvModelUnit.TMd MdFromXml;
			int I;
			string TextTemplateName = TemplateName;
			// An empty name, or a file for which no stream comes back, leaves every model
			// unchanged.
			if (!string.IsNullOrEmpty(TextTemplateName)) {
				Stream = global::TemplatesUnit.TTemplateHandler.GetDataStreamFromFile(global::TemplatesUnit.TTemplateHandler.hj.bop, TextTemplateName);
				if (Stream != null) {
					try {
						Xml = new global::Borland.Vcl.TXMLDocument(null);
						Xml.SetOptions(0);
						// Whitespace in text nodes is kept; GetFieldAsText later passes each value
						// through FilterCrLf.
						Xml.SetParseOptions(global::Borland.Vcl.TParseOptions.poPreserveWhiteSpace);
						Xml.LoadFromStream(Stream, 0);
						if (Xml.GetDocumentElement() != null) {
							MetaDataNode = Xml.GetDocumentElement().GetChildNodes().FindNode("metadata", "");
							// The metadata id and caption are copied only into string models that
							// FormMd has; a missing metadata node gives empty strings.
							MdFromXml = FormMd.FindModel("id", false);
							if (MdFromXml != null)
								((global::MvModelUnit.TStrMd)MdFromXml).Value = GetFieldAsText(MetaDataNode, "id");
							MdFromXml = FormMd.FindModel("extent-caption", false);
							if (MdFromXml != null)
								((global::MvModelUnit.TStrMd)MdFromXml).Value = GetFieldAsText(MetaDataNode, "extent-caption");
							I = 0;
							ListNode = Xml.GetDocumentElement().GetChildNodes().FindNode("list", "");
							ItemNode = ListNode.GetChildNodes().First();
							if (ItemNode != null) {
								do {
									if (ItemNode.GetLocalName() == "item") {
										// Columns 0 to 3 follow the order in which EstablishModels
										// adds them: id, menu, labeltext-edit and description. The
										// template's caption therefore becomes the heading text
										// and its text becomes the description, and the menu flag
										// is true only for the exact value "t".
										ExtentModel.AddRow();
										((global::MvModelUnit.TStrMd)(ExtentModel.GetModel(0) as global::MvModelUnit.TColMd)[I]).Value = GetFieldAsText(ItemNode, "id");
										((global::MvModelUnit.TBoolMd)(ExtentModel.GetModel(1) as global::MvModelUnit.TColMd)[I]).Value = GetFieldAsText(ItemNode, "menu") == "t";
										((global::MvModelUnit.TStrMd)(ExtentModel.GetModel(2) as global::MvModelUnit.TColMd)[I]).Value = GetFieldAsText(ItemNode, "caption");
										((global::MvModelUnit.TStrMd)(ExtentModel.GetModel(3) as global::MvModelUnit.TColMd)[I]).Value = GetFieldAsText(ItemNode, "text");
										++I;
									}
									ItemNode = ItemNode.NextSibling();
								} while (!(ItemNode == null));
							}
						}
					} finally {
						// The stream is freed even if loading or parsing throws.
						Stream.Free();
					}
				}
			}
		}

		[global::Borland.Delphi.TMethodAttribute(4u)]
		public static void EstablishModels(global::ExtentEndlessFrameUnit.TExtentEndlessFrame.hi Self, global::BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit,
			global::MvModelUnit.TMd aModel, string XclFileName)
		{
			if (AppStorageUnit != null) {
				global::MvModelUnit.TGridMd ExtentModel;
				global::AuditStorageUnit.TAuditStorageUnit SUnit = (global::AuditStorageUnit.TAuditStorageUnit)AppStorageUnit;
				global::MvModelUnit.TMd AModel = aModel;
				// Column order matters here: LoadTemplateFile writes columns by index 0 to 3,
				// while the draw and select handlers read "menu" and "labeltext-edit" by name.
				ExtentModel = new global::MvModelUnit.TGridMd("extent-endless", "");
				ExtentModel.AddModel(new global::MvModelUnit.TColMd("id", new global::MvModelUnit.TStrMd("", "")), true);
				ExtentModel.AddModel(new global::MvModelUnit.TColMd("menu", new global::MvModelUnit.TBoolMd("", true, true)), true);
				ExtentModel.AddModel(new global::MvModelUnit.TColMd("labeltext-edit", new global::MvModelUnit.TStrMd("", "")), true);
				ExtentModel.AddModel(new global::MvModelUnit.TColMd("description", new global::MvModelUnit.TStrMd("", "")), true);
				ExtentModel.AddModel(new global::MvModelUnit.TColMd("col-note", new global::MvModelUnit.TStrMd("", "")), true);
				ExtentModel.AddModel(new global::MvModelUnit.TColMd("chkbox", new global::MvModelUnit.TStrMd("", "")), true);
				ExtentModel.AddModel(new global::MvModelUnit.TColMd("ref", new global::MvModelUnit.TStrMd("", "")), true);
				SUnit.ModelManager.AddModel(aModel, ExtentModel);
				SUnit.ModelManager.AddModel(aModel, (new global::MvModelUnit.TStrMd("extent-caption", "")));
				// The extension is appended, so "plan" becomes "plan.xcl"; an empty name still
				// gives ".xcl", which goes on to LoadTemplateFile as a non-empty template name.
				LoadTemplateFile(Self, AppStorageUnit, (XclFileName + ".xcl"), aModel);
			}
		}

		[global::Borland.Delphi.TMethodAttribute(4u)]
		public static global::MvModelUnit.TGridMd GetExtentGrid(global::ExtentEndlessFrameUnit.TExtentEndlessFrame.hi Self, global::BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit)
		{
			AuditStorageUnit.TAuditStorageUnit SUnit = (global::AuditStorageUnit.TAuditStorageUnit)AppStorageUnit;
			// The absolute address is ExtentView's base address plus the grid's name; null comes
			// back when the manager has no model at that address.
			global::MvModelUnit.TMd Md = SUnit.ModelManager.GetModelWithAddress("/root/years[1]/fundamentaldata/AssignmentEntry/extent-endless");
			if (Md != null)
				return (global::MvModelUnit.TGridMd)Md;
			else return null;
		}
	}
}
