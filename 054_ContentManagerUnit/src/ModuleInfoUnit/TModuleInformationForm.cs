/*
 * Fills and owner-draws a list of modules that shows, for one document, which modules are active
 * and which contain that document. DocIndex must be set before FormShow runs, because FormShow
 * reads it when it asks the TContentManager singleton about each module.
 */
using System;
using Borland.Vcl;
using Borland.Vcl.Units;

namespace ModuleInfoUnit {
	using ContentManagerUnit;

	public partial class TModuleInformationForm : Borland.Vcl.TForm {
		public Borland.Vcl.TButton Button1;
		public Borland.Vcl.TButton Button2;
		public Borland.Vcl.TListBox ModuleListBox;
		public Borland.Vcl.TImageList ImageList1;
		public Borland.Vcl.TLabel DocNameLabel;
		internal int FDocIndex;
		public void FormShow(object Sender) {
			int I;
			TModuleDescription ModDescr;
			TFileObj DocDescr;
			TContentManager contentManager;

			contentManager = TContentManager.GetInstance();
			// Loops over indices 0 to ModuleCount - 1, adding one entry per module; with no
			// modules the body never runs and DocNameLabel is left unchanged.
			for (I = 0; I <= (TContentManager.GetInstance().ModuleCount - 1); I++) {
				ModDescr = contentManager[I];
				ModuleListBox.Items.AddObject(ModDescr.Name, new TModuleOn(ModDescr.Name, contentManager.IsModuleActive(ModDescr), contentManager.IsDocInsideModule(FDocIndex, ModDescr)));
				DocDescr = TContentManager.GetInstance().get_ListIndex(FDocIndex);
				DocNameLabel.Caption = DocDescr.Code + " " + DocDescr.Text;
			}
		}
		public void ModuleListBoxDrawItem(Borland.Vcl.TWinControl Control, int Index, Borland.Vcl.TRect Rect, Borland.Vcl.TOwnerDrawState State) {
			TBitmap OnOff, Ina;
			TCanvas LCanvas;
			TModuleOn ModuleOn;
			
			ModuleOn = ModuleListBox.Items.get_Objects(Index) as TModuleOn;
			OnOff = new TBitmap();
			Ina = new TBitmap();
			try {
				// Image 0 or 1 shows whether the document is in the module, and image 2 or 3
				// whether the module is active; the two images are drawn side by side at the row's
				// left edge.
				if (ModuleOn.FDocInsideModule) ImageList1.GetBitmap(0, OnOff);
				else ImageList1.GetBitmap(1, OnOff);
				if (ModuleOn.FModuleOn) ImageList1.GetBitmap(2, Ina);
				else ImageList1.GetBitmap(3, Ina);
				LCanvas = ((Borland.Vcl.TCustomListBox)Control).Canvas;
				LCanvas.FillRect(Rect);
				LCanvas.BrushCopy(Types.Bounds(Rect.Left, Rect.Top, OnOff.Width, OnOff.Height), OnOff, Types.Bounds(0, 0, OnOff.Width, OnOff.Height), ModuleListBox.Color);
				LCanvas.BrushCopy(Types.Bounds(Rect.Left + OnOff.Width, Rect.Top, Ina.Width, Ina.Height), Ina, Types.Bounds(0, 0, Ina.Width, Ina.Height), ModuleListBox.Color);
				// Only unselected rows get black text (0) for active modules or gray text for
				// inactive ones; selected rows keep the font colour already on the canvas.
				if ((State & Borland.Vcl.TOwnerDrawState.odSelected) == 0) {
					if (ModuleOn.FModuleOn) LCanvas.Font.Color = 0;
					else LCanvas.Font.Color = Borland.Vcl.Units.Graphics.clGrayText;
				}
				// Text starts after both images and is centred in a 16-pixel row: with a text
				// height of 13, the top offset is (16 - 13) / 2 = 1 by integer division.
				LCanvas.TextOut(Rect.Left + OnOff.Width + Ina.Width, Rect.Top + (16 - LCanvas.TextHeight("Åg")) / 2, ModuleOn.FModuleName);
			}
			finally {
				OnOff.Free();
				Ina.Free();
			}
		}
		[System.ComponentModel.Browsable(false)]
		public int DocIndex {
			set {
				FDocIndex = value;
			}
		}
		public TModuleInformationForm(System.ComponentModel.Component AOwner) : base(AOwner) {
		}

		[Borland.Delphi.TIdentifierAttribute("CreateNew")]
		public TModuleInformationForm(System.ComponentModel.Component AOwner, [System.Runtime.InteropServices.DefaultParameterValue(0)] int Dummy, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.DefaultParameterValue((Borland.Vcl.TCustomForm.__n0be0df517a220723ab663310)0)] Borland.Vcl.TCustomForm.__n0be0df517a220723ab663310 CreateMode) : base(AOwner, Dummy, CreateMode) {
		}
	}
}
