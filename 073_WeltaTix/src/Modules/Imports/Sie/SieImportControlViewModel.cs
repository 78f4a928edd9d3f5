/*
 * Prepares the data for a dialog that lists SIE import errors in tabs and can print them. The
 * constructor stores the error list and options, then InitPages runs one Split_ method per tab.
 * Each Split_ method builds a TabInfo with its column layout, captions and the errors of one type,
 * and marks it visible only when it received at least one error. After all tabs exist, button
 * state is set from cancelWhenError, the tab to select is chosen, and all tabs are hidden when at
 * most one is visible. PrintCommand sends the whole view model to a report preview whose page
 * orientation depends on which tabs hold rows.
 */
using System;
using System.Collections.Generic;

using WeltaTix.ViewModel;
using System.Windows.Input;
using WeltaTix.Commands;

namespace WeltaTix.Modules.Imports.Sie
{
    public class SieImportControlViewModel : ViewModelBase
    {

        /// <summary>
        /// When true the dialog offers only a close button; when false it shows cancel and an
        /// import button, see AdjustButtons.
        /// </summary>
        private bool cancelWhenError;
        /// <summary>
        /// Tab the caller wants shown first; used by SelectPreferrerdTab only if that tab ends up
        /// with errors.
        /// </summary>
        private ISieImportControlServiceUnit.TSieImportControlTabIndex startTab;

        public bool CancelButtonVisible { get; private set; }
        public bool HelpButtonVisible { get; private set; }
        public string OkButtonCaption { get; private set; }

        public BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit { get; private set; }
        public List<ISieImportControlServiceUnit.TSieImportError> ErrorList { get; private set; }
        public String Title { get; private set; }
        public String FileName { get; private set; }

        public TabInfo SieOpeningTestInfo { get; private set; }
        public TabInfo SieClosingTestInfo { get; private set; }
        public TabInfo SieFileYearTestInfo { get; private set; }
        public TabInfo SieKTYPInfo { get; private set; }
        public TabInfo DuplicatedVouchersInfo { get; private set; }
        public TabInfo IncorrectBalanceInfo { get; private set; }
        public TabInfo SieFileJournalEntryNotBalancedTestInfo { get; private set; }

        public ICommand PrintCommand { get; private set; }

        /// <summary>
        /// Index of the selected tab in the fixed order 0 to 6 used by SelectPreferrerdTab; it
        /// stays at its default of 0 when no rule matches.
        /// </summary>
        public int Selected { get; set; }
        public SieImportControlViewModel(BaseAppStorageUnit.TBaseAppStorageUnit appStorageUnit, List<ISieImportControlServiceUnit.TSieImportError> errorList, string fileName, bool cancelWhenError, ISieImportControlServiceUnit.TSieImportControlTabIndex startTab)
        {
            Title = Properties.Resources.SieImportControlView_Title;
            AppStorageUnit = appStorageUnit;
            ErrorList = errorList;
            FileName = fileName;
            this.cancelWhenError = cancelWhenError;
            this.startTab = startTab;
            // The command is created before InitPages, so it exists even if building the tabs
            // throws.
            PrintCommand = new DelegateCommand(PrintCommandExecute, CanPrintCommand);

            // Must run after ErrorList and FileName are set, because every Split_ method iterates
            // ErrorList and most put FileName into their header; a null ErrorList makes the first
            // foreach throw a NullReferenceException.
            InitPages();
        }

        /// <summary>
        /// Turns a tab's visibility into 1 or 0 so the visible tabs can be counted by adding.
        /// </summary>
        private int VisibleOne(TabInfo TabInfo)
        {
            return TabInfo.Visible ? 1 : 0;
        }

