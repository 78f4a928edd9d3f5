/*
 * Builds a small wait dialog that shows an icon, a caption, a message of one or two lines and an
 * optional progress bar. The constructor picks the icon by colour depth, splits the message at its
 * first CRLF across two labels, and sizes the client area to fit the wider label. The other two
 * constructors only pass the owner and options on to the base form.
 */
using System;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;
using Borland.Delphi.Units;
using System.ComponentModel;

namespace SieWaitFormUnit
{
    [Borland.Delphi.TUnitName("SieWaitFormUnit")]
    public partial class TSieWaitForm : Borland.Vcl.TForm
    {
        /// <summary>
        /// Extra trailing parameter that keeps the CreateSieWaitForm signature apart from the other
        /// constructors; Default is its only value.
        /// </summary>
        public enum TCreateMarker : byte
        {
            Default = 0,
        }

        public Borland.Vcl.TImage WaitImage;
        public Borland.Vcl.TLabel InfoTextLabel1;
        public Borland.Vcl.TLabel InfoTextLabel2;
        public Borland.Vcl.TProgressBar ProgressBar;
        public Borland.Vcl.TImageList ImageListMainImages;
        /// <summary>
        /// Handles pending window messages while the form is being destroyed.
        /// </summary>
        public void FormDestroy(object Sender)
        {
            Forms.Application.ProcessMessages();
        }

        [Borland.Delphi.TIdentifier("CreateSieWaitForm")]
        public TSieWaitForm(System.ComponentModel.Component AOwner, string AMessageToShow, string ACaptionToShow = "", bool AUse16ColorIcons = false, bool AShowProgressBar = true, SieWaitFormUnit.TSieWaitForm.TCreateMarker Marker = SieWaitFormUnit.TSieWaitForm.TCreateMarker.Default)
            : base(AOwner)
        {
            Borland.Vcl.TIcon Icon;
            int Clrx;
            int CgId;
            Icon = new Borland.Vcl.TIcon();
            try {
                // Icon set 0 is used when the display is below high colour or 16-colour icons are
                // requested.
                if (!SieReaderMiscellaneousRoutinesUnit.Units.SieReaderMiscellaneousRoutinesUnit.IsAtLeastHighColorUsed() || AUse16ColorIcons) {
                    CgId = 0;
                }
                else
                {
                    CgId = 1;
                }

                // IfThen maps set 1 to image index 0 and set 0 to index 1. The temporary icon is
                // freed in finally even if loading fails.
                ImageListMainImages.GetIcon(Borland.Vcl.Units.Math.IfThen(CgId != 0, 0, 1), Icon);
                WaitImage.Picture.Assign(Icon);
            } finally {
                Icon.Free();
            }

            // A blank or all-space caption falls back to the default caption string.
            if (string.CompareOrdinal(SysUtils.Trim(ACaptionToShow), SysUtils.EmptyStr) != 0 && string.CompareOrdinal(ACaptionToShow, "") != 0) {
                Caption = SysUtils.Trim(ACaptionToShow);
            }
            else
            {
                Caption = SieStringsUnit.Units.SieStringsUnit.SieWaitFormUnitDefaultFormCaptionTextStr;
            }

            string TextStr = SysUtils.Trim(AMessageToShow);
            // Pos is 1-based. For "Loading\r\nPlease wait" it gives 8, so label 1 shows Copy(1, 7)
            // "Loading" and label 2 shows the rest from position 10. Any later line breaks stay in
            // label 2.
            Clrx = Borland.Delphi.Units.System.Pos("\r\n", TextStr);
            if (Clrx != 0) {
                InfoTextLabel2.Visible = true;
                InfoTextLabel1.Top = 8;
                string SecondLineStr = Borland.Delphi.Units.System.Copy(TextStr, Clrx + 2, (TextStr == null ? 0 : TextStr.Length) - 1);
                TextStr = Borland.Delphi.Units.System.Copy(TextStr, 1, Clrx - 1);
                InfoTextLabel2.Caption = SecondLineStr;
            }

            InfoTextLabel1.Caption = TextStr;
            // 8 pixels of right margin past the wider label.
            ClientWidth = InfoTextLabel1.Left + Borland.Vcl.Units.Math.Max(InfoTextLabel1.Width, InfoTextLabel2.Width) + 8;
            if (!AShowProgressBar) {
                ProgressBar.Enabled = false;
                ProgressBar.Visible = false;
                // Without the progress bar the form shrinks to 48 pixels of client height.
                ClientHeight = 48;
            }

        }

        public TSieWaitForm(Component AOwner) : base(AOwner) {}

        [Borland.Delphi.TIdentifier("CreateNew")]
        public TSieWaitForm(Component AOwner, int Dummy = 0, Borland.Vcl.TCustomForm.__n0be0df517a220723ab663310 p0 = default(Borland.Vcl.TCustomForm.__n0be0df517a220723ab663310)) : base(AOwner, Dummy, p0)  {}

    }

}
