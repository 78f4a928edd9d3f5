/*
 * Modal dialog that asks for a report name and whether the report depends on the financial year.
 * Execute puts the given values into the controls, shows the form and copies the values back only
 * on OK, and frees the form in all cases. When OK is pressed, FormCloseQuery keeps the dialog open
 * while the trimmed name is empty, and asks before closing on a name that FindWpWithTitle already
 * finds in the application's active storage.
 */
using System;
using Borland.Vcl.Units;

namespace RptName
{
    public class TGetRptNameForm : Borland.Vcl.TForm
    {
        private const ushort VK_F1 = 0x70;

        public Borland.Vcl.TButton OkButton;
        public Borland.Vcl.TButton CancelButton;
        public Borland.Vcl.TButton HelpButton;
        public Borland.Vcl.TEdit Edit;
        public Borland.Vcl.TLabel Label1;
        public Borland.Vcl.TCheckBox YearDepCheckBox;
        public Borland.Vcl.TBevel Bevel1;
        internal int FYear;

        /// <summary>
        /// Runs only for OK, where CanClose starts false. A blank name keeps the dialog open, an
        /// existing name closes it only on Yes, and any other name closes it. Cancel is left alone.
        /// </summary>
        public void FormCloseQuery(System.Object Sender, ref bool CanClose)
        {
            AuditStorageUnit.TAuditStorageUnit AuditAppStorage = AuditAppUnit.Units.AuditAppUnit.AuditApp.ActiveStorageUnit;
            if ((this.ModalResult == Borland.Vcl.TModalResult.mrOk))
            {
                CanClose = false;
                System.String RptName = SysUtils.Trim(this.Edit.Text);
                if ((System.String.Compare(RptName, "") != 0))
                    if ((AuditWpRoutinesUnit.TWpRoutines.FindWpWithTitle(AuditAppStorage, RptName, this.YearDepCheckBox.Checked,
                        FYear) != null))
                        CanClose = (CYVEVIAMessagesUnit.TMEPMessages.AskMsg(204, "Rapporten finns redan. Vill du skriva över?",
                            CYVEVIAMessagesUnit.TAskMsgBtn.FoYesNoMB) == CYVEVIAMessagesUnit.TAskMsgResult.Yes);
                    else
                        CanClose = true;
            }
        }

        public void HelpButtonClick(System.Object Sender)
        {
            HelpSystemUnit.THelpSystem.ShowHelp("Skapa_rapport_dokument_Dialog");
        }

        public void FormKeyDown(System.Object Sender, ref ushort Key, Borland.Vcl.TShiftState Shift)
        {
            // F1 opens help only when no modifier key is held down.
            if ((Key == VK_F1) && (Shift == default(Borland.Vcl.TShiftState)))
                this.HelpButtonClick(Sender);
        }

        /// <summary>
        /// The name is copied back untrimmed, because trimming happens only for the close check.
        /// FYear is used only by that check.
        /// </summary>
        public static bool Execute(ref System.String RptName, ref bool YearDep, int Year)
        {
            global::RptName.TGetRptNameForm GetRptNameForm = new global::RptName.TGetRptNameForm(null);
            bool Result;
            try
            {
                GetRptNameForm.Edit.Text = RptName;
                GetRptNameForm.YearDepCheckBox.Checked = YearDep;
                GetRptNameForm.FYear = Year;
                Result = (GetRptNameForm.ShowModal() == Borland.Vcl.Units.Controls.mrOk);
                if ((Result))
                {
                    RptName = GetRptNameForm.Edit.Text;
                    YearDep = GetRptNameForm.YearDepCheckBox.Checked;
                }
            }
            finally
            {
                GetRptNameForm.Free();
            }
            return Result;
        }

        public TGetRptNameForm(System.ComponentModel.Component AOwner)
            : base(AOwner)
        {
        }
    }
}