        private void InitPages()
        {
            
            // All seven Split_ calls must come before SelectPreferrerdTab and the count below,
            // because both read Visible on every TabInfo and would throw on a null one.
            Split_SieOpeningTest(ErrorList);
            Split_SieClosingTest(ErrorList);
            Split_SieFileYearTest(ErrorList);
            Split_SieKTYP(ErrorList);
            Split_DuplicatedVouchers(ErrorList);
            Split_IncorrectBalance(ErrorList);
            Split_SieFileJournalEntryNotBalanced(ErrorList);
            AdjustButtons();
            // Selection is chosen before the hiding below, so when only one tab has errors
            // Selected still points at that tab's index.
            SelectPreferrerdTab();

            //kolla om bara en flik ska visas i listan, dölj isåfall
            if ((VisibleOne(this.SieOpeningTestInfo)
                    + VisibleOne(this.SieClosingTestInfo)
                    + VisibleOne(this.SieFileYearTestInfo)
                    + VisibleOne(this.SieKTYPInfo)
                    + VisibleOne(this.DuplicatedVouchersInfo)
                    + VisibleOne(this.IncorrectBalanceInfo)
                    + VisibleOne(this.SieFileJournalEntryNotBalancedTestInfo)) <= 1)
            {
                // Worked case: with errors of only the duplicate-voucher type the sum is
                // 0+0+0+0+1+0+0 = 1, so every tab is hidden; with no errors at all the sum is 0
                // and the result is the same.
                this.SieOpeningTestInfo.Visible = false;
                this.SieClosingTestInfo.Visible = false;
                this.SieFileYearTestInfo.Visible = false;
                this.SieKTYPInfo.Visible = false;
                this.DuplicatedVouchersInfo.Visible = false;
                this.IncorrectBalanceInfo.Visible = false;
                this.SieFileJournalEntryNotBalancedTestInfo.Visible = false;
            }

        }

        /// <summary>
        /// Only sets the three button properties from cancelWhenError; the help button is visible
        /// in both cases.
        /// </summary>
        private void AdjustButtons()
        {
            if (cancelWhenError)
            {
                CancelButtonVisible = false;
                OkButtonCaption = Properties.Resources.SieImportControlView_Close;
            }
            else
            {
                CancelButtonVisible = true;
                OkButtonCaption = Properties.Resources.SieImportControlView_Import;
            }

            HelpButtonVisible = true;

        }

        /// <summary>
        /// With a preferred tab, that tab is selected only if it is visible, and there is no
        /// fallback: for example startTab set to SieKTYPInfo with no KTYP errors leaves Selected
        /// unchanged. Without a preferred tab the first visible tab in index order wins.
        /// </summary>
        private void SelectPreferrerdTab()
        {
            if (!(startTab == ISieImportControlServiceUnit.TSieImportControlTabIndex.noPreferedTab))
            {
                if (startTab == ISieImportControlServiceUnit.TSieImportControlTabIndex.SieOpeningTestInfo
                    && SieOpeningTestInfo.Visible) Selected = 0;
                else if (startTab == ISieImportControlServiceUnit.TSieImportControlTabIndex.SieClosingTestInfo
                    && SieClosingTestInfo.Visible) Selected = 1;
                else if (startTab == ISieImportControlServiceUnit.TSieImportControlTabIndex.SieFileYearTestInfo
                    && SieFileYearTestInfo.Visible) Selected = 2;
                else if (startTab == ISieImportControlServiceUnit.TSieImportControlTabIndex.SieKTYPInfo
                    && SieKTYPInfo.Visible) Selected = 3;
                else if (startTab == ISieImportControlServiceUnit.TSieImportControlTabIndex.DuplicatedVouchersInfo
                    && DuplicatedVouchersInfo.Visible) Selected = 4;
                else if (startTab == ISieImportControlServiceUnit.TSieImportControlTabIndex.IncorrectBalanceInfo
                    && IncorrectBalanceInfo.Visible) Selected = 5;
                else if (startTab == ISieImportControlServiceUnit.TSieImportControlTabIndex.SieFileJournalEntryNotBalancedTestInfo
                    && SieFileJournalEntryNotBalancedTestInfo.Visible) Selected = 6;
            }
            else
            {
                //Default order
                if (SieOpeningTestInfo.Visible) Selected = 0;
                else if (SieClosingTestInfo.Visible) Selected = 1;
                else if (SieFileYearTestInfo.Visible) Selected = 2;
                else if (SieKTYPInfo.Visible) Selected = 3;
                else if (DuplicatedVouchersInfo.Visible) Selected = 4;
                else if (IncorrectBalanceInfo.Visible) Selected = 5;
                else if (SieFileJournalEntryNotBalancedTestInfo.Visible) Selected = 6;
            }
        }

