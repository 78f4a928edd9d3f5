using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;
using AccountsManagerUIInterfaceUnit;
using BaseAppStorageUnit;
using ConvertAccountManagerUnit;
using HelpSystemUnit;
using CYVEVIAMessagesUnit;
using StorageTypes;
using StorageXmlIndexUnit;
#region ReConvertAccountsUnit
namespace ReConvertAccountsUnit
{
    public partial class TReConvertAccounts : IDisposable
    {
        internal static TReConvertAccounts FInstance;
        internal TConvertAccountManager FManager;
        internal string FSaveBasId;
        protected internal bool Disposed_;

        internal bool Init()
        {
            bool Result = false;
            // A chart already tagged with this GUID is only reconverted if the user answers Yes;
            // any other answer leaves storage untouched and Convert returns false.
            if (global::AuditAppUnit.Units.AuditAppUnit.AuditApp.ActiveStorageUnit.GetMetadataValue(TReMetaData.mdChartOfAccounts) != "{49CA4231-9E8F-4146-BFDB-3D2636DDB83B}" || TMEPMessages.AskMsg(1446, "Den aktuella kontoplanen är redan BAS 2008. Vill du konvertera ändå?", TAskMsgBtn.Yes) == TAskMsgResult.Yes)
            {
                // The previous chart id is saved before the metadata is overwritten, so Undo can
                // restore it if Execute fails.
                FSaveBasId = global::AuditAppUnit.Units.AuditAppUnit.AuditApp.ActiveStorageUnit.GetMetadataValue(TReMetaData.mdChartOfAccounts);
                FManager = new TConvertAccountManager(global::AuditAppUnit.Units.AuditAppUnit.AuditApp.ActiveStorageUnit.AccountsManager, "convert-from-bas96.xml", "convert-from-bas96-groups.xml");
                // The chart is tagged as converted before Execute runs, so during conversion the
                // metadata already reports the new chart.
                global::AuditAppUnit.Units.AuditAppUnit.AuditApp.ActiveStorageUnit.SetMetadataValue(TReMetaData.mdChartOfAccounts, "{49CA4231-9E8F-4146-BFDB-3D2636DDB83B}");
                Result = true;
            }

            return Result;
        }

        internal void Undo()
        {
            global::AuditAppUnit.Units.AuditAppUnit.AuditApp.ActiveStorageUnit.SetMetadataValue(TReMetaData.mdChartOfAccounts, FSaveBasId);
        }

        public TReConvertAccounts()
        {
            // The static FInstance lets the static ConvertAccount reach the manager of the
            // conversion currently running; only one conversion can be active at a time.
            FInstance = this;
        }

        /// <summary>
        /// Maps an old account id to its new id; ids with no conversion entry are returned
        /// unchanged. Only valid between Init and Dispose, since FInstance is cleared on dispose
        /// and FManager is set in Init.
        /// </summary>
        public static string ConvertAccount([In] string AccountId)
        {
            global::ConvertAccountListUnit.TConvertAccount Account;
            Account = FInstance.FManager.GetConvertAccount(AccountId);
            if (Account != null)
                return Account.NewId;
            else
                return AccountId;
        }

        public static bool Convert()
        {
            TReConvertAccounts ReConvertAccounts;
            bool Result = false;
            ReConvertAccounts = new TReConvertAccounts();
            try
            {
                if (ReConvertAccounts.Init())
                {
                    // On failure the metadata is reset to the saved id; account changes made by
                    // Execute itself are not reverted here.
                    Result = ReConvertAccounts.FManager.Execute(true, false, global::AuditAppUnit.Units.AuditAppUnit.AuditApp.ActiveStorageUnit.CountrySpecific, true);
                    if (!Result)
                        ReConvertAccounts.Undo();
                }
            }
            finally
            {
                // Free runs even if Init or Execute throws, clearing FInstance and releasing the
                // manager.
                ReConvertAccounts.Free();
            }

            return Result;
        }

