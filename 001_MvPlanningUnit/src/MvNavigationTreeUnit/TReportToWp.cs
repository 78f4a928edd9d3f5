/*
 * Defines a navigation-tree item that turns one kind of report into a word-processor document.
 * Execute exports the report chosen by FReportId to a temporary RTF file, then imports that file
 * as a new word-processor model. The report id is saved as a name by ToXmlElement and mapped back
 * by StringToTReportId. bci reads a numeric report-id, and for values 3 to 7 it only records an
 * old template name. RemoveNodesWithIds prunes items of this type from a subtree by a bit set of
 * ids.
 */
using System;
using System.ComponentModel;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;
using ReportTypesUnit;
using System.Runtime.CompilerServices;
using MvNavigationTreeUnit.Units;
using System.Runtime.InteropServices;
using System.Security.Permissions;

namespace MvNavigationTreeUnit
{
/*  MvNavigationTreeUnit.TReportToWp */
public partial class TReportToWp : TItemMd
{
	/// <summary>
	/// Name written for riNone and for any id without its own name.
	/// </summary>
	internal const string NoneString = "None";
	/// <summary>
	/// Picks the report to build. bci sets it to riNone before reading XML.
	/// </summary>
	internal TReportId FReportId;
	/// <summary>
	/// Set by bci only for stored values 3 to 7; otherwise it keeps its prior value.
	/// </summary>
	internal string FOldReportText;
	/// <summary>
	/// Writes the base element, then a "report-id" child holding the id's name, such as
	/// "OverallAuditPlan".
	/// </summary>
	public override Borland.Vcl.IXMLNode ToXmlElement(Borland.Vcl.IXMLNode ParentElement, [DefaultParameterValue(null)]MvModelUnit.TWriteXmlParam Param)
	{
		Borland.Vcl.IXMLNode Result = base.ToXmlElement(ParentElement, Param);
		MvModelUnit.TMd.AppendTextNode(Borland.Delphi.Units.System.__nef0726f7190bd53527b35cfc(this) as TReportToWp.ro, Result, "report-id", MvNavigationTreeUnit.TReportToWp.TReportIdToString(FReportId));
		return Result;
	}

	/// <summary>
	/// Posts pending data first, so the exported report sees current values.
	/// </summary>
	public override void Execute()
	{
		LogNetUnit.TLog.Msg(LogNetUnit.TLog.ev.bmb, "{76ABAF00-BA31-4D84-A8EA-695CD5B08B80}", LogNetUnit.TLogLevel.llNormal, LogNetUnit.TLogType.ltNone, "=> TReportToWp.Execute");
		PostData();
		bo Frame;
		Frame.AuditStorageUnit = (AuditStorageUnit.TAuditStorageUnit)(MvUtilsUnit.TMvUtil.GetAppStorageUnitFromModel(this));
		// The document is created only if the user has access to this item's Id and the file is
		// not locked by the user. The parent form models are regenerated in either case.
		if ((Frame.AuditStorageUnit.AccessManager.HasAccess(base.Id)) && (!Frame.AuditStorageUnit.UserHasLockedFile))
		CreateWordProcessorDocument(ref Frame, this);
		GenerateParentFormModelsInStage();
		LogNetUnit.TLog.Msg(LogNetUnit.TLog.ev.bmb, "{8AE3ABBD-3FBB-410D-AF3E-C996D75E33AB}", LogNetUnit.TLogLevel.llNormal, LogNetUnit.TLogType.ltNone, "TReportToWp.Execute =>");
	}

	public override bool OkToAttach()
	{
		return false;
	}

	[Browsable(false)]
	public string OldReportText => FOldReportText;

	/// <summary>
	/// Walks the subtree depth-first and removes every item of this type whose id bit is set in
	/// Ids. A removed node's own children are not visited.
	/// </summary>
	public static void RemoveNodesWithIds(TItemMd StartItemMd, MvNavigationTreeUnit.TReportIds Ids)
	{
		TItemMd ParentMd;
		MvNavigationTreeUnit.TReportId ReportId;
		if ((StartItemMd is MvNavigationTreeUnit.TReportToWp))
		{
			ReportId = ((MvNavigationTreeUnit.TReportToWp)StartItemMd).FReportId;
			// Only ids whose byte value is below 8 can match. For example, id value 2 tests mask 1
			// << 2 = 4; Ids byte 5 (binary 101) gives 5 & 4 = 4, so the node is removed. A node
			// whose Owner is not a TItemMd is kept.
			if (((byte)ReportId < 8) && (((byte)Ids & (1 << (byte)ReportId)) != 0) && (StartItemMd.Owner is TItemMd))
			{
				ParentMd = (TItemMd)(StartItemMd.Owner);
				ParentMd.RemoveModel(StartItemMd);
				return;
			}
		}
		// Going from the last child to the first keeps the lower indices valid when a child
		// removes itself.
		for (int i = StartItemMd.ModelCount() - 1; i >= 0; --i)
		MvNavigationTreeUnit.TReportToWp.RemoveNodesWithIds((TItemMd)(StartItemMd.GetModel(i)), Ids);
	}

	public static string TReportIdToString(TReportId ReportId)
	{
		switch (ReportId)
		{
			case TReportId.riOverallAuditStrategy: 
			{
				return "OverallAuditStrategy";
			}
			
			case TReportId.riOverallAuditPlan: 
			{
				return "OverallAuditPlan";
			}
			
			case TReportId.riTotalAuditPlan: 
			{
				return "TotalAuditPlan";
			}
			
			case TReportId.riNone: 
			{
				return NoneString;
			}
			
			default: 
			{
				return NoneString;
			}
			
		}
	}