        /// <summary>
        /// Collects errors of type SieOpeningDiffFinacialYearError into a five-column tab. The
        /// third and fourth column captions get the balance dates of the first matching error
        /// appended.
        /// </summary>
        private void Split_SieOpeningTest(List<ISieImportControlServiceUnit.TSieImportError> errorList)
        {
            TabInfo tabInfoPtr = new TabInfo();
            bool firstFind = true;

            tabInfoPtr.Columns.Add(new ColumnInfo(Properties.Resources.SieImportControlView_ColumnAccountNo, 55, Borland.Vcl.TAlignment.taLeftJustify, 15));
            tabInfoPtr.Columns.Add(new ColumnInfo(Properties.Resources.SieImportControlView_ColumnAccountName, 200, Borland.Vcl.TAlignment.taLeftJustify, 50));
            tabInfoPtr.Columns.Add(new ColumnInfo(Properties.Resources.SieImportControlView_ColumnCbInAccountManager, 220, Borland.Vcl.TAlignment.taRightJustify, 67));
            tabInfoPtr.Columns.Add(new ColumnInfo(Properties.Resources.SieImportControlView_ColumnObInFile, 220, Borland.Vcl.TAlignment.taRightJustify, 67));
            tabInfoPtr.Columns.Add(new ColumnInfo(Properties.Resources.SieImportControlView_ColumnDeviation, 180, Borland.Vcl.TAlignment.taRightJustify, 40));

            tabInfoPtr.TabCaption = Properties.Resources.SieImportControlView_SieOpeningTest_TabCaption;
            tabInfoPtr.Header = String.Format(Properties.Resources.SieImportControlView_SieOpeningTest_Header, FileName);
            tabInfoPtr.Description = Properties.Resources.SieImportControlView_SieOpeningTest_Description;

            foreach (ISieImportControlServiceUnit.TSieImportError error in errorList)
            {
                if (error is SieOpeningDiffFinacialYearError)
                {
                    // The guard keeps the captions from growing by one more pair of dates for
                    // every further matching error; later errors' dates are ignored.
                    if (firstFind)
                    {
                        SieOpeningDiffFinacialYearError SieOpeningDiffFinacialYearErrorTmp = error as SieOpeningDiffFinacialYearError;

                        // Column 2 takes the closing balance date and column 3 the opening balance
                        // date, separated from the caption text by one space.
                        tabInfoPtr.Columns[2].Caption = tabInfoPtr.Columns[2].Caption + " " + SieOpeningDiffFinacialYearErrorTmp.ClosingBalanceDate;
                        tabInfoPtr.Columns[3].Caption = tabInfoPtr.Columns[3].Caption + " " + SieOpeningDiffFinacialYearErrorTmp.OpeningBalanceDate;
                        firstFind = false;
                    }

                    tabInfoPtr.Source.Add(error);
                }
            }

            // The tab is shown only if at least one error of its type was found; the same rule is
            // used by every Split_ method.
            tabInfoPtr.Visible = tabInfoPtr.Source.Count > 0;
            
            SieOpeningTestInfo = tabInfoPtr;
        }