        public virtual void Dispose()
        {
            if (!Disposed_)
            {
                // Cleared first so ConvertAccount cannot reach a manager that is being freed.
                FInstance = null;
                if (FManager != null)
                    FManager.Free();
                Disposed_ = true;
            }
        }

        public void Free() => TObjectHelper.Free(this);
    }
}
#endregion

#region TemporarySveSieOptionDlgUnit
namespace TemporarySveSieOptionDlgUnit
{
    public partial class TTmpSieOptionsForm : TForm
    {
        private const ushort VK_F1 = 112;

        public TCheckBox ImportPrevYearCheckBox;
        public TButton Button1;
        public TButton Button2;
        public TButton HelpButton;
        public TListView FileInfoListView;
        internal TStringList FDataList;

        public void FormShow(object Sender)
        {
            int LeftCol = 100;
            int RightCol = 300;
            FileInfoListView.Columns.Clear();
            FileInfoListView.Columns.Add();
            FileInfoListView.Columns.Add();
            FileInfoListView.Columns[0].Caption = "Beskrivning";
            if (Forms.Screen.PixelsPerInch > 96)
            {
                // Scales the 96-DPI base widths, e.g. at 144 DPI the left column becomes 150 and
                // the right 450.
                LeftCol = (int)checked((long)System.Math.Round(LeftCol / (double)96 * Forms.Screen.PixelsPerInch));
                RightCol = (int)checked((long)System.Math.Round(RightCol / (double)96 * Forms.Screen.PixelsPerInch));
            }

            FileInfoListView.Columns[0].Width = (TWidth)LeftCol;
            FileInfoListView.Columns[1].Caption = "Sie-filens värden";
            FileInfoListView.Columns[1].Width = (TWidth)RightCol;
            TListItem ListItem;
            ListItem = FileInfoListView.Items.Add();
            ListItem.Caption = "Företag";
            // DataList must hold at least eight entries in this fixed order: company, org. no.,
            // current year, previous year, client number, address, postal code, postal town.
            ListItem.SubItems.Add(FDataList[0]);
            ListItem = FileInfoListView.Items.Add();
            ListItem.Caption = "Org.nr";
            ListItem.SubItems.Add(FDataList[1]);
            ListItem = FileInfoListView.Items.Add();
            ListItem.Caption = "Innevarande år";
            ListItem.SubItems.Add(FDataList[2]);
            ListItem = FileInfoListView.Items.Add();
            ListItem.Caption = "Föregående år";
            ListItem.SubItems.Add(FDataList[3]);
            ListItem = FileInfoListView.Items.Add();
            ListItem.Caption = "Klientnummer";
            ListItem.SubItems.Add(FDataList[4]);
            ListItem = FileInfoListView.Items.Add();
            ListItem.Caption = "Adress";
            ListItem.SubItems.Add(FDataList[5]);
            ListItem = FileInfoListView.Items.Add();
            ListItem.Caption = "Postnummer";
            ListItem.SubItems.Add(FDataList[6]);
            ListItem = FileInfoListView.Items.Add();
            ListItem.Caption = "Postadress";
            ListItem.SubItems.Add(FDataList[7]);
        }

        public void HelpButtonClick(object Sender)
        {
            THelpSystem.ShowHelp("SIEImport_ett");
        }

        public void FormKeyDown(object Sender, ref ushort Key, TShiftState Shift)
        {
            // F1 opens help only with no Shift, Ctrl or Alt held.
            if (Key == VK_F1 && Shift == 0)
                HelpButtonClick(Sender);
        }

        [TMethod(4)]
        public static bool ShowDlg(TTmpSieOptionsForm.pw Self, TStringList DataList, ref bool ImportPrevYear)
        {
            TTmpSieOptionsForm Dlg;
            bool Result;
            Dlg = new TTmpSieOptionsForm(null);
            try
            {
                Dlg.DataList = DataList;
                Dlg.ImportPrevYearCheckBox.Checked = ImportPrevYear;
                // Only a modal result of 1 counts as accepted; the caller's ImportPrevYear is left
                // unchanged on cancel.
                Result = Dlg.ShowModal() == Borland.Vcl.Units.Controls.mrOk;
                if (Result)
                    ImportPrevYear = Dlg.ImportPrevYearCheckBox.Checked;
            }
            finally
            {
                Dlg.Free();
            }

            return Result;
        }

