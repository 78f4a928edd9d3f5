/*
 * Collects report data for audit forms by walking the navigation tree under three stage items and
 * having each form model generate its report with the given settings. Build looks up the follow-up
 * checklist grid, creates a builder holding the storage, the settings and an output list, and runs
 * BuildPage once per stage. BuildPage recurses depth-first through child items. For each form
 * whose report has comments or risks, it sets the header, fills comment text from matching grid
 * rows and appends the report to the shared list, which Build returns.
 */
namespace PrintReportGeneratorUnit
{
	using System.Runtime.InteropServices;
	using Borland.Delphi;
	using Borland.Vcl;
	using MvNavigationTreeUnit;
	using NavigationViewTypesUnit;
	using MvFollowUpCheckListUnit;
	using AuditStorageUnit;
	using BaseAppStorageUnit;
	using MvModelUnit;
	using AuditReportGeneratorUnit;
	using AuditFormMdUnit;

	[TUnitName("PrintReportGeneratorUnit")]
	public partial class TBuildReport
	{
		internal TBaseAppStorageUnit FAppStorageUnit;
		/// <summary>
		/// Accumulates report items across every BuildPage call, in traversal order.
		/// </summary>
		internal TObjectList FList2;
		public TReportGeneratorSettings FSettings;
		internal void BuildPage(TItemMd Md, TGridMd GridMd)
		{
			int a, l;
			if (Md is TMvFormItemMd)
			{
				// Resolves the form item's address to its model; results that are not audit forms
				// are skipped.
				TMd res = ((TAuditStorageUnit) FAppStorageUnit).ModelManager.GetModelWithAddress((Md as TMvFormItemMd).GetMvAddress());
				if (res != null & res is TAuditFormMd)
				{
					TReportGeneratorData item = (res as TAuditFormMd).GenerateReport(FSettings);
					// Reports with neither comments nor risks are freed instead of being added.
					if (item != null) if (item.Comments.Count > 0 || item.Risks.Count > 0)
					{
						item.Header = (Md as TMvFormItemMd).Caption;
						if (GridMd != null)
						{
							string substr = item.Header;
							// For each comment, the search key is "<form caption>, <comment
							// header>": caption "Cash" and comment "Count" give "Cash, Count". The
							// first grid row whose caption contains the key and whose col-edit
							// value is non-empty supplies the comment text.
							for (int i1 = 0, stop1 = item.Comments.Count - 1; i1 <= stop1; i1++)
							{
								string substr2 = substr + ", " + (item.Comments[i1] as TReportGeneratorComment).Header;
								bool stop = false;
								for (a = 0; !stop && a < GridMd.RowCount(); a++)
								{
									string col2Val = ((GridMd.GetModelWithAddress("caption") as TColMd)[a] as TStrMd).Value;
									string str = ((GridMd.GetModelWithAddress("col-edit") as TColMd)[a] as TStrMd).Value;
									// Pos returns a 1-based index, so a result above zero means
									// the key occurs in the row caption.
									if (!string.IsNullOrEmpty(str) && Borland.Delphi.Units.System.Pos(substr2, col2Val) > 0)
									{
										(item.Comments[i1] as TReportGeneratorComment).Text = str;
										stop = true;
									}
								}
							}
						}
						FList2.Add(item);
					}
					else item.Free();
				}
			}
			// Visits every child by index. For example, ModelCount 3 gives l = 2, then l = 3, and
			// a runs 0, 1, 2. With no children the loop is skipped.
			l = Md.ModelCount() - 1;
			a = 0;
			if (l >= a)
			{
				l++;
				do
				{
					BuildPage((TItemMd) Md.GetModel(a), GridMd);
					a++;
				}
				while (!(a == l));
			}
		}
		public TBuildReport(TBaseAppStorageUnit AppStorageUnit, TReportGeneratorSettings Settings)
		{
			FAppStorageUnit = AppStorageUnit;
			FSettings = Settings;
			FList2 = new TObjectList();
		}
		[TMethod(4u)] 
		public static TObjectList Build(acb Self, TBaseAppStorageUnit AppStorageUnit, TReportGeneratorSettings Settings)
		{
			TItemMd Md; TBuildReport BuildReport;
			TItemMd Md1;
			// Stays null when no checklist is found, and BuildPage then keeps the generated
			// comment text unchanged.
			TGridMd GridMd = default (TGridMd);
			TObjectList Result;
			TMvFollowUpCheckListModel FUCheckList;
			TAuditStorageUnit AuditStorageUnit = (TAuditStorageUnit) AppStorageUnit;
			FUCheckList = TMvFollowUpCheckListModel.GetFollowUpCheckListModel(TMvFollowUpCheckListModel.lk.bsm, AuditStorageUnit, "/root/years[1]/", TMvFollowUpCheckListModel.lk.bsm.HardCodedFormId());
			if (FUCheckList != null) GridMd = (TGridMd) FUCheckList.FindModel("followup-endless-managment", false);
			Md1 = ((TAuditStorageUnit) AppStorageUnit).GetTreeModel(true);
			BuildReport = new TBuildReport(AppStorageUnit, Settings);
			// Stages run in the order plan, examining, conclusion, so the returned list follows
			// that order.
			Md = TItemMd.FindProgramOrStageItemFromText(Md1, TNavigationViewTypesConverter.ConvertToStr(TActiveStage.asPlane));
			BuildReport.BuildPage(Md, GridMd);
			Md = TItemMd.FindProgramOrStageItemFromText(Md1, TNavigationViewTypesConverter.ConvertToStr(TActiveStage.asExamening));
			BuildReport.BuildPage(Md, GridMd);
			Md = TItemMd.FindProgramOrStageItemFromText(Md1, TNavigationViewTypesConverter.ConvertToStr(TActiveStage.asConclusion));
			BuildReport.BuildPage(Md, GridMd);
			// The list reference is taken before the builder is freed, and that list is what the
			// caller receives.
			Result = BuildReport.FList2;
			BuildReport.Free();
			return Result;
		}
		public void Free() => TObjectHelper.Free(this);
		[return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
		public __na21253d601aa31a4612b438b ClassType() => TObjectHelper.ClassType(this);
		[TMethod(4u)] 
		public static string ClassName(acb Self) => TObjectHelper.ClassName(Self);
		[TMethod(4u)] 
		public static bool ClassNameIs(acb Self, [In] string Name) => TObjectHelper.ClassNameIs(Self,  Name);
		[TMethod(4u)] 
		[return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
		public static __na21253d601aa31a4612b438b ClassParent(acb Self) => TObjectHelper.ClassParent(Self);
		[TMethod(4u)] 
		public static System.Type ClassInfo(acb Self) => TObjectHelper.ClassInfo(Self);
		[TMethod(4u)] 
		public static bool InheritsFrom(acb Self, __na21253d601aa31a4612b438b AClass) => TObjectHelper.InheritsFrom(Self,  AClass);
		[TMethod(4u)] 
		public static System.Reflection.MemberInfo MethodAddress(acb Self, [In] string AName) => TObjectHelper.MethodAddress(Self,  AName);
		[TMethod(4u)] 
		public static string MethodName(acb Self, System.Reflection.MemberInfo ACode) => TObjectHelper.MethodName(Self,  ACode);
		public object FieldAddress([In] string AName) => TObjectHelper.FieldAddress(this,  AName);
		public void Dispatch(ref object Message) => TObjectHelper.Dispatch(this, ref Message);
		static TBuildReport() => System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(PrintReportGeneratorUnit.Units.PrintReportGeneratorUnit).TypeHandle);
	}
}
