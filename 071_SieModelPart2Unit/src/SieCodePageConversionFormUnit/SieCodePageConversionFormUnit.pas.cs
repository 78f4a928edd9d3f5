/*
 * Dialog form with Yes, No and Cancel buttons and an optional Help button tied to a stored help
 * topic id. The constructor picks one of two image-list icons by colour depth, stores the topic
 * id, and hides Help when it is not wanted, shifting the other buttons along. Both the Help button
 * and a key handler open the stored topic.
 */
using System;
using System.ComponentModel;
using Borland.Delphi;
using HelpSystemUnit;

namespace SieCodePageConversionFormUnit
{
    using Borland.Vcl;
    using System.Runtime.InteropServices;
    using Borland.Vcl.Units;

    [TUnitName("SieCodePageConversionFormUnit")]
    public partial class TSieCodePageConversionForm : TForm
    {
        public TShape EmbeddedHelpShape;
        public TBevel EmbeddedHelpBevel;
        public TImage CodePageConversionImage;
        public TLabel HeaderLabel;
        public TLabel InfoTextLabel;
        public TButton YesButton;
        public TButton NoButton;
        public TButton CancelButton;
        public TButton HelpButton;
        public TImageList ImageListMainImages;
        internal string FHelpTopicId;

        public void HelpButtonClick(object Sender)
        {
            HelpSystemUnit.THelpSystem.ShowHelp(this.FHelpTopicId);
        }
 
        public void FormKeyDown(object Sender, ref ushort Key, TShiftState Shift)
        {
            // Opens help only for key code 112 pressed with no shift state, and only when a topic
            // id was supplied.
            if (Key == 112 && Shift == 0 && !string.IsNullOrEmpty(this.FHelpTopicId))
                HelpSystemUnit.THelpSystem.ShowHelp(this.FHelpTopicId);
        }

        public void FormDestroy(object Sender)
        {
            Borland.Vcl.Units.Forms.Application.ProcessMessages();
        }
        
        [TIdentifier("CreateSieCodePageConversionForm")]
        public TSieCodePageConversionForm(Component AOwner, [In] string AHelpTopicId, bool AShowHelpButton, /* default */[Optional] [DefaultParameterValue(false)] bool AUse16ColorIcons, /* default */[In] [Optional] [DefaultParameterValue(CreateMarker.Default)] CreateMarker Marker)
            : base(AOwner)
        {
            TIcon icon = new TIcon();

            try
            {
                TImageList imageListMainImages = this.ImageListMainImages;
                int Index;
                // The two checks select the image. With a display below high colour, or with
                // 16-colour icons forced, Index is 0, and IfThen then picks image 1. Otherwise
                // Index is 1, and image 0 is used.
                if (!SieReaderMiscellaneousRoutinesUnit.Units.SieReaderMiscellaneousRoutinesUnit.IsAtLeastHighColorUsed() || AUse16ColorIcons)
                    Index = 0;
                else
                    Index = 1;

                imageListMainImages.GetIcon(Borland.Vcl.Units.Math.IfThen(Index != 0, 0, 1), icon);
                this.CodePageConversionImage.Picture.Assign(icon);
            }
            finally
            {
                // Runs whether or not loading the icon succeeded, so the temporary TIcon is always
                // released.
                icon.Free();
            }
            this.FHelpTopicId = AHelpTopicId;
            // Help is hidden when it is not requested or there is no topic. Each remaining button
            // takes the Left of its right-hand neighbour, so no gap is left where Help was.
            if (!AShowHelpButton || string.IsNullOrEmpty(this.FHelpTopicId))
            {
                this.HelpButton.Visible = false;
                (YesButton).Left = (NoButton).Left;
                (NoButton).Left = (CancelButton).Left;
                (CancelButton).Left = (HelpButton).Left;
            }
        }

        public TSieCodePageConversionForm(Component AOwner)
            : base(AOwner)
        {
        }

        public enum CreateMarker : byte
        {
            /// <summary>
            /// This is the only value. The constructor accepts it as an optional argument and never
            /// reads it.
            /// </summary>
            Default,
        }
    }
}
