/*
 * Prints one or more report definitions that are stored as component text. Each definition comes
 * either from a test print file or from an entry in a password-protected archive, and is streamed
 * into a TForeReport hosted on a temporary form. TForestReport holds a list of TReportIdObject
 * entries. InitForestControls loads the entry at an index and copies page settings and a report
 * name from it, and DoneForestControls frees the form and the report. When FSingleReport is set,
 * InitializeBeforePrint loads entry 0 once and Header, Body and Footer delegate to that report;
 * otherwise Body loads, prints and frees each entry in turn. A static string list, indented by
 * BeginLog and EndLog, records each section as it prints.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Vcl.Units;
using DataProviderInterfaceUnit;
using ForestRptUnit;
using AlreVia;
using ReportCommonUnit;
using ReportGeneratorManagerUnit;
using ReportGeneratorStrings.Units;
using RendableReportUnit;
using ReportTypesUnit;
using ForestReport = ForestReportUnit.Units.ForestReportUnit;

namespace ForestReportUnit
{
	[TUnitName("ForestReportUnit")]
	public partial class TForestReport : TCyveviaReport
	{
		/// <summary>
		/// Index of the entry being printed in the multi-entry loop in Body; IsDetailed and IsQuick
		/// read that entry's flags.
		/// </summary>
		internal int FListIndex;
		internal TForm RptForm;
		/// <summary>
		/// When non-null, selects the single-report path in InitializeBeforePrint, Header, Body and
		/// Footer; Dispose frees it.
		/// </summary>
		internal TObjectList FSingleReport;
		internal TObjectList FReportIds;
		/// <summary>
		/// Static, so every instance writes to the same log; nothing is logged until a list is
		/// assigned through LogList.
		/// </summary>
		internal static TStringList FLogList;
		/// <summary>
		/// Nesting depth of the log, written as two spaces per level.
		/// </summary>
		internal static int FLogIndent;

		internal void InitForestControls(int Index)
		{
			object ReportIdObject;

			TStream oh;
			// Held as object, so later lines cast it back; the as-cast yields null for an entry of
			// another type.
			ReportIdObject = (this.FReportIds[Index] as TReportIdObject);
			this.RptForm = new TForm(Borland.Vcl.Units.Forms.Application);
			// Rpt is unit-level static state, so only one definition is loaded at a time and each
			// call replaces it.
			ForestReport.Rpt = new TForeReport(this.RptForm);
			ForestReport.Rpt.Parent = this.RptForm;
			// The test file path is taken only when the list has exactly one entry flagged pfFrt,
			// and that entry's ReportFileName is then not used.
			if (this.IsFRTPrint())
			{
				string FileName;
				FileName = TForestManager2.GetInstance().TestPrintFileName();
				if (SysUtils.FileExists(FileName))
				{
					oh = new TMemoryStream();
					try
					{

						TStream ogd;
						ogd = new TFileStream(FileName, 0);
						try
						{
							ogd.Seek(0, TSeekOrigin.soBeginning);
							// The stored definition is text, and ObjectTextToResource turns it
							// into the binary form that ReadComponentRes reads; both streams are
							// rewound first.
							Classes.ObjectTextToResource(ogd, oh);
							oh.Seek(0, TSeekOrigin.soBeginning);
							oh.ReadComponentRes(ForestReport.Rpt);
						}
						finally { ogd.Free(); }
					}
					finally { oh.Free(); }
				}
				else
				{
					// A missing test file only shows a message, leaving Rpt newly created with no
					// definition loaded.
					Dialogs.ShowMessage(ReportGeneratorStrings.Units.ReportGeneratorStrings.Forest_Init_ErrMsg);
				}
			}
			else
			{
				CYVEVIAZipFileUnit.IZipFile Dat;
				Dat = CYVEVIAZipFileUnit.TZipFileFactory.GetZipFile(TForestManager2.GetInstance().ArchiveFileName());
				Dat.Password = TForestManager2.GetInstance().ArchivePassWord();
				oh = new TMemoryStream();
				try
				{

					TStream ogd;
					ogd = new TMemoryStream();
					try
					{
						// The archive entry to unpack is named by the entry's ReportFileName.
						Dat.UnZip(ogd, ((TReportIdObject)ReportIdObject).ReportFileName);
						ogd.Seek(0, TSeekOrigin.soBeginning);
						Classes.ObjectTextToResource(ogd, oh);
						oh.Seek(0, TSeekOrigin.soBeginning);
						oh.ReadComponentRes(ForestReport.Rpt);
					}
					finally { ogd.Free(); }
				}
				finally { oh.Free(); }
			}
			// Settings are copied only when the form holds exactly one control, the parented Rpt.
			if (this.RptForm.ControlCount == 1)
			{
				ForestReport.Rpt.ForeReport = this;
				ForestReport.Rpt.ConnectRowToChildren();
				this.SetPaperSize(ForestReport.Rpt.Size);
				this.DefaultPageOrientation = ForestReport.Rpt.Orientation;
				this.DefaultUserLeftMargin = ForestReport.Rpt.LeftMargin;
				this.DefaultUserTopMargin = ForestReport.Rpt.TopMargin;
				this.DefaultUserRightMargin = ForestReport.Rpt.RightMargin;
				this.DefaultUserBottomMargin = ForestReport.Rpt.BottomMargin;
				this.Frame = ForestReport.Rpt.Frame;
				this.DesignedForLogo = ForestReport.Rpt.DesignedForLogo;
				this.FId = ForestReport.Rpt.ReportId;
				// Example: flags contain pfQuick only, IsQuick is true and DescriptionQuick is
				// "X", so ReportName becomes "X"; if DescriptionQuick were empty, ReportName would
				// fall back to FId.
				if (((((TReportIdObject)ReportIdObject).PrintFlags & TForestReportFlags.pfDetail) != 0) && 
					ForestReport.Rpt.IsDetail && !string.IsNullOrEmpty(ForestReport.Rpt.DescriptionDetail))
				{
					this.ReportName = ForestReport.Rpt.DescriptionDetail;
				}
				else if (((((TReportIdObject)ReportIdObject).PrintFlags & TForestReportFlags.pfQuick) != 0) && 
					ForestReport.Rpt.IsQuick && !string.IsNullOrEmpty(ForestReport.Rpt.DescriptionQuick))
				{
					this.ReportName = ForestReport.Rpt.DescriptionQuick;
				}
				else
				{
					this.ReportName = this.FId;
				}
			}
		}

		/// <summary>
		/// FreeAndNil works on object locals because the fields are typed, and assigning the nulled
		/// locals back clears both fields.
		/// </summary>
		internal void DoneForestControls()
		{
			object RptObject;
			RptObject = ForestReport.Rpt;
			SysUtils.FreeAndNil(ref RptObject);
			ForestReport.Rpt = RptObject as TForeReport;
			object FormObject;
			FormObject = this.RptForm;
			SysUtils.FreeAndNil(ref FormObject);
			this.RptForm = FormObject as TForm;
		}

		/// <summary>
		/// Hook run in the multi-entry loop after FListIndex is set, so IsDetailed and IsQuick
		/// refer to this entry.
		/// </summary>
		protected internal virtual void BeforeReport([In] TReportIdObject ReportIdObject)
		{
		}

		protected internal virtual void AfterReport([In] TReportIdObject ReportIdObject)
		{
		}

		[TIdentifier("CreateCompoundReport")]
		public TForestReport(IDataProvider DataProvider, TObjectList ReportIds, string aIndex, bool aCallInitPrint, [In, DefaultParameterValue(TForestReport.CompoundReportSignature.None)] TForestReport.CompoundReportSignature aSignature) :
			base(DataProvider, "")
		{
			// Printing starts at the first entry of the list passed in.
			this.FListIndex = 0;
			this.FReportIds = ReportIds;
			this.UsePageNumberInBody = false;
		}

		public override void Dispose()
		{
			// The Disposed_ flag makes a second Dispose call do nothing.
			if (!this.Disposed_)
			{
				if (this.FSingleReport != null)
					this.FSingleReport.Free();
				base.Dispose();
				this.Disposed_ = true;
			}
		}

		public override void InitDefaultFonts()
		{
			this.FontList.Clear();
			TFontAlias Font;
			Font = TFontAlias.faHeader0;
			// Adds fonts by enum ordinal from faHeader0 up to but excluding faBrand; being a
			// do-while, faHeader0 is added before the first test.
			do
			{
				this.FontList.Add(new TFontItem(ForestReport.ForestFontArray[(int)Font].FontId, ForestReport.ForestFontArray[(int)Font].TypeFace, ForestReport.ForestFontArray[(int)Font].Size, ForestReport.ForestFontArray[(int)Font].Style, 0, ""));
				Font++;
			} while (!(Font == TFontAlias.faBrand));
			// Listeners get the default list before EmptyRowFont is mapped from it.
			TReportGeneratorManager.GetInstance().DoFontListInitiatedEvent(this.FontList, this.GetType().Name, "InitDefaultFonts");
			this.EmptyRowFont = this.MapFont(TFontAlias.faMedium);
		}

		/// <summary> получить id шрифта по псевдониму</summary>
		public string MapFont(TFontAlias Font)
		{
			return ForestReport.ForestFontArray[(int)Font].FontId;
		}

		/// <summary> возвращает имя шрифта по псевдониму</summary>
		public string FontAliasToString(TFontAlias AFontAlias)
		{
			return ForestReport.ForestFontArray[(int)AFontAlias].Caption;
		}

		public override void InitializeBeforePrint()
		{
			base.InitializeBeforePrint();
			// Control classes are registered before InitForestControls streams a definition,
			// because component streaming looks up stored class names.
			ForestReport.RegisterForeCtrls();
			if (this.FSingleReport != null)
			{
				this.InitForestControls(0);
			}
			// Reset on each print run so unmatched begin and end calls from an earlier run do not
			// shift the indentation.
			FLogIndent = 0;
		}

		public virtual void CodeHook(string HookName)
		{
		}

		public override void Header(int aPage)
		{
			BeginLog(this, "Start Header, Page:" + SysUtils.IntToStr(aPage));
			// Single-report path only; in the multi-entry path each header is printed inside Body.
			if ((this.FSingleReport != null) && (this.RptForm.ControlCount == 1))
			{
				((TForeReport)this.RptForm.get_Controls(0)).PrintHeader();
			}
			EndLog(this, "End Header, Page:" + SysUtils.IntToStr(aPage));
		}

		public override void Body()
		{
			BeginLog(this, "Start Body");
			if (this.FSingleReport != null)
			{
				if (this.RptForm.ControlCount == 1)
				{
					((TForeReport)this.RptForm.get_Controls(0)).PrintBody();
				}
			}
			else

			{
				int i, stopIndex;
				// stopIndex is raised to Count, so i runs from 0 to Count-1. For example, Count 3
				// gives i = 0, 1, 2, and an empty list skips the loop.
				stopIndex = (this.FReportIds.Count - 1);
				i = 0;
				if (stopIndex >= i)
				{
					stopIndex++;
					do
					{
						this.InitForestControls(i);
						if (this.RptForm.ControlCount == 1)
						{
							// Set before BeforeReport so the hooks and the flag checks see the
							// current entry.
							this.FListIndex = i;
							this.BeforeReport(this.FReportIds[i] as TReportIdObject);
							(this.RptForm.get_Controls(0) as TForeReport).PrintHeader();
							(this.RptForm.get_Controls(0) as TForeReport).PrintBody();
							(this.RptForm.get_Controls(0) as TForeReport).PrintFooter();
							this.AfterReport(this.FReportIds[i] as TReportIdObject);
						}
						// Freed on every pass, even when the control check fails, so the next
						// InitForestControls starts from a new form.
						this.DoneForestControls();
						i++;
					} while (i != stopIndex);
				}
			}
			EndLog(this, "End Body");
		}

		public override void Footer(int aPage)
		{
			BeginLog(this, "Start Footer, Page:" + SysUtils.IntToStr(aPage));
			if ((this.FSingleReport != null) && (this.RptForm.ControlCount == 1))
			{
				((TForeReport)this.RptForm.get_Controls(0)).PrintFooter();
			}
			EndLog(this, "End Footer, Page:" + SysUtils.IntToStr(aPage));
		}

		public override void FinalizationAfterPrint()
		{
			// In the multi-entry path Body has already freed the controls per entry; here the
			// single-report form is released.
			this.DoneForestControls();
			ForestReport.UnregisterForeCtrls();
			base.FinalizationAfterPrint();
		}

		public bool IsDetailed()
		{
			return (((this.FReportIds[this.FListIndex] as TReportIdObject).FPrintFlags & TForestReportFlags.pfDetail) != 0);
		}

		public bool IsQuick()
		{
			return (((this.FReportIds[this.FListIndex] as TReportIdObject).FPrintFlags & TForestReportFlags.pfQuick) != 0);
		}

		public bool IsFRTPrint()
		{
			bool RetVal;
			// Example: two entries, both flagged pfFrt, still give false because the count must be
			// exactly one.
			RetVal = ((this.FReportIds.Count == 1) && (((this.FReportIds[0] as TReportIdObject).FPrintFlags & TForestReportFlags.pfFrt) != 0));
			return RetVal;
		}

		[TMethod(4u)]
		public static void DoLog(TForestReport Self, [In] string aMsg)
		{
			// Skipped when no list is assigned or the message is empty; at indent 2 a message gets
			// four leading spaces.
			if ((FLogList != null) && !string.IsNullOrEmpty(aMsg))
				FLogList.Add(StrUtils.DupeString("  ", FLogIndent) + aMsg);
		}

		[TMethod(4u)]
		public static void BeginLog(TForestReport Self, [In] string aMsg)
		{
			DoLog(Self, aMsg);
			// Raised after writing and lowered in EndLog before writing, so matching begin and end
			// lines share one indent; the count changes even when no list is assigned.
			FLogIndent++;
		}

		[TMethod(4u)]
		public static void EndLog(TForestReport Self, [In] string aMsg)
		{
			FLogIndent--;
			DoLog(Self, aMsg);
		}

		[Browsable(false)]
		public static TStringList LogList
		{
			get
			{
				return FLogList;
			}
			set
			{
				FLogList = value;
			}
		}
		static TForestReport()
		{
			// Runs the unit class's static initialiser before this type is used, so the unit's
			// static state exists first.
			RuntimeHelpers.RunClassConstructor(typeof(ForestReport).TypeHandle);
		}

		public enum CompoundReportSignature : byte { None }
	}

	[TUnitName("ForestReportUnit")]
	public class TReportIdObject
	{
		internal string FReportFileName;
		internal TForestReportFlags FPrintFlags;

		/// <summary>
		/// Pairs an archive entry name with its print flags; both are set only here and exposed
		/// read-only.
		/// </summary>
		public TReportIdObject(string ReportFileName, TForestReportFlags PrintFlags) 
		{
			this.FReportFileName = ReportFileName;
			this.FPrintFlags = PrintFlags;
		}

		[Browsable(false)]
		public string ReportFileName
		{
			get
			{
				return this.FReportFileName;
			}
		}

		[Browsable(false)]
		public TForestReportFlags PrintFlags
		{
			get
			{
				return this.FPrintFlags;
			}
		}

		public void Free()
		{
			// This and the following members forward to TObjectHelper to supply the usual
			// object-helper methods on this class.
			TObjectHelper.Free(this);
		}

		public TClass ClassType()
		{
			return TObjectHelper.ClassType(this);
		}

		[TMethod(4u)]
		public static string ClassName(TClass Self)
		{
			return TObjectHelper.ClassName(Self);
		}

		[TMethod(4u)]
		public static bool ClassNameIs(TClass Self, [In] string Name)
		{
			return TObjectHelper.ClassNameIs(Self, Name);
		}

		[TMethod(4u)]
		public static TClass ClassParent(TClass Self)
		{
			return TObjectHelper.ClassParent(Self);
		}

		[TMethod(4u)]
		public static Type ClassInfo(TClass Self)
		{
			return TObjectHelper.ClassInfo(Self);
		}

		[TMethod(4u)]
		public static bool InheritsFrom(TClass Self, TClass AClass)
		{
			return TObjectHelper.InheritsFrom(Self, AClass);
		}

		[TMethod(4u)]
		public static MemberInfo MethodAddress(TClass Self, [In] string AName)
		{
			return TObjectHelper.MethodAddress(Self, AName);
		}

		[TMethod(4u)]
		public static string MethodName(TClass Self, MemberInfo ACode)
		{
			return TObjectHelper.MethodName(Self, ACode);
		}

		public object FieldAddress([In] string AName)
		{
			return TObjectHelper.FieldAddress(this, AName);
		}

		public void Dispatch(ref object Message)
		{
			TObjectHelper.Dispatch(this, ref Message);
		}
		static TReportIdObject()
		{
			RuntimeHelpers.RunClassConstructor(typeof(ForestReport).TypeHandle);
		}

	}
}