        /// <summary>
        /// Same pattern as Split_SieOpeningTest, but for SieClosingDiffFinacialYearError and with
        /// the file and account balance columns in the other order; its third and fourth captions
        /// also get the dates of the first match only.
        /// </summary>
        private void Split_SieClosingTest(List<ISieImportControlServiceUnit.TSieImportError> errorList)
        {
            TabInfo tabInfoPtr = new TabInfo();
            bool firstFind = true;

            tabInfoPtr.Columns.Add(new ColumnInfo(Properties.Resources.SieImportControlView_ColumnAccountNo, 55, Borland.Vcl.TAlignment.taLeftJustify, 15));
            tabInfoPtr.Columns.Add(new ColumnInfo(Properties.Resources.SieImportControlView_ColumnAccountName, 200, Borland.Vcl.TAlignment.taLeftJustify, 50));
            tabInfoPtr.Columns.Add(new ColumnInfo(Properties.Resources.SieImportControlView_ColumnCbInFile, 220, Borland.Vcl.TAlignment.taRightJustify, 67));
            tabInfoPtr.Columns.Add(new ColumnInfo(Properties.Resources.SieImportControlView_ColumnObInAccountsBalance, 220, Borland.Vcl.TAlignment.taRightJustify, 67));
            tabInfoPtr.Columns.Add(new ColumnInfo(Properties.Resources.SieImportControlView_ColumnDeviation, 180, Borland.Vcl.TAlignment.taRightJustify, 40));

            tabInfoPtr.TabCaption = Properties.Resources.SieImportControlView_SieClosingTest_TabCaption;
            tabInfoPtr.Header = String.Format(Properties.Resources.SieImportControlView_SieClosingTest_Header, FileName);
            tabInfoPtr.Description = Properties.Resources.SieImportControlView_SieClosingTest_Description;

            foreach (ISieImportControlServiceUnit.TSieImportError error in errorList)
            {
                if (error is SieClosingDiffFinacialYearError)
                {
                    if (firstFind)
                    {
                        SieClosingDiffFinacialYearError SieClosingDiffFinacialYearErrorTmp = error as SieClosingDiffFinacialYearError;

                        tabInfoPtr.Columns[2].Caption = tabInfoPtr.Columns[2].Caption + " " + SieClosingDiffFinacialYearErrorTmp.ClosingBalanceDate;
                        tabInfoPtr.Columns[3].Caption = tabInfoPtr.Columns[3].Caption + " " + SieClosingDiffFinacialYearErrorTmp.OpeningBalanceDate;
                        firstFind = false;
                    }

                    tabInfoPtr.Source.Add(error);
                }
            }

            tabInfoPtr.Visible = tabInfoPtr.Source.Count > 0;

            SieClosingTestInfo = tabInfoPtr;
        }

        /// <summary>
        /// Lists SieDiffAccountError entries in six columns; unlike the opening and closing tabs,
        /// no captions are changed from the error data.
        /// </summary>
        private void Split_SieFileYearTest(List<ISieImportControlServiceUnit.TSieImportError> errorList)
        {
            TabInfo tabInfoPtr = new TabInfo();

            tabInfoPtr.Columns.Add(new ColumnInfo(Properties.Resources.SieImportControlView_ColumnAccountNo, 55, Borland.Vcl.TAlignment.taLeftJustify, 15));
            tabInfoPtr.Columns.Add(new ColumnInfo(Properties.Resources.SieImportControlView_ColumnAccountName, 200, Borland.Vcl.TAlignment.taLeftJustify, 60));
            tabInfoPtr.Columns.Add(new ColumnInfo(Properties.Resources.SieImportControlView_ColumnFinancialYearCB_OB, 150, Borland.Vcl.TAlignment.taLeftJustify, 25));
            tabInfoPtr.Columns.Add(new ColumnInfo(Properties.Resources.SieImportControlView_ColumnCbPrevYear, 150, Borland.Vcl.TAlignment.taRightJustify, 50));
            tabInfoPtr.Columns.Add(new ColumnInfo(Properties.Resources.SieImportControlView_ColumnObCurrentYear, 150, Borland.Vcl.TAlignment.taRightJustify, 50));
            tabInfoPtr.Columns.Add(new ColumnInfo(Properties.Resources.SieImportControlView_ColumnDeviation, 150, Borland.Vcl.TAlignment.taRightJustify, 50));

            tabInfoPtr.TabCaption = Properties.Resources.SieImportControlView_SieFileYear_TabCaption;
            tabInfoPtr.Header = String.Format(Properties.Resources.SieImportControlView_SieFileYear_Header, FileName);
            tabInfoPtr.Description = Properties.Resources.SieImportControlView_SieFileYear_Description;

            foreach (ISieImportControlServiceUnit.TSieImportError error in errorList)
                if(error is SieDiffAccountError) tabInfoPtr.Source.Add(error);

            tabInfoPtr.Visible = tabInfoPtr.Source.Count > 0;
            
            SieFileYearTestInfo = tabInfoPtr;
        }

