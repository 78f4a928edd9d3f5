/*
 * Prints the template catalogue through the TCyveviaReport base. Header prints the current date
 * and time, a page label, the title, the folder path and the column headings. Body prints one row
 * for each entry, and its columns sit at the same x positions 0, 80 and 160 as those headings. The
 * list it prints is the view model's own collection, so rows deleted or renamed in the dialog show
 * up in the printout.
 */
using System;
using System.Linq;
using AlreVia;
using AuditBasicUnit;
using WeltaTix.Properties;
using ReportTypesUnit;
using System.Collections.ObjectModel;
using DataProviderUnit;
using DataProviderInterfaceUnit;

namespace WeltaTix.Dialogs.AuditTemplateFileCatalogueDlg
{
    class AuditTemplateFileCatalogueReport : TCyveviaReport
    {
        /// <summary>
        /// Font codes passed as-is to TextPrint.
        /// </summary>
        const string cFontSizeNormal = "NM";
        const string cFontSizeNormalBold = "BM";
        const string cFontSizeLargeBold = "H2";
        /// <summary>
        /// Passed to TextPrint as the width argument in every call.
        /// </summary>
        const int cAutoSize = -1;

        ObservableCollection<AuditTemplateFile> list;
        string path;
        
        /// <summary>
        /// The data provider and an empty string go to the base constructor; list and path are kept
        /// for Header and Body.
        /// </summary>
        public AuditTemplateFileCatalogueReport(IDataProvider dataProvider, ObservableCollection<AuditTemplateFile> list, string path)
            : base(dataProvider, string.Empty)
        {
            this.list = list;
            this.path = path;
        }

        public override void Header(int aPage)
        {
            string lStr;
            DateTime lTime;

            // Date and time
            lTime = DateTime.Now;
            lStr = AuditBasicUnit.TAuditBasic.GetMsgText(260) + " " + DateTime.Now.ToString("d") + ", " + TAuditBasic.TimeStr(lTime);
            // Printed at x 0; the page label below starts at 160 on the same row.
            TextPrint(lStr, 0, cFontSizeNormal, TTabAlignment.LeftAdjust, cAutoSize, null, false);

            // Page
            PageNumberPrint(AuditBasicUnit.TAuditBasic.GetMsgText(261) + "   %P", 160, cFontSizeNormal, TTabAlignment.LeftAdjust, null);
            NewRow(TRowSpacing.OneLine);
            NewRow(TRowSpacing.OneLine);

            // Title
            TextPrint(WeltaTix.Properties.Resources.AuditTemplateFileCatalogue_Title, 0, cFontSizeLargeBold, TTabAlignment.LeftAdjust, cAutoSize, null, false);
            NewRow(TRowSpacing.NoSpacing);
            NewRow(TRowSpacing.NoSpacing);
            NewRow(TRowSpacing.NoSpacing);

            // Path
            TextPrint(AuditBasicUnit.TAuditBasic.GetMsgText(263), 0, cFontSizeNormalBold, TTabAlignment.LeftAdjust, cAutoSize, null, false);
            NewRow();
            // The folder that was scanned, as held by the view model when Print was called.
            TextPrint(path, 0, cFontSizeNormal, TTabAlignment.LeftAdjust, cAutoSize, null, false);
            NewRow(TRowSpacing.NoSpacing);
            NewRow(TRowSpacing.NoSpacing);
            NewRow(TRowSpacing.NoSpacing);
            
            // Column headings
            TextPrint(WeltaTix.Properties.Resources.AuditTemplateFileCatalogue_Column_Description, 0, cFontSizeNormalBold, TTabAlignment.LeftAdjust, cAutoSize, null, false);
            // The x positions 0, 80 and 160 must match those in Body, or the headings will not
            // line up with the data.
            TextPrint(WeltaTix.Properties.Resources.AuditTemplateFileCatalogue_Column_FileName, 80, cFontSizeNormalBold, TTabAlignment.LeftAdjust, cAutoSize, null, false);
            TextPrint(WeltaTix.Properties.Resources.AuditTemplateFileCatalogue_Column_Date, 160, cFontSizeNormalBold, TTabAlignment.LeftAdjust, cAutoSize, null, false);
            NewRow(TRowSpacing.NoSpacing);
        }

        public override void Body()
        {
            int n = list.Count();

            for (int i = 0; i < n; i++)
            {
                // Id holds the description, so it fills the first column under the description
                // heading.
                TextPrint(list[i].Id, 0, cFontSizeNormal, TTabAlignment.LeftAdjust, cAutoSize, null, false);
                TextPrint(list[i].FileName, 80, cFontSizeNormal, TTabAlignment.LeftAdjust, cAutoSize, null, false);
                TextPrint(list[i].Date, 160, cFontSizeNormal, TTabAlignment.LeftAdjust, cAutoSize, null, false);
                NewRow(TRowSpacing.NoSpacing);
            }
        }
    }
}
