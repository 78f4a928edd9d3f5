using Borland.Delphi;
using Borland.Vcl;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi.Units;
namespace DGDTextNodeUnit
{
	/// <summary>
	/// TDGDTextNode ist eine eingebettete Textverarbeitung auf Basis von OCX.
	/// </summary>
	[TUnitName("DGDTextNodeUnit")]
	public partial class TDGDTextNode : TWinControl
	{
		/// <summary>
		/// Owned frame; created and parented in the constructor, so every member here assumes it is
		/// present.
		/// </summary>
		internal WpToolOCXFrameUnit.TWpToolOCXFrame FFrame;

		/// <summary>
		/// Liefert, ob der Inhalt des Nodes veraendert wurde.
		/// </summary>
		internal bool GetAnythingChanged()
		{
			return FFrame.AnythingChanged;
		}

		/// <summary>
		/// Setzt, ob der Inhalt des Nodes veraendert wurde.
		/// </summary>
		internal void SetAnythingChanged([In]bool Value)
		{
			FFrame.AnythingChanged = Value;
		}

		/// <summary>
		/// Liefert den Layoutmodus des Words.
		/// </summary>
		internal WpToolOCXFrameUnit.TWPLayoutMode GetWP_LayoutMode()
		{
			return FFrame.WPLayoutMode;
		}

		/// <summary>
		/// Setzt den Layoutmodus des Words.
		/// </summary>
		internal void SetWP_LayoutMode([In]WpToolOCXFrameUnit.TWPLayoutMode Value)
		{
			FFrame.WPLayoutMode = Value;
		}

		internal bool GetShowAddFieldButton()
		{
			return FFrame.ShowAddFieldButton;
		}

		internal void SetShowAddFieldButton([In]bool Value)
		{
			FFrame.ShowAddFieldButton = Value;
		}

		/// <summary>
		/// Erzeugt eine Instanz eines TDGDTextNode-Objekts.
		/// </summary>
		public TDGDTextNode(System.ComponentModel.Component aOwner) : base(aOwner)
		{
			// InitOCX runs in the constructor, so the OCX exists before any property below is read
			// or set.
			FFrame = new WpToolOCXFrameUnit.TWpToolOCXFrame(this);
			FFrame.InitOCX();
			// Takes the frame's initial size before parenting; the frame then fills this control
			// through alClient.
			BoundsRect = FFrame.BoundsRect;
			FFrame.Parent = this;
			FFrame.Align = TAlign.alClient;
			// Tab focus stays with this control rather than the inner frame.
			FFrame.TabStop = false;
		}

		public void SaveData()
		{
			FFrame.SaveData();
		}


		public void Init(TreeNodeWpToolDataUnit.TTreeNodeWpToolData WpToolData, TStrings DocumentKinds, NjXMLStyleManagerUnit.TNjXMLStyleManager StyleManager, NjXMLFieldFormatManagerUnit.TNjXMLFieldFormatManager FieldFormatManager, DGDStreamUnit.TDGDStream DGDStream)
		{
			// No paragraph bookmark: an empty id and option 0 are passed.
			FFrame.Init(WpToolData, DocumentKinds, StyleManager, FieldFormatManager, DGDStream, "", 0);
		}

		public void SetFocusHere()
		{
			FFrame.SetFocusHere();
		}

		/// <summary>
		/// Liefert, ob der Inhalt des Nodes veraendert wurde.
		/// </summary>
		[Browsable(false)]
		public bool AnythingChanged { get { return GetAnythingChanged(); } [param: In]set { SetAnythingChanged(value); } }

		/// <summary>
		/// Ermoeglicht den Zugriff auf die enthaltene Instanz von TWpToolFrame
		/// </summary>
		[Browsable(false)]
		public WpToolOCXFrameUnit.TWpToolOCXFrame Frame { get { return FFrame; } }

		/// <summary>
		/// Aktion "Ausschneiden".
		/// </summary>
		public void Cut()
		{
			FFrame.Cut();
		}

		/// <summary>
		/// Aktion "Kopieren".
		/// </summary>
		public void Copy()
		{
			FFrame.Copy();
		}

		/// <summary>
		/// Aktion "Einfügen".
		/// </summary>
		public void Paste()
		{
			FFrame.Paste();
		}

		/// <summary>
		/// Aktion "Feld einfuegen".
		/// </summary>
		public void InsertField()
		{
			FFrame.InsertField();
		}

		public void InsertPageNumberField()
		{
			FFrame.InsertPageNumberField();
		}