        /// <summary>
        /// Three-column tab for SieAccountKTYPError entries.
        /// </summary>
        private void Split_SieKTYP(List<ISieImportControlServiceUnit.TSieImportError> errorList)
        {
            TabInfo tabInfoPtr = new TabInfo();

            tabInfoPtr.Columns.Add(new ColumnInfo(Properties.Resources.SieImportControlView_ColumnAccountNo, 55, Borland.Vcl.TAlignment.taLeftJustify, 15));
            tabInfoPtr.Columns.Add(new ColumnInfo(Properties.Resources.SieImportControlView_ColumnAccountName, 200, Borland.Vcl.TAlignment.taLeftJustify, 60));
            tabInfoPtr.Columns.Add(new ColumnInfo(Properties.Resources.SieImportControlView_ColumnAccountType, 180, Borland.Vcl.TAlignment.taLeftJustify, 50));

            tabInfoPtr.TabCaption = Properties.Resources.SieImportControlView_SieKTYP_TabCaption;
            tabInfoPtr.Header = String.Format(Properties.Resources.SieImportControlView_SieAccountKTYP_Header, FileName);
            tabInfoPtr.Description = Properties.Resources.SieImportControlView_SieAccountKTYP_Description;

            foreach (ISieImportControlServiceUnit.TSieImportError error in errorList)
            {
                if (error is SieAccountKTYPError) tabInfoPtr.Source.Add(error);
            }

            tabInfoPtr.Visible = tabInfoPtr.Source.Count > 0;
            
            SieKTYPInfo = tabInfoPtr;
        }

        /// <summary>
        /// Three-column tab for DuplicateJournalEntryError entries; Header and Description are not
        /// set here, so they keep TabInfo's default of null.
        /// </summary>
        private void Split_DuplicatedVouchers(List<ISieImportControlServiceUnit.TSieImportError> errorList)
        {
            TabInfo tabInfoPtr = new TabInfo();

            tabInfoPtr.Columns.Add(new ColumnInfo(Properties.Resources.SieImportControlView_ColumnVoucher, 70, Borland.Vcl.TAlignment.taLeftJustify, 30));
            tabInfoPtr.Columns.Add(new ColumnInfo(Properties.Resources.SieImportControlView_ColumnDate, 80, Borland.Vcl.TAlignment.taLeftJustify, 30));
            tabInfoPtr.Columns.Add(new ColumnInfo(Properties.Resources.SieImportControlView_ColumnText, 300, Borland.Vcl.TAlignment.taLeftJustify, 150));
            
            tabInfoPtr.TabCaption = Properties.Resources.SieImportControlView_DuplicatedVouchers_TabCaption;

            foreach (ISieImportControlServiceUnit.TSieImportError error in errorList)
            {
                if (error is DuplicateJournalEntryError) tabInfoPtr.Source.Add(error);
            }

            tabInfoPtr.Visible = tabInfoPtr.Source.Count > 0;

            DuplicatedVouchersInfo = tabInfoPtr;
        }

        /// <summary>
        /// One wide column for SieBalanceImportError entries, the only tab that sets PrintRows to
        /// false.
        /// </summary>
        private void Split_IncorrectBalance(List<ISieImportControlServiceUnit.TSieImportError> errorList)
        {
            TabInfo tabInfoPtr = new TabInfo();

            tabInfoPtr.Columns.Add(new ColumnInfo(Properties.Resources.SieImportControlView_ColumnChecksum, 570, Borland.Vcl.TAlignment.taLeftJustify, 30));
            
            tabInfoPtr.TabCaption = Properties.Resources.SieImportControlView_IncorrectBalance_TabCaption;
            tabInfoPtr.Header = String.Format(Properties.Resources.SieImportControlView_IncorrectBalance_Header, FileName);
            tabInfoPtr.Description = Properties.Resources.SieImportControlView_IncorrectBalance_Description;
            tabInfoPtr.PrintRows = false;

            foreach (ISieImportControlServiceUnit.TSieImportError error in errorList)
            {
                if (error is SieBalanceImportError)
                {
                    tabInfoPtr.Source.Add(error);
                }
            }

            tabInfoPtr.Visible = tabInfoPtr.Source.Count > 0;

            IncorrectBalanceInfo = tabInfoPtr;
        }