	/// <summary>
	/// Matching ignores case, so "overallauditplan" gives riOverallAuditPlan. Any other text,
	/// "None" included, gives riNone.
	/// </summary>
	public static TReportId StringToTReportId(string ReportIdStr)
	{
		if (SysUtils.SameText(ReportIdStr, "OverallAuditStrategy")) return TReportId.riOverallAuditStrategy; else if (SysUtils.SameText(ReportIdStr, "OverallAuditPlan")) return TReportId.riOverallAuditPlan; else if (SysUtils.SameText(ReportIdStr, "TotalAuditPlan")) return TReportId.riTotalAuditPlan; else return TReportId.riNone;
	}

	static TReportToWp()
	{
		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(MvNavigationTreeUnit.Units.MvNavigationTreeUnit).TypeHandle);
	}

	/// <summary>
	/// Reads a numeric "report-id" child. It returns true when the element exists and its text
	/// parses as an integer, even if the value is outside 0 to 7. A missing element returns false.
	/// Any exception, such as non-numeric text, is caught and also returns false, with FReportId
	/// left at riNone.
	/// </summary>
	private static bool bci([In]ref bn Frame, [In]TReportToWp Self)
	{
		bool Result = false;
		try {
			Self.FReportId = TReportId.riNone;
			Borland.Vcl.IXMLNode ReportIdElement = Frame.ModelElement.GetChildNodes().FindNode("report-id");
			if ((ReportIdElement != null))
			{
				int IdValue = SysUtils.StrToInt(MvModelUnit.TMd.ChildTextValue(Borland.Delphi.Units.System.__nef0726f7190bd53527b35cfc(Self) as TReportToWp.ro, Frame.ModelElement, "report-id"));
				switch (IdValue)
				{
					case 0: 
					{
						Self.FReportId = TReportId.riOverallAuditStrategy;
					}
					break;
					
					case 1: 
					{
						Self.FReportId = TReportId.riOverallAuditPlan;
					}
					break;
					
					case 2: 
					{
						Self.FReportId = TReportId.riTotalAuditPlan;
					}
					break;
					
					// Values 3 to 7 keep FReportId at riNone and only store a template name in
					// FOldReportText.
					case 3: 
					{
						Self.FOldReportText = "Template1";
					}
					break;
					
					case 4: 
					{
						Self.FOldReportText = "Template2";
					}
					break;
					
					case 5: 
					{
						Self.FOldReportText = "Template3";
					}
					break;
					
					case 6: 
					{
						Self.FOldReportText = "Template4";
					}
					break;
					
					case 7: 
					{
						Self.FOldReportText = "Template5";
					}
					break;
					}

				Result = true;
			}
		} catch (System.Exception) {
		}
		return Result;
	}

	/// <summary>
	/// Only riOverallAuditStrategy builds report data, initialised with InitReport. Any other id
	/// throws, and the exception reaches CreateWordProcessorDocument.
	/// </summary>
	private static IRendableReportData CreateReportData([In]ref bo Frame, [In]TReportToWp Self)
	{
		IRendableReportData Result;
		switch (Self.FReportId)
		{
			case TReportId.riOverallAuditStrategy: 
			{
				Result = new PrintOverallAuditStrategyUnit.TOverallAuditStrategySVE(Frame.AuditStorageUnit);
				Result.InitReport();
			}
			break;
			
			default: 
			throw new Exception("Internal Error: ReportId not supported in GenerateReport");
		}

		return Result;
	}

	/// <summary>
	/// Returns true once the export returns. Failures come out as exceptions, not as false.
	/// </summary>
	private static bool ExportReportToRtf([In]TReportToWp Self, [In]ref bo Frame, AuditStorageUnit.TAuditStorageUnit AuditStorageUnit, string FileName)
	{
		IRendableReportData RendableReportData = CreateReportData(ref Frame, Self);
		ExportAsRtfUnit.TExportRtf.SendAllPagesToRtfFile((IRendableReportContainer)RendableReportData, FileName);
		return true;
	}

	/// <summary>
	/// Exports to a fresh temporary file, imports it as a word-processor model captioned with the
	/// owning item's Caption, then deletes the temporary file. The cast requires Owner to be a
	/// TItemMd.
	/// </summary>
	private static void CreateWordProcessorDocument([In]ref bo Frame, [In]TReportToWp Self)
	{
		TItemMd TreeMd;
		WordProcessorModelUnit.TWordProcessorModel WpMd;
		string TempFile = CyveviaSystemUtils.TFileUtils.GetTempFileName(true, "");
		if (MvNavigationTreeUnit.TReportToWp.ExportReportToRtf(Self, ref Frame, Frame.AuditStorageUnit, TempFile))
		{
			TreeMd = Frame.AuditStorageUnit.GetTreeModel(false);
			WpMd = AuditWpRoutinesUnit.TWpRoutines.CreateWpFromRtfFile(Frame.AuditStorageUnit, true, ((TItemMd)Self.Owner).Caption, true, TempFile, "");
			Borland.Vcl.Units.SysUtils.DeleteFile(TempFile);
		}
	}

}

} // End of namespace MvNavigationTreeUnit
