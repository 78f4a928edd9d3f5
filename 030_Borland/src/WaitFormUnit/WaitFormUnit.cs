/*
 * Shows a wait form with a caption, a message of up to two lines, an icon and an optional progress
 * bar. The constructor picks the icon: a supplied own icon, or one from
 * TranslateStandardIconToIcon, which takes image-list entries or reads the installed Excel's icon
 * from the registry. It then splits the message at its first line break, sizes the form width to
 * the wider label, and shrinks the form when the bar is hidden.
 */
using System;
using System.IO;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;
using HelpSystemUnit;
using WaitFormUnit;
using WaitFormUnit.Units;
using System.Runtime.InteropServices;

namespace WaitFormUnit
{
	[TUnitName("WaitFormUnit")]
	public class TWaitForm : TForm
	{
	 public TImage WaitImage;
	 public TLabel InfoTextLabel1;
	 public TLabel InfoTextLabel2;
	 public TProgressBar ProgressBar;
	 public TImageList ImageListMainImages;

	 public void FormDestroy(Object Sender)
	 {
	  // Pending messages are handled before the form goes away.
	  Borland.Vcl.Units.Forms.Application.ProcessMessages();
	 }

   /// <summary>
   /// Opens HKEY_LOCAL_MACHINE (0x80000002) with KEY_READ rights (0x20019) and reads Excel's App
   /// Paths entry. When the key is absent, the new empty TIcon is returned.
   /// </summary>
   internal TIcon GetCurrentExcelVersionsWorkbookIcon()
   {
	 String IconLocation="";
	 TRegistry Reg=null;
	 TIcon Result=new TIcon();

	 Reg=new TRegistry();
	 try
	 {
	  Reg.Access=0x20019;
	  Reg.RootKey=THandleHelper.op_Implicit(0x80000002);
	  if (Reg.KeyExists(@"\SOFTWARE\Microsoft\Windows\CurrentVersion\App Paths\Excel.exe"))
	  {
	   Reg.OpenKeyReadOnly(@"\SOFTWARE\Microsoft\Windows\CurrentVersion\App Paths\Excel.exe");
	   IconLocation=SysUtils.IncludeTrailingPathDelimiter(Reg.ReadString(
	   "Path"));
	   // Example: an empty "Path" becomes just the delimiter, so the key's default value (the full
	   // exe path) is used; "C:\Office" becomes "C:\Office\Excel.exe".
	   if (IconLocation == SysUtils.PathDelim.ToString())
	    IconLocation=Reg.ReadString(SysUtils.EmptyStr);
	   else
		IconLocation=SysUtils.IncludeTrailingPathDelimiter(IconLocation) +
			"Excel.exe";
	   // Takes the icon at index 1, the second icon in the file.
	   Result.Handle=ShellAPI.ExtractIcon(base.Handle,IconLocation,1);
	  }
	 }
	 finally
	 {
	  Reg.Free();
	 }
	 return Result;
   }

   /// <summary>
   /// The caller owns the returned icon, and the constructor frees it after copying. Enum values
   /// without a case return an empty icon.
   /// </summary>
   internal TIcon TranslateStandardIconToIcon(TStandardIcon StandardIcon)
   {
	TIcon Result=new TIcon();
	switch (StandardIcon)
	{
	 case TStandardIcon.siNotSpecified:
	  //Use excel as default icon
	  ImageListMainImages.GetIcon(0,Result);
	  break;
	 case TStandardIcon.siExcelWorkbook:
	  ImageListMainImages.GetIcon(0,Result);
	  break;
	 case TStandardIcon.siCurrentExcelWorkbook:
	  //Get the icon of the currently selected excel version from the registry
	  Result=GetCurrentExcelVersionsWorkbookIcon();
	  if (Result == null)
	   Result=TranslateStandardIconToIcon(TStandardIcon.siExcelWorkbook);
	  break;
	 case TStandardIcon.siWordDocument:
	  ImageListMainImages.GetIcon(1,Result);
	  break;
	 case TStandardIcon.siOwnIcon:
	  // siOwnIcon never reaches here from the constructor, which handles own icons itself.
	  throw new System.Exception("Internal Error: Should not get to siOwnIcon in TranslateStandardIconToIcon");
	}
	return Result;
   }