        [Browsable(false)]
        public TStringList DataList
        {
            get
            {
                return FDataList;
            }

            set
            {
                FDataList = value;
            }
        }

        public TTmpSieOptionsForm(Component AOwner) : base(AOwner)
        {
        }
    }
}
#endregion

#region ClosingOfBooksImportUnit
namespace ClosingOfBooksImportUnit
{
    public partial class TStorageReadClosingOfBooks : TStorageReadEntry
    {
        internal string FTempFileName;

        public override void ReadData(ref TStream aStream, [In] int aIndex, object aInfo)
        {
            // The base reads into the stream from GetInputStream; freeing it afterwards closes the
            // temp file so TempFileName can be opened by the caller.
            base.ReadData(ref aStream, aIndex, aInfo);
            object TempStream = aStream;
            SysUtils.FreeAndNil(ref TempStream);
            aStream = TempStream as TStream;
        }

        public override TStream GetInputStream([In] int aIndex, object aInfo)
        {
            // A new temp file name is created on every call, so TempFileName refers only to the
            // most recent read.
            FTempFileName = global::CyveviaSystemUtils.TFileUtils.GetTempFileName(true, "");
            return new TFileStream(FTempFileName, 65535);
        }

        [Browsable(false)]
        public string TempFileName
        {
            get
            {
                return FTempFileName;
            }
        }

        public TStorageReadClosingOfBooks(IXMLEntryType aIndexNode, TStorageMetaData MetaData) : base(aIndexNode, MetaData)
        {
        }
    }
}
#endregion

#if GRABBAG_REPEAT // repeat of AuditExceptionUnit/EStorageWrongPassword.cs
#region AuditExceptionUnit
namespace AuditExceptionUnit
{
    public class EStorageWrongPassword : EStorageException
    {
        public EStorageWrongPassword() : base()
        {
        }

        public EStorageWrongPassword(string message) : base(message)
        {
        }

        public EStorageWrongPassword(string message, System.Exception innerException) : base(message, innerException)
        {
        }
    }
}
#endregion
#endif

#region NewYearDocumentationPdfUnit
namespace NewYearDocumentationPdfUnit
{
    public partial class TNewYearDocumentationPdf
    {
        internal static INewYearDocumentationPdf FInstance;

        internal static INewYearDocumentationPdf GetInterface()
        {
            return FInstance;
        }

        public static void SetInterface(INewYearDocumentationPdf NewInterface)
        {
            FInstance = NewInterface;
        }

        [TMethod(4)]
        public static TAskResultNewYearDocumentationPdf AskNewYearDocumentationPdf(TNewYearDocumentationPdf.pz Self)
        {
            // SetInterface must be called before this, since a null interface is used without a
            // check.
            return GetInterface().AskNewYearDocumentationPdf();
        }

        public TNewYearDocumentationPdf() : base()
        {
        }
    }
}
#endregion

#region UpdateSignAndDateFormUnit
namespace UpdateSignAndDateFormUnit
{
    public partial struct TUpdateSignAndDateOptions
    {
        public bool IndependentAnalyze;
        public bool CompanyDescription;
        public bool RoutineDescription;
        public bool BookkeepingRoutines;
        public bool AuditPlanning;
        public bool OtherForms;
        public byte[] Signum;
        public byte[] Date;

        public void __Initialize__()
        {
            // Each string field is a 101-byte buffer, allocated here because struct fields start
            // out null.
            Signum = new byte[101];
            Date = new byte[101];
        }

        public void CopyShortStrings()
        {
            // Clones the buffers so a copied struct does not share its arrays with the original.
            Signum = (byte[])Signum.Clone();
            Date = (byte[])Date.Clone();
        }
    }
}
#endregion
