/*
 * A modal dialog that picks the display scale for draft or WYSIWYG view and stores it as an
 * integer in the shared settings under the "Zoom" section. Execute creates the form, Init reads
 * the stored value and checks the matching option, and on OK Save writes the choice back before
 * the form is freed. A stored 0 means no scaling, 100 means the standard scale, and any other
 * value is a custom percentage from the spin edit. When reading, values outside 15..400 fall back
 * to 0.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace Zoom
{
	using Borland.Delphi;
	using Borland.Delphi.Units;
	using Borland.Delphi.Runtime;
	using System.ComponentModel;
	using Borland.Vcl;
	using Borland.Vcl.Units;
	using CYVEVIASettingsUnit;

	[TUnitName("Zoom")]
	public class TZoomDlg : TForm
	{
		public TGroupBox GrpScale;
		public TRadioButton optVGA;
		public TRadioButton OptZoom;
		public TRadioButton OptSVGA;
		public TButton BtnCancel;
		public TButton BtnOk;
		public TSpinEdit EdtZoom;
		
		internal const string csProfileVIPScale  = "DraftScale";
    internal const string csProfileVLMScale   = "WysiwygScale";
    internal const string csZoomSection = "Zoom";
    internal const Byte   minScale            = 15;
    internal const UInt16   maxScale            = 400;
    /// <summary>
    /// This is shared by all dialogs. When it is false, draft reads always return NoScale, but
    /// writes still go to the settings.
    /// </summary>
    internal static bool  FUseVIFZoom;
    public const Byte   NoScale             = 0;
    public const Byte   StandardScale       = 100;

    public void EdtZoomEnter (object Sender)
    {
      // Focusing the spin edit selects the custom option, so Save uses the edited value.
      OptZoom.Checked = true;
    }

    public void EdtZoomKeyDown (object Sender, ref UInt16 Key, TShiftState Shift )
    {
      // Enter (key code 13) accepts the dialog as if OK were pressed.
      if ((short)(Key) == 13) ModalResult = TModalResult.mrOk;
    }

    internal void Init (bool Draft)
    {
      int Var;

      Caption = csZoomSection;
      Var = ReadZoomSettings (Draft);
      // A stored 0 selects the VGA option, 100 selects SVGA, and 150 selects the custom option
      // with 150 in the spin edit.
      switch (Var)
      {
        case NoScale :
          
          optVGA.Checked = true; 
          break;
        case StandardScale :
          
          OptSVGA.Checked = true; 
          break;
        default :

          OptZoom.Checked = true;
          EdtZoom.Value = Var;
    	    break; 
      }
	  }

    internal void Save(bool Draft)
    {
      if (optVGA.Checked)
        WriteZoomSettings (NoScale, Draft);
      else if (OptSVGA.Checked)
             WriteZoomSettings (StandardScale, Draft);
           else
             WriteZoomSettings (SysUtils.StrToIntDef (SysUtils.IntToStr(EdtZoom.Value), 0), Draft);
    }

		public static void WriteZoomSettings (int Value, bool Draft)
    {
      // The section's version number is written again before every value.
      TMEPSettings.GetInstance().WriteVersionNr(csZoomSection, false);
      if (Draft)
        TMEPSettings.GetInstance().WriteInteger (csZoomSection, csProfileVIPScale, Value, false);
      else
        TMEPSettings.GetInstance().WriteInteger (csZoomSection, csProfileVLMScale, Value, false);
    }

		public static int ReadZoomSettings (bool Draft)
    {
      int Result;

      if (Draft)
      {
        if (UseVIFZoom)
          Result = TMEPSettings.GetInstance().ReadInteger (
            csZoomSection, 
            csProfileVIPScale,
            0, false);
        else
          Result = NoScale;
      }
      else
      {
        Result = TMEPSettings.GetInstance().ReadInteger (
          csZoomSection, 
          csProfileVLMScale,
          0, false);
      }
      // 0 passes through unchanged and a missing key also reads as 0; for example, 10 becomes 0
      // while 250 is kept.
      if (Result != NoScale)
      { if ((Result < 15) || (Result > 400) ) Result = NoScale; };
      return Result;
    }

		public static bool Execute(bool Draft)
    {
      TZoomDlg Dlg;
      bool Result;

      Dlg = new TZoomDlg(null);
      try
      {
        Dlg.Init(Draft);
        // Settings are saved only when the dialog ends with OK; Cancel leaves them unchanged, and
        // the result tells the caller which happened.
        Result = Dlg.ShowModal() == (int)TModalResult.mrOk;
        if (Result) Dlg.Save(Draft);
      }
      finally
      {
        Dlg.Free();
      }
      return Result;
    }

    [Browsable(false)]
    public static bool UseVIFZoom
    {
      get { return FUseVIFZoom; }
      set { FUseVIFZoom = value; }
    }

		public TZoomDlg(global::System.ComponentModel.Component AOwner) : base(AOwner)
		{
		}
		
		[TIdentifier("CreateNew")]
		public TZoomDlg(global::System.ComponentModel.Component AOwner, [DefaultParameterValue(0)] int Dummy, [DefaultParameterValue(TCustomForm.__n0be0df517a220723ab663310.None), In] TCustomForm.__n0be0df517a220723ab663310 a) : base (AOwner, Dummy, a)
		{
		}
	}
}