        /// <summary>
        /// Four-column tab listing JournalEntryNotBalancedError entries with debit, credit and
        /// difference.
        /// </summary>
        private void Split_SieFileJournalEntryNotBalanced(List<ISieImportControlServiceUnit.TSieImportError> errorList)
        {
            TabInfo tabInfoPtr = new TabInfo();

            tabInfoPtr.Columns.Add(new ColumnInfo(Properties.Resources.SieImportControlView_ColumnJournalEntry, 300, Borland.Vcl.TAlignment.taLeftJustify, 80));
            tabInfoPtr.Columns.Add(new ColumnInfo(Properties.Resources.SieImportControlView_ColumnSumDebet, 80, Borland.Vcl.TAlignment.taRightJustify, 30));
            tabInfoPtr.Columns.Add(new ColumnInfo(Properties.Resources.SieImportControlView_ColumnSumCredit, 80, Borland.Vcl.TAlignment.taRightJustify, 30));
            tabInfoPtr.Columns.Add(new ColumnInfo(Properties.Resources.SieImportControlView_ColumnDiff, 80, Borland.Vcl.TAlignment.taRightJustify, 30));

            tabInfoPtr.TabCaption = Properties.Resources.SieImportControlView_JournalEntryNotBalanced_TabCaption;
            tabInfoPtr.Header = String.Format(Properties.Resources.SieImportControlView_JournalEntryNotBalanced_Header, FileName);
            tabInfoPtr.Description = Properties.Resources.SieImportControlView_JournalEntryNotBalanced_Description;

            foreach (ISieImportControlServiceUnit.TSieImportError error in errorList)
                if(error is JournalEntryNotBalancedError) tabInfoPtr.Source.Add(error);

            tabInfoPtr.Visible = tabInfoPtr.Source.Count > 0;
            
            SieFileJournalEntryNotBalancedTestInfo = tabInfoPtr;
        }


        /// <summary>
        /// Printing is always enabled, even when no tab has rows.
        /// </summary>
        private bool CanPrintCommand()
        {
            return true;
        }

        /// <summary>
        /// The command always opens a preview of one copy; within this class Print is not called
        /// with preview false.
        /// </summary>
        private void PrintCommandExecute()
        {
            Print(true);
        }
        /// <summary>
        /// Paper width in millimetres minus the current page's left and right margins, truncated to
        /// an int; for example 297 − (10 + 10) = 277.
        /// </summary>
        private int PrintableAreaWidth(SieImportTestsReport reportObj)
        {
            return (int) Math.Truncate(ReportGeneratorManagerUnit.TReportGeneratorManager.GetInstance().PrinterDevice.PrinterPaperSizeMM.X - (reportObj.LeftMargin("", reportObj.CurrentPage) + reportObj.RightMargin("", reportObj.CurrentPage)));
        }

        private void Print(bool preview, int noOfPrintOuts = 1)
        {   

            // AppStorageUnit must be a TAuditStorageUnit here; for any other type the as cast
            // yields null and the GetDataProvider call throws a NullReferenceException.
            DataProviderInterfaceUnit.IDataProvider dataProvider = (AppStorageUnit as AuditStorageUnit.TAuditStorageUnit).GetDataProvider();

            // The report gets this view model, so it reads the tabs built by InitPages.
            SieImportTestsReport report = new SieImportTestsReport(dataProvider, Title, this, AppStorageUnit);

            // Landscape with 10-unit margins is used when any of the three balance-comparison tabs
            // has rows, and portrait otherwise. The orientation is set both on the report default
            // and on the shared printer device, so the device keeps it after this call.
            if (SieOpeningTestInfo.Source.Count > 0 || SieClosingTestInfo.Source.Count > 0 || SieFileYearTestInfo.Source.Count > 0) 
            {
                report.DefaultPageOrientation = Borland.Vcl.TPrinterOrientation.poLandscape;
                report.DefaultUserLeftMargin = 10;
                report.DefaultUserTopMargin = 10;
                report.DefaultUserRightMargin = 10;
                report.DefaultUserBottomMargin = 10;
                ReportGeneratorManagerUnit.TReportGeneratorManager.GetInstance().PrinterDevice.SetPaperOrientation(Borland.Vcl.TPrinterOrientation.poLandscape);
            }
            else
            {
                report.DefaultPageOrientation = Borland.Vcl.TPrinterOrientation.poPortrait;
                ReportGeneratorManagerUnit.TReportGeneratorManager.GetInstance().PrinterDevice.SetPaperOrientation(Borland.Vcl.TPrinterOrientation.poPortrait);
            }

            // Preview and printing both go through the shared report generator manager instance;
            // printing passes null as its second argument.
            if (preview)
                ReportGeneratorManagerUnit.TReportGeneratorManager.GetInstance().Preview(report);
            else
                ReportGeneratorManagerUnit.TReportGeneratorManager.GetInstance().Print(report, null);

        }

    }
} //Namespace
