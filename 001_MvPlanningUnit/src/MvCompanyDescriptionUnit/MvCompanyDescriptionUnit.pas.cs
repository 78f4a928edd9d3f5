/*
 * Defines the information-system company description model. PageFactory builds its child models:
 * memo fields, an applications grid, a checklist grid whose answer and menu columns drive row
 * disabling, and conclusion flags. It then loads a template. IsDisabledRow picks a
 * language-specific helper from the storage unit's local language and delegates to it.
 * GetApplicationGrid finds the current-year applications grid by a path address. AddOwnReportData
 * adds the summary memo and risk data to a report page.
 */
namespace MvCompanyDescriptionUnit
{

	using Borland.Delphi;
    using Borland.Vcl;
    using CheckListAnswer_InfoSystBaseUnit;
    using CheckListAnswer_InfoSystNorUnit;
    using CheckListAnswer_InfoSystSveUnit;
    using MvCheckListUnit;
    using MvModelUnit;
    using MvNavigationTreeUnit;

	using System.Runtime.InteropServices;
    using Borland.Vcl.Units;
    using PrintOwnReportUnit;
    using ReTypes;
    using RiskFrameUnit;
    [TUnitNameAttribute("MvCompanyDescriptionUnit")]public partial class TInformationSystemCompanyDescriptionModel : TMvCompanyDescriptionModel
	{
		/// <summary>
		/// The base PageFactory runs first. Children are then added in display order, and the
		/// template named by the form id plus ".xcl" is loaded only after every model above has
		/// been added.
		/// </summary>
		public override void PageFactory(MvNavigationTreeUnit.TMvFormItemMd ItemMd, [In]string FormCaption)
		{
			base.PageFactory(ItemMd,FormCaption);
			this.AddModel(new MvModelUnit.TStrMd("auditor-memo", ""), true);
			this.AddModel(new MvModelUnit.TStrMd("systemmanager-memo", ""), true);
			this.AddModel(new MvModelUnit.TStrMd("hardware-memo", ""), true);
			this.AddModel(new MvModelUnit.TStrMd("admission-memo", ""), true);
			this.AddModel(new MvModelUnit.TStrMd("backup-memo", ""), true);
			this.AddModel(new MvModelUnit.TStrMd("changesandupdates-memo", ""), true);
			this.AddModel(new MvModelUnit.TStrMd("operatingsystem-memo", ""), true);
			// Passing true for AddEmptyRow means the applications grid starts with one blank row.
			var Md = this.AddModel(ApplicationGridFactory(TInformationSystemCompanyDescriptionModel.iv.bpx, true), true) as MvModelUnit.TGridMd;
			this.AddModel(new MvModelUnit.TStrMd("summary-memo", ""), true);
			this.AddModel(new MvModelUnit.TStrMd("summary-last-year", ""), true);
			// Md is reused for the checklist grid. The Norwegian and Swedish helpers read its
			// "answer" and "menu" columns by name, so renaming a column here changes what they
			// find.
			Md = new MvModelUnit.TGridMd("checklist", "");
			Md.AddModel(new MvModelUnit.TColMd("id", new MvModelUnit.TStrMd("", "")), true);
			Md.AddModel(new MvModelUnit.TColMd("menu", new MvModelUnit.TBoolMd("", false, true)), true);
			Md.AddModel(new MvModelUnit.TColMd("caption", new MvModelUnit.TStrMd("", "")), true);
			Md.AddModel(new MvModelUnit.TColMd("description", new MvModelUnit.TStrMd("", "")), true);
			Md.AddModel(new MvModelUnit.TColMd("col-note", new MvModelUnit.TStrMd("", "")), true);
			Md.AddModel(new MvModelUnit.TColMd("answer", new MvModelUnit.TStrMd("", "")), true);
			Md.AddModel(new MvModelUnit.TColMd("ref", new MvModelUnit.TStrMd("", "")), true);
			Md.AddModel(new MvModelUnit.TColMd("add-to-pm", new MvModelUnit.TBoolMd("", false, true)), true);
			this.AddModel(Md, true);
			// These three flag names are the keys that AddOwnReportData passes along with
			// summary-memo.
			this.AddModel(new MvModelUnit.TBoolMd("add-to-pm-conclusion", false, true), true);
			this.AddModel(new MvModelUnit.TBoolMd("add-to-letter-conclusion", false, true), true);
			this.AddModel(new MvModelUnit.TBoolMd("add-to-modified-conclusion", false, true), true);
			MvCheckListUnit.TMvCheckListModel.LoadTemplateFile(MvCheckListUnit.TMvCheckListModel.MetaTMvCheckListModel.bpk, (Borland.Delphi.TObjectHelper.ClassType(this) as TInformationSystemCompanyDescriptionModel.iv).HardCodedFormId() + ".xcl", this, null);
		}
        
		public override void AddOwnReportData(BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, MvNavigationTreeUnit.TItemMd TreeMd, ReTypes.TOwnReportOptions ReportOptions, PrintOwnReportUnit.TOwnReportPage ReportPage)
		{
            MvCompanyDescriptionViewUnit.TMvCompanyDescriptionFrame Frame;
            // A description frame is created only to read Label3's caption as the note title. The
            // finally block frees it even if adding the note raises.
            Frame = new MvCompanyDescriptionViewUnit.TMvCompanyDescriptionFrame(null);
            try
            {
                if (Frame != null)
                {
                    ReportPage.AddNoteCb3(Frame.Label3.Caption, this, "summary-memo", 
                        new string[] { "add-to-pm-conclusion", "add-to-letter-conclusion", "add-to-modified-conclusion" }, 
                        ReTypes.TReportIncludeNCOption.ncNotes, ReportOptions.Options);
                }
            }
            finally
            {
                Borland.Delphi.TObjectHelper.Free(Frame);
            }
            // Risk data is added after the frame has been freed, and only if adding the summary
            // note did not raise.
            RiskFrameUnit.TRisk_Frame.AddOwnReportData(this, ReportOptions, ReportPage);
		}

		static TInformationSystemCompanyDescriptionModel()
		{
            
            // Runs this unit's class constructor before the type is first used.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(MvCompanyDescriptionUnit.Units.MvCompanyDescriptionUnit).TypeHandle);
		}
		public TInformationSystemCompanyDescriptionModel(MvNavigationTreeUnit.TMvFormItemMd ItemMd)
		: base(ItemMd)
		{
		}
		
		[TIdentifierAttribute("CreateXml")]public TInformationSystemCompanyDescriptionModel(Borland.Vcl.IXMLNode ModelElement, string FileVersion, [In, Optional, DefaultParameterValue(default(MvModelUnit.TMd.__n61fe8b8c67aa6043a72eb7fa))]MvModelUnit.TMd.__n61fe8b8c67aa6043a72eb7fa a)
		: base(ModelElement,FileVersion,a)
		{
		}
		/// <summary>
		/// Chooses a helper by comparing the storage unit's LocalLanguage case-insensitively with
		/// SVE, NOR and DAN; any other value raises an exception that names the language.
		/// AppStorageUnit is read as TAuditStorageUnit. The helper is freed after its single call,
		/// through an object variable because FreeAndNil takes its argument by reference.
		/// </summary>
		[TMethodAttribute((byte)4)]static public bool IsDisabledRow(TInformationSystemCompanyDescriptionModel.iv Self, BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, System.Int32 ARow, ref string AnswerStr, ref System.Int32 UpdateIndex)
		{
			bool Result;
			CheckListAnswer_InfoSystBaseUnit.TChLiAnswer_InfoSysBase Helper;
			object HelperObj;
            if (SysUtils.AnsiSameText((AppStorageUnit as AuditStorageUnit.TAuditStorageUnit).LocalLanguage, "SVE"))
                Helper = new CheckListAnswer_InfoSystSveUnit.TChLiAnswer_InfoSysSve();
            else if (SysUtils.AnsiSameText((AppStorageUnit as AuditStorageUnit.TAuditStorageUnit).LocalLanguage, "NOR"))
                Helper = new CheckListAnswer_InfoSystNorUnit.TChLiAnswer_InfoSysNor();
            else if (SysUtils.AnsiSameText((AppStorageUnit as AuditStorageUnit.TAuditStorageUnit).LocalLanguage, "DAN"))
                Helper = new CheckListAnswer_InfoSystDanUnit.TChLiAnswer_InfoSysDan();
            else
                throw new System.Exception((AppStorageUnit as AuditStorageUnit.TAuditStorageUnit).LocalLanguage + " not supported in TAuditStorageUnit.GetCountrySpecific.");
			Result = Helper.IsDisabledRow(AppStorageUnit, ARow, ref AnswerStr, ref UpdateIndex);
			HelperObj = Helper;
			SysUtils.FreeAndNil(ref HelperObj);
			return Result;
		}
		/// <summary>
		/// Builds an "applications" grid with application, effective and connections columns.
		/// AddEmptyRow adds exactly one blank row, which PageFactory asks for.
		/// </summary>
		[TMethodAttribute((byte)4)]static public MvModelUnit.TGridMd ApplicationGridFactory(TInformationSystemCompanyDescriptionModel.iv Self, bool AddEmptyRow)
		{
			MvModelUnit.TGridMd Md;
			Md = new TGridMd("applications");
			Md.AddModel(new MvModelUnit.TColMd("application", new MvModelUnit.TStrMd("", "")), true);
			Md.AddModel(new MvModelUnit.TColMd("effective", new MvModelUnit.TBoolMd("", false, true)), true);
			Md.AddModel(new MvModelUnit.TColMd("connections", new MvModelUnit.TStrMd("", "")), true);
			if (AddEmptyRow)
				Md.AddRow();
			return Md;
		}
		/// <summary>
		/// Resolves the grid by a slash-separated address made of the year key, the group string,
		/// the form id and "applications". For example, when those parts return Y, G and F, the
		/// address is "Y/G/F/applications". The last part must match the name in
		/// ApplicationGridFactory, and the result is null when the model found is not a TGridMd.
		/// </summary>
		[TMethodAttribute((byte)4)]static public MvModelUnit.TGridMd GetApplicationGrid(TInformationSystemCompanyDescriptionModel.iv Self, BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit)
		{
            return (AppStorageUnit as AuditStorageUnit.TAuditStorageUnit).ModelManager.GetModelWithAddress(CompDataUnit.TCompData.MakeYearsStr(1) + "/" + TInformationSystemCompanyDescriptionModel.iv.bpx.GroupString() + "/" + TInformationSystemCompanyDescriptionModel.iv.bpx.HardCodedFormId() + "/" + "applications") as TGridMd;
		}
    }
}