	 [TIdentifierAttribute("CreateWaitForm")]
	 public TWaitForm(System.ComponentModel.Component Owner, [In] System.String CaptionToShow,
	  [In] System.String MessageToShow, TStandardIcon StandardIcon, TIcon OwnIcon,
	  int MaxPosition, [DefaultParameterValue(true)] System.Boolean ShowProgressBar,
	  [In] [DefaultParameterValue(TCreateWaitFormMarker.cwmDefault)] TWaitForm.TCreateWaitFormMarker Marker) : base(Owner)
	 {
	 int LineBreakPos;
	 TIcon Icon;
	 // A supplied own icon is only copied and not freed, so the caller keeps it; siOwnIcon without
	 // an icon falls back to siNotSpecified, which keeps clear of the throw.
	 if ((StandardIcon == TStandardIcon.siOwnIcon) && (OwnIcon != null))
	 {
	  WaitImage.Picture.Assign(OwnIcon);
	 }
	 else if (StandardIcon == TStandardIcon.siOwnIcon)
	 {
	  Icon=TranslateStandardIconToIcon(TStandardIcon.siNotSpecified);
	  WaitImage.Picture.Assign(Icon);
	  Icon.Free();
	 }
	 else
	 {
	  Icon=TranslateStandardIconToIcon(StandardIcon);
	  WaitImage.Picture.Assign(Icon);
	  Icon.Free();
	 }

	 base.Caption=SysUtils.Trim(CaptionToShow);
	 ProgressBar.Max=MaxPosition;
	 String Rs=SysUtils.Trim(MessageToShow);
	 // AnsiPos is 1-based and returns 0 when the text is absent. Example: for "Ab\r\nCd", the
	 // position is 3, so the second line is Copy(Rs,5,5)="Cd" (Copy stops at the end) and the
	 // first line is Copy(Rs,1,2)="Ab". Later breaks stay in the second label.
	 LineBreakPos=SysUtils.AnsiPos("\r\n",Rs);
	 if (LineBreakPos != 0)
	 {
	  InfoTextLabel2.Visible=true;
	  // With two lines shown, the first label moves up to top offset 8.
	  InfoTextLabel1.Top=8;
	  String SecondLine=Borland.Delphi.Units.System.Copy(Rs,LineBreakPos+2,Rs.Length-1);
	  Rs=Borland.Delphi.Units.System.Copy(Rs,1,LineBreakPos-1);
	  InfoTextLabel2.Caption=SecondLine;
	 }
	 InfoTextLabel1.Caption=Rs;
	 // Width is the label's left edge plus the wider label plus an 8-pixel margin; the second
	 // label's width counts even while it is hidden.
	 base.ClientWidth=InfoTextLabel1.Left + Borland.Vcl.Units.Math.Max(InfoTextLabel1.Width,
	  InfoTextLabel2.Width) + 8;
	 if (!ShowProgressBar)
	 {
	  ProgressBar.Enabled=false;
	  ProgressBar.Visible=false;
	  // Without the bar, the client area is cut to 48 pixels high.
	  base.ClientHeight=48;
	 }
	}

	 public TWaitForm(System.ComponentModel.Component AOwner) : base(AOwner) { }

	 [TIdentifierAttribute("CreateNew")]
	 public TWaitForm(System.ComponentModel.Component AOwner,
	  [DefaultParameterValue(0)] int Dummy,
	  [In] [DefaultParameterValue((Borland.Vcl.TCustomForm.__n0be0df517a220723ab663310)0)] Borland.Vcl.TCustomForm.__n0be0df517a220723ab663310 b) :
	 base(AOwner,Dummy,b) { }

	public enum TCreateWaitFormMarker : byte
	{
		cwmDefault = 0x0,
	}
				}//End of TWaitForm.

}//End of WaitFormUnit.
