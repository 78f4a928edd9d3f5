/*
 * Defines the summary company description model, which builds its page and adds its content to the
 * own report. PageFactory runs the inherited setup, then registers client and audit sign-and-date
 * entries, a description text memo and three flags that start false. AddOwnReportData reads a
 * heading from a temporary description frame and adds a note that is linked to the memo and the
 * three flags. It then appends risk-frame report data.
 */
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Delphi.System;


namespace MvCompanyDescriptionUnit
{
	[TUnitNameAttribute("MvCompanyDescriptionUnit")]
	public partial class TSummaryCompanyDescriptionModel : TMvCompanyDescriptionModel
	{
		/// <summary>
		/// Key of the text sub-model that PageFactory registers and AddOwnReportData reads back, so
		/// both places must use this same constant.
		/// </summary>
		public const string cDescriptiontextMemo = "descriptiontext-memo";

        public const string cOperationMemo = "operation-memo";
        public const string cStrategyMemo = "strategy-memo";
        public const string cManagementObjectiveMemo = "management-objective-memo";
        public const string cIndustryMemo = "industry-memo";

        /// <inheritdoc/>
        public override void PageFactory(MvNavigationTreeUnit.TMvFormItemMd ItemMd, [In]string FormCaption)
        {
            // Runs the inherited page setup before this class adds its own entries.
            base.PageFactory(ItemMd, FormCaption);

            // Registers client-responsibility and audit-responsibility sign-and-date entries on
            // this model, both with empty strings, 0 and false.
            TopPanelFrameUnit.TTopPanel_Frame.EstablishClientRespSignAndDateMd(TopPanelFrameUnit.TTopPanel_Frame.hb.boh, this, "", "", 0, false);
            TopPanelFrameUnit.TTopPanel_Frame.EstablishAuditRespSignAndDateMd(TopPanelFrameUnit.TTopPanel_Frame.hb.boh, this, "", "", 0, false);
            AddModel(new MvModelUnit.TStrMd(cDescriptiontextMemo, ""), true);
            // These three flag keys must match the string array in AddOwnReportData, or the report
            // note will not find them.
            AddModel(new MvModelUnit.TBoolMd("add-to-pm-description", false, true), true);
            AddModel(new MvModelUnit.TBoolMd("add-to-letter-description", false, true), true);
            AddModel(new MvModelUnit.TBoolMd("add-to-modified-description", false, true), true);

        }

        /// <inheritdoc/>
        public TSummaryCompanyDescriptionModel(MvNavigationTreeUnit.TMvFormItemMd ItemMd) : base(ItemMd)
        {
        }

        /// <summary>
        ///   Calls an overloaded constructor </summary>
        /// <param name="ModelElement">
        ///   See TMd.Create(XMLNode)</param>
        /// <param name="FileVersion">
        ///   See TMd.Create(XMLNode)</param>
        [TIdentifierAttribute("CreateXml")]
        public TSummaryCompanyDescriptionModel(Borland.Vcl.IXMLNode ModelElement, string FileVersion, [In, Optional] MvModelUnit.TMd.__n61fe8b8c67aa6043a72eb7fa o) : base(ModelElement, FileVersion, o)
        {
        }

        /// <inheritdoc/>
        public override void AddOwnReportData(BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, MvNavigationTreeUnit.TItemMd TreeMd, ReTypes.TOwnReportOptions ReportOptions, PrintOwnReportUnit.TOwnReportPage ReportPage)
        {
            // Creates a frame with a null owner only to read the Label2 caption as the note
            // heading, and disposes it when the block ends.
            using (var frame = new MvCompanyDescriptionViewUnit.TMvCompanyDescriptionFrame(null))
            {
                if (frame != null)
                {
                    string area = frame.Label2.Caption;
                    // The note is built from the memo key and the three flag keys, with the
                    // ncNotes option and the caller's report options.
                    ReportPage.AddNoteCb3(area, this, cDescriptiontextMemo, new string[3]{"add-to-pm-description", "add-to-letter-description", "add-to-modified-description"}, ReTypes.TReportIncludeNCOption.ncNotes, ReportOptions.Options);
                }
            }
            // Risk-frame data is appended after the note, outside the frame's using block.
            RiskFrameUnit.TRisk_Frame.AddOwnReportData(this, ReportOptions, ReportPage);
        }
    }
}