		public bool CanInsertField()
		{
			return FFrame.CanInsertField();
		}

		/// <summary>
		/// Aktion "Aufzaehlungsfeld einfuegen".
		/// </summary>
		public void InsertEnumField()
		{
			FFrame.InsertEnumeratField();
		}

		public bool CanInsertEnumField()
		{
			return FFrame.CanInsertEnumeratField();
		}

		/// <summary>
		/// Aktion "Feld veraendern".
		/// </summary>
		public void ModifyField()
		{
			FFrame.ModifyField();
		}

		public bool CanModifyField()
		{
			return FFrame.CanModifyField();
		}

		/// <summary>
		/// Aktion "Aufzaehlungsfeld veraendern".
		/// </summary>
		public void ModifyEnumField()
		{
			FFrame.ModifyEnumeratField();
		}

		public bool CanModifyEnumField()
		{
			return FFrame.CanModifyEnumeratField();
		}

		/// <summary>
		/// Aktion "Inhaltsverzeichnisfeld einfuegen".
		/// </summary>
		public void InsertTOCField()
		{
			FFrame.InsertTOCField();
		}

		public bool CanInsertTOCField()
		{
			return FFrame.CanInsertTOCField();
		}

		/// <summary>
		/// Aktion "Abschnittsfeld einfuegen".
		/// </summary>
		public void InsertSection()
		{
			FFrame.InsertSection();
		}

		public bool CanInsertSection()
		{
			return FFrame.CanInsertSection();
		}

		/// <summary>
		/// Aktion "Abschnittsfeld veraendern".
		/// </summary>
		public void ModifySection()
		{
			FFrame.ModifySection();
		}

		public bool CanModifySection()
		{
			return FFrame.CanModifySection();
		}

		/// <summary>
		/// Aktion "Grafik einfuegen".
		/// </summary>
		public void InsertPicture()
		{
			FFrame.InsertPicture();
		}

		public bool CanInsertPicture()
		{
			return FFrame.CanInsertPicture();
		}

		/// <summary>
		/// Aendert die Font fuer den markierten Text.
		/// </summary>
		public void ShowFontDialog()
		{
			FFrame.ShowFontDialog();
		}

		public bool CanShowFontDialog()
		{
			return FFrame.CanShowFontDialog();
		}

		/// <summary>
		/// Bearbeitung der Paragraph-Eigenschaften fuer den markierten Text.
		/// </summary>
		public void ShowParagraphDialog()
		{
			FFrame.ShowParagraphDialog();
		}

		public bool CanShowParagraphDialog()
		{
			return FFrame.CanShowParagraphDialog();
		}

		/// <summary>
		/// Bearbeitung der Tabulatorzeichen fuer den markierten Text.
		/// </summary>
		public void ShowTabDialog()
		{
			FFrame.ShowTabDialog();
		}

		public bool CanShowTabDialog()
		{
			return FFrame.CanShowTabDialog();
		}




		/// <summary>
		/// Align, Anchors and Enabled are republished so they appear in the designer; the accessors
		/// only forward to the base control.
		/// </summary>
		[DefaultValue((short)0), Browsable(true)]
		public new Borland.Vcl.TAlign Align { get { return base.Align; } set { base.Align = value; } }
		[SpecialName]
		public new TAnchors get_Anchors() { return base.Anchors; }
		[SpecialName]
		public new void set_Anchors(TAnchors Value) { base.Anchors = Value; }
		public new bool stored_Anchors() { return base.stored_Anchors(); }

		[SpecialName]
		public new bool get_Enabled() { return base.Enabled; }
		[SpecialName]
		public new void set_Enabled(bool Value) { base.Enabled = Value; }
		public new bool stored_Enabled() { return base.stored_Enabled(); }




		/// <summary>
		/// Forwards to the frame, which casts between the enum and the OCX's short value.
		/// </summary>
		[Browsable(true)]
		public WpToolOCXFrameUnit.TWPLayoutMode WP_LayoutMode { get { return GetWP_LayoutMode(); } [param: In]set { SetWP_LayoutMode(value); } }

		/// <summary>
		/// Set through the frame, whose setter also passes the value to the OCX.
		/// </summary>
		[Browsable(true)]
		public bool ShowAddFieldButton { get { return GetShowAddFieldButton(); } [param: In]set { SetShowAddFieldButton(value); } }

		static TDGDTextNode()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DGDTextNodeUnit.Units.DGDTextNodeUnit).TypeHandle);
		}
	}
}
